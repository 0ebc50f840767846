/*
 * Applies each dalmetia X.Setting helper to controls on one shown form and checks its visible
 * effect. The flow panel should size to a button. The MRU editor should write its text to a file
 * named after the control and reload it into a new editor. The tree should spread ticks and switch
 * run-as scenes. The table should get its column count and border, the split its panel minimum,
 * and the rich editor its view type.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Xunit;
using static tests.dalmetia_helpers.Ui;

namespace tests.dalmetia_settings
{
    public class SettingsTests
    {
        /// <summary>D11: the X.Setting(control) classes applied to shown stand-in controls.</summary>
        [Fact]
        public void SettingClasses() => Sta(() =>
        {
            // The Name matters because the history file is expected to be "mruSettingTest.mru".
            var mru = new MRUEdit { Name = "mruSettingTest" };
            var tree = new TreeList();
            // With one column, each node's single value lands in the Name field.
            tree.Columns.Add(new TreeListColumn { FieldName = "Name", VisibleIndex = 0 });
            // FormSetting's wheel is left out: scrolling a shown control under Mono's X11 can hang the run.
            using (var f = Show(mru, tree))
            {
                var flow = new FlowLayoutPanel();
                // The test expects the panel to take the size of its content, so adding a 50×40
                // button makes the panel 50×40.
                FlowLayoutPanelSetting.Setting(flow, new XtraScrollableControl());
                flow.Controls.Add(new Button { Size = new Size(50, 40) });
                Assert.Equal(new Size(50, 40), flow.Size);

                // The file is deleted first so that history left by an earlier run cannot add
                // extra lines.
                File.Delete("mruSettingTest.mru");
                MRUEditSetting.Setting(mru);
                mru.Text = "c:\\a";
                // OnValidated is protected, so it is invoked through Raise to simulate focus
                // leaving the editor.
                Raise(mru, "OnValidated", System.EventArgs.Empty); // the user leaves the editor
                Assert.Equal(new[] { "c:\\a" }, File.ReadAllLines("mruSettingTest.mru"));
                var again = new MRUEdit { Name = "mruSettingTest" };
                // A second editor with the same Name is expected to load the saved entry as its
                // first item.
                MRUEditSetting.Setting(again);
                Assert.Equal("c:\\a", again.Properties.Items[0]);
                File.Delete("mruSettingTest.mru");

                TreeListSetting.AutoFollowCheck(tree);
                var parent = tree.AppendNode(new object[] { "p" }, null);
                var a = tree.AppendNode(new object[] { "a" }, parent);
                tree.AppendNode(new object[] { "b" }, parent);
                var view = (TreeView)tree.Controls[0]; // the user ticks the parent, then unticks a
                // Ticking the parent is expected to tick all of its children.
                view.Nodes[0].Checked = true;
                Assert.True(a.Checked);
                view.Nodes[0].Nodes[0].Checked = false;
                // With only a unticked, the parent shows a mixed state.
                Assert.Equal(CheckState.Indeterminate, parent.CheckState);
                TreeListSetting.SetTableScene(tree, TreeListSetting.ETableSubject.OnlyRead);
                Assert.Equal(EGridViewRunAs.数据模式_只读, tree.GetRunAsProperty());
                TreeListSetting.SetTableScene(tree, TreeListSetting.ETableSubject.CanEdit);
                Assert.Equal(EGridViewRunAs.数据模式_读写, tree.GetRunAsProperty());

                var table = new TableLayoutPanel();
                TableLayoutPanelSetting.Setting(table, 3, true);
                // The two values are compared as a single tuple.
                Assert.Equal((3, TableLayoutPanelCellBorderStyle.Single), (table.ColumnCount, table.CellBorderStyle));
                var split = new SplitContainerControl();
                SplitContainerControlSetting.Setting(split);
                // The split helper is expected to set a 100-pixel minimum on Panel1.
                Assert.Equal(100, split.Panel1.MinSize);
                var rich = new DevExpress.XtraRichEdit.RichEditControl();
                Assert.True(RichEditControlSetting.Setting(rich));
                Assert.Equal(DevExpress.XtraRichEdit.RichEditViewType.Draft, rich.ActiveViewType);
            }
        });

        /// <summary>
        /// GetMethod finds the protected instance method on Control by name. If the name matches no
        /// method, the result is null and Invoke throws.
        /// </summary>
        static void Raise(Control c, string method, System.EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
    }
}
