/*
 * Serves a fixed or computed HTML answer on a free loopback port and records the path, cookie
 * header and body of the latest request for tests to inspect. A background thread serves one
 * request at a time until Dispose stops the listener. Sta forwards to the shared UI-thread runner.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace tests.app_link
{
    /// <summary>A search-result page served on 127.0.0.1, and an STA runner.</summary>
    public sealed class LinkSite : IDisposable
    {
        /// <summary>
        /// The first item has an image, a price, a name with an entity, a comment count and a shop;
        /// the second has no image and no comment count and a bare price, so parsers meet both
        /// shapes.
        /// </summary>
        public const string Page = @"<html><body><ul class='gl-warp'>
<li class='gl-item' data-sku='1001'><div class='p-img'><a href='//item.jd.com/1001.html'><img data-lazy-img='//img.jd.com/1.jpg'/></a></div>
<div class='p-price'><strong><em>￥</em><i>5999.00</i></strong></div><div class='p-name'><a href='//item.jd.com/1001.html'><em>Phone &amp; Case</em></a></div>
<div class='p-commit'><strong><a>200+</a></strong></div><div class='p-shop'><a title='Shop A'>Shop A</a></div></li>
<li class='gl-item' data-sku='1002'><div class='p-name'><a href='//item.jd.com/1002.html'><em>Laptop</em></a></div><div class='p-price'><i>12.50</i></div>
<div class='p-shop'><a title='Shop B'>Shop B</a></div></li></ul></body></html>";

        readonly HttpListener m_Listener = new HttpListener();
        public readonly string Root;
        /// <summary>
        /// Written by the serving thread without locking; each holds only the most recent request
        /// and is read once that request has been answered.
        /// </summary>
        public string LastBody, LastPath, LastCookie;

        /// <summary>
        /// Wraps a body-only answer; a missing function, or one that returns null, serves Page, so
        /// this form never produces a 404.
        /// </summary>
        public LinkSite(Func<string, string> answer = null) : this((path, body) => answer?.Invoke(body) ?? Page) { }

        /// <summary>answer gets the path and the body sent; a null answer is a 404.</summary>
        public LinkSite(Func<string, string, string> answer)
        {
            // Binding to port 0 lets the OS pick a free port, which is read and released so that
            // HttpListener can claim it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Root = "http://127.0.0.1:" + port + "/";
            m_Listener.Prefixes.Add(Root);
            m_Listener.Start();
            new Thread(() =>
            {
                // GetContext throws once Stop is called; the empty catch swallows that, and
                // IsListening then ends the loop.
                while (m_Listener.IsListening)
                {
                    try
                    {
                        var ctx = m_Listener.GetContext();
                        LastPath = ctx.Request.Url.PathAndQuery;
                        LastCookie = ctx.Request.Headers["Cookie"];
                        LastBody = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                        var text = answer(LastPath, LastBody);
                        if (text == null) ctx.Response.StatusCode = 404;
                        var bytes = Encoding.UTF8.GetBytes(text ?? "");
                        ctx.Response.ContentType = "text/html; charset=utf-8";
                        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        ctx.Response.Close();
                    }
                    catch { }
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() { m_Listener.Stop(); }

        public static void Sta(Action action) => UiThread.Run(action);
    }
}
