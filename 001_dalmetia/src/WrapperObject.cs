/*
 * Five internal static fields of this sealed type. None has an initializer, so all start null.
 */
using app;
using dalmetia;

internal sealed class WrapperObject
{
    internal static WrapperObject StartTemplate;
    internal static WrapperObject RevertWriter;
    internal static WrapperObject ViewParameter;
    internal static WrapperObject DeleteParameter;
    internal static WrapperObject QueryParameter;
}
