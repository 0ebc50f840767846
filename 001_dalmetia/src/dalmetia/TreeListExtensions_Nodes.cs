/*
 * Position and traversal helpers for DevExpress TreeList nodes, a reader that packs the focused
 * row's column values into a JObject, and a push step for a pre-order walk on an explicit stack.
 * The sibling walkers copy the node collection to a list before they iterate, so the actions may
 * change the tree.
 */
using System;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    /// <summary>
    /// TreeList 节点位置与遍历
    /// </summary>
    public static class TreeListExtensions_Nodes
    {
        /// <summary> 节点在全部节点(父先于子)中的行号, 不在树中为 -1 </summary>
        public static int GetNodeRowIndex(this TreeList tree, TreeListNode node) => tree.GetNodeList().IndexOf(node);

        /// <summary> 节点的子节点数; null 为根级节点数 </summary>
        public static int ChildrenCount(this TreeList tree, TreeListNode node) => node == null ? tree.Nodes.Count : node.Nodes.Count;

        /// <summary> 节点在其同级中的位置 </summary>
        public static int _Position(this TreeListNode node) => node.ParentNode == null ? -1 : node.ParentNode.Nodes.ToList().IndexOf(node);

        /// <summary>
        /// The cast throws if any node is not a T.
        /// </summary>
        public static void Invoke<T>(this TreeListNodes nodes, Action<T> act) where T : TreeListNode
        {
            foreach (var n in nodes.ToList())
                act((T)n);
        }

        /// <summary> 对 after 之后的同级节点依次调用 act(节点, 序号), 直到 pred 为假 </summary>
        public static void Invoke(this TreeListNodes nodes, TreeListNode after, Func<TreeListNode, int, bool> pred, Action<TreeListNode, int> act)
        {
            // The snapshot is taken before the loop. If after is not among the nodes, IndexOf
            // gives -1 and the walk starts at the first node. For nodes A, B, C and D with after =
            // A, act sees (B,0) and (C,1), then stops if pred(D,2) is false.
            var list = nodes.ToList();
            for (int i = 0, k = list.IndexOf(after) + 1; k < list.Count && pred(list[k], i); i++, k++)
                act(list[k], i);
        }
    }

    public static partial class TreeListExtensions_Models
    {
        // 焦点节点的各列值 (FieldName → 值)
        static void Invoke(TreeList tree, Action<object> act)
        {
            // With no focused node, act is never called.
            var node = tree.FocusedNode;
            if (node == null)
                return;
            var jo = new JObject();
            // Keys are the columns' FieldName values, and a later column with the same FieldName
            // overwrites an earlier one. Null cells become JSON null.
            foreach (var c in tree.Columns)
                jo[c.FieldName] = node[c] == null ? JValue.CreateNull() : JToken.FromObject(node[c]);
            act(jo);
        }
    }
}

namespace dalmetia
{
    public static partial class TreeListExtensions_PreOrderScan
    {
        // 节点无需预先填充: 子节点已在树中
        static void FillIterator(TreeListNode node)
        {
        }

        // 子节点倒序压入, 首个子节点先被访问; 每个子节点弹出时再压入它的子节点 (父先于子)
        static void LoginIterator(TreeListNode node, System.Collections.Generic.Stack<TreeListNode> traverses,
            System.Collections.Generic.Stack<TreeListNode> nodes, System.Collections.Generic.Stack<int> rows)
        {
            for (int i = node.Nodes.Count - 1; i >= 0; i--)
            {
                nodes.Push(node.Nodes[i]);
                // The rows stack gets the parent's child count once for each child, so it stays as
                // deep as the nodes stack.
                rows.Push(node.Nodes.Count);
            }
        }
    }
}
