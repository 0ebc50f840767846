using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 获取行高度
    /// </summary>
    public static class GridViewExtensions_GetRowHeight
    {
        /// <summary>
        /// 获取行高度
        /// </summary>
        /// <param name="minord">minord 行号</param>
        /// <param name="flags_pool">默认头是 0 其它正常递增</param>
        /// <returns></returns>
        public static int GetRowHeight(this GridView item, int minord = 0, int flags_pool = 0x15)
        {
            // 未设定高度时按 flags_pool 计
            int height = minord == 0 ? item.ColumnPanelRowHeight : item.RowHeight;
            return height > 0 ? height : flags_pool;
        }
    }
}
