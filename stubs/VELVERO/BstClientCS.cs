// Stand-in for the maker's library VELVERO.BstClientCS (not served here): 001_dalmetia only names its namespaces.
namespace VELVERO.BstClientCS.Extensions
{
    internal static class NamespaceMarker { }
}

namespace VELVERO.BstClientCS.Base
{
    internal static class NamespaceMarker { }
}
