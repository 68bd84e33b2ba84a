using System.IO;
using System.Windows.Forms;

/// <summary>The program's globals: the main window, the command-line flag and the busy state.</summary>
internal static class _g3488
{
	/// <summary>The main window; in command-line mode it is made but not shown, and reports to the console.</summary>
	internal static MainForm _g3492;

	/// <summary>Set when the program runs from the command line, without showing the window.</summary>
	internal static bool _g3494;

	/// <summary>Set while a folder or project conversion runs, so the window's commands do not start another.</summary>
	internal static bool _g3503;

	/// <summary>Shows the wait cursor while the program is busy without a conversion running.</summary>
	internal static void _g3497()
	{
		if (_g3492 != null)
			_g3492.UseWaitCursor = true;
		Cursor.Current = Cursors.WaitCursor;
	}

	internal static void _g3498()
	{
		if (_g3492 != null)
			_g3492.UseWaitCursor = false;
		Cursor.Current = Cursors.Default;
	}

	/// <summary>Shows a help topic: the file help/&lt;topic&gt;.txt beside the program.</summary>
	internal static void _g3500(string topic)
	{
		string file = Path.Combine(Path.GetDirectoryName(typeof(_g3488).Assembly.Location), "help", topic + ".txt");
		if (File.Exists(file))
			_g3512._g3513(_g3492, File.ReadAllText(file));
		else
			_g3512._g3513(_g3492, "The help topic " + topic + " was not found.");
	}
}
