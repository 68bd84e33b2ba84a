/// <summary>
/// Comment markers and the comment mode. The first pass reads VB code, where a comment starts
/// with an apostrophe and a quote inside a string is doubled; it runs between _g332 and _g333.
/// Everywhere else the code is Java, with // comments, backslash escapes and 'x' char literals.
/// The code-aware text helpers skip literals and comments by the rules of the current mode.
/// </summary>
internal static class _g328
{
	/// <summary>The Java line comment marker.</summary>
	internal const string _g330 = "//";

	private static bool vbMode;

	/// <summary>The line comment marker of the current mode.</summary>
	internal static string Copyright_LorriVik_g331 => vbMode ? "'" : _g330;

	/// <summary>Switches to VB comments and literals (first pass).</summary>
	internal static void _g332()
	{
		vbMode = true;
	}

	/// <summary>Switches to Java comments and literals.</summary>
	internal static void _g333()
	{
		vbMode = false;
	}

	/// <summary>
	/// Cuts a trailing comment off the line. The line keeps the code without trailing blanks; the
	/// comment is the text after the marker, or "" when there is none.
	/// For "  x = 1 // set" the line becomes "  x = 1" and the comment " set".
	/// </summary>
	internal static void _g337(ref string line, out string comment)
	{
		comment = "";
		int i = 0;
		while (i < line.Length)
		{
			int next = SkipNonCode(line, i);
			if (next == i)
			{
				i++;
				continue;
			}
			if (IsCommentStart(line, i))
			{
				comment = line.Substring(i + Copyright_LorriVik_g331.Length, next - i - Copyright_LorriVik_g331.Length);
				line = line.Substring(0, i).TrimEnd() + line.Substring(next);
				return;
			}
			i = next;
		}
	}

	/// <summary>Comments the line out, keeping its indentation after the marker.</summary>
	internal static string _g339(string line)
	{
		return Copyright_LorriVik_g331 + line;
	}

	/// <summary>
	/// Returns the index just after the string literal, char literal or comment that starts at i,
	/// or i itself when code starts there. A comment runs to the end of its line.
	/// </summary>
	internal static int SkipNonCode(string s, int i)
	{
		char c = s[i];
		if (c == '"')
		{
			return StringEnd(s, i);
		}
		if (IsCommentStart(s, i))
		{
			while (i < s.Length && s[i] != '\r' && s[i] != '\n')
			{
				i++;
			}
			return i;
		}
		if (c == '\'' && !vbMode)
		{
			return CharLiteralEnd(s, i);
		}
		return i;
	}

	private static bool IsCommentStart(string s, int i)
	{
		if (vbMode)
		{
			return s[i] == '\'';
		}
		return s[i] == '/' && i + 1 < s.Length && s[i + 1] == '/';
	}

	/// <summary>
	/// The end of the string literal that opens at i. VB doubles a quote inside the literal, Java
	/// escapes it with a backslash. A VB char literal's c suffix ("x"c) belongs to the literal in
	/// both modes, because the main pass still sees VB char literals. An unclosed literal ends
	/// with its line.
	/// </summary>
	private static int StringEnd(string s, int i)
	{
		int j = i + 1;
		while (j < s.Length && s[j] != '\r' && s[j] != '\n')
		{
			if (!vbMode && s[j] == '\\')
			{
				j += 2;
				continue;
			}
			if (s[j] == '"')
			{
				if (vbMode && j + 1 < s.Length && s[j + 1] == '"')
				{
					j += 2;
					continue;
				}
				j++;
				if (j < s.Length && (s[j] == 'c' || s[j] == 'C') && (j + 1 == s.Length || !Copyright_LorriVik_g2486._g2488(s[j + 1])))
				{
					j++;
				}
				return j;
			}
			j++;
		}
		return System.Math.Min(j, s.Length);
	}

	/// <summary>The end of a Java char literal ('x', '\n', '\u0041') at i, or i for a lone apostrophe.</summary>
	private static int CharLiteralEnd(string s, int i)
	{
		if (i + 2 < s.Length && s[i + 1] != '\\' && s[i + 2] == '\'')
		{
			return i + 3;
		}
		if (i + 1 < s.Length && s[i + 1] == '\\')
		{
			for (int j = i + 3; j < s.Length && j <= i + 7; j++)
			{
				if (s[j] == '\'')
				{
					return j + 1;
				}
			}
		}
		return i;
	}
}
