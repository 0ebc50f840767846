/*
 * Holds two static self-typed fields; neither is initialized, so both begin null.
 */
using app;
using dalmetia;

internal sealed class SystemThread
{
    internal static SystemThread PrintSetter;
    internal static SystemThread RunEvent;
}
