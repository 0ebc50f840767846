using app;
using dalmetia;

/// <summary>
/// Global-namespace type; the dalmetia import does not place it there.
/// </summary>
internal sealed class SingletonObject
{
    internal static SingletonObject SortParser;
}
