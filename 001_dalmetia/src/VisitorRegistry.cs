/*
 * Exposes one internal static field of its own type, unset at first.
 */
using app;
using dalmetia;

internal sealed class VisitorRegistry
{
    internal static VisitorRegistry ListObject;
}
