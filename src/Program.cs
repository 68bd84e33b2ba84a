/*
 * Starts the converter. With no arguments it fills the sample menu and runs the main window; with
 * two arguments it converts a source folder or project to a target folder and returns an exit
 * code.
 */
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
		if (args.Length > 0)
		{
			// Command line: <source folder or .vbproj> <target folder>; the window is not shown.
			_g3488._g3494 = true;
			if (args.Length != 2)
			{
				Console.Error.WriteLine("Usage: Converter.exe <source folder or .vbproj project> <target folder>");
				return 2;
			}
			// Exit code 0 means success and 1 failure; a wrong argument count returns 2 above.
			return ConversionRunner.RunConversion(args[0], args[1]) ? 0 : 1;
		}
		VBToJavaConverter.SampleLoader.PopulateSampleMenu();
		Application.Run(_g3488._g3492);
		return 0;
	}
}
