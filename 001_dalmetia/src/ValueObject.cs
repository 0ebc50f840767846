/*
 * Holds two static self-typed fields; neither is initialized, so both begin null.
 */
using app;
using dalmetia;

internal sealed class ValueObject
{
    internal static ValueObject PopTemplate;
    internal static ValueObject MoveParameter;
}
