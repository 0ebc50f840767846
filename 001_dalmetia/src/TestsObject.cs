/*
 * A sealed global-namespace class whose one static field holds its own type.
 */
using app;
using dalmetia;

internal sealed class TestsObject
{
    internal static TestsObject OrderPredicate;
}
