/*
 * Keeps a small bag for each GridView and switches the grid's DataSource between lists held in it.
 * The bag holds the real list, a placeholder list of blank rows and the last refresh time. The
 * bags are kept in a ConditionalWeakTable, so each bag lives only as long as its view. Only the
 * show and refresh methods move their work onto the form's UI thread. The other methods must be
 * called on that thread.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;


namespace dalmetia
{
    /// <summary>
    /// 虚表设置	
    /// </summary>
    public static class GridViewExtensions_DataSource
    {
        /// <summary>
        /// 真实数据库表
        /// </summary>
        public const string _real_data_source = nameof(_real_data_source);

        /// <summary>
        /// 存放一行 空的行
        /// </summary>
        public const string _empty_data_source = "_empty_datasource";

        /// <summary>
        /// 刷新
        /// </summary>
        public const string _refresh_time = nameof(_refresh_time);

        // 每个 GridView 的 实表/虚表/刷新时间
        static readonly ConditionalWeakTable<GridView, Dictionary<string, object>> m_Bags = new ConditionalWeakTable<GridView, Dictionary<string, object>>();

        /// <summary>
        /// GetOrCreateValue creates an empty dictionary the first time a view is seen.
        /// </summary>
        static Dictionary<string, object> Bag(GridView view) => m_Bags.GetOrCreateValue(view);

        static void OnUi(XtraForm form, Action act)
        {
            // Invoke blocks the caller until act has run. With a null form, act runs directly on
            // the calling thread.
            if (form != null && form.InvokeRequired) form.Invoke(act);
            else act();
        }


        /// <summary>
        /// 把真实数据保存起来
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="task"></param>
        /// <param name="selection"></param>
        public static void XC_SetRealDataSourceObj<T>(this GridView task, List<T> selection)
        {
            // The list is stored by reference, so the grid and XC_GetRealDataSource both see later
            // changes to it.
            Bag(task)[_real_data_source] = selection;
            Bag(task)[_refresh_time] = DateTime.Now;
            task.GridControl.DataSource = selection;
        }


        /// <summary>
        /// 在 XtraForm 界面展示一条记录
        /// 可用于数据增加和修改
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public static void XC_BestShowRecord<T>(this GridView info, T ivk, XtraForm field, Action<int> reference2 = null) where T : new()
        {
            // Wraps the record in a one-item list, so the callback always receives 1.
            info.XC_BestShowRecordList(new List<T> { ivk }, field, 1, reference2);
        }


        /// <summary>
        /// 在 XtraForm 界面展示一批记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="size_var12">无记录时虚表的空行数</param>
        /// <param name="value3">展示后回调记录数</param>
        public static void XC_BestShowRecordList<T>(this GridView init, List<T> cfg, XtraForm template, int size_var12 = 1, Action<int> value3 = null) where T : new()
        {
            OnUi(template, () =>
            {
                // A new placeholder list is built on every call, even when cfg has rows. For
                // example, size_var12 = 3 creates three new T(). A negative count makes
                // Enumerable.Range throw.
                Bag(init)[_empty_data_source] = Enumerable.Range(0, size_var12).Select(i => new T()).ToList();
                init.XC_SetRealDataSourceObj(cfg);
                // An empty real list is stored as is, but the grid shows the blank rows in its
                // place.
                if (cfg.Count == 0) init.GridControl.DataSource = Bag(init)[_empty_data_source];
                value3?.Invoke(cfg.Count);
            });
        }

        /// <summary>
        /// 刷新数据源
        /// </summary>
        /// <param name="spec"></param>
        /// <param name="connection"></param>
        public static void XC_BestRefreshDataSource<T>(this GridView spec, XtraForm connection)
        {
            OnUi(connection, () =>
            {
                Bag(spec)[_refresh_time] = DateTime.Now;
                spec.GridControl.RefreshDataSource();
            });
        }

        /// <summary>
        /// 切换数据源
        /// </summary>
        /// <param name="var1"></param>
        public static void XC_SwitchDataSource<T>(this GridView var1) where T : new()
        {
            List<T> real = var1.XC_GetRealDataSource<T>();
            // Works as a toggle. If the grid shows anything other than the real list, it switches
            // to the real list. Only when the real list is already shown does it switch to the
            // placeholder, creating one blank row if none is stored.
            if (var1.GridControl.DataSource != real) { var1.GridControl.DataSource = real; return; }
            if (!Bag(var1).ContainsKey(_empty_data_source)) Bag(var1)[_empty_data_source] = new List<T> { new T() };
            var1.GridControl.DataSource = Bag(var1)[_empty_data_source];
        }

        /// <summary>
        /// 实表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        /// <returns></returns>
        public static List<T> XC_GetRealDataSource<T>(this GridView item)
        {
            // A missing entry is created as an empty list and stored, so repeated calls return the
            // same instance. A stored list of another element type makes the cast throw.
            return Bag(item).TryGetValue(_real_data_source, out object list) ? (List<T>)list : (List<T>)(Bag(item)[_real_data_source] = new List<T>());
        }

        /// <summary>
        /// 虚表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="last"></param>
        /// <returns></returns>
        public static List<T> XC_GetEmptyDataSource<T>(this GridView last)
        {
            // Unlike the real-list getter, a missing placeholder gives a new empty list that is
            // not stored.
            return Bag(last).TryGetValue(_empty_data_source, out object list) ? (List<T>)list : new List<T>();
        }
    }
}
