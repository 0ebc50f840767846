/*
 * A combo-box item that holds display text, a value and an extra object in public fields.
 */
namespace dalmetia
{
    /// <summary>
    /// 下拉选项: 显示文本, 值, 附加信息
    /// </summary>
    public class MyComboItem
    {
        public MyComboItem()
        {
        }

        public MyComboItem(string text, object value)
        {
            txt = text;
            val = value;
        }

        public string txt;
        public object val;
        public object cmt;

        public string ToText => txt;
        public object ToValue => val;

        /// <summary>
        /// Falls back from the text to the value's string and then to empty, so an item with null
        /// text still shows its value.
        /// </summary>
        public override string ToString() => txt ?? val?.ToString() ?? string.Empty;
    }
}
