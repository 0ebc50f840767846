/*
 * Holds two static self-typed fields; neither is initialized, so both begin null.
 */
using app;
using dalmetia;

internal sealed class RulesObject
{
    internal static RulesObject ListTemplate;
    internal static RulesObject CompareTemplate;
}
