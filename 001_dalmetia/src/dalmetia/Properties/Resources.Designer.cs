using System.Drawing;
using System.Diagnostics;
using System.Resources;

namespace dalmetia.Properties
{
    internal partial class Resources
    {
        // 图片作为嵌入资源 Images/*.png 随程序集发布
        static global::System.Drawing.Bitmap Image(string name)
        {
            var st = typeof(Resources).Assembly.GetManifestResourceStream("dalmetia.Properties.Images." + name + ".png");
            return st == null ? null : new global::System.Drawing.Bitmap(st);
        }

        internal static global::System.Drawing.Bitmap date
        {
            get
            {
                return Image("date");
            }
        }

        internal static global::System.Drawing.Bitmap home_hot_03
        {
            get
            {
                return Image("home_hot_03");
            }
        }

        internal static global::System.Drawing.Bitmap home_nor_03
        {
            get
            {
                return Image("home_nor_03");
            }
        }

        internal static global::System.Drawing.Bitmap icon_dot
        {
            get
            {
                return Image("icon_dot");
            }
        }

        internal static global::System.Drawing.Bitmap NULL_16x16
        {
            get
            {
                return Image("NULL_16x16");
            }
        }

        internal static global::System.Drawing.Bitmap Search_16x16
        {
            get
            {
                return Image("Search_16x16");
            }
        }

        internal static global::System.Drawing.Bitmap status_bk_0
        {
            get
            {
                return Image("status_bk_0");
            }
        }

        internal static global::System.Drawing.Bitmap status_sep_0
        {
            get
            {
                return Image("status_sep_0");
            }
        }

        internal static global::System.Drawing.Bitmap White_16x16
        {
            get
            {
                return Image("White_16x16");
            }
        }

        internal static global::System.Drawing.Bitmap 期初完成
        {
            get
            {
                return Image("期初完成");
            }
        }

        internal static global::System.Drawing.Bitmap 期初未完成
        {
            get
            {
                return Image("期初未完成");
            }
        }
    }
}
