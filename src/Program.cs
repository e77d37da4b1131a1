using System;
using System.Windows.Forms;

namespace VideoScreenshot
{
	static class Program
	{
		/// <summary>
		/// The program's start: runs the main window until it is closed.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new PlayForm());
		}
	}
}
