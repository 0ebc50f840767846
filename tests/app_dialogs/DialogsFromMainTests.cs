/*
 * Opens four dialogs from a shown main window by clicking their buttons. While each dialog is
 * open, a WinForms timer reads its title and the texts of all nested controls, then closes it. The
 * update notice text is set first through the debug print helper, so the first dialog has known
 * content to find.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using app;
using Xunit;

namespace tests.app_dialogs
{
    public class DialogsFromMainTests
    {
        /// <summary>
        /// Walks depth-first, listing each child before its own descendants; the root control
        /// itself is not included.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// Clicks the main window's entry; the dialog it opens is read (texts, and [img] for each
        /// picture shown) and closed.
        /// </summary>
        static string Open(MainFrame main, string entry)
        {
            string text = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Ticks can only arrive while PerformClick is still running, so this relies on the
                // dialog pumping its own messages; the dialog is found as a visible form owned by
                // main.
                var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Owner == main && f.Visible);
                if (dlg == null) return;
                timer.Stop();
                text = dlg.Text + "|" + string.Join("|", All(dlg).Select(c => c is PictureBox p ? (p.Image != null ? "[img]" : "") : c.Text));
                dlg.Close();
            };
            timer.Start();
            All(main).OfType<Button>().First(b => b.Text == entry).PerformClick();
            timer.Dispose();
            return text;
        }

        /// <summary>
        /// P14: each dialog opens from the main window with its content.
        /// </summary>
        [Fact]
        public void DialogsOpenFromTheMainWindowWithTheirContent()
        {
            DataCollect.Helper.DebugPrint.PrintMessageToProduct("版本 2.0 更新");
            DialogTests.Sta(() =>
            {
                using (var main = new MainFrame())
                {
                    main.Show();
                    Assert.Contains("版本 2.0 更新", Open(main, "软件更新公告"));
                    Assert.Contains("使用者须遵守相关网站的规则", Open(main, "用户协议"));
                    var wx = Open(main, "添加微信");
                    Assert.Contains("|JdSkuApp|", wx);
                    Assert.Contains("[img]", wx);
                    // Splitting on [img] gives one more piece than there are pictures, so this
                    // expects exactly two shown images.
                    Assert.Equal(2, Open(main, "购买正式版").Split(new[] { "[img]" }, StringSplitOptions.None).Length - 1);
                }
            });
        }
    }
}
