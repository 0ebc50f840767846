using app;
using dalmetia;

/// <summary>
/// Lives in the global namespace; the dalmetia import does not change that.
/// </summary>
internal sealed class RequestTemplate
{
    internal static RequestTemplate CancelEvent;
}
