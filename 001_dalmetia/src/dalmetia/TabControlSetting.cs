/*
 * Switches a WinForms TabControl between hidden and visible page headers, and holds string
 * constants that name column settings and column data types.
 */
namespace dalmetia
{
    public class TabControlSetting
    {

        public  static void HidTabOption(System.Windows.Forms.TabControl def)
        {
            //隐藏头部
            def.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            // Flat buttons with a fixed 0x1 item size collapse the header strip, leaving no
            // visible tabs to click; Fixed mode is what makes ItemSize take effect.
            def.ItemSize = new System.Drawing.Size(0, 1);
            def.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
        }

        public static void ShowTabOption(System.Windows.Forms.TabControl info)
        {
            //显示头部
            info.Appearance = System.Windows.Forms.TabAppearance.Normal;
            // Clearing ItemSize and leaving Fixed mode undoes the hidden header layout.
            info.ItemSize = System.Drawing.Size.Empty;
            info.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
        }
    }



    /// <summary>
    /// Key names for column settings; note that DataTypeName maps to the key DataType.
    /// </summary>
    public class ColumnConf
    {
        public const string Caption = "Caption";
        public const string FieldName = "FieldName";
        public const string Width = "Width";
        public const string MaxWidth = "MaxWidth";
        public const string MinWidth = "MinWidth";
        public const string Visible = "Visible";
        public const string Name = "Name";
        public const string DataTypeName = "DataType";
        public const string IsExported = "IsExported";
    }

    public class ColumnType
    {
        public const string TypeString = "string";
        public const string TypeInt32 = "int32";
        public const string TypeBool = "bool";
        public const string TypeJson = "json";
    }
}
