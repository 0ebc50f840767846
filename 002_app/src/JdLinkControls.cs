/*
 * Defines the WinForms and DevExpress parts of the link page. These are the settings panel, a
 * locked list of collected rows with a grid view over it, a timer that refreshes that grid, an
 * error list, a loading label, a required-field check, a coloured log box and a browser wrapper.
 * Rows flow from JdLinkTable through JdLinkGridView, which copies them into the grid on the UI
 * thread. The timer triggers those refreshes when the row count changes.
 */
using bstcef;
using DataCollect.Models;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace app
{
    /// <summary>链接页的采集设置</summary>
    public class JdLinkSetup : UserControl
    {
        /// <summary>
        /// The delegate returns a count, which the keyword button shows in its label.
        /// </summary>
        public delegate int JdMobileKeywordHandler(KeywordCapRequestHandler handler);
        public JdMobileKeywordHandler iJdMobileKeywordHandler;

        /// <summary>
        /// Timeout in seconds, limited to 1–600, with a default of 20.
        /// </summary>
        public NumericUpDown numericUpDown_timeoutSeconds = new NumericUpDown { Minimum = 1, Maximum = 600, Value = 20 };
        public CheckBox checkBox_iterate_links = new CheckBox { Text = "遍历链接", AutoSize = true };
        public CheckBox checkbox_10 = new CheckBox { Text = "J2C", AutoSize = true }, checkbox_cVS = new CheckBox { Text = "J2CBat", AutoSize = true },
            checkbox_QzJ = new CheckBox { Text = "J2CDelphi", AutoSize = true }, checkbox_Eht = new CheckBox { Text = "J2CSql", AutoSize = true },
            checkbox_P7f = new CheckBox { Text = "J2CMysql", AutoSize = true }, checkbox_bNV = new CheckBox { Text = "J2A", AutoSize = true },
            checkbox_Fqb = new CheckBox { Text = "J2T", AutoSize = true };
        /// <summary>
        /// The three radio buttons share one parent panel, so they form a single group with resume
        /// selected by default.
        /// </summary>
        public RadioButton radio_resume = new RadioButton { Text = "异常继续", Checked = true, AutoSize = true },
            radio_ignore = new RadioButton { Text = "异常忽略", AutoSize = true }, radio_wait = new RadioButton { Text = "异常等待", AutoSize = true };
        readonly Label m_LinkCount = new Label { AutoSize = true };

        public JdLinkSetup()
        {
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill };
            var btnKeyword = new Button { Text = "关键词链接", AutoSize = true };
            // 按关键词打开搜索页，显示截到的链接数
            btnKeyword.Click += (s, e) => m_LinkCount.Text = iJdMobileKeywordHandler?.Invoke(new KeywordCapRequestHandler()).ToString();
            // Controls appear in this order in the flow panel. EnabledAll relies on the panel
            // being the first control added.
            flow.Controls.AddRange(new Control[] { new Label { Text = "超时(秒)", AutoSize = true }, numericUpDown_timeoutSeconds, checkBox_iterate_links,
                checkbox_10, checkbox_cVS, checkbox_QzJ, checkbox_Eht, checkbox_P7f, checkbox_bNV, checkbox_Fqb, radio_resume, radio_ignore, radio_wait, btnKeyword, m_LinkCount });
            Controls.Add(flow);
        }

        public void EnabledAll()
        {
            Enabled = true;
            // Controls[0] is the flow panel, so only its direct children are re-enabled.
            foreach (Control c in Controls[0].Controls) c.Enabled = true;
        }
    }

    /// <summary>采集到的行（按编号，不重复）</summary>
    public class JdLinkTable : Component
    {
        readonly List<JdLinkModel> m_Items = new List<JdLinkModel>();

        public int Count { get { lock (m_Items) return m_Items.Count; } }

        /// <summary>
        /// Rows are unique by id. A duplicate id returns false and leaves the item untouched;
        /// otherwise the item's nId is set to id before it is stored.
        /// </summary>
        public bool AddMessage(JdLinkModel item, int id)
        {
            lock (m_Items)
            {
                if (m_Items.Any(x => x.nId == id)) return false;
                item.nId = id;
                m_Items.Add(item);
                return true;
            }
        }

        public void ClearMessage() { lock (m_Items) m_Items.Clear(); }

        /// <summary>
        /// Returns a copy, so later adds from other threads do not change the grid's data source.
        /// </summary>
        public List<JdLinkModel> FilterMessage() { lock (m_Items) return m_Items.ToList(); }
    }

    /// <summary>把 JdLinkTable 的行显示到表格</summary>
    public class JdLinkGridView : Component
    {
        public GridControl Grid { get; set; }
        public JdLinkTable Table { get; set; }

        public void UpdateMessage()
        {
            // Calls from other threads are queued on the UI thread with BeginInvoke and return at
            // once.
            if (Grid.InvokeRequired) { Grid.BeginInvoke((Action)UpdateMessage); return; }
            Grid.DataSource = Table.FilterMessage();
            Grid.RefreshDataSource();
        }

        /// <summary>当前行（没有选中时为第一行）</summary>
        public JdLinkModel GetMessage()
        {
            // Falls back to the first row when nothing is focused or the main view is not a
            // GridView. Returns null when the table is empty.
            return (Grid.MainView as GridView)?.GetFocusedRow() as JdLinkModel ?? Table.FilterMessage().FirstOrDefault();
        }
    }

    /// <summary>异常面板：解析消息的列表</summary>
    public class JdLinkException : UserControl
    {
        readonly ListBox m_List = new ListBox { Dock = DockStyle.Fill };

        public JdLinkException() { Controls.Add(m_List); }

        public void GetAsyncMessage(JdLinkModel model, string msg)
        {
            // Marshalled to the UI thread in the same way as the grid refresh.
            if (InvokeRequired) { BeginInvoke((Action)(() => GetAsyncMessage(model, msg))); return; }
            // A null model leaves the id fields blank.
            m_List.Items.Add($"{model?.nId} {model?.product_id} {msg}");
        }

        public void Clear() { m_List.Items.Clear(); }
    }

    /// <summary>每秒查看行数，有变化就刷新表格</summary>
    public class JdLinkDetailTimer : Timer
    {
        public JdLinkGridView View { get; set; }
        /// <summary>
        /// Starts at -1 so that the first tick refreshes even when the table is empty.
        /// </summary>
        int m_Shown = -1;

        public JdLinkDetailTimer() { Interval = 1000; }

        protected override void OnTick(EventArgs e)
        {
            base.OnTick(e);
            // Only a change in count triggers a refresh. Clearing the rows and re-adding the same
            // number between ticks shows nothing new.
            if (View?.Table == null || View.Table.Count == m_Shown) return;
            m_Shown = View.Table.Count;
            View.UpdateMessage();
        }
    }

    /// <summary>加载提示：显示一会儿后自己隐藏</summary>
    public class CsucIndicator : Label
    {
        readonly Timer m_Hide = new Timer { Interval = 1500 };

        public CsucIndicator()
        {
            Text = "正在加载...";
            AutoSize = true;
            Visible = false;
            // The hide timer fires once and then stops itself.
            m_Hide.Tick += (s, e) => { m_Hide.Stop(); Visible = false; };
        }

        public void ShowLoading()
        {
            Visible = true;
            // Stopping before starting restarts the countdown, so the label stays visible for 1500
            // ms after the latest call.
            m_Hide.Stop();
            m_Hide.Start();
        }
    }

    /// <summary>运行前检查必填项</summary>
    public class RunControl : Component
    {
        /// <summary>
        /// Empty by default, in which case the check always passes.
        /// </summary>
        public Control[] RequiredFields { get; set; } = new Control[0];

        public bool CheckRequiredFields()
        {
            // Whitespace-only text counts as empty. The message names the control by its Tag, or
            // by its Name when Tag is null.
            var empty = RequiredFields.FirstOrDefault(c => string.IsNullOrWhiteSpace(c.Text));
            if (empty == null) return true;
            XtraMessageBox.Show((empty.Tag ?? empty.Name) + " 不能为空", "提示");
            return false;
        }
    }

    /// <summary>页面的日志视图</summary>
    public class DalmetiaLog4Net : RichTextBox
    {
        /// <summary>为 true 时不记录</summary>
        public bool DisabledStatus { get; set; }

        public DalmetiaLog4Net() { ReadOnly = true; }

        public void AddLog(string text, Color color)
        {
            // Checked before marshalling, so messages are dropped while disabled, whatever thread
            // they come from.
            if (DisabledStatus) return;
            if (InvokeRequired) { BeginInvoke((Action)(() => AddLog(text, color))); return; }
            // Moving the selection to the end makes the colour apply only to the newly appended
            // text.
            SelectionStart = TextLength;
            SelectionColor = color;
            AppendText(text + Environment.NewLine);
            ScrollToCaret();
        }
    }

    /// <summary>链接页的浏览器：载入地址、消息路由和上传设置</summary>
    public class SstuiEngine : EngineControl
    {
        public string UpdateUrl { get; set; } = "";
        public string UpdateText { get; set; } = "";
        public string ProxyUrl { get; set; } = "";
        public int RemoteDebugPort { get; set; }
        public int ThreadCount { get; set; } = 1;
        public bool UseMutiThread { get; set; }
        public bool DownloadFile { get; set; }
        public bool ScrollIntoView { get; set; }
        /// <summary>载入页面后的动作（scroll 或 click）</summary>
        public readonly List<string> Actions = new List<string>();

        public void LoadUrl(string url) { Engine.Load(url); }
        public string BrowserUpdateUrl() => UpdateUrl;
        public string BrowserUpdateText() => UpdateText;
        public string BrowserUpdateProxyUrl() => ProxyUrl;
        /// <summary>
        /// The port and thread count are returned as text.
        /// </summary>
        public string BrowserUpdateRemoteDebugPort() => RemoteDebugPort.ToString();
        public string BrowserUpdateThreadCount() => ThreadCount.ToString();
        public bool BrowserUpdateUseMutiThread() => UseMutiThread;
        public bool BrowserUpdateDownloadFile() => DownloadFile;
        public bool CheckedScrollIntoView() => ScrollIntoView;
        public void AddScrollAction() { Actions.Add("scroll"); }
        public void AddClickAction() { Actions.Add("click"); }
        public void AddMessageRouter(KeywordCapRequestHandler handler) { Engine.RequestHandler = handler; }
        /// <summary>
        /// Clears the handler only when it is still the one given, so removing an old handler does
        /// not drop a newer one.
        /// </summary>
        public void RemoveMessageRouter(KeywordCapRequestHandler handler) { if (Engine.RequestHandler == handler) Engine.RequestHandler = null; }
    }
}
