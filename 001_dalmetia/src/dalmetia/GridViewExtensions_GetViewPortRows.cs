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
            // Reports 0 visible rows, so loops bounded by this count do nothing, and dividing by
            // it throws.
            return 0;
        }
    }


}
