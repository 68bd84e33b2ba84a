using System;
using System.Windows.Forms;

/// <summary>Shows the program's messages: in a message box, or on the console in command-line mode.</summary>
internal static class _g3512
{
	internal static void _g3513(string text)
	{
		_g3513(null, text);
	}

	internal static void _g3513(IWin32Window owner, string text)
	{
		if (_g3488._g3494)
			Console.Error.WriteLine(text);
		else if (owner == null)
			MessageBox.Show(text, App.ProductName);
		else
			MessageBox.Show(owner, text, App.ProductName);
	}

	internal static void _g3517(_g662 message)
	{
		switch (message)
		{
			case _g662._g673:
				_g3513(_g3488._g3492, "The project type is not supported: only Visual Basic projects (.vbproj) can be converted.");
				break;
		}
	}
}
