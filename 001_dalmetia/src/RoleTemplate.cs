/*
 * Eight static fields typed as this class. Each starts null, and any code in the assembly may set
 * it.
 */
using app;
using dalmetia;

internal sealed class RoleTemplate
{
    internal static RoleTemplate ReadEvent;
    internal static RoleTemplate UpdateEvent;
    internal static RoleTemplate RateEvent;
    internal static RoleTemplate PushOrder;
    internal static RoleTemplate CompareParam;
    internal static RoleTemplate ResetParam;
    internal static RoleTemplate ConnectParam;
    internal static RoleTemplate CompareCreator;
}
