/*
 * One shared static slot of this class's type, initially null.
 */
using app;
using dalmetia;

internal sealed class TagRegistry
{
    internal static TagRegistry AssetThread;
}
