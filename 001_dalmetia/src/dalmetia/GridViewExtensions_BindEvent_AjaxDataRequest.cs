/*
 * Hooks a view's FocusedRowChanged event so that a callback runs each time focus moves onto the
 * row whose handle equals RowCount - 1. Callers use this to load the next page of data. The
 * TileView and GridView overloads run the same handler logic.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Tile;
using System;
using System.Drawing.Drawing2D;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Card;
using System.Windows.Forms;
using dalmetia.Managers;

namespace dalmetia
{
    /// <summary>
    /// TileView overload of the GridView method below.
    /// </summary>
    public static class TileViewExtensions_BindEvent_AjaxDataRequest
    {
        public static void BindEvent_AjaxDataRequest(this TileView asset, Action pred)
        {
            asset.FocusedRowChanged += (s, e) => { if (e.FocusedRowHandle == asset.RowCount - 1) pred(); };
        }
    }

    public static class GridViewExtensions_BindEvent_AjaxDataRequest
    {
        /// <summary>
        /// 分页请求: 焦点到达最后一行时调用 cont 加载下一页
        /// </summary>
        public static void BindEvent_AjaxDataRequest(this GridView reference, Action cont)
        {
            // Each call adds another handler, so binding twice makes a single focus change call
            // cont twice.
            reference.FocusedRowChanged += (s, e) => { if (e.FocusedRowHandle == reference.RowCount - 1) cont(); };
        }
    }
}
