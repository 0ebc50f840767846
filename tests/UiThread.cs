using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace tests
{
    /// <summary>
    /// One UI thread for the whole test run, started before any test: Mono's WindowsFormsSynchronizationContext
    /// posts every continuation to the thread that first used it, so that thread must live on.
    /// </summary>
    public static class UiThread
    {
        static Control s_Target;

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Start()
        {
            var ready = new ManualResetEvent(false);
            var t = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                s_Target = new Control();
                s_Target.CreateControl();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            ready.WaitOne();
        }

        /// <summary> Runs act on the UI thread, then closes the forms it left open. </summary>
        public static void Run(Action act)
        {
            Exception error = null;
            s_Target.Invoke((Action)(() =>
            {
                try { act(); }
                catch (Exception ex) { error = ex; }
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList()) f.Close();
            }));
            if (error != null) throw new Exception("UI thread", error);
        }
    }

}
