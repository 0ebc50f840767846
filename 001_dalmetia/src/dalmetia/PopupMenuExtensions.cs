using System.Windows.Forms;
using DevExpress.XtraBars;

namespace dalmetia
{
    public static class PopupMenuExtensions
    {
        /// <summary>
        /// Always returns false, so the key event is reported as not handled.
        /// </summary>
        public static bool AutoSeekShortcut(this PopupMenu key, KeyEventArgs visitor)
        {
            return false;
        }

        /// <summary>
        /// Every link must be a BarButtonItemLink, or the foreach cast throws. Enabled is set on
        /// the shared item, so its links in other menus change too.
        /// </summary>
        public static void SetAllMenuItemStatus(this PopupMenu instance, bool addpol)
        {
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
