/*
 * Wires a form to a tray icon so that minimizing hides the form and its taskbar button behind the
 * icon. A left double-click on the icon then restores the form and hides the icon again. The icon
 * image is loaded from resources/App.ico, a relative path resolved against the working directory.
 */
using System;
using System.Windows.Forms;

namespace dalmetia
{

    public class NotifyIconSetting
    {
        public static void Setting(NotifyIcon ni, Form formMain, string sProcess)
        {
            //设置图标
            ni.Icon =new System.Drawing.Icon(@"resources/App.ico");

            //最小化窗体
            formMain.SizeChanged += delegate (object sender, EventArgs e)
            {
                // Other size changes, such as restoring or resizing, are ignored.
                if (formMain.WindowState != FormWindowState.Minimized)
                    return;

                formMain.Visible = false;
                //不显示在系统任务栏
                formMain.ShowInTaskbar = false;
                //显示托扮图标
                ni.Visible = true;
            };

            ni.MouseDoubleClick += delegate (object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    formMain.Visible = true;
                    //显示主窗体
                    formMain.Show();

                    //将主窗体置于前端
                    formMain.TopMost = true;
                    //将主窗体的任务栏图标点亮
                    formMain.ShowInTaskbar = true;
                    //将主窗体还原为正常状态
                    formMain.WindowState = FormWindowState.Normal;

                    ni.Visible = false;
                }
            };
        }


    }
}
