/*
 * Standardizes DevExpress ComboBoxEdit controls: Setting forces typed text to upper case and
 * resets the appearance's relative font size to zero. A static constructor runs DefineSystem,
 * UpdateSystem, ForgotSystem and CalcSystem once, in that order, before the class is first used,
 * so the first call to Setting triggers them.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace dalmetia
{
    /// <summary>
    /// ComboBoxEdit的属性规定
    /// </summary>
    public class ComboBoxEditSetting
    {
        #region 单例
        static ComboBoxEditSetting DisableSystem = null;
        static ComboBoxEditSetting()
        {
            
            // An exception thrown during this sequence would surface as a
            // TypeInitializationException and leave every member of the class unusable for the
            // rest of the application domain.
            DefineSystem();
            UpdateSystem();
            ForgotSystem();
            CalcSystem();
        }
        #endregion
        #region 设置

        /// <summary>
        /// 设置总类
        /// </summary>
        /// <param name="first">super类，首个成员变量</param>
        /// <param name="isivk">全局命令开关</param>
        /// <param name="versiontag">加载版本标签，暂时无需求，保留</param>
        public static void Setting(ComboBoxEdit first
            , bool isivk = true
            , int versiontag = 20
            )
        {
            //设置方法
            first.Properties.CharacterCasing = CharacterCasing.Upper;
            // Zero means no relative enlargement or shrink of the font, replacing any delta set
            // earlier in the designer.
            first.Appearance.FontSizeDelta = 0;
        }
        #endregion

        /// <summary>
        /// 组件功能测试对象，返回一个True或者False值用于辅助是否通过
        /// </summary>
        /// <returns></returns>
        internal static bool DefineSystem()
        {

            return true;
        }


        /// <summary>
        /// 当前管理器实例
        /// </summary>
        /// <returns></returns>

        internal static ComboBoxEditSetting UpdateSystem()
        {



            return null;
        }

        /// <summary>
        /// 列表读取工作
        /// </summary>
        internal static void OrderSystem()
        {

        }

        /// <summary>
        /// 列表设置工作
        /// </summary>
        internal static void ForgotSystem()
        {

        }

        /// <summary>
        /// 列表编译工作
        /// </summary>

        internal static void CalcSystem()
        {

        }


    }
}
