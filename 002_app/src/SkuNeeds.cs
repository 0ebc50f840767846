namespace app
{
    /// <summary>
    /// SKU 页面用到、别处还没有的小工具
    /// </summary>
    static class SkuNeeds
    {
        /// <summary> ST.SSContainer 取出的值转成 int，不能转时为 def </summary>
        public static int ToInt32OrDefault(this object value, int def) => int.TryParse(value?.ToString(), out var n) ? n : def;
    }
}
