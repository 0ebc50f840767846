/*
 * Holds three internal static self-typed fields, all beginning as null.
 */
using app;
using dalmetia;

internal sealed class SpecificationTemplate
{
    internal static SpecificationTemplate CloneOrder;
    internal static SpecificationTemplate DeleteOrder;
    internal static SpecificationTemplate ComputeParameter;
}
