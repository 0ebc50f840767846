/*
 * One shared static slot of this class's type, initially null.
 */
using app;
using dalmetia;

internal sealed class ReponseObject
{
    internal static ReponseObject LogoutPredicate;
}
