/*
 * Holds one static field typed as this class, null until assigned.
 */
using app;
using dalmetia;

internal sealed class ReponseRegistry
{
    internal static ReponseRegistry DeleteRegistry;
}
