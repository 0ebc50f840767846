/*
 * Two internal static fields of this class's own type; both start null.
 */
using app;
using dalmetia;

internal sealed class ReponseThread
{
    internal static ReponseThread TestValue;
    internal static ReponseThread StartValue;
}
