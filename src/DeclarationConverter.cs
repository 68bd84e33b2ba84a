/// <summary>
/// Pieces of a member header that the method declaration takes apart while it converts the header.
/// </summary>
internal static class DeclarationConverter
{
	/// <summary>Takes the first "&lt;...&gt;" list out of the text and keeps it.</summary>
	public static void ExtractTypeParameters(ref string text, out TypeParameterInfo typeParameters)
	{
		int open = text.IndexOf('<');
		int close = open == -1 ? -1 : _g373._g403(text, open);
		if (close == -1)
		{
			typeParameters = new TypeParameterInfo();
			return;
		}
		typeParameters = new TypeParameterInfo(text.Substring(open, close + 1 - open));
		text = text.Substring(0, open).TrimEnd() + text.Substring(close + 1);
	}

	/// <summary>Writes the indentation of each line of generated text with tabs (four spaces each).</summary>
	public static void FixIndentation(ref string text)
	{
		string[] lines = text.Split('\n');
		for (int i = 0; i < lines.Length; i++)
		{
			bool hadReturn = lines[i].EndsWith("\r");
			string line = Copyright_LorriVik_g3781._g3862(lines[i].TrimEnd('\r'));
			lines[i] = hadReturn ? line + "\r" : line;
		}
		text = string.Join("\n", lines);
	}
}
