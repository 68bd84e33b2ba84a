/// <summary>
/// The argument list of a call as Java writes it: a method call always has one, a property read
/// as a field has none.
/// </summary>
internal static class CallSyntax
{
	/// <summary>
	/// Gives a call written without parentheses ("F", "x.Count") its "()". A "(...)" after the name
	/// holds the arguments of a generic method or of one whose parameters are all optional, and an
	/// empty "()" is the call's own; otherwise it indexes the collection the member returns
	/// ("Items(0)" becomes "Items()(0)"), and the "()" goes in front of it.
	/// </summary>
	public static void AddParentheses(ref string code, out bool added, string callName, int callStart, bool returnsCollection, bool isGeneric, bool hasOnlyOptionalParameters)
	{
		added = false;
		int nameEnd = callStart + callName.Length;
		int next = nameEnd;
		while (next < code.Length && code[next] == ' ')
			next++;
		if (next < code.Length && code[next] == '(' && (isGeneric || hasOnlyOptionalParameters || !returnsCollection || IsEmptyList(code, next)))
			return;
		code = code.Insert(nameEnd, "()");
		added = true;
	}

	/// <summary>True when the parentheses at open hold nothing: "Items()" is the call itself.</summary>
	private static bool IsEmptyList(string code, int open)
	{
		int close = _g373.Copyright_LorriVik_g381(code, open);
		return close > -1 && code.Substring(open + 1, close - open - 1).Trim().Length == 0;
	}

	/// <summary>Drops an empty "()" after a property read as a field; callEnd follows.</summary>
	public static void RemoveParentheses(ref string code, string callName, int callStart, ref int callEnd)
	{
		int next = callStart + callName.Length;
		while (next < code.Length && code[next] == ' ')
			next++;
		if (next < code.Length && code[next] == '(' && IsEmptyList(code, next))
		{
			int removed = _g373.Copyright_LorriVik_g381(code, next) + 1 - (callStart + callName.Length);
			code = code.Remove(callStart + callName.Length, removed);
			callEnd -= removed;
		}
	}
}
