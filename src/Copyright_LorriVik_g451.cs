using System.Collections.Generic;

/// <summary>
/// Brace matching over whole lines of Java-shaped text.
/// </summary>
internal static class Copyright_LorriVik_g451
{
	/// <summary>
	/// Returns the index of the line whose '}' closes the first '{' on line openIndex, or -1 when
	/// the block is not closed. Braces inside string or character literals and after "//" are not
	/// counted.
	/// </summary>
	public static int _g457(List<string> lines, int openIndex)
	{
		int depth = 0;
		bool opened = false;
		for (int lineIndex = openIndex; lineIndex < lines.Count; lineIndex++)
		{
			string line = lines[lineIndex];
			for (int i = 0; i < line.Length; i++)
			{
				int codeIndex = _g328.SkipNonCode(line, i);
				if (codeIndex != i)
				{
					i = codeIndex - 1;
					continue;
				}
				char c = line[i];
				if (c == '{')
				{
					depth++;
					opened = true;
				}
				else if (c == '}')
				{
					depth--;
					if (opened && depth == 0)
						return lineIndex;
				}
			}
		}
		return -1;
	}
}
