/*
 * Checks small dalmetia helpers: ProjectTry's guarded and retrying calls, DialogResult and colour
 * tests, size text, flow and table panel scrolling, screen-point tests, NavBar visibility and GDI+
 * quality settings. The ProjectTry and value checks run on the test thread, while the control
 * checks run inside Ui.Sta.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading.Tasks;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraNavBar;
using Xunit;

namespace tests.dalmetia_helpers
{
    public class SmallHelperTests
    {
        /// <summary>D22: guarded calls report the error to the show action, and the retrying ones stop at the first success or the last try.</summary>
        [Fact]
        public void GuardedCallsRetryUntilSuccessOrTheLastTry()
        {
            string shown = null;
            // The exception is caught, text containing its message goes to the show action, and
            // the call returns false.
            Assert.False(ProjectTry.TrySafeCall(() => throw new InvalidOperationException("boom"), s => shown = s));
            Assert.Contains("boom", shown);
            // The generic form returns default(int), 0, when the call throws.
            Assert.Equal(0, ProjectTry.TrySafeCall<int>(() => throw new Exception(), s => { }));
            Assert.True(ProjectTry.TrySafeCallAsync(() => Task.Delay(1)).Result);

            int n = 0;
            // With 3 tries the action fails twice and succeeds on the third, so n ends at 3 and
            // the result is true.
            Assert.True(ProjectTry.TrySafeCall_tryN(0, () => { if (++n < 3) throw new Exception(); }, null, 3));
            Assert.Equal(3, n);
            n = 0;
            // Both tries fail, so the action runs exactly twice and the result is false.
            Assert.False(ProjectTry.TrySafeCallAsync_tryN(0, () => { n++; throw new Exception(); }, null, 2).Result);
            Assert.Equal(2, n);

            // the last failure reaches actShow; the async ones wait between tries without blocking the caller
            string last = null;
            Assert.False(ProjectTry.TrySafeCall_tryN(0, () => throw new Exception("try1"), s => last = s, 2));
            Assert.Contains("try1", last);
            Assert.Equal(0, ProjectTry.TrySafeCall_tryN<int>(0, () => throw new Exception("try2"), s => last = s, 2));
            Assert.Contains("try2", last);
            var t = ProjectTry.TrySafeCallAsync_tryN(1, () => throw new Exception("try3"), s => last = s, 2);
            var t2 = ProjectTry.TrySafeCallAsync_tryN<int>(1, () => throw new Exception("try4"), null, 2);
            // Neither task has completed when the calls return, so the tries are not all run
            // before returning.
            Assert.False(t.IsCompleted || t2.IsCompleted);
            // Result blocks until the last try fails, after which the "try3" message has reached
            // last.
            Assert.False(t.Result);
            Assert.Contains("try3", last);
            // The generic async form gives 0 when every try fails, even with a null show action.
            Assert.Equal(0, t2.Result);
        }

        /// <summary>D23: dialog results, screen points, sizes, flow panel sizing, graphics quality, table panel scroll, NavBar.</summary>
        [Fact]
        public void SmallHelpersWorkOnTheirControls()
        {
            // OK and Yes count as true, Cancel and No as false, and neither case is both.
            Assert.True(DialogResult.OK.IsTrue() && DialogResult.Yes.IsTrue());
            Assert.True(DialogResult.Cancel.IsFalse() && DialogResult.No.IsFalse());
            Assert.False(DialogResult.OK.IsFalse() || DialogResult.Cancel.IsTrue());
            // GetDesc writes the width and height joined by a comma.
            Assert.Equal("800,600", new Size(800, 600).GetDesc());
            Assert.True(Color.Red.IsTrue(Color.Red));

            Ui.Sta(() =>
            {
                var flow = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown };
                var table = new TableLayoutPanel();
                var nav = new NavBarControl();
                using (var form = Ui.Show(flow, table, nav))
                {
                    // Afterwards the top-down panel sizes itself to its labels, taking the widest
                    // width (60) and the summed height (20 + 30 = 50).
                    flow.BetterSupportScroll();
                    flow.Controls.Add(new Label { Height = 20, Width = 40 });
                    flow.Controls.Add(new Label { Height = 30, Width = 60 });
                    Assert.Equal(new Size(60, 50), flow.Size);
                    // Dropping the 20-high label and adding two 10-high ones gives 30 + 10 + 10 =
                    // 50, with the width still 60.
                    flow.Controls.RemoveAt(0);
                    flow.Controls.Add(new Label { Height = 10, Width = 20 });
                    flow.Controls.Add(new Label { Height = 10, Width = 30 });
                    Assert.Equal(new Size(60, 50), flow.Size);
                    // Removing the last 10-high label leaves 30 + 10 = 40.
                    flow.Controls.RemoveAt(2);
                    Assert.Equal(new Size(60, 40), flow.Size);
                    // p is the panel's top-left corner in screen coordinates; p counts as inside
                    // and p plus the size lies outside.
                    Point p = flow.GetLocationOfScreen();
                    Assert.True(flow.IsInControlInner(p));
                    Assert.False(flow.IsInControlInner(p + flow.Size));

                    table.BetterSupportScroll();
                    Assert.True(table.AutoScroll);
                    // HideIt and ShowIt switch the NavBar's Visible off and then on.
                    nav.HideIt();
                    Assert.False(nav.Visible);
                    nav.ShowIt();
                    Assert.True(nav.Visible);

                }
            });

            using (var bmp = new Bitmap(4, 4))
            using (var g = Graphics.FromImage(bmp))
            {
                // The graphics object is switched to anti-aliased smoothing and high-quality
                // bicubic interpolation.
                g.SetGDIHigh2();
                Assert.Equal(SmoothingMode.AntiAlias, g.SmoothingMode);
                Assert.Equal(InterpolationMode.HighQualityBicubic, g.InterpolationMode);
            }
        }
    }
}
