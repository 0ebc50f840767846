using app;
using dalmetia;

/// <summary>
/// Global-namespace type; the dalmetia import does not change its namespace.
/// </summary>
internal sealed class ValueTemplate
{
    internal static ValueTemplate RemoveAttribute;
}
