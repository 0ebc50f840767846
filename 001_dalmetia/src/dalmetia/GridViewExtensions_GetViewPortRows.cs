/*
 * Counts the data rows that fit in the grid control's height: the header height is subtracted,
 * then the rest is divided by the row height, each taken as 22 when unset. For example, (300 - 22)
 * / 22 = 12. Negative results become 0.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Base.Drawing;
using DevExpress.XtraGrid.Columns;


namespace dalmetia
{
    /// <summary>
    /// 获取视口行
    /// </summary>
    public static class GridViewExtensions_GetViewPortRows
    {
        /// <summary>
        /// 获取视口行
        /// </summary>
        /// <returns></returns>
        public static int GetViewPortRows(this GridView i)
        {
            int rows = (i.GridControl.ClientSize.Height - i.GetRowHeight(0, 22)) / i.GetRowHeight(1, 22);
            return System.Math.Max(0, rows);
        }
    }


}
