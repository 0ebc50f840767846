using app;
using dalmetia;

/// <summary>
/// Global-namespace type; the using lines do not place it in dalmetia.
/// </summary>
internal sealed class SystemObject
{
    internal static SystemObject RemoveTemplate;
}
