/*
 * Exercises the link-collection page. Each test opens it on the shared STA runner, usually loaded
 * from a LinkSite on loopback, and calls its private handlers and fields by reflection. Message
 * boxes are answered by a timer that records their texts, so handlers that alert run without
 * blocking. Several tests change static state, such as the licence object, keyword list, cookie
 * string, report handler and collection delay; only some of it is reset in finally blocks.
 * Collection tasks run on the pool while the UI thread keeps pumping with DoEvents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using app;
using CefSharp.WinForms;
using DataCollect.Models;
using Xunit;

namespace tests.app_link
{
    public class LinkPageTests
    {
        /// <summary>Answers each message box shown while the action runs (OK), keeping its text.</summary>
        static List<string> Answering(Action action)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot of the modal forms before answering, because setting
                // DialogResult closes them and changes OpenForms during the loop.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // When the form type has a private msgbox_text field, the box text is read
                    // from it; otherwise the window title is kept.
                    var field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add(field?.GetValue(f) as string ?? f.Text);
                    f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>
        /// Finds public or non-public instance methods by name; args must match the parameters, so
        /// event handlers get a sender and event args.
        /// </summary>
        static object Call(object o, string name, params object[] args)
            => o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);

        /// <summary>
        /// Reads a private instance field, used here to reach the form's designer controls, its
        /// engine and its spider.
        /// </summary>
        static T Get<T>(object o, string name)
            => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>Opens the page on a served search page, loaded through the browser stand-in.</summary>
        static SubFormJdLink OpenOnServedPage(LinkSite site)
        {
            // SiteRoot is static and is set before the form is built; a later path check shows the
            // search host and path being requested under this root.
            ChromiumWebBrowser.SiteRoot = site.Root;
            var form = new SubFormJdLink();
            form.Show();
            Get<DevExpress.XtraEditors.MemoEdit>(form, "memoEdit1").Text = "https://search.jd.com/Search?keyword=phone&enc=utf-8";
            Call(form, "LoadStartUrl");
            // Waits up to ten seconds for the engine's load task; a timeout fails the assertion
            // instead of hanging the test.
            Assert.True(Get<SstuiEngine>(form, "sstuiEngine1").Engine.LoadTask.Wait(10000));
            return form;
        }

        /// <summary>P2: a served search page is parsed into rows with their fields, shown in the grid with the summary.</summary>
        [Fact]
        public void ParsesTheLoadedPageIntoGridRows()
        {
            using (var site = new LinkSite())
                LinkSite.Sta(() =>
                {
                    var form = OpenOnServedPage(site);
                    // StartParse alerts when it finishes, so it runs inside Answering; the
                    // recorded texts then include the summary with the count of two.
                    var shown = Answering(() => Call(form, "StartParse"));
                    Assert.Contains("解析完成，共收集 2 条记录", shown);
                    var rows = Get<JdLinkTable>(form, "jdLinkTable1").FilterMessage();
                    // Rows keep page order; the &amp; entity in the title is decoded and the
                    // protocol-relative link gains https:.
                    Assert.Equal(new[] { "1001", "1002" }, rows.Select(r => r.product_id));
                    Assert.Equal("Phone & Case", rows[0].title);
                    Assert.Equal("5999.00", rows[0].price_sale);
                    Assert.Equal("Shop A", rows[0].shop_name);
                    Assert.Equal("https://item.jd.com/1001.html", rows[0].product_url);
                    // The grid view shows the same two rows the table holds.
                    Assert.Equal(2, Get<DevExpress.XtraGrid.Views.Grid.GridView>(form, "mainGridView").RowCount);
                    form.Close();
                });
        }

        /// <summary>P2: with a checked column the page lacks, each item is refused with that column's message; unchecked,
        /// a parse takes them, and parsing the same page again counts them as already there.</summary>
        [Fact]
        public void RefusesItemsWhoseCheckedColumnIsEmpty()
        {
            using (var site = new LinkSite())
                LinkSite.Sta(() =>
                {
                    var form = OpenOnServedPage(site);
                    // Checking the column makes it required: neither served item has that field,
                    // so each item is refused with its own alert and nothing is stored.
                    Get<DevExpress.XtraEditors.CheckEdit>(form, "gridView1_supply_method").Checked = true;
                    var shown = Answering(() => Call(form, "StartParse"));
                    Assert.Equal(2, shown.Count(t => t == "供货方式空值!"));
                    Assert.Empty(Get<JdLinkTable>(form, "jdLinkTable1").FilterMessage());
                    Get<DevExpress.XtraEditors.CheckEdit>(form, "gridView1_supply_method").Checked = false;
                    Assert.Contains("解析完成，共收集 2 条记录", Answering(() => Call(form, "StartParse")));
                    // The third parse meets the same two product ids already in the table, so the
                    // count stays two and the summary adds how many were already there.
                    Assert.Contains("解析完成，共收集 2 条记录；其中已有更新的 2", Answering(() => Call(form, "StartParse")));
                    Assert.Equal(2, Get<JdLinkTable>(form, "jdLinkTable1").FilterMessage().Count);
                    form.Close();
                });
        }

        /// <summary>P2 with keywords from the keyword dialog: each keyword's search page is loaded and parsed, the cookie passed.</summary>
        [Fact]
        public void KeywordsLoadTheirSearchPages()
        {
            using (var site = new LinkSite())
                LinkSite.Sta(() =>
                {
                    var form = OpenOnServedPage(site);
                    // A non-empty static keyword list makes the parse load each keyword's search
                    // page instead of the start address; finally empties it so later tests parse
                    // the start page.
                    SubFormJdLinkKey.Keywords = new[] { "bag" };
                    JdLinkSpider.Conf.KeywordCap.CookieStr = "pin=kw";
                    try { Assert.Contains("解析完成，共收集 2 条记录", Answering(() => Call(form, "StartParse"))); }
                    finally { SubFormJdLinkKey.Keywords = new string[0]; }
                    // The requested path keeps the search host as its first segment under the site
                    // root, with the keyword put in place.
                    Assert.Equal("/search.jd.com/Search?keyword=bag&enc=utf-8", site.LastPath);
                    Assert.Equal("pin=kw", site.LastCookie);
                    Assert.Equal(2, Get<JdLinkTable>(form, "jdLinkTable1").FilterMessage().Count);
                    form.Close();
                });
        }

        /// <summary>P3: unpaid, the collect click shows the trial message and starts nothing; the collection behind
        /// the gate, called directly, collects the served page the browser is on, passing the configured cookies.</summary>
        [Fact]
        public void CollectIsGatedAndTheTaskBehindCollectsAServedPage()
        {
            using (var site = new LinkSite())
                LinkSite.Sta(() =>
                {
                    // A null licence object counts as unpaid.
                    ClientDataConf.LicenseObj = null;
                    var form = OpenOnServedPage(site);
                    var spider = Get<JdLinkSpider>(form, "spider");
                    // Called with a null sender; the trial alert is recorded and the spider's
                    // collecting flag stays false.
                    var shown = Answering(() => Call(form, "OnCollectClick", null, EventArgs.Empty));
                    Assert.Contains("本版本为试用版，无法进行批量操作。如需使用，可联系体验官购买正式版，谢谢。", shown);
                    Assert.False(spider.CURR_COLLECTING);
                    Assert.Empty(Get<JdLinkTable>(form, "jdLinkTable1").FilterMessage());

                    JdLinkSpider.Conf.KeywordCap.CookieStr = "pin=test; thor=abc";
                    // The common delay is cut to 10 ms so the collection finishes quickly; it is
                    // not reset afterwards.
                    JdLinkSpider.Conf.Common.延迟毫秒CommDelay = 10;
                    // Mono's WinForms context posts to the first UI thread of the process, so the task runs off it.
                    var task = System.Threading.Tasks.Task.Run(() => spider.ExcuteCollectTask(new System.Collections.Hashtable { { "first_pageno", 1 }, { "col_pages", 1 } }));
                    while (!task.IsCompleted) Application.DoEvents();
                    // The result is the number of rows collected, here the two served items,
                    // matching the table count below.
                    Assert.Equal(2, task.Result);
                    Assert.Equal(2, Get<JdLinkTable>(form, "jdLinkTable1").FilterMessage().Count);
                    Assert.Contains("pin=test", site.LastCookie);
                    form.Close();
                });
        }

        /// <summary>P19: only a paid licence, set by the test itself, lets the click build the parameter table and run the task;
        /// a deploy type other than 1 reports the nodes to the cloud stand-in.</summary>
        [Fact]
        public void PaidLicenceLetsTheClickRunTheCollection()
        {
            using (var site = new LinkSite())
                LinkSite.Sta(() =>
                {
                    var form = OpenOnServedPage(site);
                    var spider = Get<JdLinkSpider>(form, "spider");
                    // Removes this thread's synchronization context for the rest of the action, so
                    // work the click starts is not queued back onto this thread.
                    System.Threading.SynchronizationContext.SetSynchronizationContext(null);
                    try
                    {
                        // DeployType 2 with an expiry one day ahead counts as paid; finally sets
                        // the licence back to null.
                        ClientDataConf.LicenseObj = new LicenseModel { DeployType = 2, ExpireDate = DateTime.Now.AddDays(1) };
                        // a blank box stops the click without leaving the page marked as collecting
                        Get<DevExpress.XtraEditors.TextEdit>(form, "edit_pages").Text = "";
                        // A blank page count makes the handler throw, and reflection wraps that
                        // exception in TargetInvocationException.
                        Assert.Throws<TargetInvocationException>(() => Call(form, "OnCollectClick", null, EventArgs.Empty));
                        Assert.False(spider.CURR_COLLECTING);
                        Get<DevExpress.XtraEditors.TextEdit>(form, "edit_pages").Text = "1";
                        // Two clicks, each waiting up to 20 seconds for the collecting flag to
                        // clear, so the report-handler count can be checked after a repeat.
                        for (int run = 0; run < 2; run++)
                        {
                            Call(form, "OnCollectClick", null, EventArgs.Empty);
                            // The click copies first_pageno into the spider's input JSON under
                            // dat.
                            Assert.Equal(1, (int)spider.CrossPageData.jsnInputParams.SelectToken("dat.first_pageno"));
                            var deadline = DateTime.Now.AddSeconds(20);
                            while (spider.CURR_COLLECTING && DateTime.Now < deadline) Application.DoEvents();
                        }
                        // a second click does not add to the first click's report handlers
                        Assert.Equal(2, DataCollect.CCL.CollectReportCCL.ReportHandler.GetInvocationList().Length);
                        // The second run collects the same two items, and the table still holds
                        // two.
                        Assert.Equal(2, Get<JdLinkTable>(form, "jdLinkTable1").FilterMessage().Count);
                        // deploy type 2 attaches the cloud report, run when the task ends
                        Assert.Contains("\"sProductId\":\"1002\"", string.Join("", bstcef.CloudNodes.SyncAsync(spider.TaskID).Result));
                    }
                    finally { ClientDataConf.LicenseObj = null; DataCollect.CCL.CollectReportCCL.ReportHandler = null; }
                    form.Close();
                });
        }

        /// <summary>P4: the mode switch moves Link to Default and Default to Link, refused unpaid; parsed rows are stored; in Link mode
        /// with nothing left a parse falls back to Default with the button enabled; clearing empties table, grid, source and store.</summary>
        [Fact]
        public void ModeSwitchAndClearData()
        {
            using (var site = new LinkSite())
                LinkSite.Sta(() =>
                {
                    ClientDataConf.LicenseObj = null;
                    var form = OpenOnServedPage(site);
                    var spider = Get<JdLinkSpider>(form, "spider");
                    // From mode 3, an unpaid click switches to 2; a second click from 2 is refused
                    // with the alert and leaves the mode at 2.
                    spider.CURR_COLLECT_MODE = 3;
                    Answering(() => Call(form, "OnCollectModeClick", null, EventArgs.Empty));
                    Assert.Equal(2, spider.CURR_COLLECT_MODE);
                    Assert.Contains("本版本不支持跨线采集方式，请联系体验官购买正式版", Answering(() => Call(form, "OnCollectModeClick", null, EventArgs.Empty)));
                    Assert.Equal(2, spider.CURR_COLLECT_MODE);
                    spider.CURR_COLLECT_MODE = 3;
                    // With mode 3 forced and no licence, the parse is refused with the same alert
                    // and leaves the parse button enabled.
                    Assert.Contains("本版本不支持跨线采集方式，请联系体验官购买正式版", Answering(() => Call(form, "StartParse")));
                    Assert.True(Get<DevExpress.XtraEditors.SimpleButton>(form, "btnParse").Enabled);
                    spider.CURR_COLLECT_MODE = 2;

                    // The store is compared with its count before the parse, because earlier tests
                    // may already have stored rows in it.
                    int stored = new JdLinkBLL().GetRecordCount();
                    Answering(() => Call(form, "StartParse"));
                    Assert.Equal(2, Get<DevExpress.XtraGrid.Views.Grid.GridView>(form, "mainGridView").RowCount);
                    Assert.Equal(stored + 2, new JdLinkBLL().GetRecordCount());
                    // DeployType 1 with a future expiry lets the click move from 2 to 3; the parse
                    // then falls back to 2 and leaves the button enabled.
                    ClientDataConf.LicenseObj = new LicenseModel { DeployType = 1, ExpireDate = DateTime.Now.AddDays(1) };
                    try
                    {
                        Call(form, "OnCollectModeClick", null, EventArgs.Empty);
                        Assert.Equal(3, spider.CURR_COLLECT_MODE);
                        Call(form, "StartParse");
                        Assert.Equal(2, spider.CURR_COLLECT_MODE);
                        Assert.True(Get<DevExpress.XtraEditors.SimpleButton>(form, "btnParse").Enabled);
                    }
                    finally { ClientDataConf.LicenseObj = null; }
                    // ClearData runs inside Answering so that any box it shows is answered;
                    // afterwards the dock control must still exist, while the store, table, grid,
                    // data source and count are all zero.
                    Answering(() => Call(form, "ClearData"));
                    Assert.False(Get<DevExpress.XtraBars.BarDockControl>(form, "barDockControlLeft").IsDisposed);
                    Assert.Equal(0, new JdLinkBLL().GetRecordCount());
                    Assert.Empty(Get<JdLinkTable>(form, "jdLinkTable1").FilterMessage());
                    Assert.Equal(0, Get<DevExpress.XtraGrid.Views.Grid.GridView>(form, "mainGridView").RowCount);
                    Assert.Equal(0, spider.currentDataSource.Rows.Count);
                    Assert.Equal(0, spider.DataCount);
                    form.Close();
                });
        }

        /// <summary>Keyword collection loads each keyword's search page; a stop ends the keywords still in the list.</summary>
        [Fact]
        public void StopEndsTheKeywordList()
        {
            JdLinkSpider spider = null;
            var paths = new List<string>();
            // The answer runs on the serving thread; when keyword a's page is requested it clears
            // IsRuning, so the collection must stop before requesting b. spider is set by the STA
            // action before any request arrives.
            using (var site = new LinkSite((path, body) => { lock (paths) paths.Add(path); if (path.Contains("keyword=a&")) spider.CrossPageData.IsRuning = false; return LinkSite.Page; }))
                LinkSite.Sta(() =>
                {
                    var form = OpenOnServedPage(site);
                    spider = Get<JdLinkSpider>(form, "spider");
                    JdLinkSpider.Conf.Common.延迟毫秒CommDelay = 10;
                    SubFormJdLinkKey.Keywords = new[] { "a", "b" };
                    try
                    {
                        var task = System.Threading.Tasks.Task.Run(() => spider.ExcuteCollectTask(new System.Collections.Hashtable { { "first_pageno", 1 } }));
                        while (!task.IsCompleted) Application.DoEvents();
                    }
                    finally { SubFormJdLinkKey.Keywords = new string[0]; }
                    Assert.Contains("/search.jd.com/Search?keyword=a&enc=utf-8", paths);
                    // No request for keyword b proves the stop was seen between keywords.
                    Assert.DoesNotContain(paths, p => p.Contains("keyword=b&"));
                    form.Close();
                });
        }

        /// <summary>P5: the detail windows refuse before a parse, then open on the parsed rows.</summary>
        [Fact]
        public void DetailWindowsOpenWithTheRows()
        {
            using (var site = new LinkSite())
                LinkSite.Sta(() =>
                {
                    var form = OpenOnServedPage(site);
                    // Before any parse, the list window refuses with an alert instead of opening.
                    Assert.Contains("请先解析后台数据", Answering(() => Call(form, "OnShowDetailList", null, null)));
                    Answering(() => Call(form, "StartParse"));
                    Call(form, "OnShowDetailList", null, null);
                    Call(form, "OnShowDetailTree", null, null);
                    Call(form, "OnShowDetailColumns", null, null);
                    // list.OfType finding exactly one tree window and one column window shows that
                    // both derive from the list window, so this query gathers all three; the
                    // exact-type match below picks the plain list window.
                    var list = Application.OpenForms.OfType<JdLink_ItemDetail_List>().ToList();
                    Assert.Equal(2, ((DevExpress.XtraGrid.GridControl)list.First(f => f.GetType() == typeof(JdLink_ItemDetail_List)).Controls[0]).MainView.RowCount);
                    Assert.Equal(2, list.OfType<JdLink_ItemDetail_Tree>().Single().Tree.Nodes.Count);
                    Assert.Equal(3, list.OfType<JdLink_ItemDetail_Col>().Single().Table.Columns.Count);
                    list.ForEach(f => f.Close());
                    form.Close();
                });
        }

        /// <summary>P5: a served page without product links fails in the collection; its message is in the exception panel,
        /// shown beside the page's log.</summary>
        [Fact]
        public void FailedPageShowsInTheExceptionPanel()
        {
            // Every request gets a page with no list items, so the collection finds no product
            // links.
            using (var site = new LinkSite(body => "<html><body>nothing</body></html>"))
                LinkSite.Sta(() =>
                {
                    var form = OpenOnServedPage(site);
                    JdLinkSpider.Conf.Common.延迟毫秒CommDelay = 10;
                    // The collection runs on the pool while this thread pumps messages, as in the
                    // other collect tests.
                    var task = System.Threading.Tasks.Task.Run(() => Get<JdLinkSpider>(form, "spider").ExcuteCollectTask(new System.Collections.Hashtable { { "first_pageno", 1 } }));
                    while (!task.IsCompleted) Application.DoEvents();
                    // Toggling shows the panel; DoEvents lets layout run before the sizes and
                    // positions are compared.
                    Call(form, "ToggleExceptionPanel");
                    Application.DoEvents();
                    var panel = Get<JdLinkException>(form, "jdLinkException1");
                    // The panel's first child is a list box; its items, joined with newlines, must
                    // include the no-links message.
                    Assert.Contains("查找不到任何链接", string.Join("\n", ((ListBox)panel.Controls[0]).Items.Cast<object>()));
                    var log = Get<DalmetiaLog4Net>(form, "dalmetiaLog4Net1");
                    Assert.True(panel.Visible && log.Visible && log.Width > 0);
                    // The screen rectangles of the log and the panel must not overlap, so the
                    // panel sits beside the log rather than on top of it.
                    Assert.False(log.RectangleToScreen(log.ClientRectangle).IntersectsWith(panel.RectangleToScreen(panel.ClientRectangle)));
                    form.Close();
                });
        }

        /// <summary>P6: the upload sends the rows, the remark and the uuid to the address before the first space.</summary>
        [Fact]
        public void UploadReachesTheListenerWithTheRows()
        {
            // An empty request body gets a 404 through a null answer; any non-empty body gets a
            // JSON reply with code 1.
            using (var site = new LinkSite(body => body == "" ? null : "{\"code\":1}"))
                LinkSite.Sta(() =>
                {
                    var form = OpenOnServedPage(site);
                    Answering(() => Call(form, "StartParse"));
                    var engine = Get<SstuiEngine>(form, "sstuiEngine1");
                    // Only the part before the first space is used as the address, so the trailing
                    // text never reaches the request path.
                    engine.UpdateUrl = site.Root + "upload 盛天网络";
                    engine.UpdateText = "remark-1";
                    Answering(() => Call(form, "UploadData"));
                    Assert.Equal("/upload", site.LastPath);
                    var sent = Newtonsoft.Json.Linq.JObject.Parse(site.LastBody);
                    Assert.Equal("remark-1", (string)sent["remark"]);
                    Assert.Equal(Get<JdLinkTable>(form, "jdLinkTable1").FilterMessage()[0].uuid, (string)sent["uuid"]);
                    // Rows are sent under 'rows', each keyed by the product-id column name from
                    // DefDataDict, in page order.
                    Assert.Equal(new[] { "1001", "1002" }, sent["rows"].Select(r => (string)r[DefDataDict.tcolProductId]));
                    form.Close();
                });
        }
    
        /// <summary>P5: keyword and spec-list dialogs open, the exception panel toggles, browser settings fill the
        /// editors and a setup is applied; a bad start address gives the message and the default address.</summary>
        [Fact]
        public void DialogsPanelSettingsAndStartAddress()
        {
            LinkSite.Sta(() =>
            {
                var form = new SubFormJdLink();
                form.Show();
                // Answering only answers modal forms, so the two recorded texts show both dialogs
                // opened modally, one text from each.
                var shown = Answering(() => { Call(form, "ShowKeywordDialog"); Call(form, "ShowSpecListDialog"); });
                Assert.Contains("规格列表", shown);
                Assert.Equal(2, shown.Count);
                var panel = Get<DevExpress.XtraEditors.SplitContainerControl>(form, "splitContainerControl1");
                Call(form, "ToggleExceptionPanel");
                Assert.True(panel.Visible);
                var engine = Get<SstuiEngine>(form, "sstuiEngine1");
                engine.UpdateUrl = "http://127.0.0.1:1/up";
                engine.ThreadCount = 3;
                engine.UseMutiThread = true;
                // LoadBrowserSettings copies the engine's upload address, thread count and
                // multi-thread flag into the three editors checked below.
                Call(form, "LoadBrowserSettings");
                Assert.Equal("http://127.0.0.1:1/up", Get<DevExpress.XtraEditors.MemoEdit>(form, "memoEdit5").Text);
                Assert.Equal(3, (int)Get<DevExpress.XtraEditors.SpinEdit>(form, "spinEdit2").Value);
                Assert.True(Get<DevExpress.XtraEditors.CheckEdit>(form, "checkBox1").Checked);
                var setup = new Newtonsoft.Json.Linq.JObject { ["a"] = 1 };
                // ApplySetup stores the same JSON object under the area key in the static Setups
                // map, and the engine's last recorded action is a click.
                Call(form, "ApplySetup", setup, "area1");
                Assert.Same(setup, JdLinkBLL.Setups["area1"]);
                Assert.Equal("click", engine.Actions.Last());

                var memo = Get<DevExpress.XtraEditors.MemoEdit>(form, "memoEdit1");
                // An invalid start address alerts and resets the memo to a default address.
                memo.Text = "not a url";
                Assert.Contains("请输入正确的url链接跳转地址，才能正常初始化！", Answering(() => Call(form, "LoadStartUrl")));
                Assert.StartsWith("https://www.3.cn/", memo.Text);
                form.Close();
            });
        }

        /// <summary>A failed upload is reported, not thrown.</summary>
        [Fact]
        public void FailedUploadIsReported()
        {
            string file = System.IO.Path.GetTempFileName();
            // The upload to loopback port 1 fails, and TestOnline returns null instead of
            // throwing.
            Assert.Null(new JdLinkBLL(file).TestOnline(new InfoModel(), new System.Data.DataTable(), "http://127.0.0.1:1/up x", "u"));
            System.IO.File.Delete(file);
        }
    }
}
