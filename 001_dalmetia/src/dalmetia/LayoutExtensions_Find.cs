/*
 * Looks up items and controls in a DevExpress LayoutControl by item name, by hosted control name
 * or by control reference. Each lookup scans the layout's Items, or one group's Items, with LINQ
 * and returns the first match or a default value. FindControlEx builds on the control-name lookup
 * and casts the hosted control to the caller's type. The other extension classes use GetLayoutItem
 * and FindLayoutItemByControlEx to map a control to its item.
 */
using System.Linq;
using DevExpress.XtraLayout;
using System.Windows.Forms;

namespace dalmetia
{
    public static class LayoutExtensions_Find
    {
        #region Search Item
        /// <summary>
        /// 根据控件名称查询LayoutControlItem  泛型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="layoutControl"></param>
        /// <param name="strItemName"></param>
        /// <returns></returns>
        public static T FindLayoutItemEx<T>(this LayoutControl layoutControl, string strItemName)
        {
            // OfType<T> first keeps only the items of type T. The lambda then compares Name only
            // for those that are BaseLayoutItem, so if T is not a layout item type nothing matches
            // and default(T) is returned.
            return layoutControl.Items.OfType<T>().FirstOrDefault(o =>
                {
                    var item = o as BaseLayoutItem;
                    if (item != null)
                    {
                        return item.Name == strItemName;
                    }
                    else
                    {
                        return false;
                    }
                });
        }

        /// <summary>
        /// 根据控件名称查询LayoutControlItem
        /// </summary>
        /// <param name="layoutControl"></param>
        /// <param name="strControlName"></param>
        /// <returns></returns>
        public static LayoutControlItem FindLayoutItemByControlNameEx(this LayoutControl layoutControl, string strControlName)
        {
            return layoutControl.Items.OfType<LayoutControlItem>().FirstOrDefault(o =>
               {
                   // Items that host no control are skipped, so Control.Name is never read on
                   // null.
                   if (o.Control != null)
                   {
                       return o.Control.Name == strControlName;
                   }
                   else
                   {
                       return false;
                   }
               });
        }

        /// <summary>
        /// 根据控件查询LayoutControlItem
        /// </summary>
        /// <param name="layoutControl"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        public static LayoutControlItem FindLayoutItemByControlEx(this LayoutControl layoutControl, Control control)
        {
            // Matching is by reference, so only the exact control instance counts; a null argument
            // matches the first item that has no control.
            return layoutControl.Items.OfType<LayoutControlItem>().FirstOrDefault(o => o.Control == control);
        }

        /// <summary>
        /// 根据名称查询控件  泛型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="layoutControl"></param>
        /// <param name="strControlName"></param>
        /// <returns></returns>
        public static T FindControlEx<T>(this LayoutControl layoutControl, string strControlName)
        {
            var item = layoutControl.FindLayoutItemByControlNameEx(strControlName);
            if (item != null)
            {
                if (item.Control != null)
                {
                    // The cast goes through object, so any T compiles. If the found control is not
                    // a T, an InvalidCastException is thrown at run time. A missing item or
                    // control gives default(T), which is null for a class type.
                    return (T)((object)item.Control);
                }
            }
            return default(T);
        }

        /// <summary>
        /// 根据控件查询LayoutControlItem
        /// </summary>
        /// <param name="layoutControl"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        public static LayoutControlItem GetLayoutItem(this LayoutControl layoutControl, Control control)
        {
            return layoutControl.Items.OfType<LayoutControlItem>().FirstOrDefault(o => o.Control == control);
        }

        /// <summary>
        /// 根据控件查询LayoutControlItem 仅在组中查找
        /// </summary>
        /// <param name="group"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        public static LayoutControlItem GetLayoutItemInGroup(this LayoutControlGroup group, Control control)
        {
            // Only this group's own Items collection is searched, not the whole layout control.
            return group.Items.OfType<LayoutControlItem>().FirstOrDefault(o => o.Control == control);
        }
        #endregion
    }
}
