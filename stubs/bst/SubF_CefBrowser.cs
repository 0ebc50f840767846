// Stand-in for the maker's library bst (not served here): a browser page over the CefSharp stand-in
// with the JS→C# method registry. No script runs here, so the registered methods are kept and are
// called through Call.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;

namespace bst
{
    public class SubF_CefBrowser : UserControl
    {
        /// <summary> Counts the calls made through the registry. </summary>
        public static int MethodIdentifier;

        readonly Dictionary<string, Func<IList<object>, object>> m_Methods = new Dictionary<string, Func<IList<object>, object>>();

        public ChromiumWebBrowser Browser { get; }
        public int SearchUID { get; }
        /// <summary> Gets the links the page resolves. </summary>
        public Action<dynamic> JdLinkResolveHandle { get; set; }

        public SubF_CefBrowser(string url) : this(url, null) { }

        public SubF_CefBrowser(string url, object tag, int searchUID = 0)
        {
            Tag = tag;
            SearchUID = searchUID;
            Browser = new ChromiumWebBrowser { Dock = DockStyle.Fill };
            Controls.Add(Browser);
            if (!string.IsNullOrEmpty(url)) Browser.Load(url);
        }

        public IRequestHandler RequestHandler { get => Browser.RequestHandler; set => Browser.RequestHandler = value; }
        public IJsDialogHandler JSDialogHandle { get => Browser.JsDialogHandler; set => Browser.JsDialogHandler = value; }

        /// <summary> Makes a C# method callable by the page under the name. </summary>
        public void Register(string name, Func<IList<object>, object> method) { m_Methods[name] = method; }

        /// <summary> Calls a registered method as the page's script would. </summary>
        public object Call(string name, params object[] args)
        {
            Interlocked.Increment(ref MethodIdentifier);
            return m_Methods[name](args);
        }
    }
}
