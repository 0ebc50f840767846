/*
 * Sixteen internal static fields of this class's own type make up the class. None is initialized,
 * so each begins null, and any code in this assembly may assign or replace it.
 */
using app;
using dalmetia;

internal sealed class ThreadRegistry
{
    internal static ThreadRegistry SortRecord;
    internal static ThreadRegistry CreateRecord;
    internal static ThreadRegistry PopRegistry;
    internal static ThreadRegistry StopTemplate;
    internal static ThreadRegistry CompareItem;
    internal static ThreadRegistry ComputeValue;
    internal static ThreadRegistry CalculateWriter;
    internal static ThreadRegistry ManageUtils;
    internal static ThreadRegistry CancelWrapper;
    internal static ThreadRegistry CreateWrapper;
    internal static ThreadRegistry ListWrapper;
    internal static ThreadRegistry RemoveWrapper;
    internal static ThreadRegistry TestEvent;
    internal static ThreadRegistry IncludeEvent;
    internal static ThreadRegistry DefineOrder;
    internal static ThreadRegistry ConnectParameter;
}
