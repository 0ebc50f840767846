/*
 * Five static fields typed as this sealed class, all starting null for want of initializers.
 */
using app;
using dalmetia;

internal sealed class TemplateRegistry
{
    internal static TemplateRegistry ResolveRecord;
    internal static TemplateRegistry DefineTemplate;
    internal static TemplateRegistry InitWriter;
    internal static TemplateRegistry ViewWrapper;
    internal static TemplateRegistry ResetEvent;
}
