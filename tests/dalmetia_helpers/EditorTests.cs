/*
 * Checks dalmetia helpers on DevExpress editors and layouts: moving layout items beside an item or
 * its group, a layout factory, memo line and drag-drop helpers, label messages, number and date
 * editors, repository properties and value-based selection in combo, checked-list and radio
 * controls. Raise calls a control's protected On… method through reflection so events fire without
 * real input, and Drop builds the file-drop payload used with it. ControlTests also uses Raise to
 * send key events to forms.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Newtonsoft.Json.Linq;
using Xunit;

namespace tests.dalmetia_helpers
{
    public class EditorTests
    {
        /// <summary>
        /// Finds a non-public instance method with the given name on the control's runtime type and
        /// invokes it with e; a wrong name makes GetMethod return null and Invoke then throws.
        /// </summary>
        internal static void Raise(Control c, string on, System.EventArgs e) =>
            c.GetType().GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });

        /// <summary>
        /// Wraps the file names in a FileDrop data object, with Copy both allowed and chosen.
        /// </summary>
        static DragEventArgs Drop(params string[] files) =>
            new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);

        /// <summary>D15: layout items are moved beside an item or beside its group, and a factory clicks a button by name.</summary>
        [Fact]
        public void LayoutItemsMoveAndTheFactoryFindsControls()
        {
            Ui.Sta(() =>
            {
                // a and b sit in the root group, while c is put into a nested group g.
                var lc = new LayoutControl { Size = new Size(300, 200) };
                TextEdit a = new TextEdit { Name = "a" }, b = new TextEdit { Name = "b" }, c = new TextEdit { Name = "c" };
                lc.AddItem("A", a);
                lc.AddItem("B", b);
                LayoutControlGroup g = lc.Root.AddGroup();
                g.AddItem("C", c);
                using (Ui.Show(lc))
                {
                    // Moving b to the top of a swaps the root's first two items to b, a.
                    Assert.True(lc.SetControlPosition(b, a, InsertType.Top));
                    Assert.Equal(new[] { "b", "a" }, new[] { lc.Root.Items[0], lc.Root.Items[1] }.Select(i => ((LayoutControlItem)i).Control.Name));
                    // With EMoveTypeEx.Parent, a is placed below c's group rather than beside c,
                    // so it lands in the root right after g.
                    Assert.True(lc.SetControlPosition(a, c, InsertType.Bottom, EMoveTypeEx.Parent));
                    Assert.Same(lc.Root, lc.GetLayoutItem(a).Parent);
                    Assert.Equal(lc.Root.Items.IndexOf(g) + 1, lc.Root.Items.IndexOf(lc.GetLayoutItem(a)));

                    var button = new SimpleButton { Name = "go" };
                    lc.AddItem("", button);
                    int clicks = 0;
                    button.Click += (s, e) => clicks++;
                    var factory = new LayoutControlDynamicFactoryEx(lc);
                    // The factory finds the button by its Name "go" and clicks it once.
                    Assert.True(factory.PerformClick("go"));
                    Assert.Equal(1, clicks);
                    // The -5 passed in becomes the item's X location, even though it is negative.
                    Assert.Equal(new Point(-5, 0), factory.NewEmptySpaceItem(-5).Location);
                }
            });
        }

        /// <summary>D16: memo lines and dropped files, label messages, the standard date format, number modes, list clearing, repository properties and actions.</summary>
        [Fact]
        public void EditorHelpersWriteAndReadTheirControls()
        {
            Ui.Sta(() =>
            {
                var memo = new MemoEdit();
                // The empty middle entry does not come back when the lines are read.
                memo.SetContentList(new List<string> { "x", "", "y" });
                Assert.Equal(new[] { "x", "y" }, memo.GetContentList());
                List<string> dropped = null;
                // The first delegate accepts a list of exactly two files, so the drop below passes
                // it through to the second delegate.
                memo.BindEvent_DragFileList(l => l.Count == 2, l => dropped = l);
                Raise(memo, "OnDragDrop", Drop("1.txt", "2.txt"));
                Assert.Equal(new[] { "1.txt", "2.txt" }, dropped);
                // The dropped names also replace the memo's content, so x and y are gone.
                Assert.Equal(new[] { "1.txt", "2.txt" }, memo.GetContentList());
                string one = null;
                var memo2 = new MemoEdit();
                // Single-file variant, whose filter accepts the .xlsx name.
                memo2.BindEvent_DragFile(f => f.EndsWith(".xlsx"), f => one = f);
                Raise(memo2, "OnDragDrop", Drop("a.xlsx"));
                Assert.Equal("a.xlsx", one);

                var label = new LabelControl();
                // A failure message is shown in red, and ClearInfo empties the text.
                label.WriteFailedInfo("失败");
                Assert.Equal("失败", label.Text);
                Assert.Equal(Color.Red.ToArgb(), label.ForeColor.ToArgb());
                label.ClearInfo();
                Assert.Equal("", label.Text);

                var num = new TextEdit();
                num.BeUsedAsInt32Num();
                num.Text = "12";
                // After the Int32 mode is set, "1x" fails validation and the text returns to the
                // last good value "12".
                num.Text = "1x";
                Raise(num, "OnValidating", new System.ComponentModel.CancelEventArgs());
                Assert.Equal("12", num.Text);

                var list = new ListBoxControl();
                list.Items.AddRange(new object[] { 1, 2 });
                list.ClearAllItems();
                Assert.Empty(list.Items);

                var date = new DateEdit();
                // Setting read-only and then clearing it leaves no back colour behind.
                date.ReadOnly(true);
                date.ReadOnly(false);
                Assert.True(date.Properties.Appearance.BackColor.IsEmpty);
                using (Ui.Show(date))
                {
                    // A dash-separated date string read back after the standard format comes out
                    // slash-separated.
                    date.SettingStdDateFormat();
                    date.SetDateStringEx("2024-03-05");
                    Assert.Equal("2024/03/05", date.GetDateStringEx());
                }

                var edit = new TextEdit();
                // The stored value comes back as the same long, and the missing key "min" yields
                // the supplied default.
                Assert.True(edit.Properties.SetProperty("max", 5L));
                Assert.Equal(5L, edit.Properties.GetProperty("max"));
                Assert.Equal("none", edit.Properties.GetProperty("min", "none"));
                object valid = null;
                // The action receives the new value whenever EditValue changes.
                edit.Properties.SettingValidActions(v => valid = v);
                edit.EditValue = "ok";
                Assert.Equal("ok", valid);

                var combo = new ComboBoxEdit();
                // Items are built from JSON objects with data and id, so selecting by id "2" given
                // as a string shows that item's data text.
                combo.AddItems(JArray.Parse("[{data:'甲',id:1},{data:'乙',id:2}]"));
                Assert.True(combo.SelectItemByValue("2"));
                Assert.Equal("乙", combo.GetUserText());

                var checks = new CheckedListBoxControl();
                // Two unchecked items; checking by the text "b" leaves only value 2 checked.
                checks.SetDataSourceEx(new List<MyCheckedComboItem> { new MyCheckedComboItem("a", 1, false), new MyCheckedComboItem("b", 2, false) });
                checks.SetCheckedByTextListEx(new List<string> { "b" });
                Assert.Equal(new object[] { 2 }, checks.GetCheckedItemsEx().Select(i => i.Value));
                // The back colour is applied to the checked item returned by GetCheckedItemsEx2.
                checks.SetBackColorEx(Color.Pink);
                Assert.Equal(Color.Pink, checks.GetCheckedItemsEx2()[0].BackColor);

                var radios = new RadioGroup();
                radios.AddItem("一", 1);
                radios.AddItem("二", 2);
                Assert.True(radios.SelectedItemByValue(2));
                Assert.Equal("二", radios.GetSelectedTextEx());
            });
        }

        /// <summary>The colour combo colours its items with one draw handler however often it is filled.</summary>
        [Fact]
        public void ColourComboDrawsItemsInTheirColourOnce()
        {
            Ui.Sta(() =>
            {
                var combo = new ComboBoxEdit();
                var colours = new List<MyComboColorItem> { new MyComboColorItem("红", 1, Color.Red) };
                // Filling twice must still leave a single DrawItem handler, read through
                // RepositoryItemComboBox's private drawItem field because the event itself exposes
                // no invocation list.
                combo.Properties.SetDataSourceEx(colours);
                combo.Properties.SetDataSourceEx(colours);
                var handlers = (System.Delegate)typeof(RepositoryItemComboBox).GetField("drawItem", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(combo.Properties);
                Assert.Single(handlers.GetInvocationList());
                Color drawn = Color.Empty;
                // Added after the helper's handler, so it sees the ForeColor that handler has just
                // set for the item.
                combo.Properties.DrawItem += (s, e) => drawn = e.Appearance.ForeColor;
                // Item 0 is drawn onto an off-screen bitmap by calling OnDrawItem directly.
                using (var bmp = new Bitmap(80, 20))
                using (var g = Graphics.FromImage(bmp))
                    Raise(combo, "OnDrawItem", new DrawItemEventArgs(g, combo.Font, new Rectangle(0, 0, 80, 20), 0, DrawItemState.None));
                Assert.Equal(Color.Red, drawn);
            });
        }
    }
}
