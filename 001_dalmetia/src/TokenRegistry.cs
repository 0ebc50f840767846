using app;
using dalmetia;

/// <summary>
/// Global-namespace type; the dalmetia import does not change that.
/// </summary>
internal sealed class TokenRegistry
{
    internal static TokenRegistry TestThread;
}
