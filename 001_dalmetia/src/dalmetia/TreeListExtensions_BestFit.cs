/*
 * Extension methods that size a TreeList's columns and restrict how users can change them.
 * BestShow sizes each column to its measured caption. BestFitEx and BestFitScale share one scheme:
 * fixed widths are added to a default for each flexible column, that total is divided by a value
 * from BitHash.Query, and sorting and editing are turned off per column. BestFitScale takes its
 * numbers from an IGridConfBase and also blocks column hiding and moving.
 */
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace dalmetia
{
    /// <summary>
    /// TreeList自适应[栏宽]
    /// </summary>
    public static class TreeListExtensions_BestFit
    {
        // 自动计算 列宽自动匹配
        public static void BestShow(this TreeList var1)
        {
            var1.OptionsBehavior.AutoPopulateColumns = false;
            LabelControl label = new LabelControl() { Size = new System.Drawing.Size(200, 200) };
            var1.OptionsBehavior.Editable = false;
            foreach (TreeListColumn column in var1.Columns)
            {
                label.Text = column.Caption;
                // The shared label measures the caption text and 48 pixels of room are added; a
                // caption measuring 52 wide gives a column of 100.
                column.Width = label.CalcBestSize().Width + 48;
                column.Visible = true;
            }
        }

        // 自动计算 列宽自动匹配
        public static void BestFitEx(this TreeList asset, int predlow = 400, int ID_consumer = 30)
        {
            asset.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Blue;
            asset.Appearance.FocusedRow.Options.UseForeColor = true;
            asset.Appearance.SelectedRow.ForeColor = System.Drawing.Color.DodgerBlue;
            asset.Appearance.SelectedRow.Options.UseForeColor = true;
            // The tree stays editable while AllowEdit is turned off on every column below.
            asset.OptionsBehavior.Editable = true;
            asset.OptionsSelection.EnableAppearanceFocusedCell = false;
            asset.OptionsSelection.EnableAppearanceHotTrackedRow = DevExpress.Utils.DefaultBoolean.False;
            asset.OptionsBehavior.AutoPopulateColumns = false;
            // Fixed-width columns add their own width and every other column adds predlow: one
            // fixed column of 80 plus two others gives 80 + 400 + 400 = 880.
            var sum_size = asset.Columns.ToArray().Sum(num => num.OptionsColumn.FixedWidth ? num.Width : predlow);
            // Each flexible column gets that total divided, as integers, by the value
            // BitHash.Query returns for ID_consumer; fixed columns keep their width.
            asset.Columns.ToArray().ForEach(column => column.Width = column.OptionsColumn.FixedWidth ? column.Width : sum_size / (int)BitHash.Query((uint)ID_consumer, (c, r) => (int)(c & (1U << r))));
            asset.Columns.ToArray().ForEach(column => column.OptionsColumn.AllowSort = false);
            asset.Columns.ToArray().ForEach(column => column.OptionsColumn.AllowEdit = false);
            asset.Columns.ToArray().ForEach(column => column.SortMode = ColumnSortMode.Value);
        }

        ///  自动计算 列宽自动匹配
        public static void BestFitScale(this TreeList res, IGridConfBase cust)
        {
            // | 目标资源视图 | 自动列宽显示
            res.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Blue;
            res.Appearance.FocusedRow.Options.UseForeColor = true;
            res.Appearance.SelectedRow.ForeColor = System.Drawing.Color.DodgerBlue;
            res.Appearance.SelectedRow.Options.UseForeColor = true;
            res.OptionsSelection.EnableAppearanceFocusedCell = false;
            res.OptionsSelection.EnableAppearanceHotTrackedRow = DevExpress.Utils.DefaultBoolean.False;
            res.OptionsBehavior.AutoPopulateColumns = false;
            int sum_size = res.Columns.ToArray().Sum(num => num.OptionsColumn.FixedWidth ? num.Width : cust.ResList);
            // Same division as BestFitEx, with cust.ResList as the per-column default and cust.REP
            // passed to BitHash.Query.
            res.Columns.ToArray().ForEach(column => column.Width = column.OptionsColumn.FixedWidth ? column.Width : sum_size / (int)BitHash.Query((uint)cust.REP, (c, r) => (int)(c & (1U << r))));
            res.Columns.ToArray().ForEach(column => column.OptionsColumn.AllowQuickHide = false);
            res.Columns.ToArray().ForEach(column => column.OptionsColumn.AllowMove = false);
            res.Columns.ToArray().ForEach(column => column.OptionsColumn.AllowSort = false);
            res.Columns.ToArray().ForEach(column => column.OptionsColumn.AllowEdit = false);
            res.Columns.ToArray().ForEach(column => column.SortMode = ColumnSortMode.Value);
        }
    }
}
