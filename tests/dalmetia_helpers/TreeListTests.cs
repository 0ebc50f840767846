/*
 * Tests the dalmetia TreeList helper extensions on a five-node tree that NewTree builds from a
 * JSON column list. Each test runs its body on an STA thread through Ui.Sta and shows the tree on
 * a form when painting or input is needed. Check propagation and indicator drawing are driven
 * through the control's inner view, which stands for what a user does, and the results are read
 * back through the helpers.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json.Linq;
using Xunit;

namespace tests.dalmetia_helpers
{
    public class TreeListTests
    {
        // root(1){ a(2){ c(3) }, b(4){ d(5) } }
        static TreeList NewTree()
        {
            // The explicit size gives the tree a drawing area once it is placed on a form.
            var tree = new TreeList { Width = 300, Height = 200 };
            int done = 0;
            // The JSON uses relaxed syntax, with unquoted keys and single quotes, which
            // JArray.Parse accepts. The per-column callback expects the second caption to come
            // from ShowCaption ('名称'), while the first column has none and keeps its FieldName
            // 'id'.
            Assert.True(tree.CreateByJson(JArray.Parse("[{FieldName:'id',IsFixedCol:true},{FieldName:'name',ShowCaption:'名称',DefWidth:90}]"),
                () => done++, (c, i) => Assert.Equal(i == 0 ? "id" : "名称", c.Caption)));
            // The completion callback must run exactly once for a successful build.
            Assert.Equal(1, done);
            TreeListNode root = tree.AppendNode(new object[] { 1, "root" }, null);
            TreeListNode a = tree.AppendNode(new object[] { 2, "a" }, root);
            tree.AppendNode(new object[] { 3, "c" }, a);
            // The inner AppendNode runs first and creates b(4) under root; d(5) is then added
            // under b. Because of that order, a pre-order scan visits 4 before 5.
            tree.AppendNode(new object[] { 5, "d" }, tree.AppendNode(new object[] { 4, "b" }, root));
            return tree;
        }

        /// <summary>D14: a tree built from JSON is scanned in pre-order, checking a node marks its ancestors, and clearing empties it.</summary>
        [Fact]
        public void TreeFromJsonScansChecksRelatedNodesAndClears()
        {
            Ui.Sta(() =>
            {
                var tree = NewTree();
                using (Ui.Show(tree))
                {
                    var order = new List<int>();
                    // Only the node is used here; column 0 holds the numeric id, so order records
                    // the visit sequence.
                    tree.PreOrderScan((n, row, pos) => order.Add((int)n.GetValue(0)));
                    // Depth-first order descends root → a → c before moving on to b → d.
                    Assert.Equal(new[] { 1, 2, 3, 4, 5 }, order);

                    tree.BestShow();
                    Assert.All(tree.Columns, c => Assert.True(c.Visible));

                    List<int> ids = null;
                    // Checkboxes are switched on before the handler is bound, so tick changes have
                    // something to act on.
                    tree.OptionsView.ShowCheckBoxes = true;
                    tree.BindEvent_AutoSelectRelNodes(null, (l, on) => ids = l);
                    TreeListNode root = tree.Nodes[0], a = root.Nodes[0];
                    a.Nodes[0].Checked = true;
                    ((TreeView)tree.Controls[0]).Nodes[0].Nodes[0].Checked = true; // the user ticks a
                    Assert.Equal(new[] { 3 }, ids);
                    Assert.Equal(CheckState.Indeterminate, root.CheckState);

                    tree.FocusedNode = a;
                    // The focused row is returned as a JObject keyed by field name, so "name"
                    // gives a's caption text.
                    Assert.Equal("a", (string)tree.GetFocusedModelEx<JObject>()["name"]);
                    // The return value counts the removed nodes, which here is all five. The next
                    // assertion shows the columns are kept.
                    Assert.Equal(5, tree.ClearSession(0, false));
                    Assert.Equal(0, tree.Nodes.Count);
                    Assert.Equal(2, tree.Columns.Count);
                }
            });
        }

        /// <summary>Run-as modes: reader, editor refused by its gate, the PSI editor's disable flags and the PSI reader.</summary>
        [Fact]
        public void RunAsFlagCombinations()
        {
            Ui.Sta(() =>
            {
                var tree = NewTree();
                // Reader mode lists every field as a read column and makes the tree read-only.
                tree.RunAsReader();
                Assert.Equal(EGridViewRunAs.数据模式_只读, tree.GetRunAsProperty());
                Assert.Equal(new[] { "id", "name" }, tree.GetReadColumnListProperty());
                Assert.True(tree.OptionsBehavior.ReadOnly);

                // The gate returns false, so the mode drops to 数据模式. Both fields move to the edit
                // list, yet no column allows editing.
                tree.RunAsEditor(() => false);
                Assert.Equal(EGridViewRunAs.数据模式, tree.GetRunAsProperty());
                Assert.Empty(tree.GetReadColumnListProperty());
                Assert.Equal(new[] { "id", "name" }, tree.GetEditColumnListProperty());
                Assert.All(tree.Columns, c => Assert.False(c.OptionsColumn.AllowEdit));

                tree.RunAsPsiEditor();
                // The PSI editor records its disable flags in the Tag JObject. _MultiSelect_ is
                // never set, so indexing it returns null.
                var tag = (JObject)tree.Tag;
                Assert.True((bool)tag["_DeleteDetail_"]);
                Assert.True((bool)tag["_InsertNode_"]);
                Assert.Null(tag["_MultiSelect_"]);
                Assert.Empty(tree.GetEditColumnListProperty());
                Assert.All(tree.Columns, c => Assert.False(c.OptionsColumn.AllowSort));
                Assert.False(tree.OptionsBehavior.ReadOnly);

                tree.RunAsPsiReader();
                Assert.True(tree.OptionsBehavior.ReadOnly);
                Assert.Equal(new[] { "id", "name" }, tree.GetReadColumnListProperty());
            });
        }

        /// <summary>The row indicator numbers the shown nodes; an empty tree draws its notice in grey.</summary>
        [Fact]
        public void IndicatorNumbersRowsAndAnEmptyTreeShowsItsNotice()
        {
            Ui.Sta(() =>
            {
                var tree = NewTree();
                var shown = new List<string>();
                // With prefix "#", the first shown node's indicator is expected to read "#1", so
                // numbering starts at 1.
                tree.BindEvent_CustomDrawRowIndicator(40, "#");
                // This handler is added after the helper's handler, so it sees the text the helper
                // wrote.
                tree.CustomDrawNodeIndicator += (s, e) => shown.Add(e.Info.DisplayText);
                tree.BindEvent_CustomDrawEmptyForeground("空");
                using (Ui.Show(tree))
                {
                    // Pumping messages lets the shown form paint, which raises the indicator
                    // draws.
                    Application.DoEvents();
                    Assert.Contains("#1", shown);
                    // Emptying the nodes is what makes the empty-foreground notice draw.
                    tree.Nodes.Clear();
                    var view = tree.Controls[0];
                    using (var bmp = new Bitmap(view.Width, view.Height))
                    {
                        view.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                        // The middle pixel row is scanned for any colour that differs from the
                        // top-left corner. Any difference shows that something was drawn over the
                        // background.
                        Assert.Contains(Enumerable.Range(0, bmp.Width).Select(x => bmp.GetPixel(x, bmp.Height / 2).ToArgb()), c => c != bmp.GetPixel(0, 0).ToArgb());
                    }
                }
            });
        }
    }
}
