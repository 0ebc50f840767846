// Stand-in for the maker's library bstcs (not served here).
namespace bstcs.Util
{
    /// <summary>
    /// Window message codes shared by the maker's programs.
    /// </summary>
    public class CustomMsgDefine
    {
        public const int WM_USER = 0x0400;
    }
}

namespace bstcs
{
    internal static class NamespaceMarker { }
}
