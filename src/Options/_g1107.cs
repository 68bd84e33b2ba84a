using System.Collections.Generic;

namespace Options
{
	/// <summary>
	/// The final pass's steps for the output-format options. None of these options is kept by this
	/// program (no dialog or stored setting offers one), so the converted code keeps the main pass's
	/// format: each step leaves the line as it is.
	/// </summary>
	public static class _g1107
	{
		/// <summary>Whether lines are checked against the following lines; no option asks for it.</summary>
		public static bool _g1115
		{
			get { return false; }
		}

		public static void Copyright_LorriVik_g1116(string line, List<string> lines, int index)
		{
		}

		public static void _g1122(ref string line, List<string> lines, int index, bool isComment)
		{
		}

		public static void _g1123(ref string line, List<string> lines, ref int index, out bool skipLine)
		{
			skipLine = false;
		}

		/// <summary>A comment line in the output format: unchanged.</summary>
		public static string _g1139(string comment)
		{
			return comment;
		}

		public static void _g1140(ref string line)
		{
		}
	}
}
