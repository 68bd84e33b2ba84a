using System;
using System.Windows.Forms;

internal static class Program
{
	[STAThread]
	private static int Main(string[] args)
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		_g3488._g3492 = new MainForm();
		Application.Run(_g3488._g3492);
		return 0;
	}
}
