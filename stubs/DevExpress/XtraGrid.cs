// Stand-in for DevExpress.XtraGrid (not served here): GridControl shows its MainView; the views keep the
// bound rows, the column filters (DataColumn expression syntax, e.g. "[sku] Like '%1%'") and the shown rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class ColumnFilterInfo
    {
        public static readonly ColumnFilterInfo Empty = new ColumnFilterInfo("");
        public ColumnFilterInfo(string filterString) { FilterString = filterString ?? ""; }
        public string FilterString { get; }
    }

    public class GridControl : Control, ISupportInitialize
    {
        BaseView mainView;
        object dataSource;

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView != null) Controls.Remove(mainView.ViewControl);
                mainView = value;
                if (value == null) return;
                value.GridControl = this;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                value.ViewControl.Dock = DockStyle.Fill;
                Controls.Add(value.ViewControl);
                value.DataSourceChanged();
            }
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                if (mainView == null) MainView = new Views.Grid.GridView();
                else mainView.DataSourceChanged();
            }
        }

        public void RefreshDataSource() => mainView?.RefreshData();

        public override void Refresh()
        {
            mainView?.RefreshData();
            base.Refresh();
        }

        /// <summary>
        /// Empty in this stub, so settings made between BeginInit and EndInit take effect at once
        /// rather than being held until EndInit as in DevExpress.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId { FilterPanelCustomizeButton }

    public class GridLocalizer
    {
        public static GridLocalizer Active { get; set; } = new GridLocalizer();
        public virtual string Language => "English";
        /// <summary>
        /// Gives the enum member's own name, for example "FilterPanelCustomizeButton", as the text;
        /// DevExpress returns a readable English phrase from its built-in strings.
        /// </summary>
        public virtual string GetLocalizedString(GridStringId id) => id.ToString();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        string fieldName = "", caption;
        int visibleIndex = -1, width = 75;
        ColumnFilterInfo filter = ColumnFilterInfo.Empty;
        internal ColumnView view;

        public ColumnView View => view;
        public string Name { get; set; }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; view?.LayoutChanged(); } }
        public string Caption { get => string.IsNullOrEmpty(caption) ? fieldName : caption; set { caption = value; view?.LayoutChanged(); } }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value < 0 ? -1 : value; view?.LayoutChanged(); } }
        public bool Visible
        {
            get => visibleIndex >= 0;
            set { if (value != Visible) VisibleIndex = value ? (view?.Columns.Count(c => c.Visible) ?? AtEnd) : -1; }
        }
        internal const int AtEnd = int.MaxValue;
        /// <summary>At least 20, a column's least width.</summary>
        public int Width { get => width; set { width = Math.Max(value, 20); view?.LayoutChanged(); } }
        public RepositoryItem ColumnEdit { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public ColumnFilterInfo FilterInfo
        {
            get => filter;
            set { filter = value ?? ColumnFilterInfo.Empty; view?.RefreshData(); }
        }
        internal void SetFilter(ColumnFilterInfo f) => filter = f;
        internal void SetWidth(int w) => width = w;
        internal void SetVisibleIndex(int i) => visibleIndex = i;
        public void ClearFilter() => FilterInfo = ColumnFilterInfo.Empty;
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; }

        /// <summary>By FieldName (then Name); null when no column has it.</summary>
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName);

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }

        protected override void InsertItem(int index, GridColumn item)
        {
            if (item.VisibleIndex == GridColumn.AtEnd) item.SetVisibleIndex(this.Count(c => c.Visible));
            item.view = view;
            base.InsertItem(index, item);
            view.LayoutChanged();
        }
        protected override void RemoveItem(int index) { this[index].view = null; base.RemoveItem(index); view.LayoutChanged(); }
        protected override void ClearItems() { foreach (var c in this) c.view = null; base.ClearItems(); view.LayoutChanged(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ActiveAlways, Never }

    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);
    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance) { Graphics = graphics; Bounds = bounds; Appearance = appearance; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
    }

    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);
    public class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        Control viewControl;
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public virtual int RowCount => 0;
        public event EventHandler DoubleClick;
        protected void RaiseDoubleClick() => DoubleClick?.Invoke(this, EventArgs.Empty);

        internal Control ViewControl => viewControl ?? (viewControl = CreateViewControl());
        internal bool HasViewControl => viewControl != null;
        protected abstract Control CreateViewControl();
        internal virtual void DataSourceChanged() { }
        public virtual void RefreshData() { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Rows of the grid's data source (a DataTable, DataView or list) that pass every column filter.</summary>
    public abstract class ColumnView : BaseView
    {
        IList rows = new object[0];
        IBindingList watched;
        protected PropertyDescriptorCollection Fields { get; private set; } = PropertyDescriptorCollection.Empty;

        protected ColumnView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }
        public override int RowCount => rows.Count;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        protected void RaiseFocusedRowChanged(int prev, int now) => FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
        protected bool DrawEmptyForeground(Graphics g, Rectangle bounds)
        {
            if (CustomDrawEmptyForeground == null || RowCount != 0) return false;
            var e = new CustomDrawEventArgs(g, bounds, new AppearanceObject { Font = ViewControl.Font });
            CustomDrawEmptyForeground(this, e);
            return e.Handled;
        }

        public string ActiveFilterString => string.Join(" AND ", Columns.Where(c => c.FilterInfo.FilterString != "").Select(c => "(" + c.FilterInfo.FilterString + ")"));
        public IEnumerable<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);

        public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor p = Fields.Find(fieldName, true);
            return row == null || p == null ? null : p.GetValue(row);
        }
        public object GetRowCellValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column.FieldName);
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor p = Fields.Find(fieldName, true);
            if (row == null || p == null || p.IsReadOnly) return;
            Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            p.SetValue(row, value == null || value is DBNull || t.IsInstanceOfType(value) || t == typeof(object) ? value : Convert.ChangeType(value, t));
            LayoutChanged();
        }

        public void ClearColumnsFilter()
        {
            foreach (GridColumn c in Columns) c.SetFilter(ColumnFilterInfo.Empty);
            RefreshData();
        }

        public void PopulateColumns()
        {
            Columns.Clear();
            foreach (PropertyDescriptor p in Fields)
                if (p.IsBrowsable) Columns.Add(new GridColumn { FieldName = p.Name, Name = "col" + p.Name, Visible = true });
        }

        internal override void DataSourceChanged()
        {
            if (watched != null) watched.ListChanged -= OnListChanged;
            object ds = GridControl?.DataSource;
            IList list = ds is IListSource ls ? ls.GetList() : ds as IList;
            // A DataView source is swapped for a fresh view of its table, so the given view's own
            // RowFilter and Sort are dropped and the column filters are set on the copy instead;
            // DevExpress shows the rows of the DataView it is given.
            if (list is DataView dv) list = new DataView(dv.Table);
            watched = list as IBindingList;
            if (watched != null) watched.ListChanged += OnListChanged;
            Fields = list == null ? PropertyDescriptorCollection.Empty : ListBindingHelper.GetListItemProperties(list);
            if (Columns.Count == 0 && AutoPopulate) PopulateColumns();
            RefreshData();
        }

        protected virtual bool AutoPopulate => true;

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorChanged) return;
            if (watched is DataView) LayoutChanged(); else RefreshData();
        }

        public override void RefreshData()
        {
            IList src = watched ?? (GridControl?.DataSource is IListSource ls ? ls.GetList() : GridControl?.DataSource as IList);
            // Like compares the text of a value, whatever the field's type.
            string filter = Regex.Replace(ActiveFilterString, @"\[([^\]]+)\](?=\s+Like\s)", m =>
                Fields.Find(m.Groups[1].Value, true) is PropertyDescriptor p && p.PropertyType != typeof(string) ? $"Convert({m.Value}, 'System.String')" : m.Value, RegexOptions.IgnoreCase);
            if (src is DataView dv) { dv.RowFilter = filter; rows = dv; }
            else rows = src == null ? new object[0] : Filter(src, Fields, filter);
            LayoutChanged();
        }

        // A list is filtered through a DataTable that mirrors its fields, so the filter syntax is that of DataColumn.Expression.
        static IList Filter(IList list, PropertyDescriptorCollection fields, string filter)
        {
            if (filter == "") return list.Cast<object>().ToList();
            var t = new DataTable();
            var props = fields.Cast<PropertyDescriptor>().ToArray();
            foreach (var p in props)
            {
                Type ty = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                // A field of any other type becomes a string column holding the value's ToString
                // text, so a filter on such a field compares text, not values; DevExpress criteria
                // compare the values themselves.
                t.Columns.Add(p.Name, ty.IsPrimitive || ty == typeof(string) || ty == typeof(decimal) || ty == typeof(DateTime) ? ty : typeof(string));
            }
            DataColumn idx = t.Columns.Add("\u0001row", typeof(int));
            for (int i = 0; i < list.Count; i++)
            {
                var values = new object[props.Length + 1];
                for (int k = 0; k < props.Length; k++)
                {
                    object v = props[k].GetValue(list[i]);
                    values[k] = v == null ? DBNull.Value : t.Columns[k].DataType == typeof(string) ? v.ToString() : v;
                }
                values[props.Length] = i;
                t.Rows.Add(values);
            }
            return t.Select(filter).Select(r => list[(int)r[idx]]).ToList();
        }

        /// <summary>Columns, rows or options changed: the shown control catches up.</summary>
        internal void LayoutChanged()
        {
            if (!HasViewControl) return;
            Control c = ViewControl;
            // A change made from another thread is posted to the control's thread here instead of
            // running at once; DevExpress views do not marshal such calls themselves.
            if (c.InvokeRequired && c.IsHandleCreated) { c.BeginInvoke((Action)UpdateViewControl); return; }
            UpdateViewControl();
        }

        protected abstract void UpdateViewControl();
    }
}
