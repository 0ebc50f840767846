/*
 * Shows a modal text-entry dialog. The caller fills an SCrossPageData with title, subtitle, prompt
 * and starting text, and the Load handler copies these into the label and memo. The user then
 * types, pastes or loads a text file. Confirming writes the text back into the same SCrossPageData
 * as a whole string and as a line list, calls its refresh callback and closes with OK, while Esc
 * closes without writing back. CrossPageData must be set before the form loads for its values to
 * appear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace dalmetia
{
    /// <summary>
    /// 用于一个简单的提示框
    /// </summary>
    public class ImportDialog : XtraForm
    {
        private SCrossPageData candidateHelper = null;
        private IContainer messageHelper;

        private LabelControl predicateHelper;
        private SimpleButton m_FilterHelper;
        private MemoEdit m_ThreadHelper;
        private SimpleButton m_ServerHelper;
        private SimpleButton exporterHelper;

        /// <summary>
        /// 跨页面的数据
        /// </summary>
        public SCrossPageData CrossPageData { get; set; }

        public ImportDialog()
        {
            InitWindow();
        }


        /// <summary>
        /// Runs on Shown, after Load has filled the memo, so the caret starts in the text box.
        /// </summary>
        private void CompareHelper(object v, EventArgs cust)
        {
            m_ThreadHelper.Focus();
        }
        protected void InitWindow()
        {
            messageHelper = new Container();
            predicateHelper = new LabelControl { Dock = DockStyle.Top, Height = 24, AutoSize = false };
            m_ThreadHelper = new MemoEdit { Dock = DockStyle.Fill };
            m_FilterHelper = new SimpleButton { Text = "粘贴", Dock = DockStyle.Right, Width = 80 };
            m_ServerHelper = new SimpleButton { Text = "导入文件", Dock = DockStyle.Right, Width = 80 };
            exporterHelper = new SimpleButton { Text = "确定", Dock = DockStyle.Right, Width = 80 };
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            bottom.Controls.AddRange(new Control[] { m_FilterHelper, m_ServerHelper, exporterHelper });
            // The memo is added first, so it is the last control docked and Fill takes only the
            // space left by the top label and bottom panel.
            Controls.Add(m_ThreadHelper);
            Controls.Add(predicateHelper);
            Controls.Add(bottom);
            m_FilterHelper.Click += PushHelper;
            m_ServerHelper.Click += CloneHelper;
            exporterHelper.Click += StartHelper;
            m_ThreadHelper.KeyPress += RunHelper;
            KeyPress += InterruptHelper;
            Load += ComputeHelper;
            Shown += CompareHelper;
            // KeyPreview lets the form's KeyPress see Esc even while the memo has focus.
            KeyPreview = true;
            ClientSize = new System.Drawing.Size(480, 360);
            StartPosition = FormStartPosition.CenterParent;
        }
        // 粘贴剪贴板文字
        private void PushHelper(object v, EventArgs cfg)
        {
            // Replaces the whole memo text rather than inserting at the caret; nothing happens if
            // the clipboard holds no text.
            if (Clipboard.ContainsText())
                m_ThreadHelper.Text = Clipboard.GetText();
        }
        // 从文本文件导入
        private void CloneHelper(object init, EventArgs ord)
        {
            // The chosen file's full content replaces the memo; a cancelled dialog leaves it
            // unchanged, and a read error is not caught here.
            using (var dlg = new OpenFileDialog { Filter = "文本文件 (*.txt)|*.txt|所有文件 (*.*)|*.*" })
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    m_ThreadHelper.Text = System.IO.File.ReadAllText(dlg.FileName);
        }
        // 确定: 内容交回调用方
        private void StartHelper(object reference, EventArgs b)
        {
            // ReadHelper must run before Close so the caller finds the results in CrossPageData
            // once ShowDialog returns OK.
            ReadHelper();
            DialogResult = DialogResult.OK;
            Close();
        }

        // Ctrl+Enter 确定
        private void RunHelper(object instance, KeyPressEventArgs map)
        {
            // Char 10 is the line feed that Ctrl+Enter produces; marking it handled keeps it out
            // of the memo, while plain Enter (char 13) still starts a new line.
            if (map.KeyChar == (char)10) { map.Handled = true; StartHelper(instance, map); }
        }

        // Esc 关闭
        private void InterruptHelper(object first, KeyPressEventArgs map)
        {
            // Char 27 is Esc; closing without setting DialogResult makes ShowDialog return Cancel,
            // and nothing is written back.
            if (map.KeyChar == (char)27) Close();
        }


        private void ComputeHelper(object task, EventArgs attr)
        {
            var d = CrossPageData;
            // Without data the form keeps its empty defaults.
            if (d == null) return;
            Text = d.Title;
            predicateHelper.Text = d.SubTitle;
            m_ThreadHelper.Properties.NullValuePrompt = d.PromptText;
            // Content wins over ContentList: with Content null and ContentList ["a","b"] the memo
            // shows a and b on two lines, and with both null it is empty.
            m_ThreadHelper.Text = d.Content ?? (d.ContentList == null ? "" : string.Join(Environment.NewLine, d.ContentList));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (messageHelper != null)
                {
                    messageHelper.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Invoke the MessageBox
        void CreateHelper()
        {


        }

        void InvokeHelper()
        {

        }

        void UpdateHelper(string res)
        {
        }
        private void ReadHelper()
        {
            // Creates the data object if the caller set none, so the results always have somewhere
            // to go.
            if (CrossPageData == null) CrossPageData = new SCrossPageData();
            CrossPageData.Content = m_ThreadHelper.Text;
            // Splits on CR and LF separately and drops empty pieces, so "a\r\n\r\nb" gives
            // ["a","b"]; blank lines vanish but lines holding only spaces are kept.
            CrossPageData.ContentList = new List<string>(m_ThreadHelper.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            // The callback receives the whole text rather than the list, and is skipped when null.
            CrossPageData.RefreshPageAction?.Invoke(CrossPageData.Content);
        }
        #endregion

        #region Setting
        /// <summary>
        /// Carries data both ways: Title, SubTitle, PromptText and Content or ContentList go in,
        /// and Content and ContentList come back out.
        /// </summary>
        public class SCrossPageData
        {
            private string m_ReaderModel;
            private string m_DecoratorModel;
            private string m_ProccesorModel;
            private string m_PropertyModel;
            private List<string> _ProxyModel;
            private Action<string> _ContainerModel;
            public string Title { get; set; }
            public string SubTitle { get; set; }
            public string PromptText { get; set; }
            public string Content { get; set; }
            public List<string> ContentList { get; set; }

            public Action<string> RefreshPageAction { get; set; }

            public SCrossPageData(){}
        }
        #endregion
    }
}
