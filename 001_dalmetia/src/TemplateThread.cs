/*
 * Holds one static field typed as this class, null until assigned.
 */
using app;
using dalmetia;

internal sealed class TemplateThread
{
    internal static TemplateThread RemoveItem;
}
