using app;
using dalmetia;

/// <summary>
/// Global-namespace type; the using directives do not place it in dalmetia.
/// </summary>
internal sealed class WatcherTemplate
{
    internal static WatcherTemplate ConcatWrapper;
}
