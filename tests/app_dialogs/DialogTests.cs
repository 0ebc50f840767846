/*
 * Drives two dialogs on the shared STA runner and reaches their private controls by reflection.
 * The protocol dialog is shown and then disposed, to check that its child control is disposed with
 * it. The keyword dialog is filled in and then confirmed or saved. The JSON it yields goes to the
 * static address builder together with a space-separated option string. Each keyword test first
 * points the static conf-file path at a fresh temp file, so one test's saved settings never fill
 * the other test's dialog.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using app;
using Newtonsoft.Json.Linq;
using Xunit;

namespace tests.app_dialogs
{
    public class DialogTests
    {
        internal static void Sta(Action act) => UiThread.Run(act);

        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null, and the
        /// GetValue call on that null fails the test.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);

        /// <summary> Disposing the protocol dialog disposes the form and its controls. </summary>
        [Fact]
        public void ProtocolDialogDisposesItsControls()
        {
            Sta(() =>
            {
                var d = new ProtocolDialog { CrossPageData = new ProtocolDialog.SCrossPageData { sProtocolText = "协议" } };
                d.Show();
                d.Dispose();
                Assert.True(d.IsDisposed && Field<Control>(d, "attr").IsDisposed);
            });
        }

        /// <summary>
        /// P10: OK hands the JSON with its fields set, and the list address carries the checked boxes.
        /// </summary>
        [Fact]
        public void KeywordDialogOkGivesJsonAndListUrl()
        {
            FrmImportKeywordInput.ConfFile = System.IO.Path.GetTempFileName();
            JObject got = null;
            Sta(() =>
            {
                using (var f = new FrmImportKeywordInput())
                {
                    // The callback keeps the JSON the dialog hands over on OK; got stays null if
                    // OK never fires, and the assertions below then fail.
                    f.CrossPageData = new FrmImportKeywordInput.SCrossPageData { actParamJsn = (o, s) => got = o };
                    f.Show();
                    Field<Control>(f, "Keyword").Text = "手机,耳机";
                    Field<Control>(f, "MinPrice").Text = "100";
                    Field<DevExpress.XtraEditors.CheckEdit>(f, "checked_option_1").Checked = true;
                    Field<DevExpress.XtraEditors.CheckEdit>(f, "checked_option_3").Checked = true;
                    Field<DevExpress.XtraEditors.CheckEdit>(f, "checked_option_4").Checked = true;
                    Field<DevExpress.XtraEditors.CheckEdit>(f, "checked_option_6").Checked = true;
                    Field<Button>(f, "btnOk").PerformClick();
                }
            });
            Assert.Equal("手机,耳机", (string)got["sKeyword"]);
            Assert.Equal("100", (string)got["sMinPrice"]);
            // checked_options holds one flag per option box in order, seven in all, so boxes 1, 3,
            // 4 and 6 checked give 1 at those positions and 0 elsewhere.
            Assert.Equal("[1,0,1,1,0,1,0]", (string)got["checked_options"]);

            // The address combines the space-separated first argument with the confirmed JSON; the
            // checks cover the page and sort part, the filter list, and the second keyword escaped
            // for a URL.
            string url = FrmImportKeywordInput.GetTargetUrl("0 1 2 3 x x 3 1", got);
            Assert.Contains("&page=2&sort=sort_price_asc", url);
            Assert.Contains("&ev=4_安卓,5_四核||双核,6_8G,&uc=0", url);
            Assert.Contains("&keyword=" + Uri.EscapeDataString("耳机"), url);
        }

        /// <summary>
        /// The settings confirmed are kept in the conf file and fill a new dialog; a brace in a
        /// price and no checked box still give an address.
        /// </summary>
        [Fact]
        public void KeywordDialogReloadsItsSettings()
        {
            FrmImportKeywordInput.ConfFile = System.IO.Path.GetTempFileName();
            JObject conf = null;
            Sta(() =>
            {
                using (var f = new FrmImportKeywordInput())
                {
                    Field<Control>(f, "Keyword").Text = "背包";
                    Field<Control>(f, "MaxPrice").Text = "{9";
                    Field<DevExpress.XtraEditors.CheckEdit>(f, "checked_option_7").Checked = true;
                    // SaveConf writes to the temp conf file; the second dialog is built after the
                    // first is disposed, and the check on option 7 shows that the constructor
                    // reads that file back.
                    f.SaveConf();
                }
                using (var f = new FrmImportKeywordInput())
                {
                    Assert.True(Field<DevExpress.XtraEditors.CheckEdit>(f, "checked_option_7").Checked);
                    Field<DevExpress.XtraEditors.CheckEdit>(f, "checked_option_7").Checked = false;
                    // GetConf reads the current controls, so it reflects option 7 being unchecked
                    // again while keeping the reloaded keyword and the price containing a brace.
                    conf = f.GetConf();
                    Assert.Equal("背包", Field<Control>(f, "Keyword").Text);
                }
            });
            Assert.Equal("{9", (string)conf["sMaxPrice"]);
            string url = FrmImportKeywordInput.GetTargetUrl("1 0 1 1 x x 0 0", conf);
            Assert.Contains("cat=1319,1520,1523&page=1&sort=sort_default", url);
            Assert.Contains("desc&trans=1&JL=6_0_0&uc=0", url);
            Assert.Contains("pricerange_-{9", url);
        }
    }
}
