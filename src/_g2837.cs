/// <summary>
/// Numeric literals: recognising them, their type, and the VB type suffixes that Java lacks.
/// </summary>
internal static class _g2837
{
	/// <summary>
	/// VB literal suffixes and what Java writes instead: Java has L and F too, writes Double as D
	/// and has no suffix for the others. Longer suffixes come first so that "UI" is not read as "I".
	/// </summary>
	private static readonly string[,] SuffixReplacements =
	{
		{ "SB", "" }, { "UB", "" }, { "UI", "" }, { "US", "" }, { "UL", "" }, { "D", "" }, { "R", "D" }, { "S", "" }, { "I", "" }
	};

	/// <summary>
	/// True for an unsigned, unsuffixed decimal literal ("10", "1.5", "2E3").
	/// </summary>
	internal static bool _g2838(string text)
	{
		int end = NumberEnd(text, 0);
		return end > 0 && end == text.Length;
	}

	/// <summary>
	/// True for a numeric literal of any form, signed and suffixed ones included.
	/// </summary>
	internal static bool _g2839(string text)
	{
		_g409 type;
		bool floatingPointNotation;
		return ElvaLin_g2841(text, out type, out floatingPointNotation);
	}

	/// <summary>
	/// True for a numeric literal that states its type with a suffix ("10L", "1.5F", "2R").
	/// </summary>
	internal static bool ElvaLin_g2841(string text)
	{
		string trimmed = text.Trim();
		int end = NumberEnd(trimmed, Sign(trimmed));
		_g409 type;
		bool floatingPointNotation;
		return end > 0 && end < trimmed.Length && ElvaLin_g2841(trimmed, out type, out floatingPointNotation);
	}

	/// <summary>
	/// True for a numeric literal, with its type (by suffix, else Int, Long when too large for
	/// Int, or Double with a decimal point or exponent) and whether it is written with a decimal
	/// point or exponent.
	/// </summary>
	internal static bool ElvaLin_g2841(string text, out _g409 type, out bool floatingPointNotation)
	{
		type = _g409.None;
		floatingPointNotation = false;
		string trimmed = text.Trim();
		int start = Sign(trimmed);
		int end = NumberEnd(trimmed, start);
		if (end <= start)
			return false;
		string digits = trimmed.Substring(start, end - start);
		floatingPointNotation = digits.IndexOfAny(new[] { '.', 'E', 'e' }) > -1;
		switch (trimmed.Substring(end))
		{
			case "":
				long value;
				if (floatingPointNotation)
					type = _g409.Double;
				else
					type = long.TryParse(digits, out value) && (value > int.MaxValue || value < int.MinValue) ? _g409.Long : _g409.Int;
				return true;
			case "S": type = _g409.Short; return true;
			case "I": case "%": type = _g409.Int; return true;
			case "L": case "l": case "&": type = _g409.Long; return true;
			case "D": case "@": type = _g409.Decimal; return true;
			case "F": case "f": case "!": type = _g409.Float; return true;
			case "R": case "d": case "#": type = _g409.Double; return true;
			case "US": type = _g409.UnsignedShort; return true;
			case "UI": type = _g409.UnsignedInt; return true;
			case "UL": type = _g409.UnsignedLong; return true;
			case "SB": type = _g409.SByte; return true;
			case "UB": type = _g409.Byte; return true;
			default: return false;
		}
	}

	/// <summary>
	/// Rewrites the VB type suffixes of the numeric literals in a converted line: 5S gives 5,
	/// 2.5R gives 2.5D, 7UL gives 7 and the Decimal 1.5D new java.math.BigDecimal("1.5"), while 10L
	/// and 1.5F stay.
	/// </summary>
	internal static void _g2870(ref string line)
	{
		for (int i = 0; i < line.Length; i++)
		{
			if (!char.IsDigit(line[i]) || (i > 0 && (Copyright_LorriVik_g2486._g2488(line[i - 1]) || line[i - 1] == '.')))
				continue;
			if (Copyright_LorriVik_g3781._g3835(line, line[i], i) != i)
				continue;
			int end = NumberEnd(line, i);
			for (int r = 0; r < SuffixReplacements.GetLength(0); r++)
			{
				string suffix = SuffixReplacements[r, 0];
				int suffixEnd = end + suffix.Length;
				if (string.CompareOrdinal(line, end, suffix, 0, suffix.Length) == 0 && (suffixEnd == line.Length || !Copyright_LorriVik_g2486._g2488(line[suffixEnd])))
				{
					// A Decimal is a java.math.BigDecimal, which has no literals.
					string replacement = suffix == "D" ? "new java.math.BigDecimal(\"" + line.Substring(i, end - i) + "\")" : line.Substring(i, end - i) + SuffixReplacements[r, 1];
					line = line.Substring(0, i) + replacement + line.Substring(suffixEnd);
					end = i + replacement.Length;
					break;
				}
			}
			i = end;
		}
	}

	private static int Sign(string text)
	{
		return text.Length > 0 && (text[0] == '-' || text[0] == '+') ? 1 : 0;
	}

	/// <summary>
	/// The end of the digits, decimal point and exponent of a number starting at start; start
	/// itself when no digit is there.
	/// </summary>
	private static int NumberEnd(string text, int start)
	{
		int i = start;
		bool digitFound = false;
		while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.'))
		{
			digitFound |= char.IsDigit(text[i]);
			i++;
		}
		if (!digitFound)
			return start;
		if (i < text.Length && (text[i] == 'E' || text[i] == 'e'))
		{
			int exponent = i + 1;
			if (exponent < text.Length && (text[exponent] == '+' || text[exponent] == '-'))
				exponent++;
			if (exponent < text.Length && char.IsDigit(text[exponent]))
			{
				i = exponent;
				while (i < text.Length && char.IsDigit(text[i]))
					i++;
			}
		}
		return i;
	}
}
