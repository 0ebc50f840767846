/*
 * Two internal static fields of this class's own type; both start null.
 */
using app;
using dalmetia;

internal sealed class RulesTemplate
{
    internal static RulesTemplate UpdateUtils;
    internal static RulesTemplate SetUtils;
}
