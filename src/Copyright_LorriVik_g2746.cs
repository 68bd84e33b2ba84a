/*
 * Rewrites one converted line in place. VB interpolated strings and String.Format calls with a
 * literal format become Java String.format calls with positional "%n$s" placeholders, and a format
 * holding only one placeholder collapses to String.valueOf. Each rewrite scans left to right,
 * rebuilds the format text one character at a time and splices the result over the original.
 * _g2749 searches for the exact text the other two produce for a single hole. An unclosed literal
 * or hole, or a set App._g62, stops the rewrite and leaves the rest of the line as it is.
 */
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Composite formatting: interpolated strings and String.Format calls become String.format with
/// positional "%n$s" placeholders.
/// </summary>
internal static class Copyright_LorriVik_g2746
{
	/// <summary>
	/// $"Total: {count} items" becomes String.format("Total: %1$s items", count).
	/// </summary>
	public static void Copyright_LorriVik_g2756(ref string line, List<string> lines, int index)
	{
		int start = -1;
		// The '$' in the inserted "%n$s" placeholders lies inside a string literal, which this
		// code-only search skips, so the next match is the next interpolated string.
		while (start + 1 < line.Length && (start = Copyright_LorriVik_g3781._g3835(line, '$', start + 1)) > -1)
		{
			if (App._g62)
				return;
			if (start + 1 >= line.Length || line[start + 1] != '"')
				continue;
			StringBuilder format = new StringBuilder();
			List<string> arguments = new List<string>();
			int i = start + 2;
			bool closed = false;
			while (i < line.Length)
			{
				char c = line[i];
				if (c == '\\' && i + 1 < line.Length)
				{
					// A backslash escape is copied whole, so the escaped character is never read
					// as a quote or a brace.
					format.Append(line, i, 2);
					i += 2;
				}
				else if (c == '"' && i + 1 < line.Length && line[i + 1] == '"')
				{
					format.Append("\\\"");
					i += 2;
				}
				else if (c == '"')
				{
					closed = true;
					i++;
					break;
				}
				else if ((c == '{' || c == '}') && i + 1 < line.Length && line[i + 1] == c)
				{
					format.Append(c);
					i += 2;
				}
				else if (c == '{')
				{
					// HoleEnd skips nested brackets and strings, so {f(a, "}")} closes at the last
					// brace.
					int close = HoleEnd(line, i);
					if (close == -1)
						return;
					string hole = line.Substring(i + 1, close - i - 1);
					// A format specifier such as {x:N2} cannot be applied by %s, so it is dropped
					// and reported.
					int formatIndex = Copyright_LorriVik_g3781._g3835(hole, ":", 0, false, true);
					if (formatIndex > -1)
					{
						_g2762._g2785(_g444.FormatSpecifierIsNotConverted);
						hole = hole.Substring(0, formatIndex);
					}
					arguments.Add(hole.Trim());
					format.Append("%" + arguments.Count + "$s");
					i = close + 1;
				}
				else
				{
					// String.format reads '%' as the start of a placeholder, so a literal one is
					// doubled.
					format.Append(c == '%' ? "%%" : c.ToString());
					i++;
				}
			}
			if (!closed)
				return;
			string call = "String.format(\"" + format + "\"" + (arguments.Count > 0 ? ", " + string.Join(", ", arguments) : "") + ")";
			// $"Total: {count} items" gives String.format("Total: %1$s items", count); a second
			// hole would become %2$s.
			line = line.Substring(0, start) + call + line.Substring(i);
		}
	}

	/// <summary>
	/// Index of the '}' that closes the interpolation hole opened at open, skipping nested
	/// brackets and string literals.
	/// </summary>
	private static int HoleEnd(string line, int open)
	{
		int depth = 0;
		for (int i = open + 1; i < line.Length; i++)
		{
			char c = line[i];
			if (c == '"')
			{
				i++;
				while (i < line.Length && line[i] != '"')
				{
					if (line[i] == '\\')
						i++;
					i++;
				}
			}
			else if (c == '(' || c == '[' || c == '{')
				depth++;
			else if (c == ')' || c == ']')
				depth--;
			else if (c == '}')
			{
				// A '}' at depth 0 closes the hole; any other '}' closes a nested brace.
				if (depth == 0)
					return i;
				depth--;
			}
		}
		return -1;
	}

	/// <summary>
	/// String.Format("{0} of {1}", a, b) becomes String.format("%1$s of %2$s", a, b) when the
	/// format is a literal.
	/// </summary>
	public static void _g2755(ref string line)
	{
		int index = -1;
		// The search is case-sensitive, so a String.format already written is not matched again.
		while ((index = Copyright_LorriVik_g3781._g3835(line, "String.Format(", index + 1, false, true)) > -1)
		{
			if (App._g62)
				return;
			int open = index + "String.Format".Length;
			int literalStart = open + 1;
			while (literalStart < line.Length && line[literalStart] == ' ')
				literalStart++;
			if (literalStart >= line.Length || line[literalStart] != '"')
				continue;
			StringBuilder format = new StringBuilder();
			int i = literalStart + 1;
			bool closed = false;
			while (i < line.Length)
			{
				char c = line[i];
				if (c == '\\' && i + 1 < line.Length)
				{
					format.Append(line, i, 2);
					i += 2;
				}
				else if (c == '"')
				{
					closed = true;
					break;
				}
				else if ((c == '{' || c == '}') && i + 1 < line.Length && line[i + 1] == c)
				{
					format.Append(c);
					i += 2;
				}
				else if (c == '{')
				{
					// A Format hole holds only an index with an optional alignment and format, so
					// the first '}' ends it.
					int close = line.IndexOf('}', i);
					if (close == -1)
						return;
					string hole = line.Substring(i + 1, close - i - 1);
					int colon = hole.IndexOf(':');
					int comma = hole.IndexOf(',');
					if (colon > -1 || comma > -1)
						_g2762._g2785(_g444.FormatSpecifierIsNotConverted);
					// The cut falls at the earlier of ',' and ':', so "{0,5:N2}" keeps "0".
					int cut = colon > -1 && (comma == -1 || colon < comma) ? colon : comma;
					if (cut > -1)
						hole = hole.Substring(0, cut);
					if (!int.TryParse(hole.Trim(), out int argument))
						return;
					// Format indices count from 0 and Java's from 1: {0} gives %1$s.
					format.Append("%" + (argument + 1) + "$s");
					i = close + 1;
				}
				else
				{
					format.Append(c == '%' ? "%%" : c.ToString());
					i++;
				}
			}
			if (!closed)
				return;
			// i is at the closing quote, so the call's arguments and ')' after it are kept
			// unchanged.
			line = line.Substring(0, index) + "String.format(\"" + format + "\"" + line.Substring(i + 1);
		}
	}

	/// <summary>
	/// A format that is only one placeholder, String.format("%1$s", x), becomes String.valueOf(x).
	/// </summary>
	public static void _g2749(ref string line)
	{
		int index = -1;
		while ((index = line.IndexOf("String.format(\"%1$s\", ", index + 1)) > -1)
		{
			int open = index + "String.format".Length;
			int close = _g373.Copyright_LorriVik_g381(line, open);
			if (close == -1)
				return;
			string argument = line.Substring(open + "(\"%1$s\", ".Length, close - open - "(\"%1$s\", ".Length);
			// A top-level comma means several arguments, and such a call is kept.
			if (Copyright_LorriVik_g3781._g3832(argument, ',', false).Length != 1)
				continue;
			line = line.Substring(0, index) + "String.valueOf(" + argument.Trim() + ")" + line.Substring(close + 1);
		}
	}
}
