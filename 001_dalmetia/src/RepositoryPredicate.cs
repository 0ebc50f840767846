using app;
using dalmetia;

/// <summary>
/// Internal sealed type in the global namespace, not in dalmetia.
/// </summary>
internal sealed class RepositoryPredicate
{
    internal static RepositoryPredicate SortCreator;
}
