// Stand-in for DevExpress (not served here): what 001_dalmetia's helper families (grid, tile, tab) need beyond the other stand-ins.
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
