/// <summary>
/// Turns an operator declaration into the static method that uses of the operator call
/// (OperatorConversions.Convert writes those calls).
/// </summary>
internal static class OperatorConverter
{
	/// <summary>
	/// "public static V Operator +(V a, V b)" becomes "public static V opAdd(V a, V b)". The
	/// Narrowing and Widening keywords go; an operator without a method name keeps its text. After
	/// an operator that ends in "=" (=, &lt;=, &gt;=) a space stays before the parameter list:
	/// "opEquals (V a, V b)".
	/// </summary>
	public static void Convert(ref string line)
	{
		line = Copyright_LorriVik_g3781._g3830(line, "Narrowing ", "", false, true);
		line = Copyright_LorriVik_g3781._g3830(line, "Widening ", "", false, true);
		string methodName = OperatorConversions.GetMethodName(OperatorConversions.FromDeclaration(line));
		if (methodName.Length == 0)
			return;
		int keywordIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "Operator", 0, false);
		int open = Copyright_LorriVik_g3781._g3835(line, '(', keywordIndex);
		string separator = line.Substring(0, open).TrimEnd().EndsWith("=") ? " " : "";
		line = line.Substring(0, keywordIndex) + methodName + separator + line.Substring(open);
	}
}
