using System;
using System.Windows.Forms;

namespace DANZNEH.Exe
{
	/// <summary>
	/// The program's start: runs the main window.
	/// </summary>
	public static class Start
	{
		[STAThread]
		public static int Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.Run(new Form { Text = "DANZNEH" });
			return 0;
		}
	}
}
