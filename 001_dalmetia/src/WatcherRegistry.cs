/*
 * Consists only of twenty internal static fields whose type is this class itself. They carry no
 * initializer, so each reads as null until set. As they are neither readonly nor const, code
 * anywhere in the assembly may overwrite them at any time.
 */
using app;
using dalmetia;

internal sealed class WatcherRegistry
{
    internal static WatcherRegistry SetRegistry;
    internal static WatcherRegistry CreateRegistry;
    internal static WatcherRegistry CountRegistry;
    internal static WatcherRegistry MapRegistry;
    internal static WatcherRegistry VisitObject;
    internal static WatcherRegistry ReadObject;
    internal static WatcherRegistry MoveObject;
    internal static WatcherRegistry InitObject;
    internal static WatcherRegistry FlushThread;
    internal static WatcherRegistry InsertThread;
    internal static WatcherRegistry CalculateThread;
    internal static WatcherRegistry ReflectThread;
    internal static WatcherRegistry CancelPredicate;
    internal static WatcherRegistry VerifyPredicate;
    internal static WatcherRegistry PostPredicate;
    internal static WatcherRegistry FlushParser;
    internal static WatcherRegistry CheckParser;
    internal static WatcherRegistry InvokeItem;
    internal static WatcherRegistry SearchItem;
    internal static WatcherRegistry CancelItem;
}
