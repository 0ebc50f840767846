/*
 * Moves an existing layout item to a new place next to a target item. Each overload first resolves
 * controls to their layout items. It then detaches the moving item from its current parent and
 * inserts it beside either the target item (Inside) or the target's parent group (Parent);
 * InsertType chooses the side. The result is true once the move is carried out, and false when the
 * moving item has no parent, in which case the layout is left unchanged.
 */
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System.Collections.Generic;

namespace dalmetia
{
    public static class LayoutExtensions_Move
    {
        #region move
        /// <summary>
        /// 移动布局项
        /// </summary>
        /// <param name="layoutItem"></param>
        /// <param name="destinationLayoutItem"></param>
        /// <param name="insertType"></param>
        /// <param name="moveTypeEx"></param>
        /// <returns></returns>
        public static bool SetItemPosition(this LayoutItem layoutItem, LayoutItem destinationLayoutItem, InsertType insertType, EMoveTypeEx moveTypeEx = EMoveTypeEx.Inside)
        {
            // Delegates by the destination's hosted control, so the destination item must host a
            // control that the layout can map back to its item.
            return layoutItem.SetItemPosition(destinationLayoutItem.Control, insertType, moveTypeEx);
        }

        /// <summary>
        /// 移动布局项
        /// </summary>
        /// <param name="layoutItem"></param>
        /// <param name="control"></param>
        /// <param name="insertType"></param>
        /// <param name="moveTypeEx"></param>
        /// <returns></returns>
        public static bool SetItemPosition(this LayoutItem layoutItem, Control control, InsertType insertType, EMoveTypeEx moveTypeEx = EMoveTypeEx.Inside)
        {
            // The target item is found through the moving item's Owner.Owner. The control must be
            // hosted in that same layout, because the lookup result is used after the moving item
            // has already been removed.
            LayoutControlItem layoutItemSource = layoutItem.Owner.Owner.GetLayoutItem(control);

            // An item with no parent sits in no group and cannot be removed from one, so false is
            // returned.
            if (layoutItem.Parent != null)
            {
                //移除布局项
                layoutItem.Parent.Remove(layoutItem);

                //设置移动后的类型
                switch (moveTypeEx)
                {
                    case EMoveTypeEx.Inside:
                        // Inside: the item joins the target's own group; with InsertType.Bottom,
                        // for example, it lands directly below the target.
                        layoutItemSource.Parent.AddItem(layoutItem, layoutItemSource, insertType);
                        break;
                    case EMoveTypeEx.Parent:
                        // Parent: the item is placed beside the target's whole group, one level
                        // up, so the target's parent group must itself have a parent.
                        layoutItemSource.Parent.Parent.AddItem(layoutItem, layoutItemSource.Parent, insertType);
                        break;
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 移动LayoutItem
        /// </summary>
        /// <param name="layoutControl"></param>
        /// <param name="controlSource"></param>
        /// <param name="controlDestination"></param>
        /// <param name="insertType"></param>
        /// <param name="moveTypeEx"></param>
        /// <returns></returns>
        public static bool SetControlPosition(this LayoutControl layoutControl, Control controlSource, Control controlDestination, InsertType insertType, EMoveTypeEx moveTypeEx = EMoveTypeEx.Inside)
        {
            // Resolves the destination control to its item, then hands over to the item-based
            // overload.
            LayoutControlItem layoutItemDestination = layoutControl.GetLayoutItem(controlDestination);

            return layoutControl.SetControlPosition(controlSource, layoutItemDestination, insertType, moveTypeEx);
        }

        /// <summary>
        /// 移动LayoutItem
        /// </summary>
        /// <param name="layoutControl"></param>
        /// <param name="controlSource"></param>
        /// <param name="layoutItemDestination"></param>
        /// <param name="insertType"></param>
        /// <param name="moveTypeEx"></param>
        /// <returns></returns>
        public static bool SetControlPosition(this LayoutControl layoutControl, Control controlSource, LayoutItem layoutItemDestination, InsertType insertType, EMoveTypeEx moveTypeEx = EMoveTypeEx.Inside)
        {
            // The source control must be hosted in this layout, because its item is used at once.
            LayoutControlItem layoutItemSource = layoutControl.GetLayoutItem(controlSource);

            if (layoutItemSource.Parent != null)
            {
                //移除布局项
                layoutItemSource.Parent.Remove(layoutItemSource);

                //设置移动后的类型
                switch (moveTypeEx)
                {
                    case EMoveTypeEx.Inside:
                        layoutItemDestination.Parent.AddItem(layoutItemSource, layoutItemDestination, insertType);
                        break;
                    case EMoveTypeEx.Parent:
                        layoutItemDestination.Parent.Parent.AddItem(layoutItemSource, layoutItemDestination.Parent, insertType);
                        break;
                }

                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
