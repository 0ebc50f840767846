/*
 * Gives DevExpress hyperlink labels a hand cursor, the Office2003 look and focus support, in two
 * variants that differ only in connection type.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace dalmetia
{
    public static class HyperlinkLabelControlExtensions
    {
        /// <summary>
        /// 设置为XP方式超级链接（超出字体范围■边框）
        /// </summary>
        public static void SetXPStype(this HyperlinkLabelControl i)
        {
            // In SetStyle the first false turns off the Windows XP theme and the second stops the
            // label following the application's default look and feel, so the Office2003 style is
            // the one actually used.
            i.Cursor = System.Windows.Forms.Cursors.Hand;  i.LookAndFeel.SetStyle(LookAndFeelStyle.Office2003, false, false);
            // The XP connection type is what draws the frame around the text; SetXPLinkStype below
            // uses Standard instead and keeps everything else the same.
            i.ConnectionType = DevExpress.XtraEditors.Repository.ConnectionType.XP;
            i.AllowFocused = true;
        }
        /// <summary>
        /// 设置为XP方式超级链接（仅仅是文字特征，无方框）
        /// </summary>
        public static void SetXPLinkStype(this HyperlinkLabelControl task)
        {
            task.Cursor = System.Windows.Forms.Cursors.Hand; task.LookAndFeel.SetStyle(LookAndFeelStyle.Office2003, false, false);
            task.ConnectionType = DevExpress.XtraEditors.Repository.ConnectionType.Standard;
            task.AllowFocused = true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool InsertInitializer(){return true;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void CancelInitializer(){ }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void VerifyInitializer(){ }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void CalculateInitializer(){ }
    }
}
