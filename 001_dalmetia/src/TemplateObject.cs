/*
 * Holds four internal static self-typed fields that begin as null.
 */
using app;
using dalmetia;

internal sealed class TemplateObject
{
    internal static TemplateObject VerifyTemplate;
    internal static TemplateObject IncludeTemplate;
    internal static TemplateObject RestartTemplate;
    internal static TemplateObject PushSetter;
}
