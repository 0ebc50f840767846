// Stand-in for DevExpress.XtraGrid.Views.Tile (not served here): TileView draws each shown row as a tile
// (the visible columns' values, one per line) in rows of tiles; CalcHitInfo finds the tile under a point.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;

namespace DevExpress.XtraGrid.Views.Tile
{
    public class TileViewItem
    {
        public int Id { get; set; }
    }

    public class TileViewGroup
    {
        public int GroupId { get; set; }
    }

    public partial class TileView : ColumnView
    {
        /// <summary>
        /// Every tile has this fixed size and gap; DevExpress TileView lets OptionsTiles.ItemSize
        /// set the tile size.
        /// </summary>
        static readonly Size Tile = new Size(200, 72);
        const int Gap = 8;
        Panel panel;

        public TileViewHitInfo CalcHitInfo(Point pt)
        {
            var info = new TileViewHitInfo();
            if (panel == null) return info;
            int perRow = Math.Max(1, (panel.ClientSize.Width - Gap) / (Tile.Width + Gap));
            int x = pt.X - Gap, y = pt.Y - Gap - panel.AutoScrollPosition.Y;
            if (x < 0 || y < 0 || x % (Tile.Width + Gap) >= Tile.Width || y % (Tile.Height + Gap) >= Tile.Height) return info;
            int col = x / (Tile.Width + Gap), handle = y / (Tile.Height + Gap) * perRow + col;
            if (col >= perRow || handle >= RowCount) return info;
            info.RowHandle = handle;
            info.Item = new TileViewItem { Id = handle };
            // Each hit makes a new item numbered by its row handle, and every tile is put in group
            // 0, even though DevExpress TileView can group tiles.
            info.Group = new TileViewGroup { GroupId = 0 };
            return info;
        }

        protected override Control CreateViewControl()
        {
            panel = new DoubleBufferedPanel { AutoScroll = true, BackColor = SystemColors.Window };
            panel.Paint += Draw;
            panel.Resize += (s, e) => UpdateViewControl();
            panel.DoubleClick += (s, e) => RaiseDoubleClick();
            panel.MouseDown += (s, e) => { var h = CalcHitInfo(e.Location); if (h.InItem) FocusedRowHandle = h.RowHandle; };
            return panel;
        }

        protected override void UpdateViewControl()
        {
            if (panel == null) return;
            int perRow = Math.Max(1, (panel.ClientSize.Width - Gap) / (Tile.Width + Gap));
            int lines = (RowCount + perRow - 1) / perRow;
            panel.AutoScrollMinSize = new Size(0, Gap + lines * (Tile.Height + Gap));
            panel.Invalidate();
        }

        void Draw(object sender, PaintEventArgs e)
        {
            if (DrawEmptyForeground(e.Graphics, panel.ClientRectangle)) return;
            int perRow = Math.Max(1, (panel.ClientSize.Width - Gap) / (Tile.Width + Gap));
            var columns = VisibleColumns.ToArray();
            for (int i = 0; i < RowCount; i++)
            {
                var r = new Rectangle(Gap + i % perRow * (Tile.Width + Gap), Gap + i / perRow * (Tile.Height + Gap) + panel.AutoScrollPosition.Y, Tile.Width, Tile.Height);
                if (!r.IntersectsWith(e.ClipRectangle)) continue;
                e.Graphics.FillRectangle(SystemBrushes.Control, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
                string text = string.Join("\n", columns.Select(c => Convert.ToString(GetRowCellValue(i, c))));
                e.Graphics.DrawString(text, panel.Font, SystemBrushes.ControlText, Rectangle.Inflate(r, -4, -4));
            }
        }

        class DoubleBufferedPanel : Panel
        {
            public DoubleBufferedPanel() { DoubleBuffered = true; ResizeRedraw = true; }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Tile.ViewInfo
{
    public class TileViewHitInfo
    {
        public int RowHandle { get; set; } = -1;
        public TileViewItem Item { get; set; }
        public TileViewGroup Group { get; set; }
        public bool InItem => Item != null;
    }
}
