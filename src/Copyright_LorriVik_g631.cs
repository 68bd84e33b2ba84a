/// <summary>
/// The Option statements in force for the file being converted. Each file starts from the
/// defaults (the project's settings, or the ones assumed for snippets) until its own Option lines
/// change them.
/// </summary>
internal static class Copyright_LorriVik_g631
{
	private static bool defaultStrict;
	private static bool defaultInfer = true;
	private static bool inPreamble;

	/// <summary>
	/// Option Strict On: no implicit narrowing conversions, so none need converting.
	/// </summary>
	public static bool _g638 { get; private set; }

	public static bool _g639 { get; private set; } = true;

	/// <summary>
	/// Option Compare Text: string comparisons ignore case.
	/// </summary>
	public static bool _g640 { get; private set; }

	/// <summary>
	/// Sets the default Option Strict (from the project file, or assumed for snippets).
	/// </summary>
	public static void Copyright_LorriVik_g641(bool on)
	{
		defaultStrict = on;
		_g638 = on;
	}

	/// <summary>
	/// Sets the default Option Infer.
	/// </summary>
	public static void _g642(bool on)
	{
		defaultInfer = on;
		_g639 = on;
	}

	/// <summary>
	/// Takes in an Option statement of the file's preamble and returns true, so the line is
	/// dropped. At the first other line the preamble is over: handled is set and the line is left
	/// to the caller. Fragments converted in the middle of a file have no Option lines, so they
	/// leave the file's options alone.
	/// </summary>
	public static bool _g647(string line, ref bool handled)
	{
		string[] words = line.Trim().Split(new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
		if (words.Length < 2 || !Same(words[0], "Option"))
		{
			inPreamble = false;
			handled = true;
			return false;
		}
		if (!inPreamble)
		{
			// The Option lines of a new file start from the defaults.
			inPreamble = true;
			_g638 = defaultStrict;
			_g639 = defaultInfer;
			_g640 = false;
		}
		bool on = words.Length < 3 || Same(words[2], "On");
		if (Same(words[1], "Strict"))
			_g638 = on;
		else if (Same(words[1], "Infer"))
			_g639 = on;
		else if (Same(words[1], "Compare"))
			_g640 = words.Length > 2 && Same(words[2], "Text");
		return true;
	}

	private static bool Same(string a, string b)
	{
		return string.Equals(a, b, System.StringComparison.OrdinalIgnoreCase);
	}
}
