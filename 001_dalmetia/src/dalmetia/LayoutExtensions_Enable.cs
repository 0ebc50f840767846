/*
 * Adjusts how controls hosted in a DevExpress LayoutControl are shown and used: hiding or showing
 * their layout items, hiding a control and collapsing its caption, enabling or disabling a control
 * together with its item, and turning off table-layout focus for items. Each per-control method
 * finds the item through GetLayoutItem. A control that has no item in the layout only gets its own
 * Visible or Enabled change, or no change at all.
 */
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace dalmetia
{
    public static class LayoutExtensions_Enable
    {
        #region SetItemVisibleEx
        /// <summary>
        /// 设置某个控件所属的LayoutControlItem是否隐藏
        /// </summary>
        /// <param name="layoutControl"></param>
        /// <param name="control"></param>
        /// <param name="visible"></param>
        public static void SetItemVisibleEx(this LayoutControl layoutControl, Control control, bool visible)
        {
            // Only the item's Visibility changes here; the control's own Visible flag is left as
            // it is, and a control with no item is ignored.
            var item = layoutControl.GetLayoutItem(control);
            if (item != null)
            {
                item.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
            }
        }
        #endregion

        #region SetControlVisibleEx
        /// <summary>
        /// 设置某个控件所属的LayoutControlItem是否隐藏
        /// </summary>
        /// <param name="layoutControl"></param>
        /// <param name="control"></param>
        /// <param name="visible"></param>
        public static void SetControlVisibleEx(this LayoutControl layoutControl, Control control, bool visible)
        {
            control.Visible = visible;
            var item = layoutControl.GetLayoutItem(control);
            if (item != null)
            {
                if (!visible)
                {
                    // Hiding clears the caption and its gap to the control, so no label space is
                    // left; showing the control again does not restore them.
                    item.Text = "";
                    item.TextToControlDistance = 0;
                }
            }
        }
        #endregion

        #region SetControlEnableEx
        /// <summary>
        /// 设置某个控件所属的LayoutControlItem是否允许编辑
        /// </summary>
        /// <param name="layoutControl"></param>
        /// <param name="control"></param>
        /// <param name="enable"></param>
        public static void SetControlEnableEx(this LayoutControl layoutControl, Control control, bool enable)
        {
            // The control and its item get the same flag, so the control and its caption are
            // enabled or disabled together.
            control.Enabled = enable;
            var item = layoutControl.GetLayoutItem(control);
            if (item != null)
            {
                item.Enabled = enable;
            }
        }
        #endregion

        #region SetOptionsFocusFalse
        /// <summary>
        /// 所有IsFocusable设置为false
        /// </summary>
        /// <param name="layoutControl"></param>
        public static void SetOptionsFocusFalse(this LayoutControl layoutControl)
        {
            foreach (BaseLayoutItem m_Item in layoutControl.Items)
            {
                var item = m_Item as LayoutControlItem;
                // Groups, empty space items and items with no hosted control are skipped, so only
                // items that hold a control lose focusability.
                if (item != null && item.Control != null)
                {
                    item.OptionsTableLayoutItem.IsFocusable = false;
                }
            }
        }
        #endregion
    }
}
