/*
 * Holds twenty writable static fields of its own type, shared by the whole program rather than per
 * instance. Because the class is sealed, no subclass instance can be stored; because the fields
 * are internal, only this assembly can read or set them. All begin null, having no initializers.
 */
using app;
using dalmetia;

internal sealed class UtilsRegistry
{
    internal static UtilsRegistry RemoveRecord;
    internal static UtilsRegistry CancelRegistry;
    internal static UtilsRegistry DestroyRegistry;
    internal static UtilsRegistry DisableRegistry;
    internal static UtilsRegistry InstantiateRegistry;
    internal static UtilsRegistry LoginRegistry;
    internal static UtilsRegistry SearchObject;
    internal static UtilsRegistry VerifyObject;
    internal static UtilsRegistry SelectObject;
    internal static UtilsRegistry AssetObject;
    internal static UtilsRegistry MapObject;
    internal static UtilsRegistry PushThread;
    internal static UtilsRegistry DestroyThread;
    internal static UtilsRegistry RateThread;
    internal static UtilsRegistry GetThread;
    internal static UtilsRegistry InterruptThread;
    internal static UtilsRegistry RestartThread;
    internal static UtilsRegistry DestroyTemplate;
    internal static UtilsRegistry UpdateTemplate;
    internal static UtilsRegistry ViewTemplate;
}
