/*
 * Keyboard helpers for DevExpress popup menus. One turns a key press into a click on the menu item
 * whose caption carries that key as an ampersand mnemonic. The other enables or disables all of
 * the menu's items at once.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace dalmetia
{
    public static class PopupMenuExtensions
    {
        /// <summary>
        /// 按菜单项标题中的助记键 (如 "保存(&amp;S)") 找到可用项并点击; 找到返回 true, 按键标为已处理
        /// </summary>
        public static bool AutoSeekShortcut(this PopupMenu key, KeyEventArgs visitor)
        {
            // The Keys value of a letter or digit key equals its uppercase character code, e.g.
            // Keys.S gives "&S"; the caption is uppercased to match, so "(&s)" works too.
            string mnemonic = "&" + (char)visitor.KeyCode;
            foreach (BarItemLink link in key.ItemLinks)
            {
                // Only the first enabled match is clicked; disabled items are skipped even if
                // their mnemonic matches.
                if (link.Item.Enabled && link.Item.Caption.ToUpperInvariant().Contains(mnemonic))
                {
                    link.Item.PerformClick();
                    visitor.Handled = true;
                    return true;
                }
            }
            return false;
        }

        public static void SetAllMenuItemStatus(this PopupMenu instance, bool addpol)
        {
            // The loop casts every link to BarButtonItemLink, so a menu containing any other link
            // type throws InvalidCastException.
            foreach( BarButtonItemLink link in instance.ItemLinks)
            {
                link.Item.Enabled = addpol;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ReadInitializer(){return true;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void DisableInitializer(){ }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void DefineInitializer(){ }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void UpdateInitializer(){ }
    }
}
