// Stands in for DevExpress.XtraTab (not served here): XtraTabControl over TabControl, with close buttons drawn on the headers.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InAllTabPageHeaders, InActiveTabPageHeader, InAllTabPagesAndTabControlHeader, InTabControlHeader, InActiveTabPageAndTabControlHeader, InActiveTabPageHeaderAndOnMouseHover }

    public class XtraTabPage : TabPage
    {
        public XtraTabPage() { }
        public XtraTabPage(string text) : base(text) { }
    }

    public partial class XtraTabControl : TabControl
    {
        const int CloseW = 14;
        ClosePageButtonShowMode closeMode;

        public ClosePageButtonShowMode ClosePageButtonShowMode
        {
            get => closeMode;
            set
            {
                closeMode = value;
                bool owner = value != ClosePageButtonShowMode.Default && value != ClosePageButtonShowMode.InTabControlHeader;
                DrawMode = owner ? TabDrawMode.OwnerDrawFixed : TabDrawMode.Normal;
                Padding = owner ? new Point(CloseW, 3) : new Point(6, 3);
                Invalidate();
            }
        }

        public int SelectedTabPageIndex { get => SelectedIndex; set => SelectedIndex = value; }
        public event EventHandler CloseButtonClick;

        /// <summary>
        /// Close buttons appear only on page headers here. InTabControlHeader draws none, the modes
        /// naming the control header add no button there, and the mouse-hover mode marks only the
        /// selected page. DevExpress also shows a button in the control header or on the hovered
        /// page.
        /// </summary>
        bool HasClose(int i) =>
            closeMode == ClosePageButtonShowMode.InAllTabPageHeaders || closeMode == ClosePageButtonShowMode.InAllTabPagesAndTabControlHeader
            || ((closeMode == ClosePageButtonShowMode.InActiveTabPageHeader || closeMode == ClosePageButtonShowMode.InActiveTabPageAndTabControlHeader
                 || closeMode == ClosePageButtonShowMode.InActiveTabPageHeaderAndOnMouseHover) && i == SelectedIndex);

        Rectangle CloseRect(int i)
        {
            var r = GetTabRect(i);
            return new Rectangle(r.Right - CloseW - 2, r.Y + (r.Height - CloseW) / 2, CloseW, CloseW);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            var r = GetTabRect(e.Index);
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, new Rectangle(r.X + 2, r.Y, r.Width - (HasClose(e.Index) ? CloseW + 4 : 2), r.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            if (HasClose(e.Index)) TextRenderer.DrawText(e.Graphics, "×", Font, CloseRect(e.Index), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            for (int i = 0; i < TabCount; i++)
                if (HasClose(i) && CloseRect(i).Contains(e.Location)) { CloseButtonClick?.Invoke(this, new ClosePageButtonEventArgs(TabPages[i])); return; }
        }

        bool dblRaised;
        protected override void OnDoubleClick(EventArgs e) { dblRaised = true; base.OnDoubleClick(e); }
        // Raises DoubleClick where the platform's TabControl does not.
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (!dblRaised) base.OnDoubleClick(e);
            dblRaised = false;
        }

        /// <summary>
        /// PageHeaderButtons is never returned here, not even over a drawn close button.
        /// </summary>
        public XtraTabHitInfo CalcHitInfo(Point pt)
        {
            for (int i = 0; i < TabCount; i++)
                if (GetTabRect(i).Contains(pt)) return new XtraTabHitInfo(XtraTabHitTest.PageHeader, TabPages[i]);
            return new XtraTabHitInfo(DisplayRectangle.Contains(pt) ? XtraTabHitTest.PageClient : XtraTabHitTest.None, null);
        }
    }

    public class ClosePageButtonEventArgs : EventArgs
    {
        public ClosePageButtonEventArgs(TabPage page) { Page = page; }
        public object Page { get; }
    }

}

namespace DevExpress.XtraTab.ViewInfo
{
    public enum XtraTabHitTest { None, PageHeader, PageClient, PageHeaderButtons }

    public class XtraTabHitInfo
    {
        public XtraTabHitInfo(XtraTabHitTest hitTest, TabPage page) { HitTest = hitTest; Page = page; }
        public XtraTabHitTest HitTest { get; }
        public object Page { get; }
    }
}
