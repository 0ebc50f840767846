/*
 * Holds two static self-typed fields; neither is initialized, so both begin null.
 */
using app;
using dalmetia;

internal sealed class RoleThread
{
    internal static RoleThread CompareValue;
    internal static RoleThread DestroyOrder;
}
