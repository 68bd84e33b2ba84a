using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// Takes the top-level types out of a file of a project conversion so that each converts into a
/// Java file of its own (Java allows one public top-level type per file).
/// </summary>
internal static class _g3734
{
	private static readonly Regex TypeStart = new Regex(@"^(<.+>\s*)?((Public|Friend|Private|Protected|Partial|MustInherit|NotInheritable|Shadows|Shared)\s+)*(Class|Module|Structure|Interface|Enum)\s+\[?(?<name>\w+)", RegexOptions.IgnoreCase);
	private static readonly Regex DelegateLine = new Regex(@"^(<.+>\s*)?((Public|Friend|Private|Protected|Shadows)\s+)*Delegate\s+(Sub|Function)\s+\[?(?<name>\w+)", RegexOptions.IgnoreCase);
	private static readonly Regex TypeEnd = new Regex(@"^End\s+(Class|Module|Structure|Interface|Enum)\b", RegexOptions.IgnoreCase);
	private static readonly Regex HeaderLine = new Regex(@"^(Option|Imports)\s", RegexOptions.IgnoreCase);
	private static readonly Regex NamespaceStart = new Regex(@"^Namespace\s", RegexOptions.IgnoreCase);
	private static readonly Regex NamespaceEnd = new Regex(@"^End\s+Namespace\b", RegexOptions.IgnoreCase);

	/// <summary>
	/// With the option for one file per type, every top-level type except the one named after the
	/// file (or keptTypeName when given) is moved from code into extractedTypes, keyed by its name;
	/// a name already taken by another file's type stays where it is. removeFile tells that nothing
	/// but Option, Imports, Namespace lines and comments is left in the file.
	/// </summary>
	internal static void _g3735(ref string code, string targetPath, Encoding encoding, Dictionary<string, _g687> extractedTypes, string keptTypeName, out bool typesExtracted, out bool removeFile)
	{
		typesExtracted = false;
		removeFile = false;
		if (!Options.JavaConversion.FilePerType)
			return;

		string fileTypeName = keptTypeName ?? Path.GetFileNameWithoutExtension(targetPath);
		string[] lines = code.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
		bool[] moved = new bool[lines.Length];
		List<string> headerLines = new List<string>();
		List<string> namespaceLines = new List<string>();
		_g687 fileTypes = null;
		bool codeLeft = false;

		for (int index = 0; index < lines.Length; index++)
		{
			string trimmed = lines[index].Trim();
			if (HeaderLine.IsMatch(trimmed))
			{
				headerLines.Add(trimmed);
				continue;
			}
			if (NamespaceStart.IsMatch(trimmed))
			{
				namespaceLines.Add(trimmed);
				continue;
			}
			if (NamespaceEnd.IsMatch(trimmed))
			{
				if (namespaceLines.Count > 0)
					namespaceLines.RemoveAt(namespaceLines.Count - 1);
				continue;
			}

			Match typeMatch = TypeStart.Match(trimmed);
			if (!typeMatch.Success)
				typeMatch = DelegateLine.Match(trimmed);
			if (!typeMatch.Success)
			{
				if (trimmed.Length > 0 && !IsCommentOrAttachable(trimmed) && !trimmed.StartsWith("#"))
					codeLeft = true;
				continue;
			}

			int end = FindTypeEnd(lines, index);
			if (end == -1)
			{
				codeLeft = true;
				continue;
			}

			string typeName = typeMatch.Groups["name"].Value;
			if (string.Equals(typeName, fileTypeName, StringComparison.OrdinalIgnoreCase) || extractedTypes.ContainsKey(typeName))
			{
				codeLeft = true;
				index = end;
				continue;
			}

			// The comments and attribute lines right above the type go with it.
			int start = index;
			while (start > 0 && !moved[start - 1] && IsCommentOrAttachable(lines[start - 1].Trim()))
				start--;

			List<string> typeLines = new List<string>();
			for (int line = start; line <= end; line++)
			{
				typeLines.Add(lines[line]);
				moved[line] = true;
			}

			if (fileTypes == null)
				fileTypes = new _g687(headerLines, Path.GetDirectoryName(targetPath), encoding);
			fileTypes.AddType(typeName, namespaceLines, typeLines);
			extractedTypes.Add(typeName, fileTypes);
			typesExtracted = true;
			index = end;
		}

		if (!typesExtracted)
			return;

		List<string> remaining = new List<string>();
		for (int index = 0; index < lines.Length; index++)
		{
			if (!moved[index])
				remaining.Add(lines[index]);
		}
		code = string.Join("\r\n", remaining);
		removeFile = !codeLeft;
	}

	/// <summary>Gives the line that ends the type starting at index (the line itself for a delegate), or -1 when it is not closed.</summary>
	private static int FindTypeEnd(string[] lines, int index)
	{
		if (DelegateLine.IsMatch(lines[index].Trim()) && !TypeStart.IsMatch(lines[index].Trim()))
			return index;

		int depth = 0;
		for (int line = index; line < lines.Length; line++)
		{
			string trimmed = lines[line].Trim();
			if (TypeStart.IsMatch(trimmed))
				depth++;
			else if (TypeEnd.IsMatch(trimmed))
			{
				depth--;
				if (depth == 0)
					return line;
			}
		}
		return -1;
	}

	private static bool IsCommentOrAttachable(string trimmed)
	{
		return trimmed.StartsWith("//") || trimmed.StartsWith("<") && trimmed.EndsWith(">") && !trimmed.StartsWith("<Assembly:", StringComparison.OrdinalIgnoreCase) && !trimmed.StartsWith("<Module:", StringComparison.OrdinalIgnoreCase);
	}
}
