/*
 * Gives DevExpress DropDownButton controls a shared font setting by resetting the appearance's
 * relative font size to zero. The static constructor runs once, before the first call to Setting,
 * invoking StateCustomerVisitor.RateTag followed by FillSystem, WriteSystem and CollectSystem in
 * that order.
 */
using DevExpress.XtraEditors;
using dalmetia.Visitors;

namespace dalmetia
{
    /// <summary>
    /// DropDownButton的属性和方法配置
    /// </summary>
    public class DropDownButtonSetting
    {
        #region 单例
        /// <summary>
        /// 单例
        /// </summary>
        internal static DropDownButtonSetting GetSystem;
        static DropDownButtonSetting()
        {
            // Runs as the first step of one-time type initialization; if any step throws, the
            // class stays unusable.
            StateCustomerVisitor.RateTag();
            FillSystem();
            WriteSystem();
            CollectSystem();
        }
        #endregion

        #region 单例对象
        /// <summary>
        /// 配置方法
        /// </summary>
        /// <param name="item"></param>
        /// 
        public static void Setting(DropDownButton item)
        {
            //字体统一配置修改
            item.Appearance.FontSizeDelta = 0;
        }

        #endregion

        /// <summary>
        /// 组件功能测试对象，返回一个True或者False值用于辅助是否通过
        /// </summary>
        /// <returns></returns>
        internal static bool InstantiateSystem()
        {

            // Returns true on every call.
            return true;
        }


        /// <summary>
        /// 当前管理器实例
        /// </summary>
        /// <returns></returns>

        internal static DropDownButtonSetting LoginSystem()
        {
            // Returns null, so callers get no instance from it.
            return null;
        }

        /// <summary>
        /// 列表设置工作
        /// </summary>
        internal static void FillSystem()
        {

        }

        /// <summary>
        /// 列表编译工作
        /// </summary>
        internal static void WriteSystem()
        {

        }
        /// <summary>
        /// Called last by the static constructor.
        /// </summary>
        internal static void CollectSystem()
        {

        }


    }
}
