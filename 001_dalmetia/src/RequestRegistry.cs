/*
 * One shared static slot of this class's type, initially null.
 */
using app;
using dalmetia;

internal sealed class RequestRegistry
{
    internal static RequestRegistry DestroyObject;
}
