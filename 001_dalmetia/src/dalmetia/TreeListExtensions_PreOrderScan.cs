/*
 * Walks a tree's nodes with explicit stacks, calling ord with each node, a row index and a
 * position value. setupsNodes and setupsStacls are pushed and popped in pairs. Top-level nodes are
 * pushed with their row index, so they come off in reverse of push order.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;

namespace dalmetia
{
    // “任意节点”扫描函数
    public static partial class TreeListExtensions_PreOrderScan
    {
        // “任意节点”扫描函数
        public static void PreOrderScan(this TreeList reference, Action<TreeListNode, int, int> ord)
        {
            if (reference == null)
                return;
            Stack<TreeListNode> traverses = new Stack<TreeListNode>();
            Stack<TreeListNode> setupsNodes = new Stack<TreeListNode>();
            Stack<int> setupsStacls = new Stack<int>();
            reference.Nodes.Invoke<TreeListNode>(init =>
            {
                FillIterator(init);
                setupsNodes.Push(init);
                setupsStacls.Push(reference.GetNodeRowIndex(init));
            });
            while (setupsNodes.Count > 0)
            {
                TreeListNode z = setupsNodes.Pop();
                int index = setupsStacls.Pop();
                if (z != null)
                {
                    ord(z, index, z._Position());
                    FillIterator(z);
                    LoginIterator(z, traverses, setupsNodes, setupsStacls);
                }
                else
                {
                    // A null entry on setupsNodes pops traverses, so one must be waiting there;
                    // ord then gets the siblings Invoke picks from t's parent, with the parent's
                    // child count and positions after t's.
                    TreeListNode t = traverses.Pop();
                    TreeListNode r = t.ParentNode;
                    int x = reference.ChildrenCount(r);
                    r.Nodes.Invoke(t, ((n, y) => n != null), (a, i) => ord(a, x, t._Position() + i + 1));
                }
            }
        }
    }
}
