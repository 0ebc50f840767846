/*
 * Two internal static fields of this class's own type; both start null.
 */
using app;
using dalmetia;

internal sealed class TokenizerTemplate
{
    internal static TokenizerTemplate ExcludeOrder;
    internal static TokenizerTemplate PublishParameter;
}
