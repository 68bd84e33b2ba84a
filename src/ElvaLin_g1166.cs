using System.IO;
using System.Text;

/// <summary>One file of a folder or project conversion: its text as the passes change it, where it came from and where it goes.</summary>
internal sealed class ElvaLin_g1166
{
	private string text;

	internal ElvaLin_g1166(string content, Encoding encoding, string sourcePath, string targetPath)
	{
		text = content;
		_g1167 = encoding;
		_g1169 = sourcePath;
		_g1170 = targetPath;
	}

	/// <summary>The encoding the file is read and written in.</summary>
	internal Encoding _g1167 { get; }

	/// <summary>The name shown in the progress while the file is converted.</summary>
	internal string _g1168
	{
		get { return Path.GetFileName(_g1169); }
	}

	/// <summary>The file the text came from.</summary>
	internal string _g1169 { get; }

	/// <summary>The file the converted text is written to.</summary>
	internal string _g1170 { get; }

	/// <summary>The text as the last pass left it.</summary>
	internal string ElvaLin_g1171
	{
		get { return text; }
	}

	internal void _g1172(string newText)
	{
		text = newText;
	}
}
