using app;
using dalmetia;

/// <summary>
/// Global-namespace type despite the dalmetia using directive.
/// </summary>
internal sealed class StructObject
{
    internal static StructObject DestroyItem;
}
