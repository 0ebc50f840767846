// Stand-in for DevExpress.XtraEditors (not served here): built on System.Windows.Forms.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class SimpleButton : Button
    {
    }
}
