/*
 * Five shared static slots typed as this class, each null until assigned.
 */
using app;
using dalmetia;

internal sealed class StateRegistry
{
    internal static StateRegistry FillThread;
    internal static StateRegistry CallPredicate;
    internal static StateRegistry InstantiatePredicate;
    internal static StateRegistry CollectPredicate;
    internal static StateRegistry ExcludeCreator;
}
