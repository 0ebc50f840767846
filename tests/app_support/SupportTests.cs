/*
 * Covers the program's support services: the log file, the log view and the error log, start-up
 * set-up, link hashing and the per-session duplicate check, the standard-link line, the
 * licence-based deploy type, registration with a local server, and cookie settings. Tests that
 * build windows go through Sta. Tests that change process-wide statics (licence, server address,
 * the cookie singleton) restore them in finally blocks so that later tests start from the same
 * state.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using app;
using DataCollect.CCL;
using DataCollect.Conf;
using DataCollect.Helper;
using DataCollect.Models;
using Newtonsoft.Json.Linq;
using VelrovikCommons;
using Xunit;

namespace tests.app_support
{
    public class SupportTests
    {
        /// <summary>
        /// Runs the action through UiThread.Run, for tests that create WinForms windows.
        /// </summary>
        internal static void Sta(Action act) => UiThread.Run(act);

        /// <summary>
        /// Opening with FileShare.ReadWrite lets the log be read while the logger still holds it
        /// open for writing; a reader that refuses sharing could fail with a sharing violation.
        /// </summary>
        static string ReadShared(string file)
        {
            using (var s = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var r = new StreamReader(s)) return r.ReadToEnd();
        }

        /// <summary> P15: a log line reaches the system log file and the main window's log view, in its colour. </summary>
        [Fact]
        public void LogLineReachesFileAndView()
        {
            Sta(() =>
            {
                var view = new MainFrame().Controls.OfType<RichTextBox>().Single();
                var text = "日志行 " + Guid.NewGuid();
                LogHelper.AddLog(text, "Red");
                Assert.Contains(text, ReadShared(AppGlobal.SystemLogFile));
                Assert.Contains(text, view.Text);
                // Selects the first character of the new line so that SelectionColor reports the
                // colour the line was written in, which must match the "Red" given to AddLog.
                view.Select(view.Text.IndexOf(text), 1);
                Assert.Equal(Color.Red.ToArgb(), view.SelectionColor.ToArgb());
                // Disposing the window keeps the MainFrame built for this test from staying open
                // into later tests.
                view.FindForm().Dispose();
            });
        }

        /// <summary> P15: the start sets up the system log and TLS 1.2. </summary>
        [Fact]
        public void StartSetsUpLogAndTls()
        {
            Assert.True(AppStart.GetRef().DoStart());
            // SecurityProtocol is a flags value that may hold other protocols too, so only the
            // Tls12 bit is tested.
            Assert.True((System.Net.ServicePointManager.SecurityProtocol & SecurityProtocolType.Tls12) != 0);
            Assert.Contains("程序启动", ReadShared(AppGlobal.SystemLogFile));
            var text = "运行 " + Guid.NewGuid();
            // A line written straight through log4net after DoStart must land in RLogFile, so the
            // start must have configured log4net's output.
            log4net.LogManager.GetLogger(typeof(SupportTests)).Info(text);
            Assert.Contains(text, ReadShared(AppGlobal.RLogFile));
        }

        /// <summary> LogHelper.Error goes to the error log and shows red. </summary>
        [Fact]
        public void ErrorReachesErrorLog()
        {
            var text = "错误 " + Guid.NewGuid();
            LogHelper.Error(text, new InvalidOperationException("inner"));
            var log = ReadShared(AppGlobal.ErrorLogFile);
            Assert.Contains(text, log);
            Assert.Contains("inner", log);
        }

        /// <summary> P16: the md5 of the link's id padded to 12 digits; a second row with the same id is a duplicate until the session is cleared. </summary>
        [Fact]
        public void Md5AndDuplicateCheck()
        {
            Assert.Equal("25cbf45c4c182992d6a3da2735022173", JdLinkHelper.GetMd5(new JdLinkModel { sProductId = "123" }));

            var rec = RecordExistor.GetRef();
            // Clearing first keeps ids recorded by earlier tests from making the first check
            // report a duplicate.
            rec.ClearSession();
            Assert.False(rec.ExistRecord_链接(new JdLinkModel { SkuId = "100012043978" }));
            Assert.True(rec.ExistRecord_链接(new JdLinkModel { SkuId = "100012043978" }));
            Assert.False(rec.ExistRecord_SKU(new JdSkuModel { InSkuId = "1", SkuId = "2" }));
            // The second model sets only sFromId and sMainSkuId, to the values the first gave
            // InSkuId and SkuId, yet counts as a duplicate: both property pairs must form the same
            // key.
            Assert.True(rec.ExistRecord_SKU(new JdSkuModel { sFromId = "1", sMainSkuId = "2" }));
            rec.ClearSession();
            Assert.False(rec.ExistRecord_链接(new JdLinkModel { SkuId = "100012043978" }));
        }

        /// <summary> P16: the standard-link text is the first line holding the marker. </summary>
        [Fact]
        public void StdLinkIsTheMarkedLine()
        {
            // Both later lines contain the marker, but only the first match is returned whole;
            // "a\nb" has no match and gives null.
            Assert.Equal("已下架 2", JdLinkHelper.GetStdLink("a\n已下架 2\n已 3"));
            Assert.Null(JdLinkHelper.GetStdLink("a\nb"));
        }

        /// <summary> P19: the deploy type follows the licence; none or expired is not 1. </summary>
        [Fact]
        public void DeployTypeFollowsLicence()
        {
            // The finally block puts LicenseObj back to null so that later tests never see a
            // licence left over from here.
            try
            {
                ClientDataConf.LicenseObj = null;
                Assert.NotEqual(1, ConfigHelper.CurrentDeployType);
                // DeployType is 1 but the licence expired a day ago, so the expiry date is checked
                // as well as the type.
                ClientDataConf.LicenseObj = new LicenseModel { DeployType = 1, ExpireDate = DateTime.Now.AddDays(-1) };
                Assert.NotEqual(1, ConfigHelper.CurrentDeployType);
                ClientDataConf.LicenseObj = new LicenseModel { DeployType = 1, ExpireDate = DateTime.Now.AddDays(1) };
                Assert.Equal(1, ConfigHelper.CurrentDeployType);
            }
            finally { ClientDataConf.LicenseObj = null; }
        }

        /// <summary> P18: Init registers the main window's handle with the local-server stand-in, whose welcome reaches the log view. </summary>
        [Fact]
        public void InitReachesLocalServer()
        {
            // Binding port 0 lets the system choose a free port, which is read and then released
            // for the server set up further down.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var old = WCFConstant.server;
            WCFConstant.server = "127.0.0.1:" + port;
            try
            {
                Sta(() =>
                {
                    string msg = "";
                    var frame = new MainFrame();
                    WCFClientInit.m_MainFrame = frame;
                    // Nothing listens on that port yet, so Init must fail and leave a non-empty
                    // message.
                    Assert.False(WCFClientInit.Init(ref msg));
                    Assert.NotEqual("", msg);
                    using (var server = new LocalServer.LocalServerHost(port) { Welcome = "你好" })
                    {
                        var view = new TextBox { Multiline = true };
                        VelrovikUI.View = view;
                        Assert.True(WCFClientInit.Init(ref msg));
                        VelrovikUI.View = null;
                        // The server's Clients are keyed by the main window's handle as a long;
                        // the registration text must carry the configured ip.
                        Assert.Contains("\"ip\":\"" + WCFConstant.ip + "\"", server.Clients[frame.Handle.ToInt64()]);
                        Assert.Contains("你好", view.Text);
                    }
                    // The static main-frame reference is cleared before the window is disposed, so
                    // no later code reaches a disposed frame through it.
                    WCFClientInit.m_MainFrame = null;
                    frame.Dispose();
                });
            }
            finally { WCFConstant.server = old; }
        }

        /// <summary> P13: keys set and saved come back after a reload; an old-syntax or unreadable file starts empty. </summary>
        [Fact]
        public void CookiesSaveReloadAndLookUp()
        {
            var dir = Path.Combine(Application.StartupPath, "conf");
            var file = Path.Combine(dir, "AppCookieSetting.ini");
            // Records whether the conf directory was missing, so the finally block deletes only a
            // directory this test created.
            bool made = !Directory.Exists(dir);
            Directory.CreateDirectory(dir);
            var field = typeof(AppCookieSetting).GetField("m_Method", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                var set = AppCookieSetting.GetRef();
                set.SetPageKey("jd_link", new JObject { ["cookie"] = "pin=abc" });
                Assert.True(set.SaveCookies());
                // Clearing the private static m_Method makes the next GetRef build a fresh
                // instance, which must reread the saved file.
                field.SetValue(null, null);
                Assert.Equal("pin=abc", (string)AppCookieSetting.GetRef().GetPageKey("jd_link")["cookie"]);
                Assert.Null(AppCookieSetting.GetRef().GetPageKey("jd_sku"));

                // An INI-style section is the old syntax; the loader expects JSON, so nothing is
                // loaded and the key is absent.
                File.WriteAllText(file, "[Cookies]\njd_link=1");
                field.SetValue(null, null);
                Assert.Null(AppCookieSetting.GetRef().GetPageKey("jd_link"));

                // Truncated JSON cannot be parsed, and loading must still give empty settings
                // instead of throwing.
                File.WriteAllText(file, "{\"jd_link\":");
                field.SetValue(null, null);
                Assert.Null(AppCookieSetting.GetRef().GetPageKey("jd_link"));
            }
            finally
            {
                field.SetValue(null, null);
                File.Delete(file);
                if (made) Directory.Delete(dir, true);
            }
        }
    }
}
