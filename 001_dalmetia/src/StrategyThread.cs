/*
 * Holds two static self-typed fields; neither is initialized, so both begin null.
 */
using app;
using dalmetia;

internal sealed class StrategyThread
{
    internal static StrategyThread MoveValue;
    internal static StrategyThread PrepareValue;
}
