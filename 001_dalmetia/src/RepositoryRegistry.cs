/*
 * Three static fields of this class's own type, each null at first.
 */
using app;
using dalmetia;

internal sealed class RepositoryRegistry
{
    internal static RepositoryRegistry CheckObject;
    internal static RepositoryRegistry StartAttribute;
    internal static RepositoryRegistry ReflectAttribute;
}
