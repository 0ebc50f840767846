/*
 * Declares twenty static fields in the global namespace, each of type ResolverRegistry. The using
 * directives only affect name lookup and do not move the class into dalmetia. With no initializers
 * every field starts null, and since they are internal and writable, any code in this assembly can
 * set them.
 */
using app;
using dalmetia;

internal sealed class ResolverRegistry
{
    internal static ResolverRegistry ResolveObject;
    internal static ResolverRegistry ManageObject;
    internal static ResolverRegistry CalcThread;
    internal static ResolverRegistry SetupThread;
    internal static ResolverRegistry PostThread;
    internal static ResolverRegistry CheckThread;
    internal static ResolverRegistry QueryThread;
    internal static ResolverRegistry AssetTemplate;
    internal static ResolverRegistry FindTemplate;
    internal static ResolverRegistry ReadTemplate;
    internal static ResolverRegistry AssetPredicate;
    internal static ResolverRegistry ReadPredicate;
    internal static ResolverRegistry DisablePredicate;
    internal static ResolverRegistry ResolvePredicate;
    internal static ResolverRegistry EnablePredicate;
    internal static ResolverRegistry FillItem;
    internal static ResolverRegistry StopItem;
    internal static ResolverRegistry MoveSetter;
    internal static ResolverRegistry ExcludeValue;
    internal static ResolverRegistry CalculateValue;
}
