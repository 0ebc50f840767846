using System.Drawing;
using System.Diagnostics;
using System.Resources;

namespace dalmetia.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager m_SchemaModel;
        private static global::System.Globalization.CultureInfo _InfoModel;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                return null;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        internal static global::System.Drawing.Bitmap date
        {
            get
            {
                return null;
            }
        }

        internal static global::System.Drawing.Bitmap home_hot_03
        {
            get
            {
                return null;
            }
        }

        internal static global::System.Drawing.Bitmap home_nor_03
        {
            get
            {
                return null;
            }
        }

        internal static global::System.Drawing.Bitmap icon_dot
        {
            get
            {
                return null;
            }
        }

        internal static global::System.Drawing.Bitmap NULL_16x16
        {
            get
            {
                return null;
            }
        }

        internal static global::System.Drawing.Bitmap Search_16x16
        {
            get
            {
                return null;
            }
        }

        internal static global::System.Drawing.Bitmap status_bk_0
        {
            get
            {
                return null;
            }
        }

        internal static global::System.Drawing.Bitmap status_sep_0
        {
            get
            {
                return null;
            }
        }

        internal static global::System.Drawing.Bitmap White_16x16
        {
            get
            {
                return null;
            }
        }

        internal static global::System.Drawing.Bitmap 期初完成
        {
            get
            {
                return null;
            }
        }

        internal static global::System.Drawing.Bitmap 期初未完成
        {
            get
            {
                return null;
            }
        }
    }
}
