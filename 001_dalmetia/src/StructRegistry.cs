/*
 * Two internal static fields of this class's own type; both start null.
 */
using app;
using dalmetia;

internal sealed class StructRegistry
{
    internal static StructRegistry ResolveThread;
    internal static StructRegistry InitTemplate;
}
