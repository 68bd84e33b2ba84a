using System.Collections.Generic;
using System.Text;

/// <summary>
/// Lambdas whose body spans lines ("Sub(x)" at the end of a line, the body, then "End Sub"). The
/// header becomes "(x) -&gt;" with the body's brace on the next line, and the closing End Sub
/// becomes "}" with whatever followed it, so the statement around the lambda goes on.
/// </summary>
internal static class _g4734
{
	/// <summary>
	/// Marks the line that closes a multi-line lambda; the final pass removes it.
	/// </summary>
	private const string EndMarker = "TangibleTempFlag_}";

	/// <summary>
	/// Converts a multi-line lambda header and rewrites its End Sub or End Function line; the
	/// lambda is pushed on the state's code contexts until that line is reached.
	/// </summary>
	public static void _g4739(ref string line, List<string> lines, int index, Command1__Converter.ConversionState state)
	{
		if (line.TrimStart().StartsWith(EndMarker))
		{
			if (state._g4768.Count > 0)
				state._g4768.Pop();
			return;
		}
		int headerIndex = HeaderStart(line, out string keyword, out int close);
		if (headerIndex == -1)
			return;
		int endIndex = EndLine(lines, index);
		if (endIndex == -1)
			return;
		bool isIterator = Copyright_LorriVik_g3781._g3813(line.Substring(0, headerIndex), -1, "Iterator", true, true, true);
		int open = line.IndexOf('(', headerIndex);
		string prefix = line.Substring(0, headerIndex);
		if (isIterator)
			prefix = prefix.Substring(0, prefix.TrimEnd().Length - "Iterator".Length);
		line = prefix + "(" + Copyright_LorriVik_g4171.LambdaParameters(_g373._g379(line, open, close)) + ") ->";
		string endLine = lines[endIndex];
		string endTrimmed = endLine.Trim();
		string rest = endTrimmed.Substring(Copyright_LorriVik_g3781._g3812(endTrimmed, 0, "End Sub", false, true, true) ? "End Sub".Length : "End Function".Length);
		lines[endIndex] = Copyright_LorriVik_g3781._g3804(endLine) + EndMarker + rest;
		state._g4768.Push(new Copyright_LorriVik_g3736(isIterator));
	}

	/// <summary>
	/// Writes a lambda header converted by _g4739 without the semicolon the statement got, and
	/// opens the body's brace on the next line. Returns false for every other line, which the
	/// caller writes.
	/// </summary>
	public static bool _g4740(ref string line, StringBuilder output, Command1__Converter.ConversionState state)
	{
		string trimmed = line.TrimEnd();
		if (!Copyright_LorriVik_g911._g919(trimmed, "->;") && !Copyright_LorriVik_g911._g919(trimmed, "->"))
			return false;
		line = trimmed.TrimEnd(';');
		output.Append((output.Length == 0 ? "" : "\r\n") + line + "\r\n" + Copyright_LorriVik_g3781._g3804(line) + "{");
		return true;
	}

	/// <summary>
	/// Index of the "Sub" or "Function" of a lambda header that ends the line ("= Sub(x)",
	/// "Function(x) As Integer"), or -1.
	/// </summary>
	private static int HeaderStart(string line, out string keyword, out int close)
	{
		close = -1;
		foreach (string candidate in new string[] { "Sub", "Function" })
		{
			keyword = candidate;
			int index = -1;
			while (index + 1 < line.Length && (index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, candidate, index + 1, true)) > -1)
			{
				string before = line.Substring(0, index).TrimEnd();
				if (before.Length == 0 || Copyright_LorriVik_g911._g919(before, "End") || Copyright_LorriVik_g911._g919(before, "Exit"))
					continue;
				int open = index + candidate.Length;
				while (open < line.Length && line[open] == ' ')
					open++;
				if (open >= line.Length || line[open] != '(')
					continue;
				close = _g373.Copyright_LorriVik_g381(line, open);
				if (close == -1)
					continue;
				string after = line.Substring(close + 1).Trim();
				if (after.Length == 0 || Copyright_LorriVik_g3781._g3812(after, 0, _g3907._g3912, false, true, true))
					return index;
			}
		}
		keyword = "";
		return -1;
	}

	/// <summary>
	/// Index of the End Sub or End Function that closes the lambda opened on line index, or -1.
	/// </summary>
	internal static int EndLine(List<string> lines, int index)
	{
		int depth = 0;
		for (int i = index + 1; i < lines.Count; i++)
		{
			string trimmed = lines[i].Trim();
			if (Copyright_LorriVik_g3781._g3812(trimmed, 0, "End Sub", false, true, true) || Copyright_LorriVik_g3781._g3812(trimmed, 0, "End Function", false, true, true))
			{
				if (depth == 0)
					return i;
				depth--;
			}
			else if (HeaderStart(lines[i], out string _, out int _) > -1)
				depth++;
		}
		return -1;
	}
}
