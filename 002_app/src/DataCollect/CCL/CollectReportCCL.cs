/*
 * Gathers product links from a list of pages in the background and stores each new one.
 * NewInstance starts a task that loads every address in turn through one browser engine and parses
 * the HTML. From each page it takes the item links and the first category triple, saves each
 * unseen product through the supplied BLL, and reports log text and progress. APICËL later blocks
 * on that task to give the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using app;
using bstcef;
using DataCollect.Models;
using HtmlAgilityPack;

namespace DataCollect.CCL
{
    /// <summary> 链接来源 </summary>
    public enum DataFrom { Other }

    /// <summary>
    /// 列表页上的一个商品链接
    /// </summary>
    public class JdLink
    {
        public string product_id { get; set; }
        public string cat_id { get; set; }
        public string cat_id2 { get; set; }
        public string cat_id3 { get; set; }
        /// <summary> 跳板地址 </summary>
        public string ET_Springboard { get; set; }

        /// <summary>
        /// Builds the springboard address from the id. The collector passes 0 and then overwrites
        /// both product_id and ET_Springboard.
        /// </summary>
        public JdLink(int id)
        {
            product_id = id.ToString();
            ET_Springboard = $"https://pro.jd.com/mall/active/catId={id}";
        }
    }

    /// <summary>
    /// 采集活动页上的商品链接并保存
    /// </summary>
    public partial class CollectReportCCL
    {
        /// <summary>采集上报：批量采集结束时调用 ReportHandler 上的处理者</summary>
        public static Func<Task<bool>> ReportHandler;

        /// <summary>
        /// Set once by NewInstance; the getter below depends on it.
        /// </summary>
        Task<List<JdLink>> m_Task;

        /// <summary> 采集到的链接（List&lt;JdLink&gt;），失败或没有链接时为 null </summary>
        public object APICËL
        {
            // Reading this waits for the whole collection to finish. A failure inside the task
            // surfaces as AggregateException and yields null.
            get { try { return m_Task.Result; } catch (AggregateException) { return null; } }
        }

        /// <summary>
        /// 在后台读 urls(from) 的每个地址，取出商品链接并用 bll 保存
        /// </summary>
        public static CollectReportCCL NewInstance(DataFrom from, JdLinkBLL bll, Func<DataFrom, List<string>> urls, Action<string> log, Action<int, int> progress)
        {
            var engine = new EngineControl();
            var ccl = new CollectReportCCL();
            ccl.m_Task = Task.Run(async () =>
            {
                var links = new List<JdLink>();
                var list = urls(from);
                foreach (var url in list)
                {
                    var html = await engine.LoadUrlAsync(url);
                    var doc = new HtmlDocument();
                    doc.LoadHtml(html);
                    // 类目取页面里第一处 cat=a,b,c
                    var cat = Regex.Match(html, "cat=(\\d+),(\\d+),(\\d+)");
                    foreach (var a in doc.DocumentNode.SelectNodes("//a[@href]") ?? Enumerable.Empty<HtmlNode>())
                    {
                        var m = Regex.Match(a.GetAttributeValue("href", ""), "item\\.jd\\.com/(\\d+)\\.html");
                        // Duplicates are checked against links from every page so far, so a
                        // product seen on an earlier page is skipped and saved only once.
                        if (!m.Success || links.Any(l => l.product_id == m.Groups[1].Value)) continue;
                        var link = new JdLink(0) { product_id = m.Groups[1].Value, ET_Springboard = url, cat_id = cat.Groups[1].Value, cat_id2 = cat.Groups[2].Value, cat_id3 = cat.Groups[3].Value };
                        links.Add(link);
                        bll.Add(new JdLinkModel { title = a.InnerText.Trim(), product_id = link.product_id, product_url = $"https://item.jd.com/{link.product_id}.html" });
                    }
                    log?.Invoke($"{url}: {links.Count}");
                    // The index comes from IndexOf, so a repeated address reports the position of
                    // its first occurrence.
                    progress?.Invoke(list.IndexOf(url) + 1, list.Count);
                }
                return links.Count > 0 ? links : null;
            });
            return ccl;
        }
    }
}
