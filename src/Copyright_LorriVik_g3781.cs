using System;
using System.Collections.Generic;

/// <summary>
/// Statement and keyword text: word tests at a position, searches and replacements that skip
/// string literals and comments (by the current mode of _g328), splitting, and indentation.
/// A whole word match needs a non-identifier character (or the text's end) on each side where
/// the searched text itself starts or ends with an identifier character.
/// </summary>
internal static class Copyright_LorriVik_g3781
{
	/// <summary>The indentation of the line being converted, kept by the main pass.</summary>
	internal static string _g3807 = "";

	/// <summary>The leading whitespace of the line: "\t\tIf x" gives "\t\t".</summary>
	internal static string _g3804(string line)
	{
		int i = 0;
		while (i < line.Length && char.IsWhiteSpace(line[i]))
		{
			i++;
		}
		return line.Substring(0, i);
	}

	/// <summary>Splits text into lines at "\r\n", "\n" or a lone "\r".</summary>
	internal static string[] _g3808(string text)
	{
		return text.Replace("\r\n", "\n").Split('\r', '\n');
	}

	/// <summary>Compares two VB names, which ignore case.</summary>
	internal static bool Copyright_LorriVik_g3811(string name1, string name2)
	{
		return string.Equals(name1, name2, StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// Whether the text starts with word at pos, after any whitespace there when skipLeadingWhitespace is set.
	/// </summary>
	internal static bool _g3812(string text, int pos, string word, bool skipLeadingWhitespace = false, bool wholeWord = false, bool caseSensitive = true)
	{
		if (pos < 0)
		{
			return false;
		}
		if (skipLeadingWhitespace)
		{
			while (pos < text.Length && char.IsWhiteSpace(text[pos]))
			{
				pos++;
			}
		}
		return MatchesAt(text, pos, word, wholeWord, caseSensitive);
	}

	internal static bool _g3812(string text, int pos, char c, bool skipLeadingWhitespace)
	{
		return _g3812(text, pos, c.ToString(), skipLeadingWhitespace, false, true);
	}

	/// <summary>
	/// Whether the text ends with word at endPos (the last character to test; -1 for the text's
	/// end), before any whitespace there when skipTrailingWhitespace is set.
	/// </summary>
	internal static bool _g3813(string text, int endPos, string word, bool skipTrailingWhitespace, bool wholeWord = false, bool caseSensitive = true)
	{
		int end = endPos == -1 ? text.Length - 1 : Math.Min(endPos, text.Length - 1);
		if (skipTrailingWhitespace)
		{
			while (end >= 0 && char.IsWhiteSpace(text[end]))
			{
				end--;
			}
		}
		int start = end - word.Length + 1;
		return start >= 0 && MatchesAt(text, start, word, wholeWord, caseSensitive);
	}

	internal static bool _g3813(string text, int endPos, char c, bool skipTrailingWhitespace)
	{
		return _g3813(text, endPos, c.ToString(), skipTrailingWhitespace, false, true);
	}

	/// <summary>
	/// Whether the expression is one char literal: "x" or "x"c, where the character may also be a
	/// doubled quote (VB) or a backslash escape (Java).
	/// </summary>
	internal static bool _g3815(string expression)
	{
		if (expression.Length > 3 && (expression[expression.Length - 1] == 'c' || expression[expression.Length - 1] == 'C') && expression[expression.Length - 2] == '"')
		{
			expression = expression.Substring(0, expression.Length - 1);
		}
		if (!_g3817(expression))
		{
			return false;
		}
		string content = expression.Substring(1, expression.Length - 2);
		return content.Length == 1 || content == "\"\"" || (content.Length == 2 && content[0] == '\\');
	}

	/// <summary>Whether the expression is exactly one string literal, such as "a ""b"" c".</summary>
	internal static bool _g3817(string expression)
	{
		return expression.Length >= 2 && expression[0] == '"' && _g328.SkipNonCode(expression, 0) == expression.Length && expression[expression.Length - 1] == '"';
	}

	/// <summary>Whether every character of the text is one of the allowed characters.</summary>
	internal static bool _g3822(string text, string allowedChars)
	{
		foreach (char c in text)
		{
			if (allowedChars.IndexOf(c) == -1)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Replaces the first (or every) occurrence of find in the code, outside string literals and
	/// comments. The search goes on after each inserted replacement.
	/// </summary>
	internal static string _g3829(string text, string find, string replacement, bool replaceAll, bool wholeWord, bool caseSensitive)
	{
		System.Text.StringBuilder result = null;
		int copied = 0;
		int i = 0;
		while (i < text.Length && find.Length > 0)
		{
			int next = _g328.SkipNonCode(text, i);
			if (next != i)
			{
				i = next;
				continue;
			}
			if (MatchesAt(text, i, find, wholeWord, caseSensitive))
			{
				result = result ?? new System.Text.StringBuilder(text.Length);
				result.Append(text, copied, i - copied).Append(replacement);
				i += find.Length;
				copied = i;
				if (!replaceAll)
				{
					break;
				}
				continue;
			}
			i++;
		}
		return result == null ? text : result.Append(text, copied, text.Length - copied).ToString();
	}

	/// <summary>Replaces whole words only: "Value" in "x = Value + ValueX" but not in ValueX.</summary>
	internal static string _g3830(string text, string word, string replacement, bool replaceAll, bool caseSensitive)
	{
		return _g3829(text, word, replacement, replaceAll, true, caseSensitive);
	}

	/// <summary>
	/// Splits the text at each separator that is outside brackets, string literals and comments.
	/// The parts are not trimmed; an empty text gives one empty part.
	/// </summary>
	internal static string[] _g3832(string text, char separator, bool removeEmptyParts)
	{
		List<string> parts = new List<string>();
		int depth = 0;
		int partStart = 0;
		int i = 0;
		while (i < text.Length)
		{
			int next = _g328.SkipNonCode(text, i);
			if (next != i)
			{
				i = next;
				continue;
			}
			char c = text[i];
			if (c == '(' || c == '[' || c == '{')
			{
				depth++;
			}
			else if ((c == ')' || c == ']' || c == '}') && depth > 0)
			{
				depth--;
			}
			else if (c == separator && depth == 0)
			{
				parts.Add(text.Substring(partStart, i - partStart));
				partStart = i + 1;
			}
			i++;
		}
		parts.Add(text.Substring(partStart));
		if (removeEmptyParts)
		{
			parts.RemoveAll(part => part.Length == 0);
		}
		return parts.ToArray();
	}

	/// <summary>
	/// The index of the first occurrence of find at or after start that lies in code, outside
	/// string literals and comments; -1 if none.
	/// </summary>
	internal static int _g3835(string text, string find, int start, bool wholeWord, bool caseSensitive)
	{
		if (find.Length == 0)
		{
			return -1;
		}
		int i = 0;
		while (i < text.Length)
		{
			int next = _g328.SkipNonCode(text, i);
			if (next != i)
			{
				i = next;
				continue;
			}
			if (i >= start && MatchesAt(text, i, find, wholeWord, caseSensitive))
			{
				return i;
			}
			i++;
		}
		return -1;
	}

	internal static int _g3835(string text, char c, int start)
	{
		return _g3835(text, c.ToString(), start, false, true);
	}

	/// <summary>The index of the first whole word at or after start in code; -1 if none.</summary>
	internal static int Copyright_LorriVik_g3836(string text, string word, int start, bool caseSensitive)
	{
		return _g3835(text, word, start, true, caseSensitive);
	}

	/// <summary>
	/// The index of the last occurrence in code that starts at or before start (-1 for anywhere).
	/// </summary>
	internal static int _g3839(string text, string find, int start, bool caseSensitive)
	{
		int last = -1;
		int i = 0;
		while (i < text.Length && (start == -1 || i <= start))
		{
			int next = _g328.SkipNonCode(text, i);
			if (next != i)
			{
				i = next;
				continue;
			}
			if (MatchesAt(text, i, find, false, caseSensitive))
			{
				last = i;
			}
			i++;
		}
		return find.Length == 0 ? -1 : last;
	}

	/// <summary>
	/// The index of the last c in code at or before start. A start below 0 finds nothing, so a
	/// caller can walk leftwards with start = previous index - 1.
	/// </summary>
	internal static int _g3839(string text, char c, int start)
	{
		return start < 0 ? -1 : _g3839(text, c.ToString(), start, true);
	}

	/// <summary>How many times c occurs in the text.</summary>
	internal static int _g3849(string text, char c)
	{
		int count = 0;
		foreach (char ch in text)
		{
			if (ch == c)
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>The first non-whitespace character at or after index, or '\0' if there is none.</summary>
	internal static char Copyright_LorriVik_g3851(string text, int index)
	{
		for (int i = Math.Max(index, 0); i < text.Length; i++)
		{
			if (!char.IsWhiteSpace(text[i]))
			{
				return text[i];
			}
		}
		return '\0';
	}

	/// <summary>The last non-whitespace character at or before index, or '\0' if there is none.</summary>
	internal static char _g3853(string text, int index)
	{
		for (int i = Math.Min(index, text.Length - 1); i >= 0; i--)
		{
			if (!char.IsWhiteSpace(text[i]))
			{
				return text[i];
			}
		}
		return '\0';
	}

	/// <summary>The statement's last blank-separated word: "On Error GoTo Handler" gives "Handler".</summary>
	internal static string _g3857(string statement)
	{
		statement = statement.Trim();
		int i = statement.Length;
		while (i > 0 && !char.IsWhiteSpace(statement[i - 1]))
		{
			i--;
		}
		return statement.Substring(i);
	}

	/// <summary>The text repeated count times: (2, "[]") gives "[][]".</summary>
	internal static string _g3859(int count, string text)
	{
		System.Text.StringBuilder result = new System.Text.StringBuilder();
		for (int i = 0; i < count; i++)
		{
			result.Append(text);
		}
		return result.ToString();
	}

	/// <summary>The indentation of the first non-blank line at or after start, or "" if none.</summary>
	internal static string _g3860(List<string> lines, int start)
	{
		for (int i = Math.Max(start, 0); i < lines.Count; i++)
		{
			if (lines[i].Trim().Length > 0)
			{
				return _g3804(lines[i]);
			}
		}
		return "";
	}

	/// <summary>
	/// Writes the line's indentation with tabs: each run of four spaces in the leading whitespace
	/// becomes a tab, so "      x" gives "\t  x".
	/// </summary>
	internal static string _g3862(string line)
	{
		string indentation = _g3804(line);
		return indentation.Replace("    ", "\t") + line.Substring(indentation.Length);
	}

	/// <summary>Removes up to count leading whitespace characters: ("        x", 4) gives "    x".</summary>
	internal static string _g3865(string line, int count)
	{
		int i = 0;
		while (i < count && i < line.Length && char.IsWhiteSpace(line[i]))
		{
			i++;
		}
		return line.Substring(i);
	}

	private static bool MatchesAt(string text, int index, string word, bool wholeWord, bool caseSensitive)
	{
		if (index < 0 || index + word.Length > text.Length)
		{
			return false;
		}
		if (string.Compare(text, index, word, 0, word.Length, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) != 0)
		{
			return false;
		}
		if (wholeWord && word.Length > 0)
		{
			if (Copyright_LorriVik_g2486._g2488(word[0]) && index > 0 && Copyright_LorriVik_g2486._g2488(text[index - 1]))
			{
				return false;
			}
			int after = index + word.Length;
			if (Copyright_LorriVik_g2486._g2488(word[word.Length - 1]) && after < text.Length && Copyright_LorriVik_g2486._g2488(text[after]))
			{
				return false;
			}
		}
		return true;
	}
}
