using app;
using dalmetia;

/// <summary>
/// Global-namespace type; the dalmetia import does not change its namespace.
/// </summary>
internal sealed class TaskRegistry
{
    internal static TaskRegistry CompareThread;
}
