/*
 * Turns off column dragging on a GridView and returns true once the option reads back as disabled.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;


namespace dalmetia
{
    /// <summary>
    /// 禁止列移动
    /// </summary>
    public static class GridViewExtensions_ColumnMoveForbid
    {
        /// <summary>
        /// 禁止列移动
        /// </summary>
        public static bool ColumnMoveForbid(this GridView item)
        {
            item.OptionsCustomization.AllowColumnMoving = false;
            return !item.OptionsCustomization.AllowColumnMoving;
        }
    }
}
