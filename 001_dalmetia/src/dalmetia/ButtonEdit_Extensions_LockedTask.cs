/*
 * Disables a ButtonEdit and shows a wait cursor while a synchronous or awaited action runs. The
 * button is re-enabled with an arrow cursor afterwards.
 */
using DevExpress.XtraEditors;
using System;
using System.Threading.Tasks;

namespace dalmetia
{
    /// <summary>
    /// 加锁
    /// </summary>
    public static class ButtonEdit_Extensions_LockedTask
    {
        public static void DoLockedTask(this ButtonEdit button1, Action act)
        {
            button1.Enabled = false;
            button1.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // The finally block restores the button even when act throws, and the exception
                // still propagates to the caller.
                act();
            }
            finally
            {
                button1.Enabled = true;
                button1.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
        }

        public static async Task DoLockedTaskAsync(this ButtonEdit button1, Func<Task> act)
        {
            button1.Enabled = false;
            button1.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // The button stays disabled for the whole awaited task, not just until it is
                // started.
                await act();
            }
            finally
            {
                button1.Enabled = true;
                button1.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
        }
    }
}
