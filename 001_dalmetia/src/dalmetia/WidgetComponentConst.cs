/*
 * A column-config separator, a repeat limit and four default option objects for the filter area.
 * Each option property builds a new JObject on every read, so one caller's changes do not reach
 * other readers. Only the customer filter starts hidden.
 */
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    /// <summary>
    /// 表格组件常量: 列配置分隔符, 标题重复数, 筛选区默认选项
    /// </summary>
    public static class WidgetComponentConst
    {
        public const char CHAR_SPLIT2 = '|';
        public const int INT_MAXREPEAT = 1;

        // 组合筛选
        public static JObject CompositeOpt => new JObject { ["type"] = "composite", ["visible"] = true };
        // 可变筛选
        public static JObject AlterFilterVisualOpt => new JObject { ["type"] = "alter", ["visible"] = true };
        // 常规筛选
        public static JObject OrdFilterVisualOpt => new JObject { ["type"] = "ord", ["visible"] = true };
        // 自定义筛选
        public static JObject CustomerFilterVisualOpt => new JObject { ["type"] = "customer", ["visible"] = false };
    }
}
