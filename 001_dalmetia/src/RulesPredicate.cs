/*
 * Holds five static self-typed fields. Each starts null and may be reassigned within the assembly.
 */
using app;
using dalmetia;

internal sealed class RulesPredicate
{
    internal static RulesPredicate FillParam;
    internal static RulesPredicate FillParameter;
    internal static RulesPredicate WriteParameter;
    internal static RulesPredicate PublishCreator;
    internal static RulesPredicate RemoveCreator;
}
