/*
 * Seventeen internal static fields, each typed as this sealed class. None is initialized, so all
 * start null, and code in the assembly may set them.
 */
using app;
using dalmetia;

internal sealed class RegTemplate
{
    /// <summary>
    /// Static, so this one slot is shared by the whole program rather than held per instance.
    /// </summary>
    internal static RegTemplate InterruptWrapper;
    internal static RegTemplate ComputeWrapper;
    internal static RegTemplate CompareWrapper;
    internal static RegTemplate StopWrapper;
    internal static RegTemplate DeleteWrapper;
    internal static RegTemplate ResetWrapper;
    internal static RegTemplate PostWrapper;
    internal static RegTemplate AssetEvent;
    internal static RegTemplate FindEvent;
    internal static RegTemplate DestroyEvent;
    internal static RegTemplate ForgotEvent;
    internal static RegTemplate InterruptEvent;
    internal static RegTemplate ComputeEvent;
    internal static RegTemplate DeleteEvent;
    internal static RegTemplate GetParam;
    internal static RegTemplate ListParameter;
    internal static RegTemplate CollectCreator;
}
