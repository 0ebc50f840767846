/*
 * Checks dalmetia grid helpers on DevExpress GridView and TileView: showing a list through XC_
 * helpers that switch between the real list and a table of empty rows, moving rows inside the
 * bound list, requesting the next page at the last row, rows in view, hit tests, column setup from
 * JSON and filter clearing. NewGrid returns a 300 by 200 GridControl together with the GridView
 * that is its main view, and the tests read and move rows through that view.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Tile;
using Newtonsoft.Json.Linq;
using Xunit;

namespace tests.dalmetia_helpers
{
    public class GridTests
    {
        /// <summary>
        /// Minimal record type whose Name is shown and moved by the grid tests.
        /// </summary>
        public class Row { public string Name { get; set; } }

        static (GridControl, GridView) NewGrid()
        {
            var view = new GridView();
            return (new GridControl { MainView = view, Size = new Size(300, 200) }, view);
        }

        /// <summary>D12: records shown through the virtual-table helpers, rows moved, the next page requested at the last row.</summary>
        [Fact]
        public void GridShowsRecordsMovesRowsAndRequestsTheNextPage()
        {
            Ui.Sta(() =>
            {
                var (grid, view) = NewGrid();
                using (Ui.Show(grid))
                {
                    var rows = new List<Row> { new Row { Name = "a" }, new Row { Name = "b" }, new Row { Name = "c" } };
                    int shown = -1, requests = 0;
                    // The callback reports 3 records, and the number 1 sets how many empty rows
                    // appear when the empty table is shown, as the switch further down reveals.
                    view.XC_BestShowRecordList(rows, null, 1, n => shown = n);
                    view.BindEvent_AjaxDataRequest(() => requests++);
                    Assert.Equal(3, shown);
                    // The real data source is the same list instance that was passed in.
                    Assert.Same(rows, view.XC_GetRealDataSource<Row>());

                    view.FocusedRowHandle = 0;
                    // Row 0 cannot move up, but moving down swaps a and b inside the list itself.
                    Assert.False(view.MoveUp<Row>());
                    Assert.True(view.MoveDown<Row>());
                    Assert.Equal("b,a,c", string.Join(",", rows.Select(r => r.Name)));
                    Assert.Equal(0, requests);
                    // a moves down to the last row, handle 2, and this fires one page request.
                    Assert.True(view.MoveDown<Row>());
                    Assert.Equal(1, requests);
                    Assert.Equal(2, view.FocusedRowHandle);
                    // At the last row MoveDown returns false.
                    Assert.False(view.MoveDown<Row>());

                    // Switching shows the one-row empty table, whose Row has a null Name, and
                    // switching again restores the three real rows.
                    view.XC_SwitchDataSource<Row>();
                    Assert.Equal(1, view.RowCount);
                    Assert.Null(((Row)view.GetRow(0)).Name);
                    view.XC_SwitchDataSource<Row>();
                    Assert.Equal(3, view.RowCount);
                }
            });
        }

        /// <summary>An empty list shows the empty table's rows and reports no records.</summary>
        [Fact]
        public void AnEmptyListShowsTheEmptyRows()
        {
            Ui.Sta(() =>
            {
                var (grid, view) = NewGrid();
                int shown = -1;
                // An empty list reports 0 records and shows the 2 empty rows asked for.
                view.XC_BestShowRecordList(new List<Row>(), null, 2, n => shown = n);
                Assert.Equal(0, shown);
                Assert.Equal(2, view.RowCount);
                Assert.Equal(2, view.XC_GetEmptyDataSource<Row>().Count);
            });
        }

        /// <summary>Row and header heights give the rows in view; the hit test tells rows from the header.</summary>
        [Fact]
        public void RowHeightsGiveTheRowsInViewAndHitsInRows()
        {
            Ui.Sta(() =>
            {
                var (grid, view) = NewGrid();
                // Before any settings, row 1 reports the default height of 21.
                Assert.Equal(21, view.GetRowHeight(1));
                view.RowHeight = 30;
                view.ColumnPanelRowHeight = 40;
                view.SetMultiCellSelectMode();
                // Header 40 plus five 30-pixel rows plus 10 spare pixels, which is too little for
                // a sixth row, so GetViewPortRows gives 5.
                grid.Size = new Size(300, 40 + 30 * 5 + 10);
                using (Ui.Show(grid))
                {
                    var table = new DataTable();
                    // sku gets a caption and width, while price gets a standard caption, two
                    // decimals and IsChecked false; Create adds both to the table and the view.
                    var conf = JArray.Parse("[{FieldName:'sku',ShowCaption:'SKU',DefWidth:120},{FieldName:'price',StdCaption:'价格',DotRound:2,IsChecked:false}]");
                    Assert.True(TableConf.Create(conf, table, view));
                    table.Rows.Add("1", 2m);
                    // price, configured with IsChecked false, is not among the visible columns,
                    // yet its table column is still typed decimal.
                    Assert.Equal(new[] { "SKU" }, view.VisibleColumns.Select(c => c.Caption));
                    Assert.Equal(typeof(decimal), table.Columns["price"].DataType);
                    Assert.Equal(5, view.GetViewPortRows());
                    Application.DoEvents();
                    // y 55 falls below the 40-pixel header into the first row, while y 5 falls
                    // inside the header.
                    Assert.True(view.IsHitInRowEx(new MouseEventArgs(MouseButtons.Left, 1, 150, 55, 0)));
                    Assert.False(view.IsHitInRowEx(new MouseEventArgs(MouseButtons.Left, 1, 150, 5, 0)));
                    Assert.True(view.ColumnMoveForbid());
                    // Binding an editor works for the existing sku column and returns false for an
                    // unknown field name.
                    Assert.True(view.BindColumnEditEx("sku", new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit()));
                    Assert.False(view.BindColumnEditEx("none", new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit()));
                    view.FocusedRowHandle = 0;
                    // Focusing row 0 leaves a selection, and UnselectAll empties it.
                    Assert.NotEmpty(view.GetSelectedRows());
                    view.UnselectAll();
                    Assert.Empty(view.GetSelectedRows());
                    // An entry with no FieldName makes Create return false.
                    Assert.False(TableConf.Create(JArray.Parse("[{ShowCaption:'x'}]"), table, view));
                }
            });
        }

        /// <summary>D13: a tile view asks for the next page when its last tile is focused, and clears its filters.</summary>
        [Fact]
        public void TileViewRequestsTheNextPageAndClearsItsFilter()
        {
            Ui.Sta(() =>
            {
                var view = new TileView();
                // The tile view is bound to two rows and never shown.
                var grid = new GridControl { MainView = view, DataSource = new List<Row> { new Row { Name = "a" }, new Row { Name = "b" } } };
                int requests = 0;
                view.BindEvent_AjaxDataRequest(() => requests++);
                view.FocusedRowHandle = 0;
                // Focusing the last of the two tiles triggers exactly one page request.
                view.FocusedRowHandle = 1;
                Assert.Equal(1, requests);
                view.Columns["Name"].FilterInfo = new ColumnFilterInfo("[Name] = 'a'");
                Assert.Equal(1, view.RowCount);
                // The filter leaves one row, and ClearSession(true) removes it so both rows
                // return.
                view.ClearSession(true);
                Assert.Equal(2, view.RowCount);
            });
        }
    }
}
