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

        static DevExpress.XtraBars.BarItem MenuItem(object frm, string menu, string caption) =>
            Field<DevExpress.XtraBars.PopupMenu>(frm, menu).ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>().Single(l => l.Item.Caption == caption).Item;

        static void SignIn() => AppCookieSetting.GetRef().SetPageKey("JD", new JObject { ["cookie"] = "pt_key=1" });

        static string Db() => settings.SQLITE_DB_NAME = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sku_" + Guid.NewGuid().ToString("N") + ".db");

        static string Cell(string sku, string col)
        {
            var dt = new JdSkuBLL().ExcuteQuery("SELECT " + col + " FROM JdSku WHERE sku = @sku", new System.Data.SQLite.SQLiteParameter("@sku", sku));
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0]?.ToString();
        }

        /// <summary>
        /// P7, P8 and P11: the page reads the served link list, reads each SKU (JSON, else its page), saves and
        /// shows them; 导出 writes the stored fields among the grid's columns as it opens, under their captions;
        /// it saves the current SKU, filters the grid by SKU and clears the filter.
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

                    // P11: the save dialog takes a new file, any other dialog (a failure's message) is closed;
                    // JM_SHOP is shown but not stored
                    grid.Columns["sTitle"].Caption = "标题";
                    var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sku_" + Guid.NewGuid().ToString("N") + ".xlsx");
                    var save = new System.Windows.Forms.Timer { Interval = 200 };
                    save.Tick += (s, e) =>
                    {
                        foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        {
                            var name = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text.StartsWith("JdSku_"));
                            if (name == null) f.Close();
                            else { name.Text = file; f.AcceptButton.PerformClick(); }
                        }
                    };
                    save.Start();
                    MenuItem(frm, "popupMenu2", "导出").PerformClick();
                    Pump(() => System.IO.File.Exists(file) && !Application.OpenForms.Cast<Form>().Any(f => f.TopMost));
                    save.Stop();
                    using (var wb = new ClosedXML.Excel.XLWorkbook(file))
                    {
                        var sheet = wb.Worksheet(1);
                        var header = sheet.Row(1).CellsUsed().Select(c => c.GetString()).ToList();
                        Assert.Contains("标题", header);
                        Assert.DoesNotContain("JM_SHOP", header);
                        Assert.Equal("手机A", sheet.Cell(3, header.IndexOf("标题") + 1).GetString());
                    }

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
        /// P8: the layout menu's Guid gives the STD columns; signed in, 打开网址 shows the browser; the page's JS
        /// bridge reads a link's image from the link the page hands over as JSON; the page source view shows the page read.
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
                    MenuItem(frm, "popupMenu1", "Guid").PerformClick();
                    Assert.Equal(6, grid.VisibleColumns.Count());

                    var panel = Field<DevExpress.XtraEditors.SplitContainerControl>(frm, "splitContainerControl1").Panel2;
                    var springboard = panel.Controls.OfType<bst.SubF_CefBrowser>().Single();
                    SignIn();
                    Field<Button>(frm, "simpleButton2").PerformClick();
                    Assert.IsType<bstcef.EngineControl>(panel.Controls.Cast<Control>().Single());
                    Field<Button>(frm, "simpleButton3").PerformClick();
                    Pump(() => panel.Controls.OfType<bst.SubF_CefBrowser>().Any(c => c != springboard));
                    var cef = panel.Controls.OfType<bst.SubF_CefBrowser>().Single();
                    Assert.Equal("a.jpg", cef.Call("cef.readlink", "{\"img\":\"a.jpg\"}"));

                    Field<Button>(frm, "simpleButton4").PerformClick();
                    Assert.Contains("\"CommentCount\":\"57\"", Assert.IsType<DevExpress.XtraEditors.MemoEdit>(panel.Controls.Cast<Control>().Single()).Text);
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

        /// <summary>
        /// P9: the page's 开启SKU采集 pushes the grid's SKUs and starts the queue: without sign-in Start refuses with
        /// its message; signed in, the SKUs are fetched, stored and their new shops handed on.
        /// </summary>
        [Fact]
        public void SkuQueueFromThePageNeedsSignInThenStoresPushedSkus()
        {
            Db();
            using (var site = new ShopSite(Pages()))
                UiThread.Run(() =>
                {
                    var frm = new SubFormJdSku();
                    frm.Show();
                    Pump(() => Field<GridView>(frm, "gridView1").RowCount == 2);
                    new JdSkuBLL().ExcuteNonQuery("DELETE FROM JdSku");
                    // not signed in: the cookie settings reread, with no file beside the tests
                    typeof(AppCookieSetting).GetField("m_Method", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                    var refused = false;
                    var closer = new System.Windows.Forms.Timer { Interval = 200 };
                    closer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { refused = true; f.Close(); } };
                    closer.Start();
                    MenuItem(frm, "popupMenu2", "开启SKU采集").PerformClick();
                    closer.Stop();
                    Assert.True(refused);
                    Assert.False(RedirectIOThd_SKU采集.IsRunning);

                    SignIn();
                    MenuItem(frm, "popupMenu2", "开启SKU采集").PerformClick();
                    Pump(() => Cell("100001", "sku") != null && Cell("100002", "sku") != null);
                    RedirectIOThd_SKU采集.IsRunning = false;
                    Assert.Equal("B店", Cell("100002", "sShopName"));
                    Assert.Contains("A店", RedirectIOThd_ShopAdd.Shops);
                });
        }
    }
}
