/*
 * Empties a tree's nodes, and its columns too when isrole is true, returning how many nodes the
 * tree listed before clearing.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace dalmetia
{
    public static class TreeListExtensions_ClearSession
    {

        /// <summary>
        /// 清空节点 (isrole 时连同列), 返回清除的节点数
        /// </summary>
        public static int ClearSession(this TreeList res, int remove_VISAt, bool isrole)
        {
            int count = res.GetNodeList().Count;
            res.Nodes.Clear();
            if (isrole) res.Columns.Clear();
            return count;
        }

    }
}
