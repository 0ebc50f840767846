/*
 * Extension methods that change one width limit of a layout item and set its current width to the
 * same value, keeping that limit's height. For example, an item with MaxSize 200 by 25 given
 * SetNewMaxWidth(150) gets MaxSize 150 by 25 and Width 150.
 */
using System.Drawing;
using DevExpress.XtraLayout;

namespace dalmetia
{
    /// <summary>
    /// 指定布局控件大小的扩展方法
    /// </summary>
    public static class LayoutControlItem_NewSize
    {
        /// <summary>
        /// 设置新的最大宽度
        /// </summary>
        /// <param name="asset">调节布局的对象实例</param>
        /// <param name="next_attr">指定的布局大小</param>
        public static void SetNewMaxWidth(this LayoutControlItem asset, int next_attr)
        {
            asset.MaxSize = new Size(next_attr, asset.MaxSize.Height);
            asset.Width = next_attr;
        }
        /// <summary>
        /// 设置新的最小宽度
        /// </summary>
        /// <param name="item">调节布局的对象实例</param>
        /// <param name="previous_reg">指定的布局大小</param>
        public static void SetNewMinWidth(this LayoutControlItem item, int previous_reg)
        {
            item.MinSize = new Size(previous_reg, item.MinSize.Height);
            item.Width =previous_reg;
        }
    }
}
