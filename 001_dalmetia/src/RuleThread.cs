/*
 * Two internal static fields of this class's own type; both start null.
 */
using app;
using dalmetia;

internal sealed class RuleThread
{
    internal static RuleThread AwakeAttribute;
    internal static RuleThread SetupAttribute;
}
