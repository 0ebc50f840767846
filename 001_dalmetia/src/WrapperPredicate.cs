/*
 * Four writable static fields of its own type, each initially null.
 */
using app;
using dalmetia;

internal sealed class WrapperPredicate
{
    internal static WrapperPredicate DefineParam;
    internal static WrapperPredicate UpdateParam;
    internal static WrapperPredicate OrderParam;
    internal static WrapperPredicate ConcatParam;
}
