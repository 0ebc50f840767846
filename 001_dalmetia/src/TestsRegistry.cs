/*
 * Two internal static fields of this class's own type; both start null.
 */
using app;
using dalmetia;

internal sealed class TestsRegistry
{
    internal static TestsRegistry StartRegistry;
    internal static TestsRegistry WriteUtils;
}
