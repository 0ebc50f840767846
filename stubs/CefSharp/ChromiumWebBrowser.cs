// Stand-in for CefSharp / CefSharp.WinForms (Chromium, not served here): reads a page over HTTP(S)
// or from a file for real (no JavaScript), keeps its address and HTML as the page source and shows
// the source as text. SiteRoot (env SHOP_SITE_ROOT, unset by default) reads the shop site's
// addresses from that root instead, as ROOT/host/path?query, so runs and tests serve their own pages.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CefSharp.WinForms;

namespace CefSharp
{
    public interface IRequestHandler
    {
        /// <summary>Before a request goes out: the handler may set its headers (cookies).</summary>
        void OnBeforeResourceLoad(ChromiumWebBrowser browser, string url, WebRequest request);
        /// <summary>A page was read: its address and its text.</summary>
        void OnResourceLoadComplete(ChromiumWebBrowser browser, string url, string text);
    }

    public interface IJsDialogHandler
    {
    }

    public static class WebBrowserExtensions
    {
        /// <summary>The page source once the current load has ended.</summary>
        public static async Task<string> GetSourceAsync(this ChromiumWebBrowser browser)
        {
            try { await browser.LoadTask; } catch { }
            return browser.Source;
        }
    }
}

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control
    {
        /// <summary>The shop site's root on a local server, e.g. http://127.0.0.1:8080/ (unset: the real site).</summary>
        public static string SiteRoot = Environment.GetEnvironmentVariable("SHOP_SITE_ROOT");
        /// <summary>The shop site's hosts (and their sub-domains).</summary>
        public static string[] SiteHosts = { "jd.com", "3.cn" };

        readonly TextBox m_View = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        CancellationTokenSource m_Cts;

        public ChromiumWebBrowser() { Controls.Add(m_View); }

        public string Address { get; private set; }
        public string Source { get; private set; } = "";
        public Task LoadTask { get; private set; } = Task.CompletedTask;
        public IRequestHandler RequestHandler { get; set; }
        public IJsDialogHandler JsDialogHandler { get; set; }

        public void Load(string url)
        {
            Stop();
            if (url.StartsWith("//")) url = "https:" + url;
            Address = url;
            var cts = m_Cts = new CancellationTokenSource();
            var read = Task.Run(() => Read(url), cts.Token);
            LoadTask = read.ContinueWith(t =>
            {
                if (cts.IsCancellationRequested) return;
                Source = t.IsFaulted ? "" : t.Result;
                RequestHandler?.OnResourceLoadComplete(this, url, Source);
                if (IsHandleCreated) BeginInvoke((Action)(() => m_View.Text = url + Environment.NewLine + Source));
            });
        }

        public void Stop() { m_Cts?.Cancel(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            m_View.Bounds = ClientRectangle;
        }

        /// <summary>The address actually read: the shop site's addresses go to SiteRoot when it is set.</summary>
        public static string MapAddress(string url)
        {
            if (string.IsNullOrEmpty(SiteRoot) || !Uri.TryCreate(url, UriKind.Absolute, out var uri) || uri.IsFile) return url;
            foreach (var h in SiteHosts)
                if (uri.Host == h || uri.Host.EndsWith("." + h))
                    return SiteRoot.TrimEnd('/') + "/" + uri.Host + uri.PathAndQuery;
            return url;
        }

        string Read(string url)
        {
            var request = WebRequest.Create(MapAddress(url));
            if (request is HttpWebRequest http) http.UserAgent = "Mozilla/5.0";
            RequestHandler?.OnBeforeResourceLoad(this, url, request);
            using (var response = request.GetResponse())
            {
                // 只认响应头里写明的 charset，否则按 UTF-8
                var type = response.ContentType ?? "";
                int at = type.IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
                var enc = Encoding.UTF8;
                try { if (at >= 0) enc = Encoding.GetEncoding(type.Substring(at + 8).Trim(' ', '"', ';')); } catch { }
                using (var reader = new StreamReader(response.GetResponseStream(), enc))
                    return reader.ReadToEnd();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Stop();
            base.Dispose(disposing);
        }
    }
}
