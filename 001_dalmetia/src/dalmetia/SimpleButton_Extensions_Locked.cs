/*
 * Disables a SimpleButton and shows a wait cursor while a synchronous or awaited action runs. The
 * button is re-enabled with an arrow cursor afterwards, even on failure.
 */
using DevExpress.XtraEditors;
using System;
using System.Threading.Tasks;
namespace dalmetia
{
    /// <summary>
    /// 加锁
    /// </summary>
    public static class SimpleButton_Extensions_Locked
    {
        public static void DoLockedTask(this SimpleButton button1, Action act)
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

        public static async Task DoLockedTaskAsync(this SimpleButton button1, Func<Task> act)
        {
            button1.Enabled = false;
            button1.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // The button stays disabled until the awaited task finishes, which blocks repeated
                // clicks during the operation.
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
