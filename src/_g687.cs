using System.Collections.Generic;
using System.Text;

/// <summary>
/// The types taken out of one source file to be converted as files of their own. Each keeps the
/// file's Option and Imports lines and the namespaces it was declared in.
/// </summary>
internal sealed class _g687
{
	private readonly List<string> headerLines;
	private readonly string folder;
	private readonly Encoding encoding;
	private readonly Dictionary<string, string> typeTexts = new Dictionary<string, string>();

	/// <summary>headerLines is the file's list of Option and Imports lines; it may still grow while the file is read.</summary>
	internal _g687(List<string> headerLines, string folder, Encoding encoding)
	{
		this.headerLines = headerLines;
		this.folder = folder;
		this.encoding = encoding;
	}

	internal void AddType(string typeName, List<string> namespaceLines, List<string> typeLines)
	{
		List<string> lines = new List<string>(namespaceLines);
		lines.AddRange(typeLines);
		for (int i = 0; i < namespaceLines.Count; i++)
			lines.Add("End Namespace");

		typeTexts[typeName] = string.Join("\r\n", lines);
	}

	/// <summary>Gives the text of the type's own file, with the folder and encoding of the file it came from.</summary>
	internal string _g702(string typeName, out string typeFolder, out Encoding typeEncoding)
	{
		typeFolder = folder;
		typeEncoding = encoding;

		if (headerLines.Count == 0)
			return typeTexts[typeName];

		return string.Join("\r\n", headerLines) + "\r\n\r\n" + typeTexts[typeName];
	}
}
