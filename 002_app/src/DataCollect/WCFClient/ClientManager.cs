/*
 * Registers the client with the local HTTP service at WCFConstant.server. The window handle goes
 * in the query string and the login details go in a JSON body. Any non-empty reply is shown as a
 * welcome message.
 */
using System;
using System.Net;
using System.Text;
using DataCollect.CCL;
using DataCollect.Helper;
using Newtonsoft.Json;

namespace DataCollect.WCFClient
{
    /// <summary>
    /// 本地服务的客户端
    /// </summary>
    public static class ClientManager
    {
        /// <summary>
        /// 向本地服务 (WCFConstant.server) 登记主窗口句柄和登录信息，显示服务发来的欢迎消息；失败时抛出异常
        /// </summary>
        public static void InitClientProxy(IntPtr hwnd, LogInModel login)
        {
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                // UploadString sends a POST, and network or HTTP errors leave this method as
                // WebException.
                var welcome = wc.UploadString("http://" + WCFConstant.server + "/InitClientProxy?hwnd=" + hwnd.ToInt64(), JsonConvert.SerializeObject(login));
                if (!string.IsNullOrEmpty(welcome))
                    app.WelcomeHelper.SendWelcomeMsg(welcome);
            }
        }
    }
}
