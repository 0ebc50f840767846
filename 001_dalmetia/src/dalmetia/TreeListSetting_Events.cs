/*
 * Extension methods on a DevExpress TreeList that subscribe event handlers for row-number
 * indicators, related-node selection, and a text message when the tree is empty. Each call adds a
 * further handler and removes none, so calling a method twice subscribes twice.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Drawing;

namespace dalmetia
{
    public static class TreeListSetting_Events
    {
        /// <summary>
        /// 树形控件实体 行指示器事件绑定
        /// </summary>
        /// <param name="indexOf_ord">指示器宽度</param>
        /// <param name="helper">行号前缀</param>
        public static void BindEvent_CustomDrawRowIndicator(this TreeList last, int indexOf_ord = 50, string helper = null)
        {
            last.IndicatorWidth = indexOf_ord;
            // Adding 1 turns the node's row index into a count from 1; with helper "No." the first
            // row shows "No.1". A null helper concatenates as an empty string, so that row shows
            // just "1".
            last.CustomDrawNodeIndicator += (sender, e) => e.Info.DisplayText = helper + (last.GetNodeRowIndex(e.Node) + 1);
        }

        /// <summary>
        /// 树形控件实体 注册树形结构关联选中事件
        /// </summary>
        public static void BindEvent_AutoSelectRelNodes(this TreeList def, Action<TreeListNode, bool> ivk = null, Action<List<int>, bool> role = null)
        {
            // Null callbacks are swapped for empty lambdas so the selector can invoke both without
            // null checks.
            new TreeListAutoRelSelector(def, ivk ?? ((n, b) => { }), role ?? ((l, b) => { })).BindEvent_AutoSelectRelNodes();
        }

        /// <summary>
        /// 树形控件实体 自定义空值内容（当无数据时自动显示提示字样）
        /// </summary>
        /// <param name="connection">提示内容字样</param>
        public static void BindEvent_CustomDrawEmptyForeground(this TreeList setup, string connection = "没有数据!")
        {
            setup.CustomDrawEmptyArea += (sender, e) =>
            {
                // Text is drawn only when the tree has no root nodes; otherwise the default
                // empty-area drawing is left untouched.
                if (setup.Nodes.Count != 0)
                    return;
                using (var format = new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Center, LineAlignment = System.Drawing.StringAlignment.Center })
                {
                    e.Graphics.DrawString(connection, e.Appearance.Font, System.Drawing.Brushes.Gray, e.Bounds, format);
                }
            };
        }
    }
}
