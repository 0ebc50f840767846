/*
 * Shows or hides the layout item whose caption equals a button's text.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.Runtime.CompilerServices;

/// ============================================================
/// DevExpress SimpleButton Controls Extensions
/// ============================================================

namespace dalmetia
{
    public static class SimpleButtonExtensions
    {
        /// <summary>
        /// 匹配指定的 LayoutControlItem 并设置其可见性
        /// </summary>
        /// <param name="key">LayoutControlItem 的来源 SimpleButton</param>
        /// <param name="attr">LayoutControl 对象</param>
        /// <param name="rejectdir">是否反转布局可见性</param>
        /// <returns>返回匹配结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetLayoutItemVisible(this SimpleButton key, LayoutControl attr, bool rejectdir)
        {
            var solRes = false;
            // Only the first item with an equal caption changes. The loop breaks there, so later
            // items with the same text stay as they are.
            foreach (BaseLayoutItem i in attr.Items)
            {
                if (i.Text == key.Text)
                {
                    solRes = true;
                    // rejectdir false gives Always and true gives Never. When nothing matches, no
                    // item changes and false is returned.
                    i.Visibility = !rejectdir ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always // 设置可见
                                              : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;
                }
            }
            return solRes;
        }
    }
}
