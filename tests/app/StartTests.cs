/*
 * Starts the application's entry point on a separate STA thread and polls until the static
 * main-frame field holds a visible form with a handle. It then closes that form and expects the
 * thread to finish within thirty seconds with no exception.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using app;
using Xunit;

namespace tests.app_
{
    public class StartTests
    {
        /// <summary>
        /// P1: the program's own start opens the main window, which closes again and ends the start.
        /// </summary>
        [Fact]
        public void MainOpensTheMainWindowAndEndsWhenItCloses()
        {
            Exception error = null;
            var main = new Thread(() =>
            {
                try { typeof(MainFrame).Assembly.EntryPoint.Invoke(null, null); }
                catch (Exception ex) { error = ex; }
            });
            main.SetApartmentState(ApartmentState.STA);
            main.Start();

            var deadline = DateTime.Now.AddSeconds(30);
            while (!(WCFClientInit.m_MainFrame is Form f && f.IsHandleCreated && f.Visible) && DateTime.Now < deadline)
                Thread.Sleep(50);
            var frame = WCFClientInit.m_MainFrame;
            Assert.NotNull(frame);
            Assert.True(frame.Visible);
            // Close must run on the thread that owns the form, so it goes through Invoke rather
            // than a direct call.
            frame.Invoke((Action)frame.Close);
            Assert.True(main.Join(TimeSpan.FromSeconds(30)));
            Assert.Null(error);
        }
    }
}
