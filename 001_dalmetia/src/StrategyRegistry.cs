/*
 * Two internal static fields of this class's own type; both start null.
 */
using app;
using dalmetia;

internal sealed class StrategyRegistry
{
    internal static StrategyRegistry ViewObject;
    internal static StrategyRegistry SelectValue;
}
