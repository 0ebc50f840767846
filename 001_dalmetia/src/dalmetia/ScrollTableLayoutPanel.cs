/*
 * A TableLayoutPanel that turns on AutoScroll in its constructor, so cells that overflow get
 * scroll bars.
 */
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 可滚动的表格布局面板
    /// </summary>
    public class ScrollTableLayoutPanel : TableLayoutPanel
    {
        public ScrollTableLayoutPanel()
        {
            AutoScroll = true;
        }
    }
}
