using System.Collections.Generic;
using System.Text.RegularExpressions;
using Framework;

namespace Options
{
	/// <summary>
	/// The output-format options and the final pass's steps that apply them (with the dialog's
	/// postfix option). By default the converted code keeps the main pass's layout: opening braces
	/// on their own line, blank lines as in the source.
	/// </summary>
	public static class _g1107
	{
		private const string NoBlankLinesAtBlockEdgesKey = "remove_blank_lines_at_block_edges";
		private const string OpeningBraceOnSameLineKey = "opening_brace_on_same_line";

		private static readonly Regex SelfIncrement = new Regex(@"^(\s*)([A-Za-z_$][\w$]*(?:\.[A-Za-z_$][\w$]*|\[[^\[\]]*\])*)\s*(?:=\s*\2\s*([+-])|([+-])=)\s*1\s*;\s*$");
		// A backslash that starts a Java unicode escape: "u" after an odd run of backslashes.
		private static readonly Regex UnicodeEscapeStart = new Regex(@"(?<!\\)((?:\\\\)*)\\(?=u)");

		/// <summary>Blank lines just after an opening brace or just before a closing brace are dropped.</summary>
		public static bool _g1115
		{
			get { return User.GetOption(NoBlankLinesAtBlockEdgesKey, false); }
			set { User.SetOption(NoBlankLinesAtBlockEdgesKey, value); }
		}

		/// <summary>An opening brace is written at the end of the line before it ("if (x) {", "} else {").</summary>
		public static bool OpeningBraceOnSameLine
		{
			get { return User.GetOption(OpeningBraceOnSameLineKey, false); }
			set { User.SetOption(OpeningBraceOnSameLineKey, value); }
		}

		/// <summary>
		/// Marks as "ignore" the blank lines that follow the line when it opens a block (the brace
		/// it takes from the next line included) or when the next other line closes one.
		/// </summary>
		public static void Copyright_LorriVik_g1116(string line, List<string> lines, int index)
		{
			string code = line.Trim();
			if (code.Length == 0)
				return;
			int start = index + 1;
			if (code.EndsWith("{") && start < lines.Count && code != "{" && lines[start].Trim() == "{")
				start++;
			int end = start;
			while (end < lines.Count && (lines[end].Trim().Length == 0 || lines[end] == "ignore"))
				end++;
			if (!code.EndsWith("{") && (end == lines.Count || !lines[end].Trim().StartsWith("}")))
				return;
			for (int i = start; i < end; i++)
				lines[i] = "ignore";
		}

		/// <summary>With the opening brace on the same line, a code line followed by a lone "{" takes it: "if (x) {".</summary>
		public static void _g1122(ref string line, List<string> lines, int index, bool isComment)
		{
			if (!isComment && TakesNextBrace(line, lines, index))
				line += " {";
		}

		/// <summary>
		/// With the opening brace on the same line, the lone "{" taken by this line is skipped
		/// (index moves past it), and a lone "}" followed by else, catch or finally is dropped and
		/// put before that line instead ("} else").
		/// </summary>
		public static void _g1123(ref string line, List<string> lines, ref int index, out bool skipLine)
		{
			skipLine = false;
			if (line.EndsWith(" {") && TakesNextBrace(line, lines, index))
			{
				index++;
				return;
			}
			if (!OpeningBraceOnSameLine || lines[index].Trim() != "}" || index + 1 >= lines.Count)
				return;
			string next = lines[index + 1];
			string nextCode = next.TrimStart();
			foreach (string keyword in new string[] { "else", "catch", "finally" })
			{
				if (Copyright_LorriVik_g3781._g3812(nextCode, 0, keyword, false, true, true))
				{
					lines[index + 1] = next.Substring(0, next.Length - nextCode.Length) + "} " + nextCode;
					skipLine = true;
					return;
				}
			}
		}

		private static bool TakesNextBrace(string line, List<string> lines, int index)
		{
			string code = line.Trim();
			return OpeningBraceOnSameLine && code.Length > 0 && code != "{" && code[0] != '#' && index + 1 < lines.Count && lines[index + 1].Trim() == "{";
		}

		/// <summary>
		/// A comment in the output: a backslash that would start a Java unicode escape ("C:\users"
		/// in a VB comment) is doubled, since Java reads such escapes inside comments too.
		/// </summary>
		public static string _g1139(string comment)
		{
			if (comment.IndexOf('\\') == -1)
				return comment;
			return UnicodeEscapeStart.Replace(comment, @"$1\\");
		}

		/// <summary>
		/// With the dialog's postfix option (LocalDotNetConversion.CombineAssignmentWithOperation),
		/// a statement that adds or subtracts 1 from a variable becomes i++ or i--: "i = i + 1;"
		/// and "i += 1;" give "i++;".
		/// </summary>
		public static void _g1140(ref string line)
		{
			if (!LocalDotNetConversion.CombineAssignmentWithOperation)
				return;
			Match match = SelfIncrement.Match(line);
			if (match.Success)
				line = match.Groups[1].Value + match.Groups[2].Value + (match.Groups[3].Value + match.Groups[4].Value == "+" ? "++;" : "--;");
		}
	}
}
