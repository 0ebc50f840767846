using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using app;
using CefSharp.WinForms;
using DataCollect.Models;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using Xunit;

namespace tests.app_sku
{
    /// <summary> Shop pages served on 127.0.0.1 as the browser stand-in reads them (ROOT/host/path?query). </summary>
    sealed class ShopSite : IDisposable
    {
        readonly app_link.LinkSite m_Site;

        public ShopSite(Dictionary<string, string> pages)
        {
            m_Site = new app_link.LinkSite((path, body) => pages.TryGetValue(path, out var text) ? text : null);
            ChromiumWebBrowser.SiteRoot = m_Site.Root;
        }

        public void Dispose()
        {
            ChromiumWebBrowser.SiteRoot = null;
            m_Site.Dispose();
        }
    }

    [Collection("ShopSite")]
    public class SkuTests
    {
        const string ListUrl = "/pro.jd.com/mall/active/catId=0?activePackId=652";

        static Dictionary<string, string> Pages() => new Dictionary<string, string>
        {
            [ListUrl] = "<a href='//list.jd.com/list.html?cat=9987,653,655'>手机</a><a href='//item.jd.com/100002.html'>B</a><a href='//item.jd.com/100001.html'>A</a>",
            ["/item-soa.jd.com/getWareBusiness?sku=100001"] = "{\"wareInfo\":{\"wname\":\"手机A\",\"attrs\":{\"品牌\":\"华为\"}},\"price\":{\"p\":\"999.00\"},\"shopInfo\":{\"shop\":{\"name\":\"A店\"}},\"CommentCount\":\"57\"}",
            ["/item.jd.com/100002.html"] = "<div class='sku-name'>手机B</div><div class='name'><a>B店</a></div><ul class='parameter2'><li>品牌：Apple</li></ul><script>cat: [9987,653,655]</script>",
            ["/item-soa.jd.com/getWareBusiness?sku=100003"] = "{\"wareInfo\":{\"wname\":\"手机C\"},\"shopInfo\":{\"shop\":{\"name\":\"C店\"}}}",
        };

        static void Pump(Func<bool> done, int seconds = 30)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(done());
        }

        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static string Db() => settings.SQLITE_DB_NAME = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sku_" + Guid.NewGuid().ToString("N") + ".db");

        static string Cell(string sku, string col)
        {
            var dt = new JdSkuBLL().ExcuteQuery("SELECT " + col + " FROM JdSku WHERE sku = @sku", new System.Data.SQLite.SQLiteParameter("@sku", sku));
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0]?.ToString();
        }

        /// <summary>
        /// P7 and P8: the page reads the served link list, reads each SKU (JSON, else its page), saves and
        /// shows them; it saves the current SKU, filters the grid by SKU and clears the filter.
        /// </summary>
        [Fact]
        public void SkuPageCollectsSavesShowsAndFilters()
        {
            Db();
            using (var site = new ShopSite(Pages()))
                UiThread.Run(() =>
                {
                    var frm = new SubFormJdSku();
                    frm.Show();
                    var grid = Field<GridView>(frm, "gridView1");
                    Pump(() => grid.RowCount == 2);
                    Assert.Equal("手机B", Cell("100002", "sTitle"));
                    Assert.Contains("Apple", Cell("100002", "sAttrs"));
                    Assert.Equal("999.00", Cell("100001", "sOrgPrice"));
                    Assert.Equal("653", grid.GetRowCellValue(0, "cid2"));

                    // P8: the current SKU is the last one read from its JSON
                    Field<Button>(frm, "simpleButton1").PerformClick();
                    Assert.Equal("57", Cell("100001", "comment_count"));
                    Assert.Equal("华为", Cell("100001", "brand_code"));

                    Field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem4").PerformClick();
                    Pump(() => grid.RowCount == 1);
                    Assert.Equal("100002", grid.GetRowCellValue(0, "sku"));
                    Field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem1").PerformClick();
                    Assert.Equal(2, grid.RowCount);
                });
        }

        /// <summary>
        /// P8: the STD grid configuration shows the standard columns; the page's JS bridge reads a link's
        /// image from the link the page hands over as JSON; the page source view shows the page read.
        /// </summary>
        [Fact]
        public void SkuPageGridConfBridgeAndSource()
        {
            Db();
            using (var site = new ShopSite(Pages()))
                UiThread.Run(() =>
                {
                    var frm = new SubFormJdSku();
                    frm.Show();
                    var grid = Field<GridView>(frm, "gridView1");
                    Pump(() => grid.RowCount == 2);
                    var conf = Field<DevExpress.XtraEditors.DropDownButton>(frm, "dropDownButton1");
                    conf.Text = "Guid";
                    Cursor.Position = new System.Drawing.Point(0, 0);
                    conf.PerformClick();
                    Assert.Equal(6, grid.VisibleColumns.Count());

                    var panel = Field<DevExpress.XtraEditors.SplitContainerControl>(frm, "splitContainerControl1").Panel2;
                    var springboard = panel.Controls.OfType<bst.SubF_CefBrowser>().Single();
                    Field<Button>(frm, "simpleButton2").PerformClick();
                    Field<Button>(frm, "simpleButton3").PerformClick();
                    Pump(() => panel.Controls.OfType<bst.SubF_CefBrowser>().Any(c => c != springboard));
                    var cef = panel.Controls.OfType<bst.SubF_CefBrowser>().Single();
                    Assert.Equal("a.jpg", cef.Call("cef.readlink", "{\"img\":\"a.jpg\"}"));

                    Field<Button>(frm, "simpleButton4").PerformClick();
                    Assert.Contains("\"CommentCount\":\"57\"", panel.Controls.OfType<DevExpress.XtraEditors.MemoEdit>().Single().Text);
                });
        }

        /// <summary> P7: a link list without SKU links gives the missing-cookie notice, an empty grid and no wait form left open. </summary>
        [Fact]
        public void SkuPageWithoutLinksShowsTheNotice()
        {
            Db();
            using (new ShopSite(new Dictionary<string, string>()))
                UiThread.Run(() =>
                {
                    var frm = new SubFormJdSku();
                    frm.Show();
                    Pump(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == "IE_13OR"));
                    Assert.Equal(0, Field<GridView>(frm, "gridView1").RowCount);
                    Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Text == "请稍候");
                });
        }

        /// <summary> P9: without sign-in the queue refuses to run; with the cookie set a pushed SKU is fetched, saved and its new shop handed on. </summary>
        [Fact]
        public void SkuQueueNeedsSignInThenFetchesPushedSkus()
        {
            Db();
            using (var site = new ShopSite(Pages()))
            {
                RedirectIOThd_SKU采集.PushData(new JdSkuModel { NO = 100003 });
                UiThread.Run(() =>
                {
                    var closer = new System.Windows.Forms.Timer { Interval = 200 };
                    closer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList()) f.Close(); };
                    closer.Start();
                    RedirectIOThd_SKU采集.Start();
                    closer.Stop();
                });
                Thread.Sleep(500);
                Assert.Null(Cell("100003", "sku"));
                Assert.False(RedirectIOThd_SKU采集.IsRunning);

                AppCookieSetting.GetRef().SetPageKey("JD", new JObject { ["cookie"] = "pt_key=1" });
                // the queue runs for ever: started off the test's context, which would wait for it
                ThreadPool.QueueUserWorkItem(_ => RedirectIOThd_SKU采集.Start());
                var end = DateTime.Now.AddSeconds(30);
                while (Cell("100003", "sku") == null && DateTime.Now < end) Thread.Sleep(50);
                RedirectIOThd_SKU采集.IsRunning = false;
                Assert.Equal("C店", Cell("100003", "sShopName"));
                Assert.Contains("C店", RedirectIOThd_ShopAdd.Shops);
            }
        }
    }
}
