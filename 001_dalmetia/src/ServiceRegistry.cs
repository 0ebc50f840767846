/*
 * Eleven internal static fields of its own type. Each starts null for lack of an initializer and
 * can be assigned from anywhere in the assembly.
 */
using app;
using dalmetia;

internal sealed class ServiceRegistry
{
    internal static ServiceRegistry EnableObject;
    internal static ServiceRegistry InvokeThread;
    internal static ServiceRegistry ValidateThread;
    internal static ServiceRegistry ManageThread;
    internal static ServiceRegistry MoveThread;
    internal static ServiceRegistry CallTemplate;
    internal static ServiceRegistry SortPredicate;
    internal static ServiceRegistry RegisterValue;
    internal static ServiceRegistry RunValue;
    internal static ServiceRegistry ResolveParam;
    internal static ServiceRegistry ViewCreator;
}
