/*
 * Shows DALMETIAMessageBox prompts with fixed button captions and a default title. It also holds a
 * handler that re-lays-out a DevExpress message form as it is shown: it centers the form, enlarges
 * some buttons and gives the message label a fixed wrapping area.
 */
using System.Windows.Forms;
using AppCross;
using BST.WinFormWrapper;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace dalmetia.Tasks
{
    internal class ValHelperTask
    {

        private object m_ImporterHelper;

        private void SelectHelper(object spec, XtraMessageShowingArgs caller)
        {
            caller.Form.StartPosition = FormStartPosition.CenterScreen;
            // Only the form's top-level controls are visited; each is tested as a matching button
            // first, then by control name.
            foreach (Control lb in caller.Form.Controls)
            {
                SimpleButton button = lb as SimpleButton;
                LabelControl label = lb as LabelControl;
                // Matching is by exact caption, so only buttons reading Yes, Retry or Ignore get
                // 100x30 and 10.5pt text.
                if (button != null && (button.Text == "Yes" || button.Text == "Retry" || button.Text == "Ignore"))
                {
                    button.Size = new System.Drawing.Size(100, 30);
                    button.Font = new System.Drawing.Font(button.Font.Name, 10.5f, System.Drawing.FontStyle.Regular);
                }
                else if (lb.Name == "previewGlyphLabel")
                {
                    lb.Location = new System.Drawing.Point(17, 15);
                }
                else if (label != null && label.Name == "previewLabel")
                {
                    // Turning off autosize fixes the label at 220x80, with word wrap on, so long
                    // messages wrap within that area.
                    label.AutoSizeMode = LabelAutoSizeMode.None;
                    label.Size = new System.Drawing.Size(220, 80);
                    label.Appearance.Options.UseTextOptions = true;
                    label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    label.Location = new System.Drawing.Point(50, 20);
                }
            }

        }

        public DialogResult CheckHelper(string def, string pol = "提示",
            MsgDialogSetting pool = null)
        {
            // Three buttons captioned Yes, No and Cancel; def is the message, pol the title.
            return DALMETIAMessageBox.MessageBoxWith3Buttons("Yes", "No", "Cancel", def, pol);
        }

        public DialogResult PrintHelper(string i, string map = "提示", MsgDialogSetting filter = null)
        {
            // Retry-style box captioned Yes and No, with message i and title map.
            return DALMETIAMessageBox.MessageBoxWithRetry("Yes", "No", i, map);
        }

        public DialogResult RateHelper(string init, string caller = "提示", MsgDialogSetting temp = null)
        {
            // Three buttons captioned Retry, Ignore and Abort, with message init and title caller.
            return DALMETIAMessageBox.MessageBoxWith3Buttons("Retry", "Ignore", "Abort", init, caller);
        }

        public DialogResult RestartHelper(string last, string cust = "提示", MsgDialogSetting util = null)
        {
            // Continue-style box captioned Yes and Cancel, with message last and title cust.
            return DALMETIAMessageBox.MessageBoxWithContinue("Yes", "Cancel", last, cust);
        }

        public DialogResult CancelHelper(string res, string visitor = "提示", MsgDialogSetting third = null)
        {
            // Confirm-style box captioned Yes and Cancel; the DialogResult from DALMETIAMessageBox
            // is returned unchanged.
            return DALMETIAMessageBox.MessageBoxWithComfirmOk("Yes", "Cancel", res, visitor);
        }
    }
}
