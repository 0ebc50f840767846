/*
 * Five internal static fields of its own type. None is initialized, so all begin null.
 */
using app;
using dalmetia;

internal sealed class RuleRegistry
{
    internal static RuleRegistry EnableThread;
    internal static RuleRegistry DefineParser;
    internal static RuleRegistry AddWriter;
    internal static RuleRegistry SearchAttribute;
    internal static RuleRegistry CancelAttribute;
}
