/// <summary>A property set to "nothing" gets its type's default value.</summary>
internal static class DefaultValueRewriter
{
	/// <summary>
	/// The setter call at callStart gets defaultValue as its argument when it has none or passes
	/// Nothing/null: for a value type VB's Nothing is its default ("setCount(0)"). callEnd follows.
	/// </summary>
	public static void AppendDefault(ref string code, string defaultValue, int callStart, ref int callEnd)
	{
		if (defaultValue.Length == 0 || defaultValue == "null")
			return;
		int open = code.IndexOf('(', callStart);
		int close = open == -1 ? -1 : _g373.Copyright_LorriVik_g381(code, open);
		if (close == -1)
			return;
		string argument = code.Substring(open + 1, close - open - 1);
		string trimmed = argument.Trim();
		if (trimmed.Length > 0 && trimmed != "null" && trimmed != "Nothing")
			return;
		code = code.Substring(0, open + 1) + defaultValue + code.Substring(close);
		callEnd += defaultValue.Length - argument.Length;
	}
}
