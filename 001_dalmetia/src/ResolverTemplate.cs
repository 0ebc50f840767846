/*
 * Two internal static fields of this class's own type; both start null.
 */
using app;
using dalmetia;

internal sealed class ResolverTemplate
{
    internal static ResolverTemplate RemoveEvent;
    internal static ResolverTemplate CloneEvent;
}
