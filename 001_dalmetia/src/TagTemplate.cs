/*
 * Exposes one internal static field of its own type, unset at first.
 */
using app;
using dalmetia;

internal sealed class TagTemplate
{
    internal static TagTemplate PublishOrder;
}
