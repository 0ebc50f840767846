/*
 * Turns on multi-select for a GridView, either by cells or by rows. MultiSelect is set as well
 * because the mode has no effect while multi-select is off.
 */
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 多行多列选择
    /// </summary>
    public static class GridViewExtensions_MultiSelectMode
    {
        /// <summary>
        /// 设置多单元格选择模式
        /// </summary>
        public static void SetMultiCellSelectMode(this GridView param)
        {
            param.OptionsSelection.MultiSelect = true;
            param.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
        }

        /// <summary>
        /// 设置多行选择模式
        /// </summary>
        public static void SetMultiRowSelectMode(this GridView reference)
        {
            reference.OptionsSelection.MultiSelect = true;
            // Each method overwrites the mode set by the other, so the last call wins.
            reference.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
        }
    }
}
