/*
 * Builds a static table of UI colours for six named skins, once per process, and exposes it
 * through the public SkinJson field as a Newtonsoft JArray. The table is flat. Each element is a
 * JObject holding a "name" property and exactly one colour property, so one skin's palette is
 * spread over consecutive elements rather than kept in one object. Colours are stored as strings
 * in two forms: a signed decimal ARGB integer from Color.ToArgb(), or a six-digit hex string such
 * as "#FFFFFF". Anything reading the table has to accept both forms. The enum numbers six skin
 * styles from 1, and nothing in this class refers to it.
 */
using System.Drawing;
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    /// <summary>
    /// Holds no instance state: everything lives in the static field that the static constructor
    /// fills.
    /// </summary>
    public class SkinConfig
    {
        /// <summary>
        /// Members start at 1, so default(ESkinStyleType), which is 0, matches no named member. A
        /// zero read from storage or left uninitialised has no name here.
        /// </summary>
        public enum ESkinStyleType
        {
            eSkinGreen    = 1,
            eSkinRed      = 2,
            eSkinBlue     = 3,
            eSkinCoffee   = 4,
            eSkinBrown    = 5,
            eSkinCyan     = 6
        }
        /// <summary>
        /// This field is public, static and writable, so every reader shares this one JArray
        /// instance. Adding, removing or editing elements, or reassigning the field, is seen by
        /// every later reader in the process.
        /// </summary>
        public static JArray SkinJson;

        /// <summary>
        /// The runtime runs this once, before the first access to any static member of the class.
        /// If a line here threw, the type would stay unusable for the rest of the process and
        /// accesses would raise TypeInitializationException.
        /// </summary>
        static SkinConfig()
        {
            // Each skin gets a block of 21 entries: 4 grid keys, then 17 toolbar and tab keys, in
            // the same key order for every skin. That makes 126 entries in total.
            var array    = new JArray();  //皮肤配色组合 skin名称 表头背景色 表头字体色 行背景色 行字体色 工具条背景色 工具条过滤背景色 工具条分割线煎蓝 saas工具按钮颜色 saas打开标签页颜色 Tab背景色 tab底部分割线色 tab字体色
            // Color.FromArgb(r, g, b) sets alpha to 255, so ToArgb() gives a negative int. For
            // 47,198,122 that is 0xFF2FC67A, i.e. -16777216 + 3131002 = -13646214, stored as the
            // string "-13646214". Parsing that string as an int and passing it to
            // Color.FromArgb(int) gives the colour back.
            array.Add(new JObject { { "name", new JValue("绿色") }, { "gridView_HeadColor", new JValue(Color.FromArgb(47, 198, 122).ToArgb() + "") } });
            // Hex strings like this have no alpha digits and a different format from the integer
            // strings, so a reader has to detect the leading '#' before converting.
            array.Add(new JObject { { "name", new JValue("绿色") }, { "gridView_HeadForeground", new JValue("#FFFFFF") } });
            // Row background #FFFFFF, row text #858585 and header text #FFFFFF are identical in
            // all six blocks. Only the header, toolbar and tab keys differ between skins.
            array.Add(new JObject { { "name", new JValue("绿色") }, { "gridView_RowColor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("绿色") }, { "gridView_RowForeground", new JValue("#858585") } });

            // The top toolbar colour equals the grid header colour in every block, so a skin's
            // header and toolbar always share one base colour.
            array.Add(new JObject { { "name", new JValue("绿色") }, { "toptoolbarColor", new JValue(Color.FromArgb(47, 198, 122).ToArgb() + "") } });
            // The filter toolbar colour 242,245,247 (stored as "-854537") is filed under the name
            // 灰白色 instead of the block's skin name, and the same entry repeats in every block.
            // Finding it therefore needs that name or the key alone; a lookup by key alone returns
            // six identical values.
            array.Add(new JObject { { "name", new JValue("灰白色") }, { "filtertoolbarColor", new JValue(Color.FromArgb(242, 245, 247).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("绿色") }, { "toptoolbarlineColor", new JValue(Color.FromArgb(47, 198, 122).ToArgb() + "") } });
            // Toolbar item colours are shades of the block's base colour. For green, the item
            // background 93,211,147 is lighter than the base 47,198,122, and the active item
            // 42,190,110 is darker.
            array.Add(new JObject { { "name", new JValue("绿色") }, { "toptoolbarItembackcolor", new JValue(Color.FromArgb(93, 211, 147).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("绿色") }, { "toptoolbarItemactivebackColor", new JValue(Color.FromArgb(42, 190, 110).ToArgb() + "") } });
            // The from and to tab background entries hold the same base colour in all six skins.
            array.Add(new JObject { { "name", new JValue("绿色") }, { "tabBackcolorfrom", new JValue(Color.FromArgb(47, 198, 122).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("绿色") }, { "tabBackcolorfrom", new JValue(Color.FromArgb(47, 198, 122).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("绿色") }, { "tabBackcolorto", new JValue(Color.FromArgb(47, 198, 122).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("绿色") }, { "tabheaderLinecolor", new JValue(Color.FromArgb(47, 198, 122).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("绿色") }, { "tabheaderforecolor", new JValue("#FFFFFF") } });
            // Selected tab text uses the named colour RoyalBlue in every skin, converted with the
            // same ToArgb string form as the computed colours.
            array.Add(new JObject { { "name", new JValue("绿色") }, { "tabheaderforecolorselect", new JValue(Color.RoyalBlue.ToArgb() + "") } });
            // The selected tab item, first-row and second-row selection colours all equal the base
            // colour in every block, and their text stays #FFFFFF.
            array.Add(new JObject { { "name", new JValue("绿色") }, { "tabheaderitemselectcolor", new JValue(Color.FromArgb(47, 198, 122).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("绿色") }, { "tabheaderitemfirstRowselectcolor", new JValue(Color.FromArgb(47, 198, 122).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("绿色") }, { "tabheaderitemfirstRowForecolor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("绿色") }, { "tabheaderitemsecondRowselectcolor", new JValue(Color.FromArgb(47, 198, 122).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("绿色") }, { "tabheaderitemsecondRowForecolor", new JValue("#FFFFFF") } });
            // In the green block, the toolbar line and tab header line reuse the base colour, and
            // the selected-item border uses the light tint 190,235,211. The other five skins use
            // one darker shade for all three instead.
            array.Add(new JObject { { "name", new JValue("绿色") }, { "tabheaderitemborderRowSelectcolor", new JValue(Color.FromArgb(190, 235, 211).ToArgb() + "") } });

            // Red block: base 240,75,75 is stored as "-1029301", and its lines and border use
            // 208,68,46.
            array.Add(new JObject { { "name", new JValue("红色") }, { "gridView_HeadColor", new JValue(Color.FromArgb(240, 75, 75).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "gridView_HeadForeground", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "gridView_RowColor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "gridView_RowForeground", new JValue("#858585") } });

            array.Add(new JObject { { "name", new JValue("红色") }, { "toptoolbarColor", new JValue(Color.FromArgb(240, 75, 75).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("灰白色") }, { "filtertoolbarColor", new JValue(Color.FromArgb(242, 245, 247).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "toptoolbarlineColor", new JValue(Color.FromArgb(208, 68, 46).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "toptoolbarItembackcolor", new JValue(Color.FromArgb(231, 104, 102).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "toptoolbarItemactivebackColor", new JValue(Color.FromArgb(236, 88, 85).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "tabBackcolorfrom", new JValue(Color.FromArgb(240, 75, 75).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "tabBackcolorfrom", new JValue(Color.FromArgb(240, 75, 75).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "tabBackcolorto", new JValue(Color.FromArgb(240, 75, 75).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "tabheaderLinecolor", new JValue(Color.FromArgb(208, 68, 46).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "tabheaderforecolor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "tabheaderforecolorselect", new JValue(Color.RoyalBlue.ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "tabheaderitemselectcolor", new JValue(Color.FromArgb(240, 75, 75).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "tabheaderitemfirstRowselectcolor", new JValue(Color.FromArgb(240, 75, 75).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "tabheaderitemfirstRowForecolor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "tabheaderitemsecondRowselectcolor", new JValue(Color.FromArgb(240, 75, 75).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "tabheaderitemsecondRowForecolor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("红色") }, { "tabheaderitemborderRowSelectcolor", new JValue(Color.FromArgb(208,68,46).ToArgb() + "") } });

            // Blue block: base 30,144,255 is stored as "-14774017", and its lines and border use
            // 0,145,234.
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "gridView_HeadColor", new JValue(Color.FromArgb(30, 144, 255).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "gridView_HeadForeground", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "gridView_RowColor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "gridView_RowForeground", new JValue("#858585") } });

            array.Add(new JObject { { "name", new JValue("蓝色") }, { "toptoolbarColor", new JValue(Color.FromArgb(30, 144, 255).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("灰白色") }, { "filtertoolbarColor", new JValue(Color.FromArgb(242, 245, 247).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "toptoolbarlineColor", new JValue(Color.FromArgb(0, 145, 234).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "toptoolbarItembackcolor", new JValue(Color.FromArgb(52, 150, 251).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "toptoolbarItemactivebackColor", new JValue(Color.FromArgb(27, 139, 253).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "tabBackcolorfrom", new JValue(Color.FromArgb(30, 144, 255).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "tabBackcolorfrom", new JValue(Color.FromArgb(30, 144, 255).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "tabBackcolorto", new JValue(Color.FromArgb(30, 144, 255).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "tabheaderLinecolor", new JValue(Color.FromArgb(0, 145, 234).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "tabheaderforecolor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "tabheaderforecolorselect", new JValue(Color.RoyalBlue.ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "tabheaderitemselectcolor", new JValue(Color.FromArgb(30, 144, 255).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "tabheaderitemfirstRowselectcolor", new JValue(Color.FromArgb(30, 144, 255).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "tabheaderitemfirstRowForecolor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "tabheaderitemsecondRowselectcolor", new JValue(Color.FromArgb(30, 144, 255).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "tabheaderitemsecondRowForecolor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("蓝色") }, { "tabheaderitemborderRowSelectcolor", new JValue(Color.FromArgb(0,145,234).ToArgb() + "") } });

            // Coffee block (咖啡色): base 109,76,65 is stored as "-9614271", and its darker lines and
            // border use 93,64,55.
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "gridView_HeadColor", new JValue(Color.FromArgb(109, 76, 65).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "gridView_HeadForeground", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "gridView_RowColor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "gridView_RowForeground", new JValue("#858585") } });

            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "toptoolbarColor", new JValue(Color.FromArgb(109, 76, 65).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("灰白色") }, { "filtertoolbarColor", new JValue(Color.FromArgb(242, 245, 247).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "toptoolbarlineColor", new JValue(Color.FromArgb(93, 64, 55).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "toptoolbarItembackcolor", new JValue(Color.FromArgb(141, 96, 84).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "toptoolbarItemactivebackColor", new JValue(Color.FromArgb(131, 79, 66).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "tabBackcolorfrom", new JValue(Color.FromArgb(109, 76, 65).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "tabBackcolorfrom", new JValue(Color.FromArgb(109, 76, 65).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "tabBackcolorto", new JValue(Color.FromArgb(109, 76, 65).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "tabheaderLinecolor", new JValue(Color.FromArgb(93, 64, 55).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "tabheaderforecolor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "tabheaderforecolorselect", new JValue(Color.RoyalBlue.ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "tabheaderitemselectcolor", new JValue(Color.FromArgb(109, 76, 65).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "tabheaderitemfirstRowselectcolor", new JValue(Color.FromArgb(109, 76, 65).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "tabheaderitemfirstRowForecolor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "tabheaderitemsecondRowselectcolor", new JValue(Color.FromArgb(109, 76, 65).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "tabheaderitemsecondRowForecolor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("咖啡色") }, { "tabheaderitemborderRowSelectcolor", new JValue(Color.FromArgb(93, 64, 55).ToArgb() + "") } });

            // Orange block (橙色): base 255,142,67 is stored as "-29117". With alpha and red both
            // 255, the value is -65536 + 142*256 + 67, which is why it lies between -65536 and -1.
            array.Add(new JObject { { "name", new JValue("橙色") }, { "gridView_HeadColor", new JValue(Color.FromArgb(255, 142, 67).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "gridView_HeadForeground", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "gridView_RowColor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "gridView_RowForeground", new JValue("#858585") } });

            array.Add(new JObject { { "name", new JValue("橙色") }, { "toptoolbarColor", new JValue(Color.FromArgb(255, 142, 67).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("灰白色") }, { "filtertoolbarColor", new JValue(Color.FromArgb(242, 245, 247).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "toptoolbarlineColor", new JValue(Color.FromArgb(245, 124, 0).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "toptoolbarItembackcolor", new JValue(Color.FromArgb(255, 155, 82).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "toptoolbarItemactivebackColor", new JValue(Color.FromArgb(255, 144, 85).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "tabBackcolorfrom", new JValue(Color.FromArgb(255, 142, 67).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "tabBackcolorfrom", new JValue(Color.FromArgb(255, 142, 67).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "tabBackcolorto", new JValue(Color.FromArgb(255, 142, 67).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "tabheaderLinecolor", new JValue(Color.FromArgb(245, 124, 0).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "tabheaderforecolor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "tabheaderforecolorselect", new JValue(Color.RoyalBlue.ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "tabheaderitemselectcolor", new JValue(Color.FromArgb(255, 142, 67).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "tabheaderitemfirstRowselectcolor", new JValue(Color.FromArgb(255, 142, 67).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "tabheaderitemfirstRowForecolor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "tabheaderitemsecondRowselectcolor", new JValue(Color.FromArgb(255, 142, 67).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "tabheaderitemsecondRowForecolor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("橙色") }, { "tabheaderitemborderRowSelectcolor", new JValue(Color.FromArgb(245, 124, 0).ToArgb() + "") } });

            // Pink block (樱花粉): base 255,138,128 is stored as "-30080". Its toolbar items use
            // lighter tints, 255,172,165 and 255,159,151, while its lines and border use the much
            // darker 191,54,12.
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "gridView_HeadColor", new JValue(Color.FromArgb(255, 138, 128).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "gridView_HeadForeground", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "gridView_RowColor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "gridView_RowForeground", new JValue("#858585") } });

            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "toptoolbarColor", new JValue(Color.FromArgb(255, 138, 128).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("灰白色") }, { "filtertoolbarColor", new JValue(Color.FromArgb(242, 245, 247).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "toptoolbarlineColor", new JValue(Color.FromArgb(191, 54, 12).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "toptoolbarItembackcolor", new JValue(Color.FromArgb(255, 172, 165).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "toptoolbarItemactivebackColor", new JValue(Color.FromArgb(255, 159, 151).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "tabBackcolorfrom", new JValue(Color.FromArgb(255, 138, 128).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "tabBackcolorfrom", new JValue(Color.FromArgb(255, 138, 128).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "tabBackcolorto", new JValue(Color.FromArgb(255, 138, 128).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "tabheaderLinecolor", new JValue(Color.FromArgb(191, 54, 12).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "tabheaderforecolor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "tabheaderforecolorselect", new JValue(Color.RoyalBlue.ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "tabheaderitemselectcolor", new JValue(Color.FromArgb(255, 138, 128).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "tabheaderitemfirstRowselectcolor", new JValue(Color.FromArgb(255, 138, 128).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "tabheaderitemfirstRowForecolor", new JValue("#FFFFFF") } });
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "tabheaderitemsecondRowselectcolor", new JValue(Color.FromArgb(255, 138, 128).ToArgb() + "") } });
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "tabheaderitemsecondRowForecolor", new JValue("#FFFFFF") } });
            // This is the last entry. The array now holds 126 objects in block order: 绿色, 红色, 蓝色,
            // 咖啡色, 橙色, 樱花粉.
            array.Add(new JObject { { "name", new JValue("樱花粉") }, { "tabheaderitemborderRowSelectcolor", new JValue(Color.FromArgb(191, 54, 12).ToArgb() + "") } });
            // The field is assigned only after every entry has been added, so SkinJson is never
            // seen holding a partly built table.
            SkinJson = array;
        }
    }
}
