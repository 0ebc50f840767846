/*
 * Holds two static self-typed fields; neither is initialized, so both begin null.
 */
using app;
using dalmetia;

internal sealed class ServerTemplate
{
    internal static ServerTemplate NewOrder;
    internal static ServerTemplate PatchCreator;
}
