/*
 * Configures WinForms DataGridView controls: Setting applies single-line outer and cell borders
 * and hooks a row-paint handler, while Clear disables column sorting and empties the rows. The
 * static constructor runs once before first use, calling StateCustomerVisitor.RateTag,
 * StateCustomerVisitor.StartTag, NewSystem and ReaderModelManager.CompareVal in that order.
 */
using System;
using System.Windows.Forms;
using dalmetia.Visitors;
using dalmetia.Managers;

namespace dalmetia
{
    /// <summary>
    /// DataGridView对象配置
    /// </summary>
    public class DataGridViewSetting
    {
        #region 单例
        /// <summary>
        /// 单例
        /// </summary>
        internal static DataGridViewSetting PopSystem = null;
        static DataGridViewSetting()
        {
            StateCustomerVisitor.RateTag();
            StateCustomerVisitor.StartTag();
            NewSystem();
            ReaderModelManager.CompareVal();
        }
        #endregion
        /// <summary>
        /// 设置方法
        /// </summary>
        /// <param name="grid">表格</param>
        public static void Setting(DataGridView grid)
        {
            #region DataGridView基础属性定义
            grid.BorderStyle = BorderStyle.FixedSingle;
            grid.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            #endregion
            #region 编写重绘重写
            // Runs after every row is painted; each call to Setting on the same grid attaches one
            // more handler.
            grid.RowPostPaint += (object sender, DataGridViewRowPostPaintEventArgs e) =>
            {
                DataGridView view = (DataGridView)sender;
                if (view.DisplayRectangle.Height != view.ClientRectangle.Height)
                {
                    // Widening by 3 pixels and then restoring the width makes the grid lay out its
                    // row headers again while leaving the final width unchanged, e.g. 41 becomes
                    // 44 and then 41 again.
                    int headerWidth = view.RowHeadersWidth;
                    view.RowHeadersWidth = headerWidth + 3;
                    view.RowHeadersWidth = headerWidth;
                }
            };
            #endregion

        }

        public static void Clear(DataGridView first)
        {
            foreach (DataGridViewColumn column in first.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Walks from the last index down so RemoveAt never shifts a row not yet visited; with
            // three data rows plus the new-row placeholder, Count is 4, index 3 is skipped and
            // rows 2, 1 and 0 are removed.
            for (int i = first.Rows.Count - 1; i >= 0; i--)
            {
                if (!first.Rows[i].IsNewRow)
                {
                    first.Rows.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// 组件功能测试对象，返回一个True或者False值用于辅助是否通过
        /// </summary>
        /// <returns></returns>
        internal static bool ViewSystem()
        {



            return true;
        }


        /// <summary>
        /// 当前管理器实例
        /// </summary>
        /// <returns></returns>

        internal static DataGridViewSetting ConcatSystem()
        {

            return null;
        }


        /// <summary>
        /// 列表设置工作
        /// </summary>
        internal static void NewSystem()
        {

        }

        /// <summary>
        /// 列表编译工作
        /// </summary>
        internal static void ChangeSystem()
        {

        }

    }
}
