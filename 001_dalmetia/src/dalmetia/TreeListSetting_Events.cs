using System;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Drawing;

namespace dalmetia
{
    /// <summary>
    /// These extension methods attach to a TreeList. Every parameter after the control has a
    /// default, so each method can be called with the control alone.
    /// </summary>
    public static class TreeListSetting_Events
    {
        /// <summary>
        /// 树形控件实体 行指示器事件绑定
        /// </summary>
        public static void BindEvent_CustomDrawRowIndicator(this TreeList last, int indexOf_ord = 50, string helper = null)
        {
        }

        /// <summary>
        /// 树形控件实体 注册树形结构关联选中事件
        /// </summary>
        public static void BindEvent_AutoSelectRelNodes(this TreeList def, Action<TreeListNode, bool> ivk = null, Action<List<int>, bool> role = null)
        {
            new TreeListAutoRelSelector(def, ivk ?? ((n, b) => { }), role ?? ((l, b) => { })).BindEvent_AutoSelectRelNodes();
        }

        /// <summary>
        /// 树形控件实体 自定义空值内容（当无数据时自动显示提示字样）
        /// </summary>
        /// <param name="connection">提示内容字样</param>
        public static void BindEvent_CustomDrawEmptyForeground(this TreeList setup, string connection = "没有数据!")
        {
        }
    }
}
