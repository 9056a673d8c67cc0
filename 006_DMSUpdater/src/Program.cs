using System;
using System.Windows.Forms;
using DMSUpdater;

namespace DMSUpdater
{
	/// <summary>
	/// Class with program entry point.
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// Program entry point.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			// Both calls must come before the first window is created, or Windows Forms throws.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new frm_main());
		}
	}
}
