/*
 * A single internal static self-typed field that starts null, having no initializer.
 */
using app;
using dalmetia;

internal sealed class WorkerTemplate
{
    internal static WorkerTemplate PrepareEvent;
}
