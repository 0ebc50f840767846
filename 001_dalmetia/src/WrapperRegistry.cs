/*
 * Four internal static fields typed as this sealed class, starting null.
 */
using app;
using dalmetia;

internal sealed class WrapperRegistry
{
    internal static WrapperRegistry CloneRecord;
    internal static WrapperRegistry ResolveItem;
    internal static WrapperRegistry NewWriter;
    internal static WrapperRegistry VerifyEvent;
}
