using System;

/// <summary>Plain ordinal string tests and edits; unlike Copyright_LorriVik_g3781 they do not skip literals or comments.</summary>
internal static class Copyright_LorriVik_g911
{
	/// <summary>The text without any whitespace: "x = 1" gives "x=1".</summary>
	internal static string _g912(string text)
	{
		System.Text.StringBuilder result = new System.Text.StringBuilder(text.Length);
		foreach (char c in text)
		{
			if (!char.IsWhiteSpace(c))
			{
				result.Append(c);
			}
		}
		return result.ToString();
	}

	/// <summary>Replaces length characters at index: ("a=b", 1, 1, "==") gives "a==b".</summary>
	internal static string _g913(string text, int index, int length, string replacement)
	{
		return text.Substring(0, index) + replacement + text.Substring(index + length);
	}

	internal static bool _g915(string text, char c)
	{
		return text.Length > 0 && text[0] == c;
	}

	internal static bool Copyright_LorriVik_g916(string text, char c)
	{
		return text.Length > 0 && text[text.Length - 1] == c;
	}

	internal static bool _g917(string text, string start)
	{
		return text.StartsWith(start, StringComparison.Ordinal);
	}

	internal static bool _g918(string text, string start)
	{
		return text.StartsWith(start, StringComparison.OrdinalIgnoreCase);
	}

	internal static bool _g919(string text, string end)
	{
		return text.EndsWith(end, StringComparison.Ordinal);
	}

	internal static bool _g920(string text, string end)
	{
		return text.EndsWith(end, StringComparison.OrdinalIgnoreCase);
	}

	internal static int Copyright_LorriVik_g921(string text, string find, int start = 0)
	{
		return start > text.Length ? -1 : text.IndexOf(find, start, StringComparison.OrdinalIgnoreCase);
	}

	internal static int _g922(string text, string find, int start = 0)
	{
		return start > text.Length ? -1 : text.IndexOf(find, start, StringComparison.Ordinal);
	}

	/// <summary>The start of the last occurrence of find that ends at or before index; -1 if none.</summary>
	internal static int _g924(string text, string find, int index)
	{
		if (index < 0 || text.Length == 0)
		{
			return -1;
		}
		return text.LastIndexOf(find, Math.Min(index, text.Length - 1), StringComparison.Ordinal);
	}
}
