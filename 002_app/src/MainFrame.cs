/*
 * Main window that stacks one button per page or dialog top-down above a read-only log box, and
 * hands that box to VelrovikCommons.VelrovikUI.View for output.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace app
{
 /// <summary>
 /// 主窗口：打开各页面和对话框
 /// </summary>
 public class MainFrame : XtraForm
 {
  readonly FlowLayoutPanel m_Entries = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
  /// <summary>日志视图：LogHelper 和欢迎、版本消息显示在这里</summary>
  readonly RichTextBox m_Log = new RichTextBox { Dock = DockStyle.Bottom, Height = 200, ReadOnly = true };

  public MainFrame()
  {
   Text = "JdSkuApp";
   ClientSize = new System.Drawing.Size(520, 440);
   StartPosition = FormStartPosition.CenterScreen;
   // Added before the bottom-docked log; WinForms docks the last-added control first, so the log
   // takes the bottom and the entries fill what remains.
   Controls.Add(m_Entries);
   Controls.Add(m_Log);
   VelrovikCommons.VelrovikUI.View = m_Log;
   AddEntry("购买正式版", () => new PayDialog(), true);
   AddEntry("软件更新公告", () => new UpdateDialog { CrossPageData = new UpdateDialog.SCrossPageData { sUpdateLogText = UpdateLog.GetLogText() } }, true);
   AddEntry("用户协议", () => new ProtocolDialog { CrossPageData = new ProtocolDialog.SCrossPageData { sProtocolText = ProtocolLog.GetProtcolText() } }, true);
   AddEntry("添加微信", () => new AddWXDialog { CrossPageData = new AddWXDialog.SCrossPageData { SoftName = Text, WxPayImage = AssemblyHelper.GetImage("img.wx.png") } }, true);
   AddEntry("商品链接采集", () => new SubFormJdLink(), false);
   AddEntry(FormConfig.FormTitle, () => new SubFormJdSku(), false);
  }

  /// <summary>
  /// 添加一个打开页面或对话框的入口
  /// </summary>
  public SimpleButton AddEntry(string text, Func<Form> create, bool dialog)
  {
   var btn = new SimpleButton { Text = text, Width = 320, Height = 30 };
   btn.Click += (s, e) =>
   {
    var frm = create();
    // Each click builds a new form. Dialogs are modal and disposed when closed; pages open
    // modeless with this window as owner.
    if (dialog) { using (frm) frm.ShowDialog(this); }
    else frm.Show(this);
   };
   m_Entries.Controls.Add(btn);
   return btn;
  }
 }
}
