/*
 * Fluent TreeList setters for run-as switches. Some set DevExpress column or behavior options
 * directly. Switches with no such option are stored as Boolean properties in a JObject kept in the
 * tree's Tag. Calling ValidateRunAs first rejects a Tag that already holds anything other than a
 * JObject, so later Flag calls update one shared object. Each setter returns the tree for
 * chaining.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    /// <summary>
    /// SetRunAs 所用的 TreeList 选项设置; 无对应控件选项的开关记在 Tag 的 JObject 中
    /// </summary>
    public static class TreeListExtensions_RunAsOptions
    {
        /// <summary>
        /// Applies act to every column and returns the tree; the column-wide setters below are
        /// built on it.
        /// </summary>
        static TreeList Columns(this TreeList t, Action<TreeListColumn> act)
        {
            foreach (TreeListColumn c in t.Columns) act(c);
            return t;
        }

        static TreeList Flag(this TreeList t, string name, bool on)
        {
            // AsJObject returns an existing JObject Tag itself, so earlier flags are kept; a null
            // Tag becomes a new object.
            t.Tag = t.Tag.AsJObject().ResetProperty(name, on);
            return t;
        }

        /// <summary> 模式写入前的检查: Tag 须为空或 JObject (运行模式记在其中) </summary>
        public static void ValidateRunAs(this TreeList t, EGridViewRunAs reg)
        {
            if (t == null) throw new ArgumentNullException(nameof(t));
            // The message names the requested mode.
            if (t.Tag != null && !(t.Tag is JObject)) throw new InvalidOperationException("TreeList.Tag 已作他用: " + reg);
            // A null Tag becomes an empty JObject, and an existing one is kept as it is.
            t.Tag = t.Tag.AsJObject();
        }

        /// <summary>
        /// Reads the "_EditColumnRunAs_" array from the Tag; when that property is missing, the
        /// result is an empty list, not null.
        /// </summary>
        public static List<string> GetEditColumnListProperty(this TreeList t) =>
            t.Tag.AsJObject()["_EditColumnRunAs_"]?.ToObject<List<string>>() ?? new List<string>();

        public static TreeList DisableSorting(this TreeList t) => t.Columns(c => c.OptionsColumn.AllowSort = false);

        public static TreeList DescribeSorting(this TreeList t) => t.Columns(c => c.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value);

        public static TreeList DisableColumnFilter(this TreeList t) => t.Columns(c => c.OptionsFilter.AllowFilter = false);

        /// <summary>
        /// Turns off hot-tracked row highlighting, then hides the focused cell through
        /// HideFocusedCell.
        /// </summary>
        public static TreeList DisableSelection(this TreeList t)
        {
            t.OptionsSelection.EnableAppearanceHotTrackedRow = DefaultBoolean.False;
            return t.HideFocusedCell();
        }

        public static TreeList HideFocusedCell(this TreeList t)
        {
            t.OptionsSelection.EnableAppearanceFocusedCell = false;
            return t;
        }

        /// <summary> 只读(readOnly=true) 或可编辑 </summary>
        public static TreeList DescribeSelection(this TreeList t, bool readOnly)
        {
            // The two flags are always set opposite to each other.
            t.OptionsBehavior.ReadOnly = readOnly;
            t.OptionsBehavior.Editable = !readOnly;
            return t;
        }

        public static TreeList AllColumnsEditable(this TreeList t) => t.Columns(c => { c.OptionsColumn.AllowEdit = true; c.OptionsColumn.ReadOnly = false; });

        /// <summary>
        /// Has the same effect as DescribeSelection(false).
        /// </summary>
        public static TreeList SetupMultiEdit(this TreeList t)
        {
            t.OptionsBehavior.ReadOnly = false;
            t.OptionsBehavior.Editable = true;
            return t;
        }

        /// <summary> 带编辑框的列 </summary>
        public static IEnumerable<TreeListColumn> DescribeBox(this TreeList t) =>
            t.Columns.Cast<TreeListColumn>().Where(c => c.ColumnEdit != null).ToList();

        /// <summary>
        /// Marks the given columns read-only and leaves their AllowEdit as it is.
        /// </summary>
        public static void SetReadOnly(this IEnumerable<TreeListColumn> cols)
        {
            foreach (var c in cols) c.OptionsColumn.ReadOnly = true;
        }

        /// <summary> 下拉框列停止编辑 </summary>
        public static TreeList SuspendBoxCombo(this TreeList t) =>
            t.Columns(c => { if (c.ColumnEdit is RepositoryItemComboBox) c.OptionsColumn.AllowEdit = false; });

        /// <summary> 禁止(或恢复)节点上的按键 </summary>
        public static TreeList ProhibitNodeKeyDown(this TreeList t, bool prohibit = true)
        {
            // Removing the handler before adding it keeps at most one subscription, however often
            // this is called; passing false only removes it.
            t.KeyDown -= SuppressKey;
            if (prohibit) t.KeyDown += SuppressKey;
            return t;
        }

        /// <summary>
        /// SuppressKeyPress also stops the matching KeyPress event.
        /// </summary>
        static void SuppressKey(object sender, KeyEventArgs e) => e.Handled = e.SuppressKeyPress = true;

        /// <summary>
        /// The value is stored only in the Tag; nothing here changes the indicator itself.
        /// </summary>
        public static TreeList ShowIndicator(this TreeList t, bool show) => t.Flag("_ShowIndicator_", show);

        public static TreeList EnableIndicator(this TreeList t) => t.ShowIndicator(true);

        /// <summary>
        /// These setters only ever set true; none of them clears its flag.
        /// </summary>
        public static TreeList SetMultiSelect(this TreeList t) => t.Flag("_MultiSelect_", true);

        public static TreeList SetuDeleteDetail(this TreeList t) => t.Flag("_DeleteDetail_", true);

        public static TreeList SetInsertEnable(this TreeList t) => t.Flag("_InsertNode_", true);

        public static TreeList SetDemoteEnable(this TreeList t) => t.Flag("_DemoteNode_", true);

        public static TreeList SetupCalculate(this TreeList t) => t.Flag("_Calculate_", true);
    }
}
