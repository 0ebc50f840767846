/*
 * Two internal static fields of this class's own type; both start null.
 */
using app;
using dalmetia;

internal sealed class ServiceThread
{
    internal static ServiceThread CreateWriter;
    internal static ServiceThread InterruptWriter;
}
