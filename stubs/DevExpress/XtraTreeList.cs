// Stand-in for DevExpress.XtraTreeList (not served here): TreeList over a TreeView; each node keeps its
// column values and a three-state check; the shown text is the visible columns' values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Drawing;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// The stub never reads these options, nor OptionsSelection, the column options, Width,
    /// SortMode, ColumnEdit or RepositoryItems, so setting them changes nothing, whereas DevExpress
    /// uses them for editing, selection and column layout.
    /// </summary>
    public class TreeListOptionsBehavior
    {
        public bool AutoPopulateColumns { get; set; } = true;
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public DefaultBoolean EnableAppearanceHotTrackedRow { get; set; }
    }

    public class TreeListOptionsView
    {
        internal TreeList owner;
        bool showCheckBoxes;
        public bool ShowCheckBoxes { get => showCheckBoxes; set { showCheckBoxes = value; owner.View.CheckBoxes = value; } }
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public delegate void CustomDrawNodeCheckBoxEventHandler(object sender, CustomDrawNodeCheckBoxEventArgs e);
    public class CustomDrawNodeCheckBoxEventArgs : EventArgs
    {
        public CustomDrawNodeCheckBoxEventArgs(Graphics g, TreeListNode node, Rectangle bounds) { Graphics = g; Node = node; Bounds = bounds; ObjectInfo = new CheckObjectInfoArgs { Bounds = bounds }; }
        public Graphics Graphics { get; }
        public TreeListNode Node { get; }
        public CheckState CheckState => Node.CheckState;
        public Rectangle Bounds { get; }
        public CheckObjectInfoArgs ObjectInfo { get; }
        public bool Handled { get; set; }
    }

    public partial class TreeList : Control
    {
        internal readonly TreeView View;
        bool settingCheck;

        public TreeList()
        {
            View = new TreeView { Dock = DockStyle.Fill, HideSelection = false, DrawMode = TreeViewDrawMode.OwnerDrawText };
            Controls.Add(View);
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            OptionsView = new TreeListOptionsView { owner = this };
            View.AfterCheck += (s, e) =>
            {
                if (settingCheck || !(e.Node.Tag is TreeListNode n)) return;
                n.CheckState = e.Node.Checked ? CheckState.Checked : CheckState.Unchecked;
                NodeCheckChanged?.Invoke(this, new NodeEventArgs(n));
            };
            View.DrawNode += DrawNode;
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; }
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public event NodeEventHandler NodeCheckChanged;
        public event CustomDrawNodeCheckBoxEventHandler CustomDrawNodeCheckBox;

        public TreeListNode FocusedNode
        {
            get => View.SelectedNode?.Tag as TreeListNode;
            set => View.SelectedNode = value?.view;
        }

        /// <summary>nodeData: the values in column order (object[]), or null.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode(this, parentNode);
            // Only an object[] fills values; any other nodeData, such as a DataRow, which
            // DevExpress also accepts, is ignored and the node starts empty.
            if (nodeData is object[] values)
                for (int i = 0; i < values.Length && i < Columns.Count; i++) node.SetValue(i, values[i]);
            (parentNode?.Nodes ?? Nodes).Add(node);
            return node;
        }

        /// <summary>Every node, parents before their children.</summary>
        public List<TreeListNode> GetNodeList()
        {
            var all = new List<TreeListNode>();
            void Walk(TreeListNodes nodes) { foreach (TreeListNode n in nodes) { all.Add(n); Walk(n.Nodes); } }
            Walk(Nodes);
            return all;
        }

        internal void SetViewCheck(TreeListNode node)
        {
            settingCheck = true;
            node.view.Checked = node.CheckState == CheckState.Checked;
            settingCheck = false;
            View.Invalidate();
        }

        /// <summary>
        /// A node shows one line: the visible columns' values in VisibleIndex order, joined by four
        /// spaces, with Boolean unbound columns left out; DevExpress instead draws each column in
        /// its own cell under column headers.
        /// </summary>
        internal string TextOf(TreeListNode node) =>
            string.Join("    ", Columns.Where(c => c.Visible && c.UnboundType != Data.UnboundColumnType.Boolean).OrderBy(c => c.VisibleIndex).Select(c => Convert.ToString(node.GetValue(c))));

        internal void ColumnsChanged()
        {
            foreach (var n in GetNodeList()) n.view.Text = TextOf(n);
        }

        void DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (!(e.Node.Tag is TreeListNode node)) { e.DrawDefault = true; return; }
            // The handler gets a guessed 16-pixel box left of the text, but Handled is ignored and
            // the TreeView still draws its own box, unlike DevExpress, where Handled suppresses
            // the default check box.
            if (View.CheckBoxes && CustomDrawNodeCheckBox != null)
            {
                var args = new CustomDrawNodeCheckBoxEventArgs(e.Graphics, node, new Rectangle(e.Bounds.X - 16, e.Bounds.Y, 16, e.Bounds.Height));
                CustomDrawNodeCheckBox(this, args);
            }
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            AppearanceObject a = selected ? (View.Focused ? Appearance.FocusedRow : Appearance.SelectedRow) : null;
            // TreeView check boxes have only two states, so an Indeterminate node shows as grey
            // text rather than the partly filled box DevExpress draws; of the row appearances only
            // ForeColor is used, and the selected back colour is always the system highlight.
            Color fore = node.CheckState == CheckState.Indeterminate ? SystemColors.GrayText : a != null && a.Options.UseForeColor ? a.ForeColor : selected ? SystemColors.HighlightText : View.ForeColor;
            if (selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            TextRenderer.DrawText(e.Graphics, e.Node.Text, View.Font, e.Bounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }
    }
}

namespace DevExpress.XtraTreeList.Drawing
{
    public class CheckObjectInfoArgs
    {
        public string DisplayText { get; set; }
        public Rectangle Bounds { get; set; }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowQuickHide { get; set; } = true;
    }

    public class TreeListOptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    public class TreeListColumn
    {
        int visibleIndex = -1;
        string caption;
        internal TreeList owner;

        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        public string Caption { get => string.IsNullOrEmpty(caption) ? FieldName : caption; set => caption = value; }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value < 0 ? -1 : value; owner?.ColumnsChanged(); } }
        public bool Visible
        {
            get => visibleIndex >= 0;
            set { if (value != Visible) VisibleIndex = value ? (owner?.Columns.Count(c => c.Visible) ?? int.MaxValue) : -1; }
        }
        public int Width { get; set; } = 75;
        public Data.UnboundColumnType UnboundType { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        readonly TreeList owner;
        public TreeListColumnCollection(TreeList owner) { this.owner = owner; }

        /// <summary>By FieldName (then Name); null when no column has it.</summary>
        public TreeListColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName);

        protected override void InsertItem(int index, TreeListColumn item)
        {
            if (item.VisibleIndex == int.MaxValue) item.VisibleIndex = this.Count(c => c.Visible);
            item.owner = owner;
            base.InsertItem(index, item);
            owner.ColumnsChanged();
        }
        protected override void RemoveItem(int index) { this[index].owner = null; base.RemoveItem(index); owner.ColumnsChanged(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        readonly TreeList owner;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        CheckState checkState;
        internal readonly TreeNode view = new TreeNode();

        internal TreeListNode(TreeList owner, TreeListNode parent)
        {
            this.owner = owner;
            ParentNode = parent;
            view.Tag = this;
            Nodes = new TreeListNodes(owner, this);
        }

        public TreeListNode ParentNode { get; }
        public TreeListNodes Nodes { get; }
        public bool HasChildren => Nodes.Count > 0;
        public CheckState CheckState { get => checkState; set { checkState = value; owner.SetViewCheck(this); } }
        public bool Checked { get => checkState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }

        /// <summary>column: a TreeListColumn, its index in TreeList.Columns, or its FieldName.</summary>
        public object GetValue(object column) => values.TryGetValue(Key(column), out object v) ? v : null;
        public void SetValue(object column, object value)
        {
            values[Key(column)] = value;
            view.Text = owner.TextOf(this);
        }
        public object this[object column] { get => GetValue(column); set => SetValue(column, value); }

        string Key(object column) =>
            column is TreeListColumn c ? c.FieldName : column is int i ? owner.Columns[i].FieldName : Convert.ToString(column);
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList owner;
        readonly TreeListNode parent;

        internal TreeListNodes(TreeList owner, TreeListNode parent) { this.owner = owner; this.parent = parent; }

        public int Count => list.Count;
        public TreeListNode this[int index] => list[index];

        internal void Add(TreeListNode node)
        {
            list.Add(node);
            (parent?.view.Nodes ?? owner.View.Nodes).Add(node.view);
        }

        public void Clear()
        {
            list.Clear();
            (parent?.view.Nodes ?? owner.View.Nodes).Clear();
        }

        public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}
