/*
 * Holds two static self-typed fields; neither is initialized, so both begin null.
 */
using app;
using dalmetia;

internal sealed class ValueRegistry
{
    internal static ValueRegistry ListRecord;
    internal static ValueRegistry CompareRecord;
}
