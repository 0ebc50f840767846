// Stand-in for the maker's library bstcef (not served here): the browser engine control over the
// CefSharp stand-in, the request handler that captures pages and passes cookies, and small helpers.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;

namespace bstcef
{
    public class EngineControl : UserControl
    {
        public ChromiumWebBrowser Engine { get; } = new ChromiumWebBrowser { Dock = DockStyle.Fill };
        public bool IsRuning => !IsDisposed;
        public int EngineThreadsRunning;
        public string Executing_Url => Engine.Address;

        public EngineControl() { Controls.Add(Engine); }

        /// <summary>Loads the address and gives its HTML, or "" when the load does not end within the timeout (ms).</summary>
        public async Task<string> LoadUrlAsync(string url, int timeout = 30000)
        {
            Engine.Load(url);
            var load = Engine.LoadTask;
            return await Task.WhenAny(load, Task.Delay(timeout)) == load ? Engine.Source : "";
        }

        public string GetSourceHtml() => Engine.Source;
    }

    /// <summary>A page to capture: Name is handed on with it, Url is a pattern with * wildcards.</summary>
    public class JdKeywordCap
    {
        public string Name { get; set; }
        public string Url { get; set; }
    }

    public delegate void KeywordCapHandler(string name, string url, string text);

    public class KeywordCapRequestHandler : IRequestHandler, IJsDialogHandler
    {
        readonly KeywordCapHandler m_Handler;
        readonly List<JdKeywordCap> m_Caps = new List<JdKeywordCap>();
        readonly Dictionary<string, IDictionary<string, string>> m_Cookies = new Dictionary<string, IDictionary<string, string>>();

        public KeywordCapRequestHandler() { }
        public KeywordCapRequestHandler(KeywordCapHandler handler) { m_Handler = handler; }

        /// <summary>The last captured page.</summary>
        public string CurrLink { get; private set; }
        public string CurrText { get; private set; }

        /// <summary>Starts afresh: no captures, no cookies.</summary>
        public void Setup()
        {
            m_Caps.Clear();
            m_Cookies.Clear();
        }

        public void AddKeywordCap(JdKeywordCap cap) { m_Caps.Add(cap); }

        /// <summary>Cookies sent with every request whose address matches the pattern.</summary>
        public void SetCookies(string url, IDictionary<string, string> cookies) { m_Cookies[url] = cookies; }

        static bool Match(string pattern, string url)
            => Regex.IsMatch(url, Regex.Escape(pattern).Replace("\\*", ".*"), RegexOptions.IgnoreCase);

        void IRequestHandler.OnBeforeResourceLoad(ChromiumWebBrowser browser, string url, WebRequest request)
        {
            var pairs = m_Cookies.Where(c => Match(c.Key, url)).SelectMany(c => c.Value).Select(c => c.Key + "=" + c.Value).ToList();
            if (pairs.Count > 0) request.Headers[HttpRequestHeader.Cookie] = string.Join("; ", pairs);
        }

        /// <summary>With no captures set every page is captured; otherwise the first matching one names it.</summary>
        void IRequestHandler.OnResourceLoadComplete(ChromiumWebBrowser browser, string url, string text)
        {
            var cap = m_Caps.FirstOrDefault(c => Match(c.Url, url));
            if (cap == null && m_Caps.Count > 0) return;
            CurrLink = url;
            CurrText = text;
            m_Handler?.Invoke(cap?.Name ?? "", url, text);
        }
    }

    public static class Cefx
    {
        /// <summary>The folder of that name beside the program.</summary>
        public static string XamlPath(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
    }

    public static class SpiderProcess
    {
        public static string Name => Process.GetCurrentProcess().ProcessName;
    }
}
