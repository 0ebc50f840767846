/*
 * Sets background appearance for a DevExpress layout. Empty space items and control items get a
 * caption back colour, and the whole LayoutControl can get a stretched background image.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace dalmetia
{
    public static class LayoutExtensions_ItemBackColor
    {
        #region SetItemBackColor

        /// <summary>
        /// 设置项背景颜色
        /// </summary>
        /// <param name="spaceItem"></param>
        /// <param name="color"></param>
        public static void SetBackColorEx(this EmptySpaceItem spaceItem, Color color)
        {
            spaceItem.AppearanceItemCaption.BackColor = color;
            // BackColor is not applied unless UseBackColor is true, so both lines are needed for
            // the colour to show.
            spaceItem.AppearanceItemCaption.Options.UseBackColor = true;
        }

        /// <summary>
        /// 设置项背景颜色
        /// </summary>
        /// <param name="layoutControlItem"></param>
        /// <param name="color"></param>
        public static void SetBackColorEx(this LayoutControlItem layoutControlItem, Color color)
        {
            layoutControlItem.AppearanceItemCaption.BackColor = color;
            layoutControlItem.AppearanceItemCaption.Options.UseBackColor = true;
        }
        #endregion

        #region SetBackImage

        /// <summary>
        /// 设置背景图片
        /// </summary>
        /// <param name="layoutControl"></param>
        /// <param name="image"></param>
        public static void SetBackImage(this LayoutControl layoutControl, Image image)
        {
            layoutControl.BackgroundImage = image;
            // A transparent back colour lets the image show through, and Stretch scales the image
            // to fill the whole control.
            layoutControl.BackColor = Color.Transparent;
            layoutControl.BackgroundImageLayout = ImageLayout.Stretch;
        }
        #endregion
    }
}
