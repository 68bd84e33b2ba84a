using System.Collections.Generic;

/// <summary>
/// VB attribute blocks ("&lt;A, B(1)&gt;") at the start of a declaration or parameter.
/// </summary>
internal static class _g362
{
	/// <summary>
	/// Removes the attribute blocks that start the line (after its indentation) and returns each
	/// block with its angle brackets. A block that is not closed is left in the line.
	/// </summary>
	internal static void _g363(ref string line, out List<string> attributeBlocks)
	{
		attributeBlocks = new List<string>();
		string indentation = Copyright_LorriVik_g3781._g3804(line);
		string rest = line.Substring(indentation.Length);
		while (rest.Length > 0 && rest[0] == '<')
		{
			int close = _g373._g403(rest, 0);
			if (close < 0)
				break;
			attributeBlocks.Add(rest.Substring(0, close + 1));
			rest = rest.Substring(close + 1).TrimStart();
		}
		if (attributeBlocks.Count > 0)
			line = indentation + rest;
	}
}
