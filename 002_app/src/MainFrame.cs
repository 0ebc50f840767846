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

  public MainFrame()
  {
   Text = "JdSkuApp";
   ClientSize = new System.Drawing.Size(360, 320);
   StartPosition = FormStartPosition.CenterScreen;
   Controls.Add(m_Entries);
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
    if (dialog) { using (frm) frm.ShowDialog(this); }
    else frm.Show(this);
   };
   m_Entries.Controls.Add(btn);
   return btn;
  }
 }
}
