// Stand-in for the maker's library VelrovikCommons (not served here): colour names and the message view.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelrovikCommons
{
    public static class VelrovikUI
    {
        /// <summary>
        /// 显示消息的控件（日志视图），由页面登记
        /// </summary>
        public static Control View { get; set; }

        /// <summary>
        /// 颜色名（BLACK、Red ...）或 #RRGGBB 转为 Color，无法识别时为黑色
        /// </summary>
        public static Color ColorConvert(string name)
        {
            try { return string.IsNullOrEmpty(name) ? Color.Black : ColorTranslator.FromHtml(name); }
            catch (Exception) { return Color.Black; }
        }

        /// <summary>
        /// 在登记的视图末尾加一行消息；RichTextBox 按颜色显示
        /// </summary>
        public static void DisplayMessage(string text, Color color)
        {
            var view = View;
            if (view == null || view.IsDisposed) return;
            if (view.InvokeRequired) { view.BeginInvoke((Action)(() => DisplayMessage(text, color))); return; }
            var line = text + Environment.NewLine;
            if (view is RichTextBox rich)
            {
                rich.SelectionStart = rich.TextLength;
                rich.SelectionLength = 0;
                rich.SelectionColor = color.IsEmpty ? rich.ForeColor : color;
                rich.AppendText(line);
                rich.ScrollToCaret();
            }
            else if (view is TextBoxBase box)
                box.AppendText(line);
            else
                view.Text += line;
        }
    }
}
