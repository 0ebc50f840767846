/*
 * Runs a WinForms window that collects product SKUs from a shopping site, stores them through
 * JdSkuBLL and lists them in a grid beside an embedded Chromium panel. On construction it runs
 * CollectSkus on the UI thread. That loads links after a login, fills each model through the
 * shared JdSkuSpider (JSON first, HTML as the fallback), saves the list, binds it to the grid and
 * passes the first model to LoadSkuPages. The right panel of splitContainerControl1 holds one view
 * at a time, so most handlers clear it and add a fresh browser, memo or engine control. The
 * spider's CurrentUrl and CurrentReal are shared state read by the save, open and page methods.
 */
using bstcef;
using bstcs;
using alvonor;
using CefSharp;
using CefSharp.WinForms;
using DataCollect.CCL;
using DataCollect.Models;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace app
{
    public partial class SubFormJdSku : XtraForm
    {
        /// <summary>
        /// Set by every constructor call, so it points at the most recently created window;
        /// SaveSpec and LoginAsync log through it rather than through this.
        /// </summary>
        internal static SubFormJdSku Current;
        /// <summary>
        /// Created lazily by OpenUrl together with engineControl, then reused on later opens
        /// instead of being rebuilt.
        /// </summary>
        private ChromiumWebBrowser browser = null;
        private EngineControl engineControl = null;
        private Type browserType = null;
        private JdSku_Default_GridConf gridConf;
        /// <summary>
        /// Shared scraper whose CurrentUrl and CurrentReal are read by OpenUrl, the save methods,
        /// LoadSkuPages and ShowSource, so they all work on whatever page the spider last held.
        /// </summary>
        private JdSkuSpider spider = new JdSkuSpider();
        /// <summary>
        /// Null or empty until LoadLinksAsync fills it; CollectSkus and SearchSku_ItemClick reload
        /// only while it has no first item, so a filled list is reused.
        /// </summary>
        private List<JdSkuModel> skuModels = null;
        private KeywordCapRequestHandler requestHandler = null;
        private JdSkuBLL skuBll = new JdSkuBLL(GlobalInfo.DbInstance);
        private JObject settings = null;
        /// <summary>
        /// Joined with a caret by LogMessagesAsync and ReportMessagesAsync.
        /// </summary>
        private List<string> messages = new List<string> { };

        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SplitContainerControl splitContainerControl1;
        private SimpleButton simpleButton1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private SimpleButton simpleButton2;
        private LayoutControlItem layoutControlItem3;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private DropDownButton dropDownButton1;
        private LayoutControlItem layoutControlItem4;
        private SimpleButton simpleButton3;
        private LayoutControlItem layoutControlItem5;
        private GridControl gridControl1;
        private GridView gridView1;
        private SimpleSeparator simpleSeparator1;
        private PopupMenu popupMenu1;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private ProgressBarControl progressBarControl1;
        private SimpleButton simpleButton4;
        private LayoutControlItem layoutControlItem6;
        private SimpleButton simpleButton5;
        private LayoutControlItem layoutControlItem7;
        private PopupControlContainer popupControlContainer1;
        private DropDownButton dropDownButton2;
        private LayoutControlItem layoutControlItem8;
        private EmptySpaceItem emptySpaceItem1;
        private XtraTabControl xtraTabControl1;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private PopupMenu popupMenu2;

        public SubFormJdSku()
        {
            InitializeComponent();
            SubFormJdSku.Current = this;
            // The continuation follows the task started here, and that task ends when CollectSkus
            // reaches its first await, not when collection finishes. Both run on the UI thread.
            var ui = TaskScheduler.FromCurrentSynchronizationContext();
            _ = Task.Factory
                .StartNew(() => this.CollectSkus(null,null), CancellationToken.None, TaskCreationOptions.None, ui)
                .ContinueWith(t => this.RefreshGrid(), ui);
            this.Text = FormConfig.FormTitle;
        }
        
        /// <summary>
        /// Takes the SKU digits from the current URL and fills the model from JSON, falling back to
        /// HTML when GetJson returns false. It then reads the four review counts from CurrentReal.
        /// Any exception, from parsing or saving, is only logged, so the window keeps running.
        /// </summary>
        private void SaveCurrentSku(object sender,EventArgs e)
        {
            try
            {
                var model = new JdSkuModel();
                model.sku = BestTools.TryGetMatchString(spider.CurrentUrl, "sku=(\\d+)");
                if (!this.spider.GetJson(model))
                    this.spider.GetByHtml(model);
                var spec = this.spider.JdSkuModelConvert(model);
                // Each count is the digits inside a quoted JSON-style field of CurrentReal; the
                // poor count goes into rule_count.
                spec.comment_count = BestTools.TryGetMatchString(this.spider.CurrentReal, "\"CommentCount\":\"(\\d+)\"");
                spec.good_count = BestTools.TryGetMatchString(this.spider.CurrentReal, "\"GoodCount\":\"(\\d+)\"");
                spec.general_count = BestTools.TryGetMatchString(this.spider.CurrentReal, "\"GeneralCount\":\"(\\d+)\"");
                spec.rule_count = BestTools.TryGetMatchString(this.spider.CurrentReal, "\"PoorCount\":\"(\\d+)\"");
                // A return value of exactly 1 counts as success; any other value is logged as a
                // failure.
                if (this.skuBll.Save(spec) == 1)
                {
                    spec.rule_display = $"Save Generic With SKU  {spec.sku}  Success!";
                    BestAddLog(spec.rule_display);
                }
                else
                    BestAddLog($"Save Generic With SKU  {spec.sku}  Fail!");
            }
            catch (Exception ex)
            {
                BestAddLog($"{ex.Message}");
            }
        }

        private void RefreshGrid()
        {
            FilterGrid();
        }

        /// <summary>
        /// An empty or null sku leaves all column filters cleared, which shows every row. Otherwise
        /// it is a contains-match: sku "123" keeps a row whose sku is "981234".
        /// </summary>
        private void FilterGrid(string sku="")
        {
            this.gridView1.ClearColumnsFilter();
            if (!string.IsNullOrEmpty(sku))
                this.gridView1.Columns["sku"].FilterInfo = new ColumnFilterInfo($"[sku] Like '%{sku}%'");
        }

        private void ClearSkuFilter()
        {
            this.gridView1.Columns["sku"].ClearFilter();
        }

        public void StopAll()
        {
            if(browser != null)
              browser.Stop();
        }

        /// <summary>
        /// The text "Guid" selects the STD layout; any other text, including an empty one, falls
        /// back to the default layout.
        /// </summary>
        private void GridConf_Changed(object sender,EventArgs e)
        {
            var configString = dropDownButton1.Text;
            if (configString == "Guid")
                gridConf = JdSku_STD_GridConf.NewInstance(gridView1);
            else
                gridConf = JdSku_Default_GridConf.NewInstance(gridView1);
            gridControl1.Refresh();
            BestAddLog(configString);
        }

        /// <summary>
        /// File URLs get their own browser and return early, so the engine control is not created
        /// or shown for them.
        /// </summary>
        private void OpenUrl(object sender,EventArgs e)
        {           
            var strUrl = spider.CurrentUrl ?? String.Empty;
            if (strUrl.StartsWith("file:"))
            {
                var fileBrowser = new bst.SubF_CefBrowser(strUrl) { Dock = DockStyle.Fill };
                splitContainerControl1.Panel2.Controls.Clear();
                splitContainerControl1.Panel2.Controls.Add(fileBrowser);
                return;
            }
            // The engine control and its browser are built once and kept in fields; later calls
            // only re-add the same control to the emptied panel.
            if (browser == null) 
            {
                engineControl = new EngineControl() { Dock = DockStyle.Fill };
                browser = engineControl.Engine;
                browserType = browser.GetType();
            }           
            splitContainerControl1.Panel2.Controls.Clear();
            splitContainerControl1.Panel2.Controls.Add(engineControl);
            // With no current URL, it sets a fixed search keyword into FormConfig and loads a
            // search page for that keyword.
            if (strUrl == String.Empty)
            {
                FormConfig.CollectSearchContent = "iphone11";
                strUrl = $"https://search.jd.com/Search?keyword={FormConfig.CollectSearchContent}&enc=utf-8";
            }
            browser.Load(strUrl);                 
        }

        /// <summary>
        /// Waits for the current browser's page source, then switches back to the UI thread to
        /// replace the panel with an API-server page. The spider's CurrentReal is URL-encoded into
        /// that page's query string.
        /// </summary>
        private async void ShowPageItems(object sender,EventArgs e)
        {
            await browser.GetSourceAsync().ContinueWith(taskHtml => 
            {
                var cef = new bst.SubF_CefBrowser(rdataImpl.instance.apiserver + "spcar.html?hkey="+WebUtility.UrlEncode(this.spider.CurrentReal));
                splitContainerControl1.Panel2.Controls.Clear();cef.Dock = DockStyle.Fill;splitContainerControl1.Panel2.Controls.Add(cef);
                // The callback returns the deserialized link's img field to the page.
                cef.Register("cef.readlink", args =>
                {
                    try
                    {
                        // The argument is the link as JSON text; a missing or bad one ends in the
                        // catch, so the page receives the exception message as the result.
                        var _ret = JsonConvert.DeserializeObject<JdLinkModel>((string)args.FirstOrDefault());
                        return _ret.img;
                    }
                    catch (Exception ex)
                    {
                        return ex.Message;
                    }
                });
                cef.Register("cef.test", args =>
                {
                    // Logs how many arguments arrived and echoes the first one back, or "nil" when
                    // there are none.
                    this.BestAddLog($"SubF_CefBrowser cef.test ==>{args.Count}", Color.Blue);
                    var ret = args.Count>0 ? args[0] : "nil";
                    return ret;
                });
                // Resets the shared MethodIdentifier to 0 atomically before the request handler is
                // attached.
                Interlocked.Exchange(ref bst.SubF_CefBrowser.MethodIdentifier, 0);
          
                var keycap = new KeywordCapRequestHandler();
                keycap.Setup();
                // Registers the handler so that requests whose URL matches the detail-page pattern
                // are tied to the cef.test callback.
                keycap.AddKeywordCap(new JdKeywordCap
                {
                    Name = "cef.test",
                    Url = "item.jd.com/*detail.html*"
                });
                cef.JSDialogHandle = keycap;
                cef.RequestHandler = keycap;

                (layoutControl1 as ISupportInitialize).BeginInit(); SuspendLayout();
                splitContainerControl1.Dock = DockStyle.Fill;
                // Counts down from the last index so that disposing pages does not shift the
                // indexes still to be visited.
                for(var j=this.xtraTabControl1.TabPages.Count-1;j>=0;j--)
                {
                    var tabPage = this.xtraTabControl1.TabPages[j];
                    tabPage.Dispose();
                }               
                this.splitContainerControl1.SplitterPosition = FormConfig.PosSplitter;
                (layoutControl1 as ISupportInitialize).EndInit();
                this.ResumeLayout();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }
        
        /// <summary>
        /// Called once from the constructor with null arguments and runs on the UI thread. The wait
        /// form is closed on both exits, the early one for an empty list and the normal one after
        /// the grid is bound.
        /// </summary>
        private async void CollectSkus(object sender, EventArgs e)
        {
            SplashHelper.ShowWaitForm();
            var existUrl = "https://list.jd.com/list.html?cat=9987,653,655";
            if (this.skuModels?.FirstOrDefault() == null)
                await this.LoadLinksAsync();
            var models = this.skuModels;
            if (models?.FirstOrDefault() == null)
            {
                SplashHelper.CloseForm();
                return;
            }
            // For each model, id is copied from sku. A successful JSON fetch is followed by
            // GetDialog, while a failed one falls back to GetByHtml. Every item gets the same
            // fixed category list URL as its searchurl.
            foreach (var item in models)
            {
                item.id = item.sku;
                if (!this.spider.GetJson(item))
                    this.spider.GetByHtml(item);
                else
                    this.spider.GetDialog(item);           
                item.searchurl = existUrl;
            }
            // The save result is discarded, so the grid is filled even when saving fails.
            _ = this.skuBll.Save(models);
            this.LoadSkuPages(models.FirstOrDefault());
            this.ShowSkus(models);
            SplashHelper.CloseForm();
        }                     
               
        private void OpenSearch_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes searchUID 3, the same value LoadSkuPages uses for its pre-built search URL.
            var searchBrowser = new bst.SubF_CefBrowser(rdataImpl.instance.searchurl, null, searchUID:3) { Dock = DockStyle.Fill };
            splitContainerControl1.Panel2.Controls.Clear();
            splitContainerControl1.Panel2.Controls.Add(searchBrowser);
        }

        /// <summary>
        /// Narrows the splitter to 25, loads links if none are cached, then filters the grid to the
        /// first model's sku and opens its pages. It does nothing further when the list is still
        /// empty.
        /// </summary>
        private async void SearchSku_ItemClick(object sender, ItemClickEventArgs e)
        {
            _ = splitContainerControl1.SplitterPosition = 25;
            if (this.skuModels?.FirstOrDefault() == null)
                await this.LoadLinksAsync();            
            var jdlink = this.skuModels?.FirstOrDefault();
            if (jdlink == null)
                return;
            FilterGrid(jdlink.sku);
            this.LoadSkuPages(jdlink);       
        }

        /// <summary>
        /// Builds up to five browser pages in order and shows only the last one built. Each pass
        /// disposes the page from the previous pass. After every pass it checks the
        /// m_PasswordMessage key, and a value above 0 stops the loop. Example: a value of 0
        /// throughout builds pages 0 to 4 and shows the local f1 page; a value of 1 after the first
        /// pass shows the rule-path page. The first pass always runs, so pageLoading is set when
        /// the loop ends.
        /// </summary>
        private void LoadSkuPages(JdSkuModel model)
        {          
            var url = spider.CurrentReal; 
            // The category list URL is built from the model's three category ids and used by
            // passes 0 and 2.
            var strUrl = $"https://list.jd.com/list.html?cat={model.cid1},{model.cid2},{model.cid3}";           
            var intPos = 0; splitContainerControl1.SplitterPosition = FormConfig.PosSplitter;
          
            bst.SubF_CefBrowser pageLoading = null;
            while ( intPos < 5)
            {
                pageLoading?.Dispose();
                switch (intPos)
                {
                    case 0:
                        BestAddLog($"Springboard=[{strUrl}],\r\n\trulePath=[{rdataImpl.instance.apiserver+FormConfig.RulePath}]");
                        pageLoading = new bst.SubF_CefBrowser(rdataImpl.instance.apiserver + FormConfig.RulePath, null);     
                        break;
                    case 1:
                        {
                            BestAddLog($"ET_Springboard=[{url}]");
                            pageLoading = new bst.SubF_CefBrowser(url);
                        }
                        break;
                    case 2:
                        {
                            // PreUrl returns a tuple, and only its second item, the URL, is used
                            // here.
                            var _ret = JdSkuSpider.PreUrl(strUrl,model.sku,1,null);
                            BestAddLog($"ES_Springboard=[{_ret.Item2}]");
                            pageLoading = new bst.SubF_CefBrowser(_ret.Item2,null, searchUID: 3); 
                        }                        
                        break;
                    case 3:                       
                        var product = model;
                        var spec = this.spider.JdSkuModelConvert(product);
                        // Serializes the converted spec together with the load and setup suffixes
                        // into JSON, which is URL-encoded into the local index page's query
                        // string; "__SAVE__" in readsuffix becomes "f2".
                        var rdata = new rdataImpl(spec, "jd", "", FormConfig.URL_LoadSuffix, FormConfig.URL_SetupSuffix);
                        rdata.readsuffix = rdata.readsuffix.Replace("__SAVE__", "f2");
                        BestAddLog($"URL_Springboard=[{rdata.Product.sku}]");
                        pageLoading = new bst.SubF_CefBrowser($"file:///{FormConfig.xCEF_ResPath}/index.html?hkey={WebUtility.UrlEncode(JsonConvert.SerializeObject(rdata))}");                      
                        break;
                    case 4:
                        // Replaces the static child data, built from the shared instance, and
                        // points its save marker at "f1" to match the page built next.
                        rdataImpl.child = new rdataImpl(rdataImpl.instance, FormConfig.URL_LoadSuffix, FormConfig.URL_SetupSuffix);
                        rdataImpl.child.readsuffix = rdataImpl.child.readsuffix.Replace("__SAVE__", "f1");
                        BestAddLog("UP_Springboard");
                        pageLoading = new bst.SubF_CefBrowser($"file:///{FormConfig.xCEF_ResPath}/f1/index.html");
                        break;
                }                
                if (ST.SSContainer.LookupKey("m_PasswordMessage").ToInt32OrDefault(0) > 0) break;                   
                intPos++; 
            }
            splitContainerControl1.Panel2.Controls.Clear();   pageLoading.Dock = DockStyle.Fill;  
            splitContainerControl1.Panel2.Controls.Add(pageLoading);            
        }

        /// <summary>
        /// Binds the list itself as the grid source and then clears any column filter, so every
        /// model is visible.
        /// </summary>
        private void ShowSkus(List<JdSkuModel> models)
        {
            gridControl1.DataSource = models;
            FilterGrid();
        }

        /// <summary>
        /// Writes the message at Info level through the log4net logger for this form's type.
        /// </summary>
        public void BestAddLog(string asset,Color pol=default(Color)) 
        {
            log4net.LogManager.GetLogger(typeof(SubFormJdSku)).Info(asset);
        }
        
        private void UpdateProgress(int value, int maximum)
        {
        }

        /// <summary>
        /// Repeats the fetch and count steps of SaveCurrentSku, then adds rule_display and a
        /// keyword payload before saving asynchronously. The returned number is SaveAsync's result,
        /// and SaveSpec treats 1 as success.
        /// </summary>
        private async Task<int> SaveSpecAsync()
        {
            var model = new JdSkuModel();
            model.sku = BestTools.TryGetMatchString(spider.CurrentUrl, "sku=(\\d+)");
            if (!this.spider.GetJson(model))
                this.spider.GetByHtml(model);                            
            var spec = this.spider.JdSkuModelConvert(model);
            spec.comment_count = BestTools.TryGetMatchString(this.spider.CurrentReal, "\"CommentCount\":\"(\\d+)\"");
            spec.good_count = BestTools.TryGetMatchString(this.spider.CurrentReal, "\"GoodCount\":\"(\\d+)\"");
            spec.general_count = BestTools.TryGetMatchString(this.spider.CurrentReal, "\"GeneralCount\":\"(\\d+)\"");
            spec.rule_count = BestTools.TryGetMatchString(this.spider.CurrentReal, "\"PoorCount\":\"(\\d+)\"");
            spec.rule_display= $"{FormConfig.ACTIVITY_CID},{spec.sku}";
            // Joins brand, rule_con and delivery place with spaces and turns every "-" and "/"
            // into a space. Example: "A-B" plus two empty fields gives "A B  ".
            var strKeyResult = (spec.brand_code + " " + spec.rule_con+" "+spec.delivery_place).Replace("-", "\u0020").Replace("/", "\u0020");
            var bStart = 0x4e00;
            // Produces one entry per character, so the list has the same length as the text.
            // Characters whose code is 0x4e00 or higher become a resize URL on the API server, and
            // every other character becomes an empty string. Example: "A B" gives three empty
            // entries.
            var bstimg = strKeyResult.Select(strcode => {
                var _s = Convert.ToInt32(strcode);
                return (_s >= bStart) ? (rdataImpl.instance.apiserver + "resize?text="+strcode):""; }).ToList();
          
            // Stores both the image list and the text it came from as one JSON object in
            // experience_report.
            spec.experience_report = JsonConvert.SerializeObject(new { imgs = bstimg, value = strKeyResult });           
            return  await this.skuBll.SaveAsync(spec);
        }

        private bool CanSave()
        {
            // Always returns true, so SaveIfAllowed always calls SaveSpec.
            return true;      
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Starts the save without awaiting it; the continuation logs success only when the result
        /// is exactly 1.
        /// </summary>
        private void SaveSpec()
        {
            this.SaveSpecAsync().ContinueWith(t =>
            {
                if (t.Result == 1)
                    Current.BestAddLog($"Save '{this.requestHandler?.CurrLink}' -0  Success {FormConfig.LAST_UPDATEDAY}!", Color.Green);
                else
                    Current.BestAddLog($"Save '{this.requestHandler?.CurrLink}' - 0 Fail {FormConfig.LAST_UPDATEDAY}!", Color.Red);
            });
        }

        private void NotifyBegin()
        {
            // Logs only when today's date, formatted as year-month-day, equals LAST_UPDATEDAY as
            // text.
            if (DateTime.Now.ToString("yyyy-MM-dd").Equals(FormConfig.LAST_UPDATEDAY))
                BestAddLog($"Begin '{this.requestHandler?.CurrLink}' - {this.requestHandler?.CurrText} {FormConfig.LAST_UPDATEDAY}!");
        }

        private void SaveIfAllowed()
        {            
            if (this.CanSave())
                this.SaveSpec();
        }

        private void ResetAndShowLinks()
        {
            this.ClearSkuFilter();
            this.ShowPageLinks();
        }
        
        /// <summary>
        /// Opens the URL only for state 2 and shows the cookie message only for state -2;
        /// GetLoginState returns only these two values.
        /// </summary>
        private void OpenWhenReady()
        {
            var ret = this.GetLoginState();
            if (ret == 2)
                this.OpenUrl(null, null);
            if (ret == -2)
                BestTools.Popwin(string.Format(EmbryoHelper.GetMessage("NoCookie"), "JD"), "IE_13OR");
        }
        
        private void ShowSourceView()
        {
            ShowSource();           
        }
             
        /// <summary>
        /// The switch has only a default branch, so every ACTIVITY_CID value takes the same path.
        /// The rewritten springboard link is the single source the collector is given, and the
        /// login is awaited before its results are read.
        /// </summary>
        private async Task LoadLinksAsync()
        {
            CollectReportCCL process = null;
            switch (FormConfig.ACTIVITY_CID)
            {
                default:
                    {
                        var link = new JdLink(0);                      
                        // The lambda turns the captured catId digits into "digits?activePackId="
                        // followed by the activity id; with catId=653 and id 7, that gives
                        // "653?activePackId=7".
                        link.ET_Springboard = BestTools.TryGetMatchString(
                            link.ET_Springboard,
                            "catId=(\\d+)", (ret) => $"{ret}?activePackId={FormConfig.ACTIVITY_CID}");
                        var activity = new List<string>();
                        activity.Add(link.ET_Springboard);
                        process = CollectReportCCL.NewInstance(DataFrom.Other, new JdLinkBLL(GlobalInfo.DbInstance), attr => { return activity; }, null, null);
                        break;
                    }
            }
            await this.LoginAsync();
            // A missing list, or a result of another type, makes the cast null, which shows the
            // cookie message and leaves skuModels unchanged.
            var models = process.APICËL as List<JdLink>;
            if (models != null)
                this.skuModels = models.Select(j => new JdSkuModel { sku = j.product_id,cid1=j.cat_id,cid2=j.cat_id2,cid3=j.cat_id3 }).ToList();
            else 
                BestTools.Popwin(string.Format(EmbryoHelper.GetMessage("NoCookie"), "JD"), "IE_13OR");
        }
        
        /// <summary>
        /// The spider's login result text is logged as it is, whether it reports success or an
        /// error.
        /// </summary>
        private async Task LoginAsync()
        {            
            var errString = await this.spider.YesSkuLogin();
            Current.BestAddLog($"{errString}", Color.Blue);
        }
        
        private void ShowPageLinks()
        {
            // Does nothing when no browser exists. Otherwise it parses the page source and logs
            // the extracted links.
            browser?.GetSourceAsync().ContinueWith(taskHtml => 
            {
                string strContent = taskHtml.Result;
                var parser = bstparse.ParserAssist.NewInstance(1, strContent);
                Current.BestAddLog(parser.ToLinkAssist());
            });
        }
        
        private void CollectPageLinks()
        {
            browser?.GetSourceAsync().ContinueWith(taskHtml => 
            {
                // Unlike the other views, the new browser is added without clearing the panel
                // first.
                var cef = new bst.SubF_CefBrowser(rdataImpl.instance.searchurl + "?a="+FormConfig.ACTIVITY_CID);
                cef.Dock = DockStyle.Fill;
                splitContainerControl1.Panel2.Controls.Add(cef);
                cef.JdLinkResolveHandle = _ret => { this.BestAddLog(_ret.ET_Springboard); };
                cef.Register("cef.parseHTML", args =>
                {
                    try
                    {
                        // An absent argument or an empty list returns "{}". A non-empty list is
                        // re-serialized, logged and passed to AddOrUpdateCode before
                        // "{\"code\":1}" is returned, and JSON that cannot be parsed returns the
                        // exception message.
                        if (args.Count == 0) return "{}";
                        var items=JsonConvert.DeserializeObject<List<JdLink>>((string)args[0]);
                        if (items.Count == 0) return "{}";                      
                        var ret = JsonConvert.SerializeObject(items);
                        this.BestAddLog(ret);
                        BestTools.AddOrUpdateCode(ret);
                        return "{\"code\":1}";
                    }
                    catch (Exception ex)
                    {
                        return ex.Message;
                    }
                });
                Interlocked.Exchange(ref bst.SubF_CefBrowser.MethodIdentifier, 0);
                var keycap = new KeywordCapRequestHandler();
                keycap.Setup();
                keycap.AddKeywordCap( new JdKeywordCap { 
                    Name = "cef.parseHTML",
                    Url= "*catId=652"
                });
                cef.JSDialogHandle = keycap;
                cef.RequestHandler = keycap;
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private async Task LogMessagesAsync()
        {
            // Joins the messages with "^"; ["a","b"] logs "a^b" and an empty list logs an empty
            // string.
            var err = string.Join("^", this.messages);
            Current.BestAddLog(err, Color.Blue);
        }

        private async Task ReportMessagesAsync()
        {           
            var err = string.Join("^", this.messages);
            Current.BestAddLog(err, Color.Blue);           
        }

        private int GetLoginState()
        {
            // Waits on LoginAccount synchronously and maps true to 2 and false to -2.
            return this.skuBll.LoginAccount().Result ? 2 : -2;
        }

        private void ShowSource()
        {
            var sourceView = new MemoEdit { Dock = DockStyle.Fill };
            // The memo shows CurrentReal, then a newline, then RetHtml. It replaces the panel content.
            sourceView.Text = spider.CurrentReal + "\n" + spider.RetHtml;
            splitContainerControl1.Panel2.Controls.Clear();
            splitContainerControl1.Panel2.Controls.Add(sourceView);
        }
    }
}
