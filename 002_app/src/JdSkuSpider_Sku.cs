/*
 * Reads one SKU's details into a JdSkuModel: GetJson tries the product JSON endpoint, GetByHtml
 * parses the product page, and GetDialog reads the comment summary. Reads go through the shared
 * browser engine when one is set, otherwise through this instance's own engine, and they block the
 * caller until the text arrives. IDescriptor keeps the last URL and text in CurrentUrl and
 * RetHtml, which the parsers then read, so calls on one instance share that state.
 * JdSkuModelConvert derives brand, origin and number fields from the parsed attributes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using bstcef;
using DataCollect.Models;
using HtmlAgilityPack;
using Newtonsoft.Json.Linq;

namespace app
{
    /// <summary>
    /// 读取 SKU 详情：商品 JSON、商品网页、评价汇总
    /// </summary>
    public partial class JdSkuSpider
    {
        /// <summary>
        /// Each spider builds its own engine when constructed, even when a shared engine is used
        /// for reading.
        /// </summary>
        EngineControl m_Engine = NewEngine();

        /// <summary> 最近读取的地址 </summary>
        public string CurrentUrl { get; private set; }
        /// <summary> 最近读到的商品 JSON 原文 </summary>
        public string CurrentReal { get; private set; }
        /// <summary> 最近读到的网页 </summary>
        public string RetHtml { get; private set; }

        /// <summary> 建引擎时不留下窗体同步上下文，后台线程上也能等待 </summary>
        static EngineControl NewEngine()
        {
            // Restoring ctx undoes any context that the EngineControl constructor installs on this
            // thread.
            var ctx = SynchronizationContext.Current;
            var engine = new EngineControl();
            SynchronizationContext.SetSynchronizationContext(ctx);
            return engine;
        }

        private void L(string msg)
        {
            // With no log action set, messages go to log4net under this type's logger.
            if (CrossPageData?.actLog != null) CrossPageData.actLog(msg, Color.Black);
            else log4net.LogManager.GetLogger(typeof(JdSkuSpider)).Info(msg);
        }

        string Read(string url)
        {
            var engine = CrossPageData?.engine_control ?? m_Engine;
            // Task.Run plus .Result blocks the caller until loading finishes, with the load itself
            // running on the thread pool rather than on the caller's context.
            return Task.Run(() => engine.LoadUrlAsync(url)).Result;
        }

        /// <summary> 读网页到 RetHtml，0 = 失败 </summary>
        private async Task<int> IDescriptor(string url)
        {
            // CurrentUrl and RetHtml are overwritten even on failure, so RetHtml may be null or
            // empty afterwards.
            var html = await Task.Run(() => Read(url)).ConfigureAwait(false);
            CurrentUrl = url;
            RetHtml = html;
            return string.IsNullOrEmpty(html) ? 0 : 1;
        }

        /// <summary> 从商品 JSON 读详情，读不到或不是 JSON 时 false </summary>
        public bool GetJson(JdSkuModel model)
        {
            // Any non-empty reply is parsed. A reply that isn't a JSON object is logged, and false
            // sends GetSku on to GetByHtml; CurrentReal changes only after a successful parse.
            if (IDescriptor($"https://item-soa.jd.com/getWareBusiness?sku={model.sku}").Result == 0) return false;
            JObject jsn;
            try { jsn = JObject.Parse(RetHtml); }
            catch (Exception ex) { L($"{model.sku} JSON: {ex.Message}"); return false; }
            CurrentReal = RetHtml;
            model.sTitle = (string)jsn.SelectToken("wareInfo.wname");
            model.sHeadImage = (string)jsn.SelectToken("wareInfo.imageUrl");
            model.sCat = (string)jsn.SelectToken("wareInfo.category");
            model.sSkuInfo = (string)jsn.SelectToken("wareInfo.skuInfo");
            model.sAttrs = jsn.SelectToken("wareInfo.attrs")?.ToString(Newtonsoft.Json.Formatting.None);
            model.sOrgPrice = (string)jsn.SelectToken("price.p");
            model.sOldPrice = (string)jsn.SelectToken("price.op");
            model.sPlusPrice = (string)jsn.SelectToken("price.tpp");
            model.sShopName = (string)jsn.SelectToken("shopInfo.shop.name");
            model.sYouHuo = (string)jsn.SelectToken("stockInfo.stockDesc");
            model.sDetailUrl = $"https://item.jd.com/{model.sku}.html";
            // Exactly three ';'-separated ids fill cid1 to cid3, so "1;2;3" gives 1, 2 and 3; any
            // other count leaves them unchanged.
            var cids = (model.sCat ?? "").Split(';');
            if (cids.Length == 3) { model.cid1 = cids[0]; model.cid2 = cids[1]; model.cid3 = cids[2]; }
            return true;
        }

        /// <summary> 从商品网页读详情 </summary>
        public void GetByHtml(JdSkuModel model)
        {
            model.sDetailUrl = $"https://item.jd.com/{model.sku}.html";
            if (IDescriptor(model.sDetailUrl).Result == 0)
            {
                L("获取网页失败:" + model.sDetailUrl);
                return;
            }
            var doc = new HtmlDocument();
            doc.LoadHtml(RetHtml);
            string Text(string xpath) => HtmlEntity.DeEntitize(doc.DocumentNode.SelectSingleNode(xpath)?.InnerText ?? "").Trim();
            model.sTitle = Text("//div[@class='sku-name']");
            // The price span is found by a class containing the sku, for example J-p-100 for sku
            // 100.
            model.sOrgPrice = Text($"//span[contains(@class,'J-p-{model.sku}')]");
            model.sShopName = Text("//div[@class='name']/a");
            model.sHeadImage = doc.DocumentNode.SelectSingleNode("//img[@id='spec-img']")?.GetAttributeValue("data-origin", "");
            // Breadcrumb texts are joined with '>'; a page without breadcrumbs gives an empty
            // sCat.
            model.sCat = string.Join(">", doc.DocumentNode.SelectNodes("//div[@class='crumb']//a")?.Select(a => a.InnerText.Trim()) ?? new string[0]);
            // 参数表 "品牌：Apple" 记成 {"品牌":"Apple"}
            var attrs = new JObject();
            foreach (var li in doc.DocumentNode.SelectNodes("//ul[contains(@class,'parameter2')]/li") ?? Enumerable.Empty<HtmlNode>())
            {
                // Splits only at the first full-width colon, so a value containing another colon
                // stays whole; items without one are skipped.
                var kv = HtmlEntity.DeEntitize(li.InnerText).Split(new[] { '：' }, 2);
                if (kv.Length == 2) attrs[kv[0].Trim()] = kv[1].Trim();
            }
            model.sAttrs = attrs.ToString(Newtonsoft.Json.Formatting.None);
            // Category ids come from a cat:[a,b,c] array in the raw page text, so "cat: [1,2,3]"
            // sets 1, 2 and 3; with no match, the current values stay.
            var cat = Regex.Match(RetHtml, "cat:\\s*\\[(\\d+),(\\d+),(\\d+)\\]");
            if (cat.Success) { model.cid1 = cat.Groups[1].Value; model.cid2 = cat.Groups[2].Value; model.cid3 = cat.Groups[3].Value; }
        }

        /// <summary> 读评价汇总，填评论数量 </summary>
        public void GetDialog(JdSkuModel model)
        {
            var text = Read($"https://club.jd.com/comment/productCommentSummaries.action?referenceIds={model.sku}");
            // Captures the digits after "CommentCount":, with or without a quote before them.
            model.sPLCount = BestTools.TryGetMatchString(text, "\"CommentCount\":\"?(\\d+)");
        }

        /// <summary> 由读到的详情填规格字段：品牌、规格、产地、编号 </summary>
        public JdSkuModel JdSkuModelConvert(JdSkuModel model)
        {
            JObject attrs;
            // Invalid or missing attribute JSON yields an empty object, which leaves brand_code
            // and delivery_place null.
            try { attrs = JObject.Parse(model.sAttrs ?? "{}"); } catch { attrs = new JObject(); }
            model.brand_code = (string)attrs["品牌"];
            model.delivery_place = (string)attrs["产地"];
            model.rule_con = model.sSkuInfo;
            model.sMainSkuId = model.sku;
            // A non-numeric sku gives NO = 0.
            model.NO = long.TryParse(model.sku, out var no) ? no : 0;
            return model;
        }

        /// <summary> 列表地址加上页码、SKU 与排序；Item1 = 有 SKU </summary>
        public static Tuple<bool, string> PreUrl(string url, string sku, int page, string sort)
        {
            // Appends to url as it stands, so url must already carry a query string. Page 2, sku 9
            // and sort "s" append &page=2&sku=9&sort=s.
            var s = $"{url}&page={page}&sku={sku}" + (string.IsNullOrEmpty(sort) ? "" : "&sort=" + sort);
            return Tuple.Create(!string.IsNullOrEmpty(sku), s);
        }

        /// <summary> 京东登录状态的说明 </summary>
        public async Task<string> YesSkuLogin()
        {
            // When no cookie is found, the NoCookie message template is filled in with "JD".
            return await new JdSkuBLL().LoginAccount() ? "JD 已登录" : string.Format(EmbryoHelper.GetMessage("NoCookie"), "JD");
        }
    }
}
