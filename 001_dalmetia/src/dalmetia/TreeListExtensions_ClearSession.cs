using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace dalmetia
{
    public static class TreeListExtensions_ClearSession
    {

        /// <summary>
        /// Always returns 0 and leaves the tree unchanged, whatever the arguments.
        /// </summary>
        public static int ClearSession(this TreeList res, int remove_VISAt, bool isrole)
        {
            return 0;
        }

    }
}
