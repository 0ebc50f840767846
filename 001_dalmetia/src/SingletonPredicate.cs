/*
 * A single internal static self-typed field that starts null, having no initializer.
 */
using app;
using dalmetia;

internal sealed class SingletonPredicate
{
    internal static SingletonPredicate InstantiateCreator;
}
