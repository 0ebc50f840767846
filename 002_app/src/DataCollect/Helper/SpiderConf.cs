/*
 * Loads conf\SpiderConf.json into a cached SpiderConf on the first request and falls back to
 * built-in defaults when the file is absent. The helpers read the logging colours and skip rate
 * from that one cached object. The cache is never cleared, so later edits to the file are not
 * picked up.
 */
using System;
using System.Drawing;
using System.IO;
using Newtonsoft.Json;
using VelrovikCommons;

namespace DataCollect.Helper
{
    /// <summary>
    /// 采集配置（conf\SpiderConf.json）
    /// </summary>
    public class SpiderConf
    {
        public CommonConf Common { get; set; } = new CommonConf();
        public KeywordCapConf KeywordCap { get; set; } = new KeywordCapConf();

        public class CommonConf
        {
            /// <summary>
            /// Delay in milliseconds, default 1000.
            /// </summary>
            public int 延迟毫秒CommDelay { get; set; } = 1000;
            public string LogColorInfo { get; set; } = "Black";
            public string LogColorError { get; set; } = "Red";
            /// <summary> 跳过请求的几率 0-1 </summary>
            public double SkipHttpChanceRate { get; set; }
        }

        public class KeywordCapConf
        {
            public string CookieStr { get; set; } = "";
        }
    }

    public static class SpiderConfHelper
    {
        static SpiderConf m_Conf;

        /// <summary> 首次调用时读配置文件，没有文件时用默认值 </summary>
        public static SpiderConf Get()
        {
            if (m_Conf == null)
            {
                var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "conf", "SpiderConf.json");
                // Keys missing from the JSON keep the initializer defaults, because the objects
                // are built by their constructors before the file's values are applied.
                m_Conf = File.Exists(file) ? JsonConvert.DeserializeObject<SpiderConf>(File.ReadAllText(file)) : new SpiderConf();
            }
            return m_Conf;
        }
    }

    public static class ConfigFileHelper
    {
        public static SpiderConf SpiderConfig => SpiderConfHelper.Get();
    }

    public static class JdSkuXmlHelper
    {
        /// <summary>
        /// The colour names, "Black" and "Red" by default, are turned into Color values by
        /// VelrovikUI.ColorConvert.
        /// </summary>
        public static Color GetLogColorInfo() => VelrovikUI.ColorConvert(SpiderConfHelper.Get().Common.LogColorInfo);
        public static Color GetLogColorError() => VelrovikUI.ColorConvert(SpiderConfHelper.Get().Common.LogColorError);
        public static double GetSkipHttpChanceRate() => SpiderConfHelper.Get().Common.SkipHttpChanceRate;
    }
}
