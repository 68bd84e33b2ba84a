using System.Text.RegularExpressions;
using Framework;

namespace Options
{
	/// <summary>Options for the files of a folder or project conversion and the form of the converted text.</summary>
	public static class _g1015
	{
		private const string HeaderTextKey = "converted_file_header_text";
		private const string CopyNonCodeFilesKey = "copy_non_code_files";
		private const string IndentUnitsKey = "indent_units_per_block_level";

		private static readonly Regex GenericDeclaration = new Regex(@">\s+[A-Za-z_$][\w$]*\s*=\s*new\s+[A-Za-z_$][\w.$]*<");

		/// <summary>Text put at the top of each converted file.</summary>
		public static string _g1024
		{
			get { return User.GetOption(HeaderTextKey, ""); }
			set { User.SetOption(HeaderTextKey, value); }
		}

		/// <summary>Copy the files that are not code into the target folder.</summary>
		public static bool _g1028
		{
			get { return User.GetOption(CopyNonCodeFilesKey, false); }
			set { User.SetOption(CopyNonCodeFilesKey, value); }
		}

		/// <summary>Indentation units per block level.</summary>
		public static int _g1040
		{
			get { return User.GetOption(IndentUnitsKey, 1); }
			set { User.SetOption(IndentUnitsKey, value); }
		}

		/// <summary>
		/// With the dialog's diamond option (JavaConversion.GenericTypeInference), a declaration of a
		/// generic type initialized with a new object drops the object's type arguments:
		/// "List&lt;T&gt; x = new ArrayList&lt;T&gt;();" gives "new ArrayList&lt;&gt;()". An anonymous
		/// class (a "{" line follows) keeps them.
		/// </summary>
		public static void _g1105(ref string line, System.Collections.Generic.List<string> lines, int index)
		{
			if (!JavaConversion.GenericTypeInference)
				return;
			Match match = GenericDeclaration.Match(line);
			if (!match.Success || (index + 1 < lines.Count && lines[index + 1].Trim() == "{"))
				return;
			int open = match.Index + match.Length - 1;
			int depth = 0;
			for (int i = open; i < line.Length; i++)
			{
				if (line[i] == '<')
					depth++;
				else if (line[i] == '>' && --depth == 0)
				{
					if (i + 1 < line.Length && line[i + 1] == '(')
						line = line.Substring(0, open + 1) + line.Substring(i);
					return;
				}
			}
		}
	}
}
