/*
 * Extension methods that switch a layout or group into table mode, define its columns and rows,
 * add controls as items and place items in cells. The column and row indices given to
 * SetCellPositionEx refer to the definitions built by CreateTableCellDefines. NewDefaultItem
 * returns the item that SetCellPositionEx then positions.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace dalmetia
{
    public static class LayoutControlTableExtensions
    {

        #region 漂亮写法

        /// <summary>
        /// 设置LayoutControl控件的布局模式
        /// </summary>
        /// <param name="value">LayoutControl</param>
        /// <param name="attr">布局模式</param>
        public static void SetLayoutModeEx(this LayoutControl value, LayoutMode attr)
        {
            // Sets the mode on the Root group only; nested groups keep their own mode.
            value.Root.LayoutMode = attr;
        }

        /// <summary>
        /// 清除所有定义
        /// </summary>
        /// <param name="def">布局对象LayoutControl</param>
        public static void ClearDefinesEx(this LayoutControl def)
        {
            def.Clear();
            //删除布局控件内的所有控件对象
        }

        /// <summary>
        /// 布局控件动态布局description
        /// </summary>
        /// <param name="i">布局控件描述</param>
        /// <param name="selection_low">列数</param>
        /// <param name="compstart">此行数</param>
        /// <param name="visitor2_min">默认列/宽度/界面大小</param>
        public static void CreateTableCellDefines(this LayoutControlGroup i, int selection_low, int compstart, int visitor2_min)
        {
            // Existing definitions are cleared first, so a second call replaces the grid rather
            // than extending it. One size serves as both column width and row height: (3, 2, 40)
            // gives three 40-pixel columns and two 40-pixel rows. A count of 0 leaves that side
            // with no definitions.
            i.LayoutMode = LayoutMode.Table;
            i.OptionsTableLayout.ColumnDefinitions.Clear();
            for (int col = 0; col < selection_low; ++col)
                i.OptionsTableLayout.ColumnDefinitions.Add(new ColumnDefinition
                {
                    SizeType = System.Windows.Forms.SizeType.Absolute,
                    Width = visitor2_min,
                });
            i.OptionsTableLayout.RowDefinitions.Clear();
            for (int row = 0; row < compstart; ++row)
                i.OptionsTableLayout.RowDefinitions.Add(new RowDefinition
                {
                    SizeType = System.Windows.Forms.SizeType.Absolute,
                    Height = visitor2_min,
                });
        }
        /// <summary>
        /// 布局控件动态布局description
        /// </summary>
        /// <param name="ident">布局控件描述</param>
        /// <param name="selection_Ptr">列数</param>
        /// <param name="util">多个行限制</param>
        public static void CreateTableCellDefines(this LayoutControlGroup ident, int selection_Ptr, List<RowDefinition> util)
        {
            ident.LayoutMode = LayoutMode.Table;
            ident.OptionsTableLayout.ColumnDefinitions.Clear();
            // Columns are added with default ColumnDefinition settings, so their sizing follows
            // the library's defaults.
            for (int col = 0; col < selection_Ptr; ++col)
                ident.OptionsTableLayout.ColumnDefinitions.Add(new ColumnDefinition());
            ident.OptionsTableLayout.RowDefinitions.Clear();
            // A null list leaves the group with no rows after the clear above; otherwise the given
            // definitions are added in list order.
            if (util != null)
                foreach (var row in util)
                    ident.OptionsTableLayout.RowDefinitions.Add(row);
        }
        /// <summary>
        /// 布局控件动态布局NewDefaultItem
        /// </summary>
        /// <param name="v">布局控件描述</param>
        /// <param name="cust">添加进的控件对象参数</param>
        /// <returns></returns>
        public static LayoutControlItem NewDefaultItem(this LayoutControlGroup v, Control cust)
        {
            // The control is added to this group as a new item with an empty caption.
            return v.AddItem(string.Empty, cust);
        }
        /// <summary>
        /// 布局控件动态布局设置此控件布局位置
        /// </summary>
        /// <param name="param">布局控件</param>
        /// <param name="col_size">列位置</param>
        /// <param name="row_c">行位置</param>
        public static void SetCellPositionEx(this LayoutControlItem param, int col_size, int row_c)
        { 
            // The indices are zero-based positions among the group's column and row definitions.
            param.OptionsTableLayout.ColumnIndex = col_size;
            param.OptionsTableLayout.RowIndex = row_c;
        }
        #endregion
    }
}
