// Stand-in for the maker's library BST.WinFormWrapper (not served here): message boxes with named buttons.
using System;
using System.Windows.Forms;

namespace BST.WinFormWrapper
{
    public static class DALMETIAMessageBox
    {
        public static DialogResult MessageBoxWith3Buttons(string b1, string b2, string b3, string text, string caption)
            => Show(text, caption, b1, b2, b3);

        public static DialogResult MessageBoxWithRetry(string b1, string b2, string text, string caption)
            => Show(text, caption, b1, b2);

        public static DialogResult MessageBoxWithContinue(string b1, string b2, string text, string caption)
            => Show(text, caption, b1, b2);

        public static DialogResult MessageBoxWithComfirmOk(string b1, string b2, string text, string caption)
            => Show(text, caption, b1, b2);

        // Each button closes the box with the DialogResult its caption names ("Yes", "Retry", ...).
        static DialogResult Show(string text, string caption, params string[] buttons)
        {
            using (var f = new Form { Text = caption, StartPosition = FormStartPosition.CenterScreen, AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false })
            {
                var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(12) };
                panel.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new System.Drawing.Size(360, 0) });
                var row = new FlowLayoutPanel { AutoSize = true };
                foreach (var b in buttons)
                {
                    DialogResult r;
                    row.Controls.Add(new Button { Text = b, DialogResult = Enum.TryParse(b, out r) ? r : DialogResult.Cancel });
                }
                panel.Controls.Add(row);
                f.Controls.Add(panel);
                return f.ShowDialog();
            }
        }
    }
}
