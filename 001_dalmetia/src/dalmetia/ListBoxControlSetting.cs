/*
 * Applies a shared font setting to DevExpress ListBoxControl instances, resetting the appearance's
 * relative font size to zero. The static constructor runs once before first use, calling
 * StateCustomerVisitor.RateTag, CustomizeSystem, ValidateSystem and ReaderModelManager.CompareVal
 * in that order.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using dalmetia.Visitors;
using dalmetia.Managers;




namespace dalmetia
{
    //自用
    public class ListBoxControlSetting
    {

        #region 单例
        /// <summary>
        /// 单例
        /// </summary>
        internal static ListBoxControlSetting VerifySystem = null;
        static ListBoxControlSetting()
        {
            StateCustomerVisitor.RateTag();
            CustomizeSystem();
            ValidateSystem();
            ReaderModelManager.CompareVal();
        }
        #endregion



        public static void Setting(ListBoxControl item)
        {

            // Zero removes any relative font size change, replacing a value set in the designer or
            // by earlier code.
            item.Appearance.FontSizeDelta = 0;

        }



        /// <summary>
        /// 计算获得一个成员变量
        /// </summary>
        /// <returns></returns>
        internal static bool CalculateSystem()
        {

            return true;
        }

        /// <summary>
        /// 选择一个成员变量
        /// </summary>
        /// <returns></returns>
        internal static ListBoxControlSetting SelectSystem()
        {


            // Returns null on every call.
            return null;


        }


        /// <summary>
        /// 定制成员变量
        /// </summary>
        internal static void CustomizeSystem()
        {
        }


        /// <summary>
        /// 构建一个成员变量
        /// </summary>
        internal static void ValidateSystem()
        {

        }

    }
}
