using System.IO;
using System.Reflection;

namespace JdSkuApp.Serialization
{
    /// <summary>
    /// 静态构造时调用的钩子（空）
    /// </summary>
    public static class ExpressionWorkerSerializer
    {
        public static void PopMessage()
        {
        }

        public static void GetCode()
        {
        }
    }
}

namespace JdSkuApp.Properties
{
    /// <summary>
    /// 程序资源：表格配置的 JSON 模板
    /// </summary>
    public static class Resources
    {
        public static byte[] DefaultComposeTemplate => Read("DefaultComposeTemplate.json");

        public static byte[] JdLinkcomDataGridViewCustom => Read("JdLinkcomDataGridViewCustom.json");

        static byte[] Read(string name)
        {
            using (var s = Assembly.GetExecutingAssembly().GetManifestResourceStream("JdSkuApp.Properties." + name))
            using (var m = new MemoryStream())
            {
                s.CopyTo(m);
                return m.ToArray();
            }
        }
    }
}
