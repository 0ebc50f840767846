/*
 * A sealed global-namespace class whose one static field holds its own type.
 */
using app;
using dalmetia;

internal sealed class WatcherObject
{
    internal static WatcherObject RatePredicate;
}
