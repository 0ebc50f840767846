// Stand-in for DevExpress.XtraGrid.Views.Grid (not served here): GridView shows the rows of its ColumnView
// in a virtual-mode DataGridView, with a filter panel under it.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool AutoPopulateColumns { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnsFiltering { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridOptionsView
    {
        /// <summary>
        /// This stub builds no group panel in its view control, so this value shows nothing.
        /// DevExpress draws a grouping area above the rows while it is true.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool AllowCellMerge { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public partial class GridView : ColumnView
    {
        DataGridView grid;
        Label filterPanel;
        GridColumn[] shown = new GridColumn[0];
        int focused = -1;
        bool syncing;

        public GridView() { }
        public GridView(GridControl ownerGrid) { GridControl = ownerGrid; }

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        /// <summary>The user changed a column's width.</summary>
        public event ColumnEventHandler ColumnWidthChanged;
        protected override bool AutoPopulate => OptionsBehavior.AutoPopulateColumns;

        public int FocusedRowHandle
        {
            get => focused;
            set
            {
                if (value == focused || value >= RowCount) return;
                int prev = focused;
                focused = value;
                if (grid != null && value >= 0 && shown.Length > 0 && !syncing) grid.CurrentCell = grid.Rows[value].Cells[0];
                RaiseFocusedRowChanged(prev, value);
            }
        }
        public object GetFocusedRow() => GetRow(focused);
        public System.Data.DataRow GetFocusedDataRow() => GetDataRow(focused);

        public int[] GetSelectedRows()
        {
            if (grid == null) return focused >= 0 ? new[] { focused } : new int[0];
            return grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct().OrderBy(i => i).ToArray();
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo();
            if (grid == null) return info;
            DataGridView.HitTestInfo h = grid.HitTest(pt.X, pt.Y);
            info.RowHandle = h.RowIndex;
            info.Column = h.ColumnIndex >= 0 && h.ColumnIndex < shown.Length ? shown[h.ColumnIndex] : null;
            // Only cells, column headers and the row indicator are told apart, and every other
            // area comes back as None. DevExpress reports many more zones.
            info.HitTest = h.Type == DataGridViewHitTestType.Cell ? GridHitTest.RowCell
                : h.Type == DataGridViewHitTestType.ColumnHeader ? GridHitTest.Column
                : h.Type == DataGridViewHitTestType.RowHeader ? GridHitTest.RowIndicator : GridHitTest.None;
            return info;
        }

        protected override Control CreateViewControl()
        {
            var panel = new Panel();
            grid = new DataGridView
            {
                Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AutoGenerateColumns = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window,
            };
            filterPanel = new Label { Dock = DockStyle.Bottom, Height = 22, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.Control };
            panel.Controls.Add(grid);
            panel.Controls.Add(filterPanel);
            grid.CellValueNeeded += (s, e) => e.Value = e.ColumnIndex < shown.Length ? GetRowCellValue(e.RowIndex, shown[e.ColumnIndex]) : null;
            grid.CellValuePushed += (s, e) => SetRowCellValue(e.RowIndex, shown[e.ColumnIndex].FieldName, e.Value);
            grid.CellBeginEdit += (s, e) => e.Cancel = !OptionsBehavior.Editable;
            grid.CurrentCellChanged += (s, e) => { if (!syncing && grid.CurrentCell != null) FocusedRowHandle = grid.CurrentCell.RowIndex; };
            grid.ColumnWidthChanged += (s, e) =>
            {
                if (syncing || e.Column.Index >= shown.Length) return;
                shown[e.Column.Index].SetWidth(e.Column.Width);
                ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(shown[e.Column.Index]));
            };
            grid.DoubleClick += (s, e) => RaiseDoubleClick();
            grid.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            grid.Paint += (s, e) =>
            {
                int top = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
                DrawEmptyForeground(e.Graphics, new Rectangle(0, top, grid.ClientSize.Width, grid.ClientSize.Height - top));
            };
            UpdateViewControl();
            return panel;
        }

        protected override void UpdateViewControl()
        {
            if (grid == null) return;
            syncing = true;
            try
            {
                GridColumn[] now = VisibleColumns.ToArray();
                if (!now.SequenceEqual(shown) || grid.Columns.Count != now.Length || now.Where((c, i) => grid.Columns[i].HeaderText != c.Caption || grid.Columns[i].Width != c.Width).Any())
                {
                    grid.RowCount = 0;
                    grid.Columns.Clear();
                    shown = now;
                    // Each column is made NotSortable, so clicking a header does not sort here. In
                    // DevExpress, clicking a column header sorts by that column by default.
                    foreach (GridColumn c in shown)
                        grid.Columns.Add(new DataGridViewTextBoxColumn { Name = c.FieldName, HeaderText = c.Caption, Width = c.Width, SortMode = DataGridViewColumnSortMode.NotSortable });
                }
                int rowHeight = RowHeight > 0 ? RowHeight : 22;
                if (grid.RowTemplate.Height != rowHeight) { grid.RowCount = 0; grid.RowTemplate.Height = rowHeight; }
                grid.RowCount = shown.Length == 0 ? 0 : RowCount;
                grid.MultiSelect = OptionsSelection.MultiSelect;
                grid.SelectionMode = OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
                grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
                grid.ColumnHeadersHeightSizeMode = ColumnPanelRowHeight > 0 ? DataGridViewColumnHeadersHeightSizeMode.DisableResizing : DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                if (ColumnPanelRowHeight > 0) grid.ColumnHeadersHeight = ColumnPanelRowHeight;
                grid.RowHeadersVisible = OptionsView.ShowIndicator;
                grid.AlternatingRowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceOddRow ? Color.FromArgb(240, 244, 250) : Color.Empty;
                string filter = ActiveFilterString;
                filterPanel.Text = filter;
                filterPanel.Visible = OptionsView.ShowFilterPanelMode == ShowFilterPanelMode.ActiveAlways || filter != "";
                if (focused >= RowCount) focused = RowCount - 1;
                grid.Invalidate();
            }
            finally { syncing = false; }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, RowCell, Column, RowIndicator }

    public class GridHitInfo
    {
        public int RowHandle { get; set; } = -1;
        public GridColumn Column { get; set; }
        public GridHitTest HitTest { get; set; }
        /// <summary>
        /// Here InRow is false for every negative handle. DevExpress also counts group rows, whose
        /// handles are negative, as rows.
        /// </summary>
        public bool InRow => RowHandle >= 0;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InColumn => HitTest == GridHitTest.Column;
    }
}

// Namespaces the callers only name in usings.
namespace DevExpress.XtraGrid.Views.BandedGrid { internal static class NamespaceOnly { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespaceOnly { } }
namespace DevExpress.XtraGrid.Views.Card { internal static class NamespaceOnly { } }
namespace DevExpress.XtraGrid.Views.Base.ViewInfo { internal static class NamespaceOnly { } }
namespace DevExpress.XtraGrid.Views.Base.Drawing { internal static class NamespaceOnly { } }
