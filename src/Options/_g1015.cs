using Framework;

namespace Options
{
	/// <summary>Options for the files of a folder or project conversion and the form of the converted text.</summary>
	public static class _g1015
	{
		private const string HeaderTextKey = "converted_file_header_text";
		private const string CopyNonCodeFilesKey = "copy_non_code_files";
		private const string IndentUnitsKey = "indent_units_per_block_level";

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
		/// The final pass's step for the file options on a code line. No file option changes a
		/// line's text, so the line is left as it is.
		/// </summary>
		public static void _g1105(ref string line, System.Collections.Generic.List<string> lines, int index)
		{
		}
	}
}
