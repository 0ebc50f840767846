/*
 * Holds eight internal static self-typed fields. None is initialized, so all read null until code
 * in this assembly assigns them.
 */
using app;
using dalmetia;

internal sealed class SetterObject
{
    internal static SetterObject CalcTemplate;
    internal static SetterObject LogoutItem;
    internal static SetterObject RegisterItem;
    internal static SetterObject RegisterEvent;
    internal static SetterObject OrderParameter;
    internal static SetterObject ResetParameter;
    internal static SetterObject IncludeParameter;
    internal static SetterObject FlushCreator;
}
