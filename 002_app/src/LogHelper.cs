/*
 * Static logging helpers: each message goes to the system log file and is then shown in the UI in
 * a color. A color name defaults to "BLACK" and is converted by VelrovikUI, while Error also
 * records the exception in the error log and shows the message in red.
 */
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using bstlib.Helpers;
using VelrovikCommons;

namespace app
{
    public class LogHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddLog(string first, string ord = "BLACK")
        {
            AddLog(first, VelrovikUI.ColorConvert(ord));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddLog(string last, Color cust)
        {
            // 写日志文件，再显示到登记的日志视图 (VelrovikUI.View)
            AppLog.SystemLog.Info(last);
            VelrovikUI.DisplayMessage(last, cust);
        }

        public static void Error(string msg, System.Exception ex = null)
        {
            AppLog.ErrorLog.Error(msg, ex);
            AddRedLog(msg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddRedLog(string instance)
        {
            AddLog(instance, Color.Red);
        }
    }
}
