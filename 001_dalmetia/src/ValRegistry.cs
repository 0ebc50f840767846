/*
 * Two internal static fields of this class's own type; both start null.
 */
using app;
using dalmetia;

internal sealed class ValRegistry
{
    internal static ValRegistry AddRegistry;
    internal static ValRegistry InsertUtils;
}
