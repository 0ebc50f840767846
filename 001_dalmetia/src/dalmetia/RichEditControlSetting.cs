/*
 * Setting applies the InitStd extension to the given rich edit control and returns true. The
 * static constructor first runs StateCustomerVisitor.RateTag once for the type.
 */
using System.Windows.Forms;

namespace dalmetia
{
    public class RichEditControlSetting
    {
        public static bool Setting(DevExpress.XtraRichEdit.RichEditControl RichEditControl)
        {
            RichEditControl.InitStd();
            return true;
        }
        static RichEditControlSetting()
        {
            dalmetia.Visitors.StateCustomerVisitor.RateTag();
        }

    }
}
