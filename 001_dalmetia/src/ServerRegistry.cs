/*
 * Two internal static fields of this class's own type; both start null.
 */
using app;
using dalmetia;

internal sealed class ServerRegistry
{
    internal static ServerRegistry CustomizeThread;
    internal static ServerRegistry ResetThread;
}
