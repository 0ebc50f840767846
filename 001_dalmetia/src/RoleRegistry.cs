/*
 * Holds one static field typed as this class, null until assigned.
 */
using app;
using dalmetia;

internal sealed class RoleRegistry
{
    internal static RoleRegistry DefineObject;
}
