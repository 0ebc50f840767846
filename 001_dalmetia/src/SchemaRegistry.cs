/*
 * Holds two static self-typed fields; neither is initialized, so both begin null.
 */
using app;
using dalmetia;

internal sealed class SchemaRegistry
{
    internal static SchemaRegistry CountThread;
    internal static SchemaRegistry SortTemplate;
}
