/*
 * Two internal static fields of this class's own type; both start null.
 */
using app;
using dalmetia;

internal sealed class RegistryObject
{
    internal static RegistryObject RunThread;
    internal static RegistryObject NewTemplate;
}
