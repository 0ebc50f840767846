/*
 * Supplies Chinese text for a handful of DevExpress editor captions by overriding the editor
 * localizer, which LocalizerEx installs as the active one. GetLocalizedString maps six ids,
 * covering OK, Cancel, the error caption, invalid value and the two check states; every other id
 * falls through to the base class, so it keeps the library's default text.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using dalmetia.Managers;
using DevExpress.XtraGrid.Columns;

namespace dalmetia
{
    public class EditChineseLocalizer : DevExpress.XtraEditors.Controls.Localizer
    {
        /// <summary>
        /// Runs once, before the first instance is created or any static member is reached, and
        /// calls StateCustomerVisitor.RateTag and then ReaderModelManager.CompareVal.
        /// </summary>
        static EditChineseLocalizer()
        {
            dalmetia.Visitors.StateCustomerVisitor.RateTag();
            ReaderModelManager.CompareVal();
        }
        /// <summary>
        /// 转为中文
        /// </summary>
        public override string Language
        {
            get { return "Chinese"; }
        }
        /// <summary>
        /// 置换显示
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.OK: return "确定";
                case StringId.Cancel: return "取消";
                case StringId.CaptionError: return "错误";
                case StringId.InvalidValueText: return "无效的值";
                case StringId.CheckChecked: return "选中";
                case StringId.CheckUnchecked: return "未选中";
                default: return base.GetLocalizedString(id);
            }
        }
    }
}
