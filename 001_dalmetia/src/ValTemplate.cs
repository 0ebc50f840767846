/*
 * Exposes one internal static field of its own type, unset at first.
 */
using app;
using dalmetia;

internal sealed class ValTemplate
{
    internal static ValTemplate RunWrapper;
}
