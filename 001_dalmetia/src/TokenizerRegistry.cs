/*
 * Holds two static self-typed fields; neither is initialized, so both begin null.
 */
using app;
using dalmetia;

internal sealed class TokenizerRegistry
{
    internal static TokenizerRegistry CountObject;
    internal static TokenizerRegistry CancelUtils;
}
