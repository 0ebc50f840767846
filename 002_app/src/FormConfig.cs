/*
 * Holds the SKU page's settings and the data object passed to the local web pages. rdataImpl turns
 * the API server address and the load/setup suffixes into full URLs. instance is the root object,
 * and child objects are built from a parent so they keep its server and product.
 */
using System;
using DataCollect.Models;

namespace app
{
    /// <summary>
    /// SKU页面的配置
    /// </summary>
    public static class FormConfig
    {
        public static string FormTitle = "SKU采集";
        public static string CollectSearchContent = "";
        public static int PosSplitter = 420;
        /// <summary> 规则页（相对于 API 服务器） </summary>
        public static string RulePath = "rule.html";
        /// <summary> 读取/保存地址后缀，__SAVE__ 由调用处换成目录 </summary>
        public static string URL_LoadSuffix = "api/__SAVE__/load";
        public static string URL_SetupSuffix = "api/setup";
        /// <summary> 本地网页资源目录 </summary>
        public static string xCEF_ResPath = bstcef.Cefx.XamlPath("xCEF").Replace('\\', '/').TrimStart('/');
        public static string ACTIVITY_CID = "652";
        public static string LAST_UPDATEDAY = "2024-06-18";
        /// <summary> API 服务器与搜索地址：环境变量 SKU_API_SERVER 设置，默认本机 </summary>
        public static string ApiServer = Environment.GetEnvironmentVariable("SKU_API_SERVER") ?? "http://127.0.0.1:8090/";
    }

    /// <summary>
    /// 传给本地网页的数据：API 服务器、商品与读写地址
    /// </summary>
    public class rdataImpl
    {
        public static rdataImpl instance = new rdataImpl(null, "jd", "", FormConfig.URL_LoadSuffix, FormConfig.URL_SetupSuffix);
        public static rdataImpl child;

        public string apiserver = FormConfig.ApiServer;
        public string searchurl = FormConfig.ApiServer + "search.html";
        public string platform;
        public string cookie;
        public string readsuffix;
        public string setupsuffix;
        public JdSkuModel Product;

        public rdataImpl(JdSkuModel product, string platform, string cookie, string loadSuffix, string setupSuffix)
        {
            Product = product;
            this.platform = platform;
            this.cookie = cookie;
            readsuffix = apiserver + loadSuffix;
            setupsuffix = apiserver + setupSuffix;
        }

        public rdataImpl(rdataImpl parent, string loadSuffix, string setupSuffix)
            : this(parent.Product, parent.platform, parent.cookie, loadSuffix, setupSuffix)
        {
            // The chained constructor built the URLs from FormConfig.ApiServer. Overwriting and
            // recomputing them here makes a child use its parent's server, even if ApiServer
            // changed after the parent was made.
            apiserver = parent.apiserver;
            searchurl = parent.searchurl;
            readsuffix = apiserver + loadSuffix;
            setupsuffix = apiserver + setupSuffix;
        }
    }
}
