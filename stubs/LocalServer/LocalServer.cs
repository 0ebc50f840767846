// Stand-in for the maker's local server (a WCF service on the LAN, not available here): a plain HTTP
// listener on 127.0.0.1 that registers each client's window handle and login and answers with a welcome.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace LocalServer
{
    public class LocalServerHost : IDisposable
    {
        readonly HttpListener m_Listener = new HttpListener();

        /// <summary> 已登记的客户端: 窗口句柄 -> 登录信息 (JSON) </summary>
        public Dictionary<long, string> Clients { get; } = new Dictionary<long, string>();

        public string Welcome { get; set; } = "欢迎使用";

        /// <summary> 在 127.0.0.1:port 上开始服务 </summary>
        public LocalServerHost(int port)
        {
            m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_Listener.Start();
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await m_Listener.GetContextAsync(); }
                catch (Exception) { return; }
                string body;
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                int status = 404;
                string answer = "";
                if (ctx.Request.Url.AbsolutePath == "/InitClientProxy" && long.TryParse(ctx.Request.QueryString["hwnd"], out var hwnd) && hwnd != 0)
                {
                    lock (Clients) Clients[hwnd] = body;
                    status = 200;
                    answer = Welcome;
                }
                var bytes = Encoding.UTF8.GetBytes(answer);
                ctx.Response.StatusCode = status;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose() => m_Listener.Close();
    }
}
