/// <summary>Whether a member in a statement is the target of an assignment.</summary>
internal static class AssignmentFinder
{
	private static readonly string[] Operators = { "+=", "-=", "*=", "/=", "%=", "&=", "|=", "^=", "<<=", ">>=", "=" };

	/// <summary>
	/// True when the member at callStart, with its argument list if it has one, is assigned:
	/// "P(i) = v" or "P += v". The assigned text runs to the end of the statement.
	/// </summary>
	public static bool TryGetAssignment(string code, string callName, int callStart, out string assignedValue, out string assignmentOperator)
	{
		assignedValue = assignmentOperator = "";
		int end = SkipBlanks(code, callStart + callName.Length);
		if (end < code.Length && code[end] == '(')
		{
			int close = _g373.Copyright_LorriVik_g381(code, end);
			if (close == -1)
				return false;
			end = SkipBlanks(code, close + 1);
		}
		foreach (string op in Operators)
		{
			if (string.CompareOrdinal(code, end, op, 0, op.Length) == 0 && !(op == "=" && end + 1 < code.Length && code[end + 1] == '='))
			{
				assignmentOperator = op;
				assignedValue = code.Substring(end + op.Length).Trim().TrimEnd(';').TrimEnd();
				return assignedValue.Length > 0;
			}
		}
		return false;
	}

	private static int SkipBlanks(string text, int index)
	{
		while (index < text.Length && text[index] == ' ')
			index++;
		return index;
	}
}
