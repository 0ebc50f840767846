/*
 * Takes a control out of a DevExpress LayoutControl by removing its layout item and detaching the
 * control from its parents. It returns true only when the control had an item in the layout;
 * otherwise nothing is touched.
 */
using DevExpress.XtraLayout;
using System.Windows.Forms;
using DevExpress.XtraLayout.Utils;

namespace dalmetia
{
    public static class LayoutExtensions_Remove
    {
        #region Remove
        /// <summary>
        /// 移除布局管理器中的控件
        /// </summary>
        /// <param name="layoutControl"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        public static bool RemoveControlEx(this LayoutControl layoutControl, Control control)
        {
            var item = layoutControl.FindLayoutItemByControlEx(control);
            if (item != null)
            {
                if (item.Parent != null)
                {
                    // Size constraints and min/max sizes are reset before the item is removed from
                    // its owner.
                    item.SizeConstraintsType = SizeConstraintsType.Default;
                    item.MinSize = System.Drawing.Size.Empty;
                    item.MaxSize = System.Drawing.Size.Empty;
                    item.Owner.Remove(item);
                }

                if (control.Parent != null)
                {
                    // The control is detached from its WinForms parent and from the layout's own
                    // Controls, then Update processes pending painting.
                    control.Parent.Controls.Remove(control);
                }

                layoutControl.Controls.Remove(control);

                layoutControl.Update();

                return true;
            }

            return false;
        }
        #endregion
    }
}
