/// <summary>Uses of a property written through its Java accessors.</summary>
internal static class PropertyRewriter
{
	/// <summary>
	/// "P(i) = v" becomes "setP(i, v)"; a compound assignment "P(i) += v" reads the value first:
	/// "setP(i, getP(i) + v)".
	/// </summary>
	public static void RewriteAssignment(ref string code, string callName, int callStart, string assignmentOperator, string assignedValue, string setterName)
	{
		int open = callStart + callName.Length;
		while (open < code.Length && code[open] == ' ')
			open++;
		string arguments = open < code.Length && code[open] == '(' ? _g373._g378(code, open).Trim() : "";
		string value = assignmentOperator == "=" ? assignedValue
			: "get" + callName + "(" + arguments + ") " + assignmentOperator.Substring(0, assignmentOperator.Length - 1) + " " + assignedValue;
		code = code.Substring(0, callStart) + setterName + "(" + (arguments.Length > 0 ? arguments + ", " : "") + value + ")";
	}

	/// <summary>
	/// A property used like a field: assigned, it goes through its setter ("P = v" becomes
	/// "setP(v)"), otherwise through its getter ("getP()"). An accessor it lacks ("" name) leaves
	/// that use as it is.
	/// </summary>
	public static void RewriteAccess(ref string code, string callName, string setterName, string getterName, int callStart)
	{
		if (AssignmentFinder.TryGetAssignment(code, callName, callStart, out string value, out string op))
		{
			if (setterName.Length > 0)
				RewriteAssignment(ref code, callName, callStart, op, value, setterName);
		}
		else if (getterName.Length > 0)
		{
			code = Copyright_LorriVik_g911._g913(code, callStart, callName.Length, getterName + "()");
		}
	}
}
