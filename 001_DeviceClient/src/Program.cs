using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;

namespace DeviceClient
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Only the exact it-IT culture is replaced, and only on this thread, as in DeviceServer.
            if (Thread.CurrentThread.CurrentCulture.ToString() == "it-IT")
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            }
            App app = new App();
            app.Run(args);
        }

        private class App : WindowsFormsApplicationBase
        {
            public App()
            {
                // A second launch (e.g. DeviceServer's "Launch Client") brings the running window
                // forward instead of opening another client on the same database.
                IsSingleInstance = true;
                EnableVisualStyles = true;
                ShutdownStyle = ShutdownMode.AfterMainFormCloses;
                StartupNextInstance += delegate { MainForm.Activate(); };
            }

            protected override void OnCreateMainForm()
            {
                MainForm = new frm_main();
            }
        }
    }
}
