/*
 * A single internal static self-typed field that starts null, having no initializer.
 */
using app;
using dalmetia;

internal sealed class WriterRegistry
{
    internal static WriterRegistry StopRecord;
}
