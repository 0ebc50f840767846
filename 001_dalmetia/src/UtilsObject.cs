/*
 * Eight writable static fields of this sealed type, shared program-wide rather than per instance,
 * each beginning as null.
 */
using app;
using dalmetia;

internal sealed class UtilsObject
{
    internal static UtilsObject PrintTemplate;
    internal static UtilsObject AwakeTemplate;
    internal static UtilsObject LoginTemplate;
    internal static UtilsObject FillTemplate;
    internal static UtilsObject SetItem;
    internal static UtilsObject CreateItem;
    internal static UtilsObject ForgotParameter;
    internal static UtilsObject CalcParameter;
}
