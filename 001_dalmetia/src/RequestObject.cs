/*
 * Holds two static self-typed fields; neither is initialized, so both begin null.
 */
using app;
using dalmetia;

internal sealed class RequestObject
{
    internal static RequestObject RunPredicate;
    internal static RequestObject DisableParam;
}
