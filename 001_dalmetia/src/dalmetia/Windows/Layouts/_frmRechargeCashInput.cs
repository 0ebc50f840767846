/*
 * A small form with an amount box and an OK button; the caller reads Amount after the dialog
 * returns OK.
 */
using System.Windows.Forms;

namespace dalmetia.Windows.Layouts
{
    /// <summary>
    /// 金额输入对话框
    /// </summary>
    public class _frmRechargeCashInput : Form
    {
        /// <summary>
        /// Allows two decimal places up to 1,000,000; the lower bound is NumericUpDown's default of
        /// 0.
        /// </summary>
        readonly NumericUpDown m_Amount = new NumericUpDown { DecimalPlaces = 2, Maximum = 1000000, Dock = DockStyle.Top };

        public _frmRechargeCashInput()
        {
            Text = "金额";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(240, 60);
            // With ShowDialog, DialogResult OK closes the form, and AcceptButton lets Enter press
            // the button too.
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(ok);
            Controls.Add(m_Amount);
            AcceptButton = ok;
        }

        public decimal Amount => m_Amount.Value;
    }
}
