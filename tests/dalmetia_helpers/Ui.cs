using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace tests.dalmetia_helpers
{
    static class Ui
    {
        /// <summary>Runs act on a new STA thread and rethrows what it throws.</summary>
        public static void Sta(Action act) => UiThread.Run(act);

        /// <summary>A shown form holding the controls.</summary>
        public static Form Show(params Control[] controls)
        {
            var f = new Form { Width = 480, Height = 360 };
            f.Controls.AddRange(controls);
            f.Show();
            Application.DoEvents();
            return f;
        }
    }
}
