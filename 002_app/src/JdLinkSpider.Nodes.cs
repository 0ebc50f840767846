/*
 * Keeps product links parsed from search-result HTML in three in-memory lists: waiting, succeeded
 * and failed. Pages come in three ways: FillStorages reads the browser's current source,
 * Cap_KeywordRequestHandler takes captured response text, and GetLinks loads one search page per
 * keyword. CarveSerializer turns each page into rows, and PushNodes queues them without repeating
 * a waiting product id. CollectAllNodes later drains the queue through the NodeContext callbacks
 * into succeeded or failed. ExcuteCollectTask runs a batch collection whose rows arrive through a
 * callback and join the succeeded list, while AddNewItem numbers rows into a DataTable and stores
 * them through JdLinkBLL.
 */
using bstcef;
using DataCollect.Models;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace app
{
    /// <summary>
    /// 节点：从搜索结果页解析出的商品链接，分等待、成功、失败三个存储
    /// </summary>
    public partial class JdLinkSpider : ITaskObject
    {
        public bool CURR_COLLECTING;
        public bool StopFlag;
        public int CURR_COLLECT_MODE = (int)ECollectModeType.Normal;
        public string TaskID = Guid.NewGuid().ToString("N");
        public DataTable currentDataSource;
        public CefSharpSettingHandler NotifyCefSharpSetting;
        public NodeContext NotifyNodeContext;
        /// <summary>失败的消息（异常面板）：解析出的行以它为 asyncHander</summary>
        public JdLinkModel.AsyncParseMsgHandler NotifyAsyncParseMsg;
        /// <summary>
        /// In mode 3, CollectAllNodes takes only waiting nodes whose product_url contains this
        /// cursor's Link; with the default empty Link, every node matches.
        /// </summary>
        public CollectCursor ExceptionCollectCursorObj = new CollectCursor();
        /// <summary>批量采集结束时收到本次的行</summary>
        public Action<List<JdLinkModel>> CollectFinished;

        /// <summary>
        /// Every read or write of any of these three lists locks m_Wait, so counts and snapshots
        /// see all three lists in one state.
        /// </summary>
        readonly List<JdLinkModel> m_Wait = new List<JdLinkModel>(), m_Success = new List<JdLinkModel>(), m_Failed = new List<JdLinkModel>();
        /// <summary>
        /// Set by GetNodeContext; for each node, CollectAllNodes calls it before NotifyNodeContext.
        /// </summary>
        NodeContext m_NodeAdded;
        JdLinkBLL m_LinkBll;
        /// <summary>采集到的行存入的 t_goods</summary>
        JdLinkBLL LinkBll => m_LinkBll ?? (m_LinkBll = new JdLinkBLL());

        public class CollectCursor
        {
            /// <summary>跨线模式只采集链接含此文字的节点</summary>
            public string Link = "";
            /// <summary>
            /// A null link becomes the empty string, and Contains("") is true for every URL.
            /// </summary>
            public void ConstructCollectLinkCursor(string link) { Link = link ?? ""; }
        }

        /// <summary>关键词：关键词对话框的每一行</summary>
        public string[] kwArr => SubFormJdLinkKey.Keywords;
        public ITaskObject TaskObj => this;
        public int DataCount { get { lock (m_Wait) return m_Wait.Count + m_Success.Count + m_Failed.Count; } }
        /// <summary>
        /// DataCount spans all three lists, so this stays true after every queued node has been
        /// collected.
        /// </summary>
        public bool CheckDataImported() => DataCount > 0;
        /// <summary>
        /// Counts only nodes already handed out, succeeded or failed; waiting ones are excluded.
        /// </summary>
        public int CurrentNodeCount() { lock (m_Wait) return m_Success.Count + m_Failed.Count; }
        public int GetWaitNodesCount() { lock (m_Wait) return m_Wait.Count; }
        public int GetSuccessNodesCount() { lock (m_Wait) return m_Success.Count; }
        public int GetFailedNodesCount() { lock (m_Wait) return m_Failed.Count; }

        public void DeleteAll()
        {
            // Memory is cleared under the lock, then the stored rows are deleted outside it;
            // currentDataSource is left as it is.
            lock (m_Wait) { m_Wait.Clear(); m_Success.Clear(); m_Failed.Clear(); }
            LinkBll.RemoveAll();
        }

        /// <summary>解析到的链接放入等待存储（已在等待的商品不重复放）</summary>
        int PushNodes(IEnumerable<JdLinkModel> nodes)
        {
            lock (m_Wait)
            {
                // known starts as the waiting product ids, and HashSet.Add returns false for an id
                // already seen, so duplicates drop both against the queue and within the batch.
                // Example: waiting {A} and input [A, B, B] add only B and return 1. Ids are not
                // checked against the succeeded or failed lists.
                var known = new HashSet<string>(m_Wait.Select(n => n.product_id));
                int n0 = m_Wait.Count;
                m_Wait.AddRange(nodes.Where(n => known.Add(n.product_id)));
                return m_Wait.Count - n0;
            }
        }

        /// <summary>把浏览器当前页面的商品链接放入等待存储，并把存储登记为当前区域的</summary>
        public void FillStorages(JObject setup)
        {
            // Passes GetWaitNodesCount as a method, not its current value, under the configured
            // area name.
            JdLinkParse.SetStorage(DataCollect.Conf.ConfigHelper.AreaName, GetWaitNodesCount);
            // With no engine, or an empty page, nothing is queued.
            var html = CrossPageData.engine_control?.GetSourceHtml();
            if (!string.IsNullOrEmpty(html)) PushNodes(CarveSerializer(html));
        }

        /// <summary>请求处理者截到的页面：其中的商品链接放入等待存储</summary>
        public void Cap_KeywordRequestHandler(string name, string url, string text)
        {
            // Only the response text is parsed; name and url are ignored.
            if (!string.IsNullOrEmpty(text)) PushNodes(CarveSerializer(text));
        }

        /// <summary>每个节点交出前先交给它</summary>
        public void GetNodeContext(NodeContext added) { m_NodeAdded = added; }

        /// <summary>逐个交出等待中的节点（NotifyNodeContext），记入成功或失败</summary>
        public void CollectAllNodes()
        {
            JdLinkModel[] nodes;
            lock (m_Wait)
            {
                // The matching nodes are copied and removed under the lock, so the callbacks below
                // run outside it and other threads can keep pushing meanwhile. In mode 3 a null
                // URL is compared as empty, and nodes that don't match stay waiting.
                nodes = m_Wait.Where(n => CURR_COLLECT_MODE != 3 || (n.product_url ?? "").Contains(ExceptionCollectCursorObj.Link)).ToArray();
                m_Wait.RemoveAll(nodes.Contains);
            }
            foreach (var node in nodes)
            {
                // m_NodeAdded runs before NotifyNodeContext. If either throws, the node goes to
                // failed even when the first call already ran, and the message is logged and
                // passed to the node's asyncHander.
                try { m_NodeAdded?.Invoke(node); NotifyNodeContext?.Invoke(node); lock (m_Wait) m_Success.Add(node); }
                catch (Exception ex) { lock (m_Wait) m_Failed.Add(node); LogHelper.Error(ex.Message); node.asyncHander?.Invoke(node, ex.Message); }
            }
        }

        /// <summary>按关键词打开搜索页，页面上的商品链接放入等待存储；返回等待中的条数</summary>
        public int GetLinks(KeywordCapRequestHandler handler)
        {
            // Stored so that a later ExcuteCollectTask reuses this handler instead of making a new
            // one.
            EventHandler = handler;
            NotifyCefSharpSetting?.Invoke(handler);
            var engine = CrossPageData.engine_control;
            engine.Engine.RequestHandler = handler;
            foreach (var kw in kwArr ?? new string[0])
            {
                engine.Engine.Load(SearchUrl(kw));
                // Waits at most 20,000 ms. On timeout it still goes on and parses whatever source
                // the browser holds.
                engine.Engine.LoadTask.Wait(1000 * 20);
                FillStorages(null);
            }
            // Counts the whole queue, including nodes left from earlier calls; with no keywords
            // nothing loads and this is just the existing count.
            return GetWaitNodesCount();
        }

        /// <summary>
        /// The keyword is percent-escaped, so "a b" becomes "a%20b".
        /// </summary>
        public static string SearchUrl(string keyword) => "https://search.jd.com/Search?keyword=" + Uri.EscapeDataString(keyword) + "&enc=utf-8";

        /// <summary>给行编号（同一商品同一编号），新行放进 currentDataSource 并存入 t_goods</summary>
        public int AddNewItem(JdLinkModel item)
        {
            if (currentDataSource == null)
            {
                // Created on first use. The value order in Rows.Add below must match this column
                // order, and nId is the only int column.
                currentDataSource = new DataTable("mainlist");
                foreach (var c in new[] { "nId", DefDataDict.tcolTitle, DefDataDict.tcolProductId, DefDataDict.tcolProductUrl, DefDataDict.tcolDetailUrl, "price_sale", DefDataDict.tcolShopName, "uuid" })
                    currentDataSource.Columns.Add(c, c == "nId" ? typeof(int) : typeof(string));
            }
            // Scans every row. A product id already present returns its existing nId, and nothing
            // is stored again.
            var row = currentDataSource.Select().FirstOrDefault(r => Equals(r[DefDataDict.tcolProductId], item.product_id));
            if (row != null) return item.nId = (int)row["nId"];
            // New numbers follow the row count: with 3 rows, the new item gets 4.
            item.nId = currentDataSource.Rows.Count + 1;
            if (string.IsNullOrEmpty(item.uuid)) item.uuid = Guid.NewGuid().ToString("N");
            currentDataSource.Rows.Add(item.nId, item.title, item.product_id, item.product_url, item.detail_url, item.price_sale, item.shop_name, item.uuid);
            LinkBll.Add(item);
            return item.nId;
        }

        /// <summary>上报节点到云端：all 为全部节点，否则只报等待中的</summary>
        public async Task ReportNodesToCloudAsync(bool all)
        {
            List<JdLinkModel> nodes;
            // Copies under the lock and serializes outside it; all=true sends waiting, succeeded
            // and failed nodes in that order.
            lock (m_Wait) nodes = all ? m_Wait.Concat(m_Success).Concat(m_Failed).ToList() : m_Wait.ToList();
            await CloudNodes.ReportAsync(TaskID, JsonConvert.SerializeObject(nodes));
        }

        /// <summary>取回云端的节点放入等待存储</summary>
        public async Task SyncNodesFromCloudAsync()
        {
            // Each returned string is a JSON list of rows; PushNodes drops ids that are already
            // waiting.
            foreach (var json in await CloudNodes.SyncAsync(TaskID))
                PushNodes(JsonConvert.DeserializeObject<List<JdLinkModel>>(json));
        }

        /// <summary>
        /// 批量采集：参数表（及关键词对话框的设置）放进 dat；有关键词按关键词采，否则采浏览器当前地址。返回采到的条数
        /// </summary>
        public async Task<int> ExcuteCollectTask(IDictionary parameters)
        {
            // DeepClone leaves the dialog's own settings unchanged. Call parameters then overwrite
            // keys of the same name, and "keyword" is always replaced by the dialog's keywords.
            var dat = (JObject)SubFormJdLinkKey.ParamJsn?.DeepClone() ?? new JObject();
            foreach (DictionaryEntry p in parameters) dat[(string)p.Key] = JToken.FromObject(p.Value);
            dat["keyword"] = new JArray(kwArr ?? new string[0]);
            // begpage repeats first_pageno.
            dat["begpage"] = dat["first_pageno"];
            CrossPageData.jsnInputParams = new JObject { ["dat"] = dat };
            var collected = new List<JdLinkModel>();
            CrossPageData.actShowLst链接采集 = rows =>
            {
                collected.AddRange(rows);
                rows.ForEach(r => NotifyNodeContext?.Invoke(r));
                // ToList runs the filter against m_Success as it stood before this batch, so two
                // equal ids within one batch are both added. collected keeps every row, duplicates
                // included, and its count is what the method returns.
                lock (m_Wait) m_Success.AddRange(rows.Where(r => !m_Success.Exists(x => x.product_id == r.product_id)).ToList());
            };
            var engine = CrossPageData.engine_control;
            // Reuses the stored handler; failing that, the browser's current handler if it has
            // this type; failing that, a new one.
            EventHandler = EventHandler ?? engine.Engine.RequestHandler as KeywordCapRequestHandler ?? new KeywordCapRequestHandler();
            engine.Engine.RequestHandler = EventHandler;
            CrossPageData.IsRuning = true;
            try
            {
                if (kwArr?.Length > 0) await DoDollectByKeywordAsync();
                else await DoDollectByDirectAsync();
                // With no report handler, an already completed task is awaited instead.
                await (DataCollect.CCL.CollectReportCCL.ReportHandler?.Invoke() ?? Task.FromResult(true));
            }
            finally
            {
                // Runs on success or exception: both flags reset, and CollectFinished gets the
                // rows collected so far before any exception propagates.
                CrossPageData.IsRuning = false;
                CURR_COLLECTING = false;
                CollectFinished?.Invoke(collected);
            }
            return collected.Count;
        }

        /// <summary>搜索结果页的商品条目（li[data-sku]）解析为行</summary>
        public List<JdLinkModel> CarveSerializer(string html)
        {
            var doc = new HtmlDocument();
            doc.LoadHtml(html);
            var list = new List<JdLinkModel>();
            // HtmlAgilityPack's SelectNodes returns null, not an empty collection, when nothing
            // matches, hence the early empty return.
            var items = doc.DocumentNode.SelectNodes("//li[@data-sku]");
            if (items == null) return list;
            string Text(HtmlNode li, string xpath) => HtmlEntity.DeEntitize(li.SelectSingleNode(xpath)?.InnerText ?? "").Trim();
            // Protocol-relative links starting with // get an "https:" prefix; null or empty
            // values pass through unchanged.
            string Link(string href) => string.IsNullOrEmpty(href) ? href : href.StartsWith("//") ? "https:" + href : href;
            foreach (var li in items)
            {
                var id = li.GetAttributeValue("data-sku", "");
                // The name link is preferred, and the image link is the fallback.
                var a = li.SelectSingleNode(".//div[contains(@class,'p-name')]//a") ?? li.SelectSingleNode(".//div[contains(@class,'p-img')]//a");
                var img = li.SelectSingleNode(".//div[contains(@class,'p-img')]//img");
                var shop = li.SelectSingleNode(".//div[contains(@class,'p-shop')]//a");
                // asyncHander captures NotifyAsyncParseMsg as it is at parse time, so reassigning
                // that field later doesn't reach rows already parsed; detail_url is built from the
                // id alone.
                list.Add(new JdLinkModel
                {
                    product_id = id,
                    product_url = Link(a?.GetAttributeValue("href", "")),
                    detail_url = "https://item.jd.com/" + id + ".html",
                    title = Text(li, ".//div[contains(@class,'p-name')]//em"),
                    price_sale = Text(li, ".//div[contains(@class,'p-price')]//i"),
                    shop_name = HtmlEntity.DeEntitize(shop?.GetAttributeValue("title", null) ?? shop?.InnerText ?? "").Trim(),
                    sCommentCount = Text(li, ".//div[contains(@class,'p-commit')]//a"),
                    sIcons = Text(li, ".//div[contains(@class,'p-icons')]"),
                    sHeadImg = Link(img?.GetAttributeValue("data-lazy-img", null) ?? img?.GetAttributeValue("src", "")),
                    sInsertTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    asyncHander = NotifyAsyncParseMsg,
                });
            }
            return list;
        }
    }
}
