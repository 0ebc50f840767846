/*
 * Stores SKU rows in a SQLite table whose columns are JdSkuModel's writable properties, found by
 * reflection. A sku column declared UNIQUE ON CONFLICT REPLACE makes saving an existing sku
 * replace its old row. GetSku fetches one SKU through JdSkuSpider, checks whether its shop is new,
 * then saves. A static concurrent queue collects shop names.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Threading.Tasks;
using alvonor;
using DataCollect.CCL;
using DataCollect.Models;

namespace app
{
    /// <summary>
    /// SKU 的保存（SQLite 表 JdSku，同一 sku 只留最新一行）与读取
    /// </summary>
    public class JdSkuBLL : SQLite_BaseBLL<JdSkuModel>
    {
        /// <summary>
        /// Computed once per process. nId is left out because the table declares it as the
        /// autoincrement key, and GetProperties order sets both the column order and the parameter
        /// names.
        /// </summary>
        static readonly string[] m_Columns = typeof(JdSkuModel).GetProperties().Where(p => p.CanWrite && p.Name != "nId").Select(p => p.Name).ToArray();

        public JdSkuBLL() : this(GlobalInfo.DbInstance) { }

        public JdSkuBLL(string db) : base(db)
        {
            // Columns other than sku get no declared type.
            ExcuteNonQuery("CREATE TABLE IF NOT EXISTS JdSku (nId INTEGER PRIMARY KEY AUTOINCREMENT, "
                + string.Join(", ", m_Columns.Select(c => c == "sku" ? "sku TEXT UNIQUE ON CONFLICT REPLACE" : c)) + ")");
        }

        /// <summary> 保存一个 SKU，成功为 1 </summary>
        public int Save(JdSkuModel model)
        {
            var list = new object[m_Columns.Length, 2];
            for (int i = 0; i < m_Columns.Length; i++)
            {
                list[i, 0] = "@" + m_Columns[i];
                list[i, 1] = typeof(JdSkuModel).GetProperty(m_Columns[i]).GetValue(model);
            }
            // A false from Add counts as 0, so Save(list) sums successes: three models with one
            // failure return 2.
            return Add(list) ? 1 : 0;
        }

        /// <summary> 保存多个 SKU，返回保存的个数 </summary>
        public int Save(List<JdSkuModel> models)
        {
            return models.Sum(m => Save(m));
        }

        public Task<int> SaveAsync(JdSkuModel model)
        {
            return Task.Run(() => Save(model));
        }

        /// <summary> 已登录京东：程序的 Cookie 设置里有京东的 Cookie </summary>
        public Task<bool> LoginAccount()
        {
            return Task.FromResult(AppCookieSetting.GetRef().GetPageKey("JD") != null);
        }

        /// <summary>
        /// 读一个 SKU 的详情（商品 JSON，否则网页）并保存；onShop 得到它和它的店铺是否第一次出现
        /// </summary>
        public async Task GetSku(int nFrom, long sku, JdSkuSpider spider, Action<JdSkuModel, bool> onShop)
        {
            var model = new JdSkuModel { sku = sku.ToString() };
            await Task.Run(() =>
            {
                // A null spider is replaced by a new one, which builds its own browser engine.
                spider = spider ?? new JdSkuSpider();
                // The product page is read only when the JSON read fails.
                if (!spider.GetJson(model))
                    spider.GetByHtml(model);
                spider.JdSkuModelConvert(model);
            });
            // Runs before Save, so the row being saved can't make its own shop look known. An
            // empty JM_SHOP is never reported as new.
            var isNew = !string.IsNullOrEmpty(model.JM_SHOP) && SelectCount("sShopName = @shop", new SQLiteParameter("@shop", model.JM_SHOP)) == 0;
            Save(model);
            onShop?.Invoke(model, isNew);
        }
    }

    /// <summary>
    /// 新店铺队列
    /// </summary>
    public class RedirectIOThd_ShopAdd
    {
        public static readonly ConcurrentQueue<string> Shops = new ConcurrentQueue<string>();

        public void PushData(string shop) => Shops.Enqueue(shop);
    }
}
