/// <summary>Where a call's argument list starts, and which block header a statement is.</summary>
internal static class CodeScanner
{
	/// <summary>
	/// The index of the '(' that opens the argument list of the call whose name starts at
	/// callStart, after any type arguments ("(Of T)" or "&lt;T&gt;", given back); -1 without one.
	/// </summary>
	public static int FindArgumentListStart(string code, int callStart, string callName, out string typeArguments)
	{
		typeArguments = "";
		int next = SkipBlanks(code, callStart + callName.Length);
		int close = -1;
		if (next < code.Length && code[next] == '<')
			close = _g373._g403(code, next);
		else if (next < code.Length && code[next] == '(' && Copyright_LorriVik_g3781._g3812(code, next + 1, "Of", true, true, true))
			close = _g373.Copyright_LorriVik_g381(code, next);
		if (close > -1)
		{
			typeArguments = code.Substring(next, close + 1 - next);
			next = SkipBlanks(code, close + 1);
		}
		return next < code.Length && code[next] == '(' ? next : -1;
	}

	/// <summary>
	/// The block whose header the (converted) statement is: "if (", "else if (", "for (",
	/// "while (", the "} while (" of a do loop, "switch (". Inside a lambda a statement cannot
	/// take statements before it, which OtherBlock tells; any other statement is NoBlock.
	/// </summary>
	public static EnclosingBlockType GetEnclosingBlock(string code, bool inLambda)
	{
		string statement = code.Trim();
		if (Starts(statement, "} while") || Starts(statement, "do"))
			return EnclosingBlockType.DoWhileBlock;
		if (Starts(statement, "else if"))
			return EnclosingBlockType.ElseIfBlock;
		if (Starts(statement, "if"))
			return EnclosingBlockType.IfBlock;
		if (Starts(statement, "for"))
			return EnclosingBlockType.ForBlock;
		if (Starts(statement, "while"))
			return EnclosingBlockType.WhileBlock;
		if (Starts(statement, "switch"))
			return EnclosingBlockType.SwitchBlock;
		return inLambda ? EnclosingBlockType.OtherBlock : EnclosingBlockType.NoBlock;
	}

	private static bool Starts(string statement, string keyword)
	{
		return Copyright_LorriVik_g3781._g3812(statement, 0, keyword, false, true, true);
	}

	private static int SkipBlanks(string text, int index)
	{
		while (index < text.Length && text[index] == ' ')
			index++;
		return index;
	}
}
