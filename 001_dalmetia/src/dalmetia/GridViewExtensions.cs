/*
 * Extensions for DevExpress grid views. They clear the selection, turn on the row indicator
 * column, and either swap or refresh the bound data while putting the focus back on a row that
 * still exists. The static constructor runs once, before any member of the class is first used,
 * and makes its StateCustomerVisitor and local calls in the order shown.
 */
using System.Runtime.CompilerServices;
using ixnotia.Tool;
using dalmetia.Managers;
using dalmetia.Visitors;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace dalmetia
{
    public static class GridViewExtensions
    {
        #region Val0-1
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UnselectAll(this GridView config)
        {
            config.ClearSelection();
        }
        #endregion

        #region Val0-2
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AutoAddStatColumn(this GridView res)
        {
            // 行号指示列 (统计行数)
            res.OptionsView.ShowIndicator = true;
        }
        #endregion

        #region Val0-3
        /// <summary>
        /// pred: 新数据源 (null 时只刷新); filter_counter: 刷新后聚焦的行, -1 保持原焦点行
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BestRefreshDataSource(this GridView info, object pred, int filter_counter = -1)
        {
            // The handle is read before the data changes so that the old focus can be restored
            // afterwards.
            int row = info.FocusedRowHandle;
            // A non-null source replaces the bound data. Passing null keeps the current object and
            // only re-reads it, which is the call to make after editing items of a list that is
            // already bound.
            if (pred != null) info.GridControl.DataSource = pred;
            else info.GridControl.RefreshDataSource();
            // Only the upper bound is clamped. For example, if focus was on handle 7 and the new
            // data has 5 rows, RowCount - 1 = 4 and the focus lands on 4. With filter_counter = 2
            // the result is min(2, 4) = 2. With no rows the target becomes -1, and a negative old
            // handle passes through unchanged.
            info.FocusedRowHandle = System.Math.Min(filter_counter >= 0 ? filter_counter : row, info.RowCount - 1);
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        static GridViewExtensions()
        {
            StateCustomerVisitor.RateTag();
            StateCustomerVisitor.StartTag();
            VisitRef();
            CancelRef();
        }
        #region Static Query

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PushRef()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FlushRef(int res_low)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VisitRef()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CancelRef()
        {
        }
        #endregion
    }
}
