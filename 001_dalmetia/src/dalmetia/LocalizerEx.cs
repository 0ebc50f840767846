/*
 * Switches several DevExpress control families to replacement localizers in one step. All the work
 * is in the static constructor, which runs the first time LocalizerEx is touched. Init only
 * returns true, so calling it early at startup is what forces those assignments to happen before
 * any control asks for its text.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraWaitForm;
using DevExpress.XtraLayout.Localization;
using dalmetia.Managers;
using DevExpress.XtraGrid.Columns;

namespace dalmetia
{
    /// <summary>
    /// 这是一个用于多语言程序的扩展类
    /// </summary>
    public class LocalizerEx
    {
        static LocalizerEx()
        {
            dalmetia.Visitors.StateCustomerVisitor.RateTag();
            ReaderModelManager.CompareVal();
            // Each Active property is static, so these assignments hold for the whole process
            // rather than for a single form. Strings already read by existing controls are not
            // refreshed.
            DevExpress.XtraEditors.Controls.Localizer.Active = new EditChineseLocalizer();
            DevExpress.XtraGrid.Localization.GridLocalizer.Active = new GridChineseLocalizer();//GridView
            DevExpress.XtraBars.Localization.BarLocalizer.Active = new BarChineseLocalizer();
            DevExpress.XtraWaitForm.WaitFormLocalizer.Active = new WaitFormChineseLocalizer();//WaitForm
            DevExpress.XtraLayout.Localization.XtraLayoutLocalizer.Active = new XtraLayoutLocalizer();//XtraLayout
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public static bool Init()
        {
            return true;
        }
    }
}
