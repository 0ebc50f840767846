/*
 * Checks the dalmetia extension helpers on WinForms and DevExpress controls: locked tasks that
 * disable a control while an action runs, layout stacking and size dumps, rich-edit logging, tab
 * paging, popup-menu mnemonics and form helpers. Each test builds its controls inside Ui.Sta and
 * asserts on control state after each helper call, sometimes after placing the controls in Ui.Show
 * first. Pending await continuations are given a chance to finish by pumping messages with
 * PumpUntil, so the order of start, assert and release in the locked-task test matters. The form
 * test writes to config.ini in the application base directory and then reads it back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTab;
using Xunit;

namespace tests.dalmetia_helpers
{
    public class ControlTests
    {
        /// <summary>
        /// Processes window messages until the condition holds or ten seconds pass, so queued
        /// continuations can run on this thread; on timeout it returns silently and leaves the
        /// following assertion to fail.
        /// </summary>
        static void PumpUntil(Func<bool> done)
        {
            var end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end) Application.DoEvents();
        }

        /// <summary>D17: a locked task disables its button, so a second click starts nothing until it ends (buttons and button edits).</summary>
        [Fact]
        public void LockedTasksRefuseASecondStart()
        {
            Ui.Sta(() =>
            {
                var button = new SimpleButton();
                var edit = new ButtonEdit();
                using (Ui.Show(button, edit))
                {
                    // Counts how many times the locked body actually begins.
                    int starts = 0;
                    // Gate stays incomplete until SetResult below, which keeps both locked bodies
                    // pending across the assertions in between.
                    var gate = new TaskCompletionSource<bool>();
                    // The handler awaits the locked task, and the first click's body increments
                    // starts and then waits on gate, so the button is still locked when the second
                    // click comes.
                    button.Click += async (s, e) => await button.DoLockedTaskAsync(async () => { starts++; await gate.Task; });
                    button.PerformClick();
                    // This click arrives while the button is locked, so the body must not start
                    // again and starts stays at 1.
                    button.PerformClick();
                    Assert.Equal(1, starts);
                    Assert.False(button.Enabled);
                    // The edit's task is kept rather than awaited, so it stays pending until gate
                    // completes and can be checked later.
                    Task locked = edit.DoLockedTaskAsync(() => gate.Task);
                    Assert.False(edit.Enabled);
                    // Completing gate lets both bodies finish, and PumpUntil then processes
                    // messages until both controls report enabled again.
                    gate.SetResult(true);
                    PumpUntil(() => button.Enabled && edit.Enabled);
                    Assert.True(button.Enabled && edit.Enabled && locked.IsCompleted);
                    // The synchronous form disables the button only while the action runs: it is
                    // disabled inside the action and enabled right after it.
                    button.DoLockedTask(() => Assert.False(button.Enabled));
                    Assert.True(button.Enabled);
                }
            });
        }

        /// <summary>A locked task whose action throws or faults still unlocks its button, button edit and layout.</summary>
        [Fact]
        public void LockedTasksUnlockWhenTheActionThrows()
        {
            Ui.Sta(() =>
            {
                var button = new SimpleButton();
                var edit = new ButtonEdit();
                var layout = new LayoutControl();
                // The synchronous call rethrows the action's IOException, yet the edit is enabled
                // again afterwards.
                Assert.Throws<IOException>(() => edit.DoLockedTask(() => throw new IOException()));
                Assert.True(edit.Enabled);
                // Task.FromException gives an already faulted task, so the returned task is
                // faulted at once and no pumping is needed before the enabled check.
                Assert.True(edit.DoLockedTaskAsync(() => Task.FromException(new IOException())).IsFaulted);
                Assert.True(edit.Enabled);
                Assert.Throws<IOException>(() => button.DoLockedTask(() => throw new IOException()));
                Assert.True(button.Enabled);
                Assert.True(button.DoLockedTaskAsync(() => Task.FromException(new IOException())).IsFaulted);
                Assert.True(button.Enabled);
                // For a LayoutControl the check is on the cursor, which is Cursors.Arrow once the
                // failing action is over.
                Assert.Throws<IOException>(() => layout.DoLockedTask(() => throw new IOException()));
                Assert.Equal(Cursors.Arrow, layout.Cursor);
                // Resetting to Default first means the next check proves that the async path sets
                // Arrow itself rather than keeping the value left by the sync call.
                layout.Cursor = Cursors.Default;
                Assert.True(layout.DoLockedTaskAsync(() => Task.FromException(new IOException())).IsFaulted);
                Assert.Equal(Cursors.Arrow, layout.Cursor);
            });
        }

        /// <summary>The stacking helpers keep the first control's Top; the size dump prints empty space items too.</summary>
        [Fact]
        public void LayoutStacksFromTheFirstTopAndPrintsEveryItem()
        {
            Ui.Sta(() =>
            {
                var layout = new LayoutControl();
                var factory = new LayoutControlDynamicFactoryEx(layout);
                // a starts at Top 10 with height 20, while b keeps the default Top of 0 and has
                // height 30.
                Control a = new Button { Top = 10, Height = 20 }, b = new Button { Height = 30 };
                // a keeps its Top of 10 and b is placed right under it at 10 + 20 = 30.
                factory.AutoVerticalLineOrdered(a, b);
                Assert.Equal(new[] { 10, 30 }, new[] { a.Top, b.Top });
                // The horizontal-named variant gives the same tops for these two controls.
                factory.AutoLineOrdered(a, b);
                Assert.Equal(new[] { 10, 30 }, new[] { a.Top, b.Top });
                // item is the text box's layout item, so the item's own dump is taken as well as
                // the whole layout's.
                var item = layout.AddItem("a", new TextBox());
                layout.AddItem(new EmptySpaceItem { Name = "gap" });
                var output = new StringWriter();
                // Console output is redirected into a StringWriter and restored in finally, so a
                // throwing dump cannot leave Console.Out pointing at the writer.
                var console = Console.Out;
                Console.SetOut(output);
                try { layout.PrintInfos(); item.PrintInfos(); }
                finally { Console.SetOut(console); }
                // The two dumps together must print exactly two lines containing "gap-", which
                // shows the empty space item is printed and not skipped.
                Assert.Equal(2, output.ToString().Split('\n').Count(l => l.Contains("gap-")));
            });
        }

        /// <summary>D18: log lines are appended in their colour, recoloured and cleared.</summary>
        [Fact]
        public void RichEditLogAddsColouredLines()
        {
            Ui.Sta(() =>
            {
                var rich = new RichEditControl { Width = 300, Height = 100 };
                using (Ui.Show(rich))
                {
                    rich.AddLog("first", Color.Red);
                    // With default(Color) and false the line is added as "second" with no prefix.
                    rich.AddLine("second", default(Color), false);
                    Assert.Equal(new[] { "first", "second" }, new[] { rich.Lines[0].Substring(9), rich.Lines[1] });
                    // Offset 10 lies inside "first", which begins at offset 9, so its colour must
                    // be red.
                    rich.Select(10, 1);
                    Assert.Equal(Color.Red.ToArgb(), rich.SelectionColor.ToArgb());
                    // Recolours the range given by 0 and 3, which covers offset 1 checked next.
                    rich.SetForeColorEx(0, 3, Color.Blue);
                    rich.Select(1, 1);
                    Assert.Equal(Color.Blue.ToArgb(), rich.SelectionColor.ToArgb());
                    // After clearing, offset 10 takes the control's ForeColor again instead of
                    // red.
                    rich.ClearForeColor();
                    rich.Select(10, 1);
                    Assert.Equal(rich.ForeColor.ToArgb(), rich.SelectionColor.ToArgb());
                    // Scrolling to the end leaves the caret at the end of the text.
                    rich.ScrollToLastEx();
                    Assert.Equal(rich.TextLength, rich.SelectionStart);
                }
            });
        }

        /// <summary>
        /// Marker interface that GetIfc is asked to find.
        /// </summary>
        interface IPage { }
        /// <summary>
        /// A page body implementing IPage, added to the second tab so the lookup has one match.
        /// </summary>
        class PageBody : UserControl, IPage { }

        /// <summary>D19: pages are turned up to the first and last, a page's interface is found, the headers hide.</summary>
        [Fact]
        public void TabHelpersTurnPagesFindInterfacesAndHideHeaders()
        {
            Ui.Sta(() =>
            {
                var tabs = new XtraTabControl { Width = 300, Height = 200 };
                // Three pages, with the first one selected at the start.
                tabs.TabPages.AddRange(new TabPage[] { new XtraTabPage("1"), new XtraTabPage("2"), new XtraTabPage("3") });
                var body = new PageBody();
                tabs.TabPages[1].Controls.Add(body);
                using (Ui.Show(tabs))
                {
                    // Going back from the first page and forward from the last both return false,
                    // so paging stops at either end and does not wrap.
                    Assert.True(tabs.IsFirstPageEx());
                    Assert.False(tabs.GotoPreviousPageEx());
                    Assert.True(tabs.GotoNextPageEx());
                    Assert.True(tabs.GotoNextPageEx());
                    Assert.True(tabs.IsLastPageEx());
                    Assert.False(tabs.GotoNextPageEx());
                    // Without an index the lookup finds body on the second page while the third is
                    // selected; with index 2, the empty third page, it gives null.
                    Assert.Same(body, tabs.GetIfc<IPage>());
                    Assert.Null(tabs.GetIfc<IPage>(2));
                    Assert.True(tabs.GetTabHeaderVisibleEx());
                    // Hiding the headers frees their space, so the display area starts higher than
                    // the top recorded here.
                    int top = tabs.DisplayRectangle.Top;
                    tabs.SetTabHeaderVisibleEx(false);
                    Assert.False(tabs.GetTabHeaderVisibleEx());
                    Assert.True(tabs.DisplayRectangle.Top < top);
                }
            });
        }

        /// <summary>D20: the key of an item's mnemonic clicks it while the menu's items are enabled.</summary>
        [Fact]
        public void PopupMenuShortcutClicksTheEnabledItem()
        {
            Ui.Sta(() =>
            {
                var menu = new PopupMenu();
                // The & in the caption makes S the mnemonic key.
                var save = new BarButtonItem { Caption = "保存(&S)" };
                int clicks = 0;
                save.ItemClick += (s, e) => clicks++;
                menu.AddItems(new BarItem[] { new BarButtonItem { Caption = "打开(&O)" }, save });
                // S clicks save once, marks the key as handled and returns true.
                var key = new KeyEventArgs(Keys.S);
                Assert.True(menu.AutoSeekShortcut(key));
                Assert.True(key.Handled);
                Assert.Equal(1, clicks);
                // X matches no item's mnemonic.
                Assert.False(menu.AutoSeekShortcut(new KeyEventArgs(Keys.X)));
                // Once every item is disabled, S no longer reaches save and the click count stays
                // at 1.
                menu.SetAllMenuItemStatus(false);
                Assert.False(menu.AutoSeekShortcut(new KeyEventArgs(Keys.S)));
                Assert.Equal(1, clicks);
            });
        }

        /// <summary>
        /// Form with a private AutoInit_(string) that stores its argument in Got, for
        /// ExeAutoInitIfDefined to find and call.
        /// </summary>
        class AutoForm : XtraForm
        {
            public string Got;
            void AutoInit_(string arg) => Got = arg;
        }

        /// <summary>D21: Enter (not Escape) runs the Enter action, the size is kept on close and read back, AutoInit_ runs, a form sits in a panel.</summary>
        [Fact]
        public void FormHelpersRunEnterKeepSizeAndHostForms()
        {
            Ui.Sta(() =>
            {
                const string key = "dalmetia_helpers_test";
                // The width is randomised between 400 and 449 so that a value already stored in
                // config.ini is unlikely to match by chance.
                var size = new Size(400 + new Random().Next(50), 310);
                int entered = 0;
                using (var form = new Form())
                {
                    form.SettingEnterAction(() => entered++);
                    // Escape is raised first and must not run the action, so entered ends at 1
                    // after Enter alone.
                    EditorTests.Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                    EditorTests.Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                    Assert.Equal(1, entered);
                    // Saving is set up before Show and the resize, and the new size is expected in
                    // config.ini after Close.
                    form.SaveRecommendSize(key);
                    form.Show();
                    form.Size = size;
                    form.Close();
                }
                // The entry has the form key=width,height, using the same text as GetDesc.
                Assert.Contains(key + "=" + size.GetDesc(), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini")));
                using (var again = new Form())
                {
                    // A new form given the same key opens at the saved size.
                    again.SetRecommendSize(key);
                    again.Show();
                    Assert.Equal(size, again.Size);
                }

                var auto = new AutoForm();
                // The private method is called with "go" and the call returns true.
                Assert.True(auto.ExeAutoInitIfDefined("go"));
                Assert.Equal("go", auto.Got);
                var panel = new PanelControl();
                // Hosting the form puts it inside the panel as its child.
                panel.AddFormEx(auto);
                Assert.Same(panel, auto.Parent);
                // A plain XtraForm has no AutoInit_, so the call returns false.
                Assert.False(new XtraForm().ExeAutoInitIfDefined());

                bool ran = false;
                // Keeps closing any open _frmRechargeCashInput every 200 ms until it is stopped
                // after DoBestSmooth returns.
                var close = new Timer { Interval = 200 };
                close.Tick += (s, e) => Application.OpenForms.OfType<dalmetia.Windows.Layouts._frmRechargeCashInput>().FirstOrDefault()?.Close();
                close.Start();
                // ran becomes true only if the action runs and, at that moment, no
                // _frmRechargeCashInput form is open.
                new XtraForm().DoBestSmooth(() => ran = Application.OpenForms.OfType<dalmetia.Windows.Layouts._frmRechargeCashInput>().Count() == 0);
                close.Stop();
                Assert.True(ran);
            });
        }
    }
}
