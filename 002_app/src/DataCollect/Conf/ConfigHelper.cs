/*
 * Reads conf\Config.xml into a cached document on first use and serves settings from it. ReSetXml
 * drops the cache so that the next read reloads the file. The deploy type comes from the license,
 * not from the file.
 */
using System;
using System.IO;
using System.Xml.Linq;

namespace DataCollect.Conf
{
    /// <summary>
    /// 程序配置（conf\Config.xml）
    /// </summary>
    public static class ConfigHelper
    {
        static XDocument m_Xml;

        static XDocument Xml
        {
            get
            {
                if (m_Xml == null)
                {
                    var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "conf", "Config.xml");
                    // A missing file gives an empty config root, so AreaName then returns an empty
                    // string.
                    m_Xml = File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("config"));
                }
                return m_Xml;
            }
        }

        /// <summary>
        /// 部署类型：随授权 (ClientDataConf.LicenseObj)，无授权或已过期时为 0
        /// </summary>
        public static int CurrentDeployType
        {
            get
            {
                var lic = app.ClientDataConf.LicenseObj;
                // An expired license counts the same as no license; the expiry check uses local
                // time.
                return lic != null && lic.ExpireDate > System.DateTime.Now ? lic.DeployType : 0;
            }
        }

        /// <summary> 采集区域名 </summary>
        public static string AreaName => (string)Xml.Root.Element("AreaName") ?? "";

        /// <summary> 表格列配置文件夹 </summary>
        public static string filePath_Default_GridConf => bstcef.Cefx.XamlPath("GridCustomConf");

        /// <summary> 丢弃已读的配置，下次使用时重新读文件 </summary>
        public static void ReSetXml()
        {
            m_Xml = null;
        }
    }
}
