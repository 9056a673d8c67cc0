/*
 * Starts the device server as a single-instance Windows Forms app built on the VisualBasic
 * application model. The main form is a ServiceAction that receives the first launch's
 * command-line arguments. Later launches do not start a new process; their arguments are passed to
 * the running form's ProcessParameters on its UI thread. An it-IT thread culture is switched to
 * de-DE before startup.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;

namespace DeviceServer
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (Thread.CurrentThread.CurrentCulture.ToString() == "it-IT")
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            }

            try
            {
                App app = new App();
                app.Run(args);
            }
            catch
            {
            }
        }

        private class App : WindowsFormsApplicationBase
        {
            public App()
            {
                IsSingleInstance = true;
                EnableVisualStyles = true;
                // The app exits when the ServiceAction main form closes.
                ShutdownStyle = ShutdownMode.AfterMainFormCloses;
                StartupNextInstance += new StartupNextInstanceEventHandler(SIApp_StartupNextInstance);
            }

            protected override void OnCreateMainForm()
            {
                MainForm = new ServiceAction();
                ((ServiceAction)MainForm).Args = new string[this.CommandLineArgs.Count];
                this.CommandLineArgs.CopyTo(((ServiceAction)MainForm).Args, 0);
            }

            protected void SIApp_StartupNextInstance(object sender, StartupNextInstanceEventArgs eventArgs)
            {
                string[] args = new string[eventArgs.CommandLine.Count];
                eventArgs.CommandLine.CopyTo(args, 0);

                object[] parameters = new object[2];
                parameters[0] = MainForm;
                parameters[1] = args;
                // Invoke runs ProcessParameters on the form's thread and passes the form and the
                // new instance's arguments as its two parameters.
                MainForm.Invoke(new ServiceAction.ProcessParametersDelegate(((ServiceAction)MainForm).ProcessParameters), parameters);
            }
        }
    }
}
