// Stand-in for the maker's library bstlib (not served here): the busy notice.
using System.Drawing;
using System.Windows.Forms;

namespace bstlib
{
    public static class AppSole
    {
        /// <summary>
        /// 忙碌提示：一个置顶的小窗口显示正在进行的工作，Hide 关闭它
        /// </summary>
        public static class _SoleCode
        {
            static Form m_Form;

            public static void Show(string text)
            {
                Hide();
                m_Form = new Form
                {
                    FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.CenterScreen,
                    ClientSize = new Size(260, 60), TopMost = true, ShowInTaskbar = false, ControlBox = false
                };
                m_Form.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
                m_Form.Show();
                m_Form.Refresh();
            }

            public static void Hide()
            {
                m_Form?.Close();
                m_Form = null;
            }
        }
    }
}

namespace bstlib.Helpers
{
    internal static class NamespaceMarker { }
}
