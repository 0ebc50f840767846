/*
 * Casts whatever object the class's Invoke helper hands back for the tree to T.
 */
using DevExpress.XtraTreeList;

namespace dalmetia
{

    // 获取树节点焦点行的完整模型
    public static partial class TreeListExtensions_Models
    {

        public static T GetFocusedModelEx<T>(this TreeList v)
        {
            object r = null;
            Invoke(v, o => r = o);
            return (T)(r);
        }
    }
}
