/*
 * Holds display text, an arbitrary value and a color for one combo entry. ToString returns Text,
 * so lists that show items through ToString display it. When no color is passed, ColorObj is
 * default(Color), which is Color.Empty.
 */
using DevExpress.XtraBars;

namespace dalmetia
{
    public class MyComboColorItem
    {
        public string Text { get; set; }
        public object Value { get; set; }
        public System.Drawing.Color ColorObj { get; set; }
        public MyComboColorItem()
        {

        }
        public MyComboColorItem(string Txt1, object Value1, System.Drawing.Color ColorObj1 = default(System.Drawing.Color))
        {
            this.Text = Txt1;
            this.Value = Value1;
            this.ColorObj = ColorObj1;
        }
        public override string ToString()
        {
            return this.Text;
        }
    }
}
