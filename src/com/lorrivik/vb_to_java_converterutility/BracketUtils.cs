namespace com.lorrivik.vb_to_java_converterutility
{
	internal static class BracketUtils
	{
		/// <summary>
		/// The end of an array index that starts with the '[' at open: either one "[i, j]" or up to
		/// dimensions groups "[i][j]". indexCount tells how many indexes were given; -1 when the
		/// bracket has no match.
		/// </summary>
		public static int FindClosingIndex(string line, int open, int dimensions, out int indexCount)
		{
			indexCount = 0;
			int close = _g373.Copyright_LorriVik_g381(line, open);
			if (close == -1)
			{
				return -1;
			}
			indexCount = Copyright_LorriVik_g3781._g3832(_g373._g379(line, open, close), ',', false).Length;
			while (indexCount < dimensions && close + 1 < line.Length && line[close + 1] == '[')
			{
				int next = _g373.Copyright_LorriVik_g381(line, close + 1);
				if (next == -1)
				{
					break;
				}
				close = next;
				indexCount++;
			}
			return close;
		}
	}
}
