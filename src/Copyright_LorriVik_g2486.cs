/// <summary>Identifiers and dotted names in code text.</summary>
internal static class Copyright_LorriVik_g2486
{
	/// <summary>Whether the character can be part of an identifier: a letter, a digit or '_'.</summary>
	internal static bool _g2488(char c)
	{
		return char.IsLetterOrDigit(c) || c == '_';
	}

	/// <summary>Whether the character can start an identifier: a letter or '_'.</summary>
	internal static bool _g2489(char c)
	{
		return char.IsLetter(c) || c == '_';
	}

	/// <summary>Whether the text is a name, plain or dotted, such as "x" or "obj.Field".</summary>
	internal static bool Copyright_LorriVik_g2491(string text)
	{
		foreach (string part in text.Split('.'))
		{
			if (part.Length == 0 || !_g2489(part[0]))
			{
				return false;
			}
			foreach (char c in part)
			{
				if (!_g2488(c))
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// The identifier that ends at endIndex (-1 for the text's end), after skipping blanks there:
	/// ("System.IO", -1) gives "IO".
	/// </summary>
	internal static string _g2492(string text, int endIndex)
	{
		return NameEndingAt(text, endIndex, false);
	}

	/// <summary>
	/// The dotted name that ends at endIndex (-1 for the text's end), after skipping blanks there:
	/// ("x = a.b.MoveNext", 7) gives "a.b".
	/// </summary>
	internal static string _g2493(string text, int endIndex)
	{
		return NameEndingAt(text, endIndex, true);
	}

	/// <summary>The identifier at index, after skipping blanks: (" count As Integer", 0) gives "count".</summary>
	internal static string _g2495(string text, int index)
	{
		return NameAt(text, index, false);
	}

	/// <summary>
	/// The name, possibly dotted, at index after skipping blanks: ("For Each x In y", 0) gives
	/// "For", (" System.Text.StringBuilder()", 0) gives "System.Text.StringBuilder".
	/// </summary>
	internal static string Copyright_LorriVik_g2496(string text, int index)
	{
		return NameAt(text, index, true);
	}

	private static string NameAt(string text, int index, bool dotted)
	{
		int start = System.Math.Max(index, 0);
		while (start < text.Length && char.IsWhiteSpace(text[start]))
		{
			start++;
		}
		int end = start;
		while (end < text.Length && (_g2488(text[end]) || (dotted && text[end] == '.')))
		{
			end++;
		}
		return text.Substring(start, end - start);
	}

	private static string NameEndingAt(string text, int endIndex, bool dotted)
	{
		int end = endIndex == -1 ? text.Length - 1 : System.Math.Min(endIndex, text.Length - 1);
		while (end >= 0 && char.IsWhiteSpace(text[end]))
		{
			end--;
		}
		int start = end + 1;
		while (start > 0 && (_g2488(text[start - 1]) || (dotted && text[start - 1] == '.')))
		{
			start--;
		}
		return text.Substring(start, end + 1 - start);
	}
}
