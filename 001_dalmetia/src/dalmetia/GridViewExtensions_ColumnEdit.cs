/*
 * Attaches an editor to a named grid column and reports whether the attachment happened.
 */
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.CompilerServices;

/// ============================================================
/// DevExpress GridView Control Extensions
/// ============================================================

namespace dalmetia
{
    public static class GridViewExtensions_ColumnEdit
    {
        /// <summary>
        /// [ColumnEdit] 为指定列绑定一个 RepositoryItem （控件）
        /// </summary>
        /// <param name="init">目标 GridView</param>
        /// <param name="pred">列名</param>
        /// <param name="res">装配到指定列的编辑控件</param>
        /// <returns>设置确认</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool BindColumnEditEx(this GridView init, string pred, RepositoryItem res)
        {
            var ifBound = false;
            // A name with no matching column gives a value that is not a GridColumn. The method
            // then returns false and changes nothing.
            if (init.Columns[pred] is GridColumn column)
            {
                column.ColumnEdit = res;
                ifBound = true;
            }
            return ifBound;
        }
    }
}
