using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;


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


        /// <summary>
        /// 把真实数据保存起来
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="task"></param>
        /// <param name="selection"></param>
        public static void XC_SetRealDataSourceObj<T>(this GridView task, List<T> selection)
        {
        }


        /// <summary>
        /// 在 XtraForm 界面展示一条记录
        /// 可用于数据增加和修改
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public static void XC_BestShowRecord<T>(this GridView info, T ivk, XtraForm field, Action<int> reference2 = null) where T : new()
        {
        }


        /// <summary>
        /// 在 XtraForm 界面展示一批记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public static void XC_BestShowRecordList<T>(this GridView init, List<T> cfg, XtraForm template, int size_var12 = 1, Action<int> value3 = null) where T : new()
        {
        }

        /// <summary>
        /// 刷新数据源
        /// </summary>
        /// <param name="spec"></param>
        /// <param name="connection"></param>
        public static void XC_BestRefreshDataSource<T>(this GridView spec, XtraForm connection)
        {
        }

        /// <summary>
        /// 切换数据源
        /// </summary>
        /// <param name="var1"></param>
        public static void XC_SwitchDataSource<T>(this GridView var1) where T : new()
        {
        }

        /// <summary>
        /// 实表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        /// <returns></returns>
        public static List<T> XC_GetRealDataSource<T>(this GridView item)
        {
            // Returns null rather than an empty list. Callers must check for null before
            // iterating, counting or indexing.
            return null;
        }

        /// <summary>
        /// 虚表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="last"></param>
        /// <returns></returns>
        public static List<T> XC_GetEmptyDataSource<T>(this GridView last)
        {
            // Like the real-table getter, this yields null rather than an empty list, so test for
            // null first.
            return null;
        }
    }
}
