/*
 * The static constructor runs StateCustomerVisitor.RateTag once, when the type is first used and
 * before Setting executes.
 */
using System.Windows.Forms;

namespace dalmetia
{
    public class PopupControlContainerSetting
    {
        public void Setting(DevExpress.XtraBars.PopupControlContainer Pnl)
        {

        }
        static PopupControlContainerSetting()
        {
            dalmetia.Visitors.StateCustomerVisitor.RateTag();
        }
    }
}
