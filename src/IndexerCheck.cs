/// <summary>Whether a name in a line is indexed.</summary>
internal static class IndexerCheck
{
	/// <summary>True when a '(' or '[' follows the name at callStart: "Values(2)", "values[2]".</summary>
	public static bool IsIndexedAccess(string code, string callName, int callStart)
	{
		int next = callStart + callName.Length;
		while (next < code.Length && code[next] == ' ')
			next++;
		return next < code.Length && (code[next] == '(' || code[next] == '[');
	}
}
