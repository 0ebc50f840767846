// Stand-in for DevExpress (not served here): what 001_dalmetia's helper families (grid, tile, tab, tree) need beyond the other stand-ins.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect }

    public partial class GridView
    {
        /// <summary>Row height in pixels; -1 is the default height.</summary>
        public int RowHeight { get; set; } = -1;
        /// <summary>Column header height in pixels; -1 is the default height.</summary>
        public int ColumnPanelRowHeight { get; set; } = -1;
        public event KeyEventHandler KeyDown;
        public void ClearSelection() => grid?.ClearSelection();
    }
}

namespace DevExpress.XtraGrid.Views.Tile
{
    public partial class TileView
    {
        int focused = -1;

        /// <summary>The tile clicked last (or set here); -1 for none.</summary>
        public int FocusedRowHandle
        {
            get => focused;
            set
            {
                if (value == focused || value >= RowCount) return;
                int prev = focused;
                focused = value;
                RaiseFocusedRowChanged(prev, value);
            }
        }
    }
}

namespace DevExpress.XtraTab
{
    public partial class XtraTabControl
    {
        DefaultBoolean showHeader;
        Size shownItemSize;

        /// <summary>False hides the page headers (flat, one pixel high); other values show them.</summary>
        public DefaultBoolean ShowTabHeader
        {
            get => showHeader;
            set
            {
                bool hide = value == DefaultBoolean.False, hidden = showHeader == DefaultBoolean.False;
                showHeader = value;
                if (hide == hidden) return;
                if (hide) shownItemSize = ItemSize;
                Appearance = hide ? TabAppearance.FlatButtons : TabAppearance.Normal;
                SizeMode = hide ? TabSizeMode.Fixed : TabSizeMode.Normal;
                ItemSize = hide ? new Size(0, 1) : shownItemSize;
            }
        }
    }
}

namespace DevExpress.XtraTreeList
{
    public class IndicatorObjectInfoArgs
    {
        public string DisplayText { get; set; } = "";
    }

    public delegate void CustomDrawNodeIndicatorEventHandler(object sender, CustomDrawNodeIndicatorEventArgs e);
    public class CustomDrawNodeIndicatorEventArgs : EventArgs
    {
        public CustomDrawNodeIndicatorEventArgs(Graphics g, Nodes.TreeListNode node, Rectangle bounds) { Graphics = g; Node = node; Bounds = bounds; }
        public Graphics Graphics { get; }
        public Nodes.TreeListNode Node { get; }
        public Rectangle Bounds { get; }
        public IndicatorObjectInfoArgs Info { get; } = new IndicatorObjectInfoArgs();
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawEmptyAreaEventHandler(object sender, CustomDrawEmptyAreaEventArgs e);
    public class CustomDrawEmptyAreaEventArgs : EventArgs
    {
        public CustomDrawEmptyAreaEventArgs(Graphics g, Rectangle bounds, AppearanceObject appearance) { Graphics = g; Bounds = bounds; Appearance = appearance; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
    }

    /// <summary>The indicator is a strip left of the nodes, one cell per shown node; the empty area is drawn over the node view.</summary>
    public partial class TreeList
    {
        Panel indicator;
        int indicatorWidth = -1;
        CustomDrawEmptyAreaEventHandler emptyArea;

        /// <summary>Width of the indicator strip; it shows when above 0.</summary>
        public int IndicatorWidth
        {
            get => indicatorWidth;
            set
            {
                indicatorWidth = value;
                if (indicator == null)
                {
                    indicator = new Panel { Dock = DockStyle.Left, BackColor = SystemColors.Control };
                    indicator.Paint += DrawIndicator;
                    View.Paint += (s, e) => indicator.Invalidate();
                    Controls.Add(indicator);
                }
                indicator.Width = Math.Max(0, value);
                indicator.Visible = value > 0;
            }
        }

        public event CustomDrawNodeIndicatorEventHandler CustomDrawNodeIndicator;

        public event CustomDrawEmptyAreaEventHandler CustomDrawEmptyArea
        {
            add { if (emptyArea == null) View.Paint += DrawEmptyArea; emptyArea += value; }
            remove => emptyArea -= value;
        }

        /// <summary>
        /// The bounds are the whole node view rather than only the space below the last node, as in
        /// DevExpress, and Handled has no effect here.
        /// </summary>
        void DrawEmptyArea(object sender, PaintEventArgs e) =>
            emptyArea?.Invoke(this, new CustomDrawEmptyAreaEventArgs(e.Graphics, View.ClientRectangle, new AppearanceObject { Font = View.Font }));

        void DrawIndicator(object sender, PaintEventArgs e)
        {
            foreach (var n in GetNodeList())
            {
                if (!n.view.IsVisible) continue;
                var r = new Rectangle(0, View.Top + n.view.Bounds.Y, indicator.Width, n.view.Bounds.Height);
                var args = new CustomDrawNodeIndicatorEventArgs(e.Graphics, n, r);
                CustomDrawNodeIndicator?.Invoke(this, args);
                // Unhandled cells draw only Info.DisplayText, which is empty unless a handler sets
                // it; DevExpress draws its own indicator glyphs, such as the focus arrow.
                if (!args.Handled) TextRenderer.DrawText(e.Graphics, args.Info.DisplayText, Font, r, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
            }
        }
    }
}
