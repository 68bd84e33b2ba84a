using System;

/// <summary>
/// VB calls a method that takes no arguments by its name alone ("Randomize", "x = Rnd * 6",
/// "form.Refresh"); Java needs the "()". The symbol table and the library map tell which names
/// are such methods; this finds the names in a line.
/// </summary>
internal static class ParameterlessCalls
{
	/// <summary>
	/// A statement that is only the name of a method: "Refresh" becomes "Refresh()".
	/// </summary>
	public static void AddToStatement(ref string line, Func<string, bool> isMethod)
	{
		string name = line.Trim();
		if (name.Length == 0 || !Copyright_LorriVik_g2486._g2489(name[0]) || Copyright_LorriVik_g2486._g2495(name, 0) != name)
			return;
		if (isMethod(name))
			line = line.TrimEnd() + "()";
	}

	/// <summary>
	/// Names of functions read in the expressions of a statement: "x = Rnd * 6" becomes
	/// "x = Rnd() * 6". A name after a '.', one that is called or assigned already, a type name
	/// (after New, As or Of), the method AddressOf names and, in a declaration, the text before the initializer are left
	/// alone.
	/// </summary>
	public static void AddToExpressions(ref string line, bool isDeclaration, Func<string, bool> isFunction)
	{
		int index = 0;
		if (isDeclaration)
		{
			index = Copyright_LorriVik_g3781._g3835(line, '=', 0);
			if (index < 0)
				return;
			index++;
		}
		while (index < line.Length)
		{
			if (line[index] == '"' || line[index] == '\'')
			{
				index = SkipLiteral(line, index);
				continue;
			}
			if (!Copyright_LorriVik_g2486._g2489(line[index]) || index > 0 && Copyright_LorriVik_g2486._g2488(line[index - 1]))
			{
				index++;
				continue;
			}
			string name = Copyright_LorriVik_g2486._g2495(line, index);
			int end = index + name.Length;
			if (!IsBareRead(line, end) || Copyright_LorriVik_g3781._g3853(line, index - 1) == '.' || IsTypeName(line, index) || !isFunction(name))
			{
				index = end;
				continue;
			}
			line = line.Insert(end, "()");
			index = end + 2;
		}
	}

	/// <summary>
	/// Members read after a '.' that are methods of the qualifier: "form.Refresh" becomes
	/// "form.Refresh()". isMethod gets the qualifier ("form") and the name.
	/// </summary>
	public static void AddToQualified(ref string line, bool isDeclaration, Func<string, string, bool> isMethod)
	{
		int start = 0;
		if (isDeclaration)
		{
			start = Copyright_LorriVik_g3781._g3835(line, '=', 0);
			if (start < 0)
				return;
		}
		int dot = start - 1;
		while ((dot = Copyright_LorriVik_g3781._g3835(line, '.', dot + 1)) > -1)
		{
			string name = Copyright_LorriVik_g2486._g2495(line, dot + 1);
			if (name.Length == 0 || !Copyright_LorriVik_g2486._g2489(name[0]))
				continue;
			int nameStart = line.IndexOf(name, dot + 1, StringComparison.Ordinal);
			int end = nameStart + name.Length;
			if (!IsBareRead(line, end))
				continue;
			string qualifier = _g3062._g3125(line, dot, OperatorPrecedence.UnaryOps).Trim();
			if (qualifier.Length == 0 || !isMethod(qualifier, name))
				continue;
			line = line.Insert(end, "()");
		}
	}

	/// <summary>
	/// The name that ends at end is read: not called ("(" follows) nor assigned ("=" follows).
	/// </summary>
	private static bool IsBareRead(string line, int end)
	{
		char next = Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, end);
		if (next == '(')
			return false;
		if (next == '=')
		{
			int equals = line.IndexOf('=', end);
			if (equals + 1 >= line.Length || line[equals + 1] != '=')
				return false;
		}
		return true;
	}

	private static bool IsTypeName(string line, int index)
	{
		string before = line.Substring(0, index).TrimEnd();
		foreach (string word in new[] { "New", "new", "As", "Of", "AddressOf" })
		{
			if (before.EndsWith(" " + word) || before == word || before.EndsWith("(" + word))
				return true;
		}
		return false;
	}

	/// <summary>The index after the string or character literal that starts at index.</summary>
	private static int SkipLiteral(string line, int index)
	{
		char quote = line[index];
		int i = index + 1;
		while (i < line.Length)
		{
			if (line[i] == '\\' && quote == '\'')
				i += 2;
			else if (line[i] == quote && i + 1 < line.Length && line[i + 1] == quote)
				i += 2;
			else if (line[i] == quote && line[i - 1] != '\\')
				return i + 1;
			else
				i++;
		}
		return line.Length;
	}
}
