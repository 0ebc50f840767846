// Namespaces the files import with nothing used from them (the maker's bstcs.Client, bstcs.Tag, bstmsg, prv2.dal.TYPES; alvonor's own).
namespace bstcs.Client { }
namespace bstcs.Tag { }
namespace bstmsg { }
namespace prv2.dal.TYPES { }
namespace alvonor.Logic { }
namespace alvonor.Beans { }
namespace alvonor.Database { }

// PageLoader's hooks: empty.
namespace Database
{
    internal static class CollectionEntry
    {
        internal static void FindWrapper() { }
        internal static void PrepareWrapper() { }
        internal static void SearchWrapper() { }
    }
}

namespace Composer
{
    internal static class RulesWrapper
    {
        internal static void TestDecorator() { }
    }
}
