/*
 * Adds an extension that makes a DevExpress TileView draw a gray, centered placeholder message
 * whenever it has no rows.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraGrid.Views.Base;

namespace dalmetia
{
    public static class TileViewExtensions_BindEvent_CustomDrawEmptyForeground
    {
        #region BindEvent_CustomDrawEmptyForeground
        /// <summary>
        /// 绑定CustomDrawEmptyForeground事件 无数据时显示提示文字
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_CustomDrawEmptyForeground(this DevExpress.XtraGrid.Views.Tile.TileView param,string result="没有数据!")
        {
            // Each call adds one more handler that captures param and result, so the text is fixed
            // when bound.
            param.CustomDrawEmptyForeground += delegate(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
            {
                // RowCount is read at draw time, so the message follows the current data.
                if (param.RowCount != 0)
                    return;
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    e.Graphics.DrawString(result, e.Appearance.Font, Brushes.Gray, e.Bounds, format);
                }
            };

        }
        #endregion
    }
}
