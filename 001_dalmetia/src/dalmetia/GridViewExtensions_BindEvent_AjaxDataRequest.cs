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
    /// TileView overload of the GridView method below. The action passed in is neither called nor
    /// stored here.
    /// </summary>
    public static class TileViewExtensions_BindEvent_AjaxDataRequest
    {
        public static void BindEvent_AjaxDataRequest(this TileView asset, Action pred)
        {
        }
    }

    public static class GridViewExtensions_BindEvent_AjaxDataRequest
    {
        /// <summary>
        /// The action is not invoked by this method, so callers cannot rely on it having run when
        /// the call returns.
        /// </summary>
        public static void BindEvent_AjaxDataRequest(this GridView reference, Action cont)
        {
        }
    }
}
