using System.Text.RegularExpressions;

/// <summary>
/// Replacements over the whole converted text.
/// </summary>
internal static class _g3257
{
	private static readonly Regex BlankLineRun = new Regex("\r\n([ \t]*\r\n){2,}");

	/// <summary>
	/// Blank lines left where converted lines were dropped are reduced to one between two code
	/// lines.
	/// </summary>
	public static void _g3777(ref string text)
	{
		text = BlankLineRun.Replace(text, "\r\n\r\n");
	}
}
