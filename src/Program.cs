using System;
using System.Windows.Forms;

internal static class Program
{
	/// <summary>
	/// No registration is held, so the program runs as the trial copy.
	/// </summary>
	[STAThread]
	private static void Main()
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new MainForm(true));
	}
}
