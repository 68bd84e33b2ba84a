using System.Collections.Generic;

/// <summary>
/// Bracket matching in code. Brackets inside string literals and comments (by the current mode
/// of _g328) do not count, and only brackets of the same kind nest.
/// </summary>
internal static class _g373
{
	/// <summary>The text between the bracket at openIndex and its match: ("f(a,(b))", 1) gives "a,(b)"; "" without a match.</summary>
	internal static string _g378(string text, int openIndex)
	{
		int closeIndex = Copyright_LorriVik_g381(text, openIndex);
		return closeIndex == -1 ? "" : _g379(text, openIndex, closeIndex);
	}

	/// <summary>The text between two positions, both excluded.</summary>
	internal static string _g379(string text, int openIndex, int closeIndex)
	{
		return closeIndex > openIndex ? text.Substring(openIndex + 1, closeIndex - openIndex - 1) : "";
	}

	/// <summary>The index of the innermost open bracket of the kind that encloses index; -1 if none.</summary>
	internal static int _g380(string text, int index, BracketType kind)
	{
		char open = Opener(kind);
		char close = Closer(open);
		Stack<int> opened = new Stack<int>();
		int i = 0;
		while (i < text.Length && i < index)
		{
			int next = _g328.SkipNonCode(text, i);
			if (next != i)
			{
				i = next;
				continue;
			}
			if (text[i] == open)
			{
				opened.Push(i);
			}
			else if (text[i] == close && opened.Count > 0)
			{
				opened.Pop();
			}
			i++;
		}
		return opened.Count > 0 ? opened.Peek() : -1;
	}

	/// <summary>
	/// The index of the bracket that closes the '(', '[' or '{' at openIndex: ("f(a,(b))", 1)
	/// gives 7; -1 if there is no bracket there or no match.
	/// </summary>
	internal static int Copyright_LorriVik_g381(string text, int openIndex)
	{
		if (openIndex < 0 || openIndex >= text.Length)
		{
			return -1;
		}
		return MatchForward(text, openIndex, text[openIndex], Closer(text[openIndex]));
	}

	/// <summary>
	/// The index of the bracket that opens the ')', ']' or '}' at closeIndex: ("x(a)(b)", 6)
	/// gives 4; -1 if there is no bracket there or no match.
	/// </summary>
	internal static int Copyright_LorriVik_g386(string text, int closeIndex)
	{
		if (closeIndex < 0 || closeIndex >= text.Length)
		{
			return -1;
		}
		char close = text[closeIndex];
		char open = close == ')' ? '(' : close == ']' ? '[' : close == '}' ? '{' : close == '>' ? '<' : '\0';
		if (open == '\0')
		{
			return -1;
		}
		Stack<int> opened = new Stack<int>();
		int i = 0;
		while (i < closeIndex)
		{
			int next = _g328.SkipNonCode(text, i);
			if (next != i)
			{
				i = next;
				continue;
			}
			if (text[i] == open)
			{
				opened.Push(i);
			}
			else if (text[i] == close && opened.Count > 0)
			{
				opened.Pop();
			}
			i++;
		}
		return i == closeIndex && opened.Count > 0 ? opened.Peek() : -1;
	}

	/// <summary>Same as Copyright_LorriVik_g386.</summary>
	internal static int Copyright_LorriVik_g391(string text, int closeIndex)
	{
		return Copyright_LorriVik_g386(text, closeIndex);
	}

	/// <summary>Whether index lies inside a pair of brackets of the kind.</summary>
	internal static bool _g392(string text, int index, BracketType kind)
	{
		return _g380(text, index, kind) != -1;
	}

	/// <summary>Same as Copyright_LorriVik_g381.</summary>
	internal static int Copyright_LorriVik_g401(string text, int openIndex)
	{
		return Copyright_LorriVik_g381(text, openIndex);
	}

	/// <summary>The index of the '>' that closes the '&lt;' at openIndex: ("List&lt;Map&lt;K,V&gt;&gt;", 4) gives 13.</summary>
	internal static int _g403(string text, int openIndex)
	{
		if (openIndex < 0 || openIndex >= text.Length || text[openIndex] != '<')
		{
			return -1;
		}
		return MatchForward(text, openIndex, '<', '>');
	}

	private static int MatchForward(string text, int openIndex, char open, char close)
	{
		if (close == '\0')
		{
			return -1;
		}
		int depth = 0;
		int i = 0;
		while (i < text.Length)
		{
			int next = _g328.SkipNonCode(text, i);
			if (next != i)
			{
				if (openIndex >= i && openIndex < next)
				{
					return -1;
				}
				i = next;
				continue;
			}
			if (i >= openIndex)
			{
				if (text[i] == open)
				{
					depth++;
				}
				else if (text[i] == close && --depth == 0)
				{
					return i;
				}
			}
			i++;
		}
		return -1;
	}

	private static char Opener(BracketType kind)
	{
		switch (kind)
		{
			case BracketType.Round:
				return '(';
			case BracketType.Square:
				return '[';
			case BracketType.Curly:
				return '{';
			case BracketType.Angle:
				return '<';
			default:
				return '\0';
		}
	}

	private static char Closer(char open)
	{
		return open == '(' ? ')' : open == '[' ? ']' : open == '{' ? '}' : open == '<' ? '>' : '\0';
	}
}
