/*
 * Keeps a tree's check marks tied to a set of node keys. After BindEvent_AutoSelectRelNodes, each
 * NodeCheckChanged rebuilds _IdSet from the integer in column 0 of checked nodes below the changed
 * node. It may mark ancestors Indeterminate, then passes the keys and the node's new state to the
 * list callback. The per-node callback fires as each key first enters the set.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace dalmetia
{
    // 快速获取树节点[自动关联]选中节点全集
    public class TreeListAutoRelSelector
    {
        private TreeList m_ProductCustomer;

        // 传 节点 和 是否遍历 的行为参数
        private Action<TreeListNode, bool> merchantCustomer;

        // 传 当前结果集 和 操作类型  的行为参数
        private Action<List<int>, bool> adapterCustomer;

        /// <summary>
        /// Holds the last event's keys until the next event clears it; being a set, it also keeps
        /// the per-node callback from firing twice for one key.
        /// </summary>
        public HashSet<int> _IdSet = new HashSet<int>();


        /// <summary>
        /// attr gets each collected node with its checked flag; role gets the final key list and
        /// the changed node's Checked value.
        /// </summary>
        public TreeListAutoRelSelector(TreeList item, Action<TreeListNode, bool> attr, Action<List<int>, bool> role)
        {
            m_ProductCustomer = item;
            merchantCustomer = attr;
            adapterCustomer = role;
        }

        /// <summary>
        /// 绑定事件 查询选中的关联
        /// </summary>
        public void BindEvent_AutoSelectRelNodes() => m_ProductCustomer.NodeCheckChanged += M_dTree_NodeCheckChanged;

        //选择事件
        private void M_dTree_NodeCheckChanged(object sender, NodeEventArgs e)
        {
            _IdSet.Clear();
            WriteModel(e.Node, true);
            // Key 0 is dropped from the reported list only; a node keyed 0 has already reached the
            // per-node callback.
            _IdSet.Remove(0);
            adapterCustomer.Invoke(_IdSet.ToList(), e.Node.Checked);
        }

        // 向上向下扫描 判断出结果集
        private void WriteModel(TreeListNode init, bool compareord)
        {
            // 向下扫描 遍历节点
            AssemblyPage(init);

            // 先从节点开始 向上扫描  因为只有 顶级节点 + 可写模式 bool 才能进入进 扫描路线 
            // 不是 顶级节点 或者 非可写节点 的 状态改变 那么就跳出向下扫描 后就仅返回结果集
            if ((compareord) && (init.Checked))
            {
                // Example: checking A under root R while A's child B is checked makes R
                // Indeterminate; with no checked or indeterminate child under A, nothing above A
                // changes.
                SetupModel(init, true);
                // The changed node reaches the per-node callback here, but its key is not put in
                // _IdSet.
                merchantCustomer(init, init.Checked);
            }
        }

        //向上扫描  因为只有 顶级节点 + 可写模式 bool 才能进入进 扫描路线 

        //从底到顶改变选中状态
        private void SetupModel(TreeListNode i, bool iscont)
        {
            //终止条件: 当前节点为null
            if (i == null)
                return;
            // 满足一定条件 任意关联选中
            if (iscont)//不选中
            {
                foreach (TreeListNode item in i.Nodes) //任选一条
                {
                    if (iscont)
                    {
                        // One Checked or Indeterminate child clears iscont, which lets the walk
                        // continue to the parent.
                        if (item.CheckState == CheckState.Checked)//任选一条
                        {
                            iscont = false;
                        }
                        if (item.CheckState == CheckState.Indeterminate)
                        {
                            iscont = false;
                        }
                    }
                }
                if (iscont)
                {
                    if ((i.HasChildren) && (!i.Checked)) { i.CheckState = CheckState.Unchecked; }
                    return;
                }
            }
            else { return; }
            //递归:
            SetupModel(i.ParentNode, true);

            //后序遍历位置: 一边递归一边修改节点
            if (i.Checked == false)
            {
                // Set after the recursive call returns, so ancestors change from the top down;
                // Checked ancestors stay as they are.
                i.CheckState = CheckState.Indeterminate;
            }
        }

        //向下扫描
        private void PatchModel(TreeListNode res, bool isselection)
        {
            //终止条件: 当前节点为null
            if (res == null)
                return;

            //前序遍历位置: 收集节点编号
            if (!_IdSet.Contains((int)res.GetValue(0)))
            {
                // Adds the node's own key whatever its check state; column 0 must hold a boxed int
                // or the cast throws.
                _IdSet.Add((int)res.GetValue(0));
                merchantCustomer(res, res.Checked);
            }

            //递归: 扫描子节点
            AssemblyPage(res);
        }

        private void AssemblyPage(TreeListNode node)
        {
            foreach (TreeListNode item in node.Nodes)
            {
                Stack<TreeListNode> _DoubleStackNext = new Stack<TreeListNode>();
                _DoubleStackNext.Push(item);
                while (_DoubleStackNext.Count > 0)
                {
                    //记录栈的长度：从上层往下层
                    foreach (TreeListNode row in _DoubleStackNext)
                    {
                        //前序遍历位置: 收集节点编号
                        if (row.Checked)
                        {
                            if (!_IdSet.Contains((int)row.GetValue(0)))
                            {
                                _IdSet.Add((int)row.GetValue(0));
                                merchantCustomer(row, row.Checked);
                            }
                        }
                    }
                    // Each round records the checked nodes on the stack, then pops as many nodes
                    // as it held, pushing each popped node's children.
                    int num = _DoubleStackNext.Count;
                    while (num > 0)
                    {
                        TreeListNode cur = _DoubleStackNext.Pop();
                        if (cur._IsNotNull())
                        {
                            {
                                //加入栈
                                if (cur.HasChildren)
                                {
                                    foreach (TreeListNode row in cur.Nodes)
                                    {
                                        _DoubleStackNext.Push(row);
                                    }
                                }
                            }
                        }
                        --num;
                    }
                }
            }            
        }

        private void InstantiateModel(object key, NodeEventArgs map)
        {
        }

    }
}
