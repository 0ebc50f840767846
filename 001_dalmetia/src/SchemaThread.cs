using app;
using dalmetia;

/// <summary>
/// Declared in the global namespace, not inside dalmetia.
/// </summary>
internal sealed class SchemaThread
{
    internal static SchemaThread NewAttribute;
}
