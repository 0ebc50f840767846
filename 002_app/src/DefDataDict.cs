/*
 * Column-name constants for the t_goods product-link table.
 */
namespace app
{
    /// <summary>
    /// 商品链接表 t_goods 的列名
    /// </summary>
    public static class DefDataDict
    {
        public const string tcolTitle = "title";
        public const string tcolProductId = "product_id";
        public const string tcolProductUrl = "product_url";
        public const string tcolDetailUrl = "detail_url";
        public const string tcolShopName = "shop_name";
    }
}
