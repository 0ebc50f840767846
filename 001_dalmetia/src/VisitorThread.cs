/*
 * Thirteen static fields typed as this sealed class, each null until assigned. As internal
 * members, only code in this assembly can see or set them.
 */
using app;
using dalmetia;

internal sealed class VisitorThread
{
    internal static VisitorThread AwakeWriter;
    internal static VisitorThread ConnectAttribute;
    internal static VisitorThread InvokeUtils;
    internal static VisitorThread InsertWrapper;
    internal static VisitorThread WriteWrapper;
    internal static VisitorThread RestartWrapper;
    internal static VisitorThread MapWrapper;
    internal static VisitorThread CustomizeEvent;
    internal static VisitorThread ConnectEvent;
    internal static VisitorThread SortOrder;
    internal static VisitorThread ResolveOrder;
    internal static VisitorThread CheckOrder;
    internal static VisitorThread RestartParam;
}
