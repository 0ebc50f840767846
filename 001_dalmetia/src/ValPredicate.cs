/*
 * One shared static slot of this class's type, initially null.
 */
using app;
using dalmetia;

internal sealed class ValPredicate
{
    internal static ValPredicate ReflectParameter;
}
