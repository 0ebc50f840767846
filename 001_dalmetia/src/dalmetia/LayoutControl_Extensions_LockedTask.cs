/*
 * Freezes a LayoutControl's updates and shows a wait cursor while a synchronous or awaited action
 * runs. The control is unfrozen with an arrow cursor afterwards.
 */
using DevExpress.XtraLayout;
using System;
using System.Threading.Tasks;

namespace dalmetia
{
    /// <summary>
    /// 加锁
    /// </summary>
    public static class LayoutControl_Extensions_LockedTask
    {
        public static void DoLockedTask(this LayoutControl layoutControl1, Action act)
        {
            // BeginUpdate must be matched by EndUpdate, so EndUpdate sits in finally; otherwise an
            // exception would leave the layout frozen.
            layoutControl1.BeginUpdate();
            layoutControl1.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                act();
            }
            finally
            {
                layoutControl1.EndUpdate();
                layoutControl1.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
        }

        public static async Task DoLockedTaskAsync(this LayoutControl layoutControl1, Func<Task> act)
        {
            layoutControl1.BeginUpdate();
            layoutControl1.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // Layout updates stay suspended until the awaited task completes, so changes made
                // inside it are applied together.
                await act();
            }
            finally
            {
                layoutControl1.EndUpdate();
                layoutControl1.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
        }
    }
}
