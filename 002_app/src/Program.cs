/*
 * Starts the Windows Forms app by running the start hooks, then showing the main window kept in a
 * shared static field, then running the end hook.
 */
using System;
using System.Windows.Forms;

namespace app
{
 static class Program
 {
  /// <summary>
  /// 应用程序的主入口点。
  /// </summary>
  [STAThread]
  static void Main()
  {
   Application.EnableVisualStyles();
   Application.SetCompatibleTextRenderingDefault(false);

   AppInit.Init();
   AppStart.GetRef().DoStart();

   WCFClientInit.m_MainFrame = new MainFrame();
   // This call blocks until the main window closes, so DoEnd runs only after the window has
   // closed.
   Application.Run(WCFClientInit.m_MainFrame);

   AppStart.GetRef().DoEnd();
  }
 }
}
