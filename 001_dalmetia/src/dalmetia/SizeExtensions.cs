/*
 * Formats a Size as its width and height joined by a comma.
 */
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    public static class SizeExtensions
    {
        public static string GetDesc(this Size instance)
        {
            // Both parts are plain integer conversions, so new Size(800, 600) gives "800,600" and
            // a negative width keeps its sign, e.g. "-5,10".
            return instance.Width + "," + instance.Height;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveInitializer(int res_low) { return null; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CollectInitializer(){return true;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ManageInitializer(){ }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void PatchInitializer(){ }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void LogoutInitializer(){ }
    }
}
