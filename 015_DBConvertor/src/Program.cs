using System;
using System.Windows.Forms;

namespace DBConvertor
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The whole upgrade runs inside frm_main's load and timer handlers.
            Application.Run(new frm_main());
        }
    }
}
