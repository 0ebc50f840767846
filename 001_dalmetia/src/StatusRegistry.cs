/*
 * Four static fields typed as this class, all null until set.
 */
using app;
using dalmetia;

internal sealed class StatusRegistry
{
    internal static StatusRegistry CheckRegistry;
    internal static StatusRegistry CloneTemplate;
    internal static StatusRegistry DeleteTemplate;
    internal static StatusRegistry PopEvent;
}
