/*
 * Static helpers that hold a window handle and show messages in the UI.
 */
using System;
using VelrovikCommons;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using bstlib.Helpers;
using System.Drawing;

namespace app
{
    public class WelcomeHelper
    {
        /// <summary>
        /// Process-wide window handle kept in a static field; it stays IntPtr.Zero until set.
        /// </summary>
        public static IntPtr Handler
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BaoyueEmpHandler;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                BaoyueEmpHandler = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SendWelcomeMsg(string key, Color ivk = default)
        {
            VelrovikUI.DisplayMessage(key, ivk);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SendVersionMsg()
        {
            // The version text comes from Application.ProductVersion and is shown with
            // Color.Empty.
            VelrovikUI.DisplayMessage("版本：" + Application.ProductVersion, Color.Empty);
        }
        static IntPtr BaoyueEmpHandler = IntPtr.Zero;
    }
}
