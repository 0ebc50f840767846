/*
 * Works through a list of page URLs held in a shared SCrossPageData object. For each URL it
 * normalises the address, takes the trailing identifier and awaits IDescriptor, stopping that URL
 * early when a gate check or the fetch result says so. SCrossPageData carries the URL list, the
 * result, progress and message callbacks, a running flag and a bstcef.EngineControl, and
 * CrossPageData must be assigned before DoCollectAsync runs. PopAdapter keeps the engine's
 * EngineThreadsRunning counter in step with that running flag. CompareClient hands out one lazily
 * created shared spider.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using DataCollect.Models;
using DataCollect.DBHelper;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DataCollect.Helper;
using System.Drawing;
using JdSkuApp.Serialization;
namespace app
{
    public partial class JdSkuSpider
    {
        /// <summary>
        /// Per-run state and callbacks shared between the spider and whoever starts it, so results
        /// and progress leave the spider only through these delegates.
        /// </summary>
        public class SCrossPageData
        {
            private List<string> _InitializerMessage;
            /// <summary>
            /// Filled with a fresh instance by ReflectDecorator.
            /// </summary>
            internal static SCrossPageData ConnectDecorator;
            private Action<JdSkuModel> structMessage;
            private Action<List<JdSkuModel>> specificationMessage;
            private Action<int, int> issuerMessage;
            private Action<string, Color> _ConfigurationMessage;
            private bool _ManagerMessage;
            private bstcef.EngineControl m_TestsMessage;

            public SCrossPageData()
            {
            }
            /// <summary>
            /// Runs once, before the type is first used, calling PopMessage and then RateDecorator.
            /// </summary>
            static SCrossPageData()
            {
                ExpressionWorkerSerializer.PopMessage();
                SCrossPageData.RateDecorator();
            }
            internal static bool WriteDecorator()
            {
                return true;
            }

            /// <summary>
            /// Marks whether this object is currently counted in
            /// engine_control.EngineThreadsRunning; PopAdapter reads and flips it so the counter is
            /// changed at most once per transition.
            /// </summary>
            public bool IsRuning { get; set; }
            public bstcef.EngineControl engine_control
            {
                get { return this.m_TestsMessage; }
                set { this.m_TestsMessage = value; }
            }
            /// <summary>
            /// Walked in order by DoCollectAsync; a null list throws there.
            /// </summary>
            public List<string> urlList { set; get; }
            public Action<JdSkuModel> actShowSKU采集 { get; set; }
            public Action<List<JdSkuModel>> actShowLstSKU采集 { get; set; }
            public Action<int, int> actProgressBarValue { get; set; }
            public Action<string, System.Drawing.Color> actLog { get; set; }


            /// <summary>
            /// Returns a new default instance, not a copy of any existing one.
            /// </summary>
            internal static SCrossPageData CloneDecorator()
            {
                return new SCrossPageData();
            }

            internal static void ReflectDecorator()
            {
                SCrossPageData.ConnectDecorator = new SCrossPageData();
            }
            internal static void InvokeDecorator()
            {
            }
            internal static void RateDecorator()
            {
            }
        }

        public static string SpiderName;

        /// <summary>
        /// Reads ConfigFileHelper.SpiderConfig on every access rather than caching it.
        /// </summary>
        public static SpiderConf Conf
        {
            get { return ConfigFileHelper.SpiderConfig; }
        }
        private SCrossPageData filterAdapter;



        public SCrossPageData CrossPageData
        {
            get { return filterAdapter; }
            set { filterAdapter = value; }
        }

        private int _MerchantAdapter;

        private string m_SchemaAdapter;

        private static JdSkuSpider SelectClient;

        /// <summary>
        /// Calls InitClient, DeleteClient and VisitClient before filling SpiderName.
        /// </summary>
        static JdSkuSpider()
        {
            ExpressionWorkerSerializer.PopMessage();
            JdSkuSpider.InitClient();
            JdSkuSpider.DeleteClient();
            JdSkuSpider.VisitClient();
            // AddClient's result comes only from bstcef.SpiderProcess.Name, whatever number is
            // passed.
            SpiderName = (string)JdSkuSpider.AddClient(17914);
        }

        public JdSkuSpider()
        {
        }

        /// <summary>
        /// 采集京东SKU
        /// </summary>
        /// <returns></returns>
        public async Task DoCollectAsync()
        {
            // URLs are processed one at a time, each awaited before the next; an exception ends
            // the loop and skips the remaining URLs.
            List<string> lstUrl = CrossPageData.urlList;
            foreach (string item in lstUrl)
            {
                await InitDescriptor(item);
            }
        }

        private async Task InitDescriptor(string first)
        {

            var strUrl = first;
            if (strUrl.IndexOf("?") == -1)
                strUrl = "https:" + strUrl;
            else strUrl = "https:" + strUrl.Substring(0, strUrl.IndexOf("?"));
            // Strips ".html" and keeps the text after the last slash, so the example gives the
            // identifier "12345".
            m_SchemaAdapter = strUrl.Replace(".html", "").Substring(strUrl.Replace(".html", "").LastIndexOf("/") + 1);
            L("开始采集:" + m_SchemaAdapter);

            // A false result ends only this URL; DoCollectAsync moves on to the next.
            if (!AssetDescriptor())
            {
                L("采集停止" + this.m_SchemaAdapter);
                return;
            }

            // A zero result from IDescriptor ends this URL after reporting the full address.
            if (await IDescriptor(strUrl) == 0)
            {
                L("获取第1次网页失败:" + strUrl);
                return;
            }
            if (!PrepareDescriptor())
            {
                return;
            }
        }

        private Task ExcludeDescriptor()
        {
            return Task.FromResult(0);
        }

        private bool PrepareDescriptor()
        {
            return true;
        }

        private void InvokeDescriptor(string ident)
        {
        }

        private bool AssetDescriptor()
        {
            return true;
        }

        /// <summary>
        /// If the engine is running and this object is not yet counted, the counter goes up once.
        /// If the engine has stopped and this object was counted, the counter goes down once. For
        /// example, a counter of 2 becomes 3 on the first running call, stays 3 on later ones, and
        /// returns to 2 once the engine stops.
        /// </summary>
        private bool PopAdapter()
        {
            JdSkuSpider.VisitClient();
            if (this.CrossPageData.engine_control.IsRuning)
            {
                if (!this.CrossPageData.IsRuning)
                    ++this.CrossPageData.engine_control.EngineThreadsRunning;
                this.CrossPageData.IsRuning = true;
                return true;
            }
            if (this.CrossPageData.IsRuning)
            {
                --this.CrossPageData.engine_control.EngineThreadsRunning;
                this.CrossPageData.IsRuning = false;
            }
            this.L("SCrossPageData.AssetDescriptor");
            return false;
        }

        /// <summary>
        /// Gives the same result as PopAdapter.
        /// </summary>
        private bool AddAdapter()
        {
            JdSkuSpider.VisitClient();
            return this.PopAdapter();
        }

        private void VisitAdapter(string spec)
        {
        }

        private void AwakeAdapter(string last)
        {
        }

        private bool CollectAdapter()
        {
            return true;
        }

        private void PushAdapter(string ident)
        {
        }

        private void RevertDescriptor(string instance)
        {
        }

        /// <summary>
        /// "30" and "40" make a single IDescriptor call. "20" and every other value retry while the
        /// result is zero. With max_ivk2 = 3, three failures stop the loop at hasReTry = 3, which
        /// makes three calls in all. A max_ivk2 of 1 or less allows one call.
        /// </summary>
        private async Task RunDescriptor(string var1, JObject b, string proc, int max_ivk2)
        {
            var v3 = proc == "20";
            if (v3)
            {
                int hasReTry = 0;
                while (true)
                {
                    if (await IDescriptor(var1) == 0)
                    {
                        if (++hasReTry < max_ivk2)
                            continue;
                    }
                    // Returning here keeps "20" from falling through to the checks below.
                    return;
                }
            }
            var v2 = proc == "30";
            if (v2)
            {
                await IDescriptor(var1);
            }
            else
            {
                var v4 = proc == "40";
                if (v4)
                {
                    await IDescriptor(var1);
                }
                else
                {
                    int hasReTry = 0;
                    while (true)
                    {
                        if (await IDescriptor(var1) == 0 && ++hasReTry < max_ivk2)
                            continue;
                        break;
                    }
                }
            }
        }

        internal static object AddClient(int removeVAt)
        {
            return bstcef.SpiderProcess.Name;
        }

        /// <summary>
        /// True once the static constructor has set a non-empty SpiderName.
        /// </summary>
        internal static bool PrepareClient()
        {
            return !string.IsNullOrEmpty(JdSkuSpider.SpiderName);
        }

        /// <summary>
        /// The first call creates the spider and stores it in SelectClient; later calls return that
        /// same object.
        /// </summary>
        internal static JdSkuSpider CompareClient()
        {
            return JdSkuSpider.SelectClient ?? (JdSkuSpider.SelectClient = new JdSkuSpider());
        }

        internal static void DeleteClient()
        {
        }

        internal static void VisitClient()
        {
        }

        internal static void InitClient()
        {
        }

        /// <summary>
        /// Returns true for any argument, including null.
        /// </summary>
        internal static bool CallClient(object b)
        {
            return true;
        }
    }
}
