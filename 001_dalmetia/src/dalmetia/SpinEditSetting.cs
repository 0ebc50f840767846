/*
 * Setting leaves the spin edit as it is. The static constructor runs StateCustomerVisitor.RateTag
 * once, when the type is first used.
 */
using System.Windows.Forms;

namespace dalmetia
{
    public class SpinEditSetting
    {

        public static void Setting(DevExpress.XtraEditors.SpinEdit edit)
        {

        }

        static SpinEditSetting()
        {
            dalmetia.Visitors.StateCustomerVisitor.RateTag();
        }
    }
}
