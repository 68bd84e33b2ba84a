/// <summary>
/// First step of the final pass on each line.
/// </summary>
internal static class _g3339
{
	/// <summary>
	/// A VB comment line ("' text") left in the text, as lines inserted after the first pass
	/// may be, becomes a Java one ("// text").
	/// </summary>
	public static void _g3342(ref string line)
	{
		string trimmed = line.TrimStart();
		if (trimmed.StartsWith("'"))
			line = Copyright_LorriVik_g3781._g3804(line) + _g328._g330 + trimmed.Substring(1);
	}
}
