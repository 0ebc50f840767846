/*
 * Six internal static self-typed fields, each null until code in the assembly sets it.
 */
using app;
using dalmetia;

internal sealed class TaskTemplate
{
    internal static TaskTemplate EnableOrder;
    internal static TaskTemplate ConnectOrder;
    internal static TaskTemplate RegisterOrder;
    internal static TaskTemplate AddOrder;
    internal static TaskTemplate RunOrder;
    internal static TaskTemplate MapOrder;
}
