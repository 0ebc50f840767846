/*
 * Two internal static fields of this class's own type; both start null.
 */
using app;
using dalmetia;

internal sealed class ValuePredicate
{
    internal static ValuePredicate TestParam;
    internal static ValuePredicate AssetParam;
}
