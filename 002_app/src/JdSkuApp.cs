/*
 * Groups three small static helpers: two empty hooks, accessors that read embedded JSON templates
 * from this assembly, and a bulk insert of product-to-SKU pairs into the local SQLite database.
 */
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
        /// <summary>
        /// Each access reads the resource again and returns a new array.
        /// </summary>
        public static byte[] DefaultComposeTemplate => Read("DefaultComposeTemplate.json");

        public static byte[] JdLinkcomDataGridViewCustom => Read("JdLinkcomDataGridViewCustom.json");

        static byte[] Read(string name)
        {
            // The manifest name is "JdSkuApp.Properties." plus the file name, so a renamed
            // resource file changes the name that must be passed.
            using (var s = Assembly.GetExecutingAssembly().GetManifestResourceStream("JdSkuApp.Properties." + name))
            using (var m = new MemoryStream())
            {
                s.CopyTo(m);
                return m.ToArray();
            }
        }
    }
}

namespace JdSkuApp.DAL
{
    public static class JdDB
    {
        public static class Data
        {
            /// <summary>
            /// 产品与 SKU 的对照（本地 SQLite 库的 ProductData 表）
            /// </summary>
            public static class ProductData
            {
                public static void ProductDataBulkCopy(System.Collections.Generic.List<Cross.Models.JdUs.ProductData> list)
                {
                    var bll = new alvonor.SQLite_BaseBLL<Cross.Models.JdUs.ProductData>(DataCollect.CCL.GlobalInfo.DbInstance);
                    // Creates the table if missing before any insert. It has no unique column, so
                    // passing the same list twice stores each pair twice.
                    bll.ExcuteNonQuery("CREATE TABLE IF NOT EXISTS ProductData(productid TEXT, sku TEXT)");
                    foreach (var m in list)
                        bll.Add(new object[,] { { "@productid", m.productid }, { "@sku", m.sku } });
                }
            }
        }
    }
}
