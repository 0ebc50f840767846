// Stand-in for the maker's library bstparse (not served here): lists a page's links, handing the
// parsing on to HtmlAgilityPack.
using System.Linq;
using HtmlAgilityPack;

namespace bstparse
{
    public class ParserAssist
    {
        readonly HtmlDocument m_Doc = new HtmlDocument();

        /// <summary> kind 1: html is a page's source. </summary>
        public static ParserAssist NewInstance(int kind, string html)
        {
            var p = new ParserAssist();
            p.m_Doc.LoadHtml(html ?? "");
            return p;
        }

        /// <summary> One line per link: its text, a tab, its address. </summary>
        public string ToLinkAssist()
        {
            var links = m_Doc.DocumentNode.SelectNodes("//a[@href]");
            return links == null ? "" : string.Join("\r\n", links.Select(a => HtmlEntity.DeEntitize(a.InnerText).Trim() + "\t" + a.GetAttributeValue("href", "")));
        }
    }
}
