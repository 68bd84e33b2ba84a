/// <summary>
/// Reads the parts of a VB member declaration as the first pass writes it: "Public Overridable
/// Function F(Of T)(a As T) As List(Of T)".
/// </summary>
internal static class DeclarationParser
{
	private static readonly string[] Modifiers = { "Public", "Private", "Protected", "Friend", "Shared", "Overridable", "NotOverridable", "MustOverride", "Overrides", "Overloads",
		"Shadows", "ReadOnly", "WriteOnly", "Default", "Partial", "Async", "Iterator", "Widening", "Narrowing", "Static", "Declare", "Ansi", "Unicode", "Auto" };

	public static bool IsMustOverride(string declaration)
	{
		return Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(declaration, "MustOverride", 0, false) > -1;
	}

	/// <summary>A Function or an Operator: it returns a value.</summary>
	public static bool IsFunction(string declaration)
	{
		string keyword = Keyword(declaration, out int _);
		return Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(keyword, "Function") || Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(keyword, "Operator");
	}

	public static bool IsProperty(string declaration)
	{
		return Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(Keyword(declaration, out int _), "Property");
	}

	/// <summary>
	/// The type after the parameter list's "As", without an initializer: "" when none is written.
	/// A tuple type ("As (Integer, String)") cannot be taken over and sets isUnresolved.
	/// </summary>
	public static string GetReturnType(string declaration, out bool isUnresolved)
	{
		isUnresolved = false;
		int position = ParameterListEnd(declaration);
		int asIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(declaration, "As", position, false);
		if (asIndex == -1)
			return "";
		string type = declaration.Substring(asIndex + 2);
		int cut = Copyright_LorriVik_g3781._g3835(type, '=', 0);
		int implementsIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(type, "Implements", 0, false);
		if (implementsIndex > -1 && (cut == -1 || implementsIndex < cut))
			cut = implementsIndex;
		int handlesIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(type, "Handles", 0, false);
		if (handlesIndex > -1 && (cut == -1 || handlesIndex < cut))
			cut = handlesIndex;
		type = (cut > -1 ? type.Substring(0, cut) : type).Trim();
		if (Copyright_LorriVik_g3781._g3812(type, 0, "New", false, true, false))
			type = type.Substring(3).Trim();
		isUnresolved = type.StartsWith("(");
		return type;
	}

	/// <summary>The member's own type parameter list as written ("(Of T, U)"), or "".</summary>
	public static string GetGenericParameters(string declaration)
	{
		int open = NameEnd(declaration);
		if (open < 0 || open >= declaration.Length || declaration[open] != '(' || !Copyright_LorriVik_g3781._g3812(declaration, open + 1, "Of", true, true, false))
			return "";
		int close = _g373.Copyright_LorriVik_g381(declaration, open);
		return close == -1 ? "" : declaration.Substring(open, close + 1 - open);
	}

	/// <summary>The declaring keyword after the attributes and modifiers: "Sub", "Function", "Property", "Operator", ...</summary>
	public static string GetKeyword(string declaration)
	{
		return Keyword(declaration, out int _);
	}

	/// <summary>The declared name after the keyword: "F" for "Public Function F(Of T)(a As T) As T".</summary>
	public static string GetName(string declaration)
	{
		Keyword(declaration, out int keywordEnd);
		return keywordEnd == -1 ? "" : Copyright_LorriVik_g2486._g2495(declaration, keywordEnd);
	}

	/// <summary>The operator an operator declaration defines: "+" for "Operator +(a As T, b As T)", "CType" for a conversion.</summary>
	public static string GetOperatorName(string declaration)
	{
		int nameEnd = NameEnd(declaration);
		Keyword(declaration, out int keywordEnd);
		if (nameEnd == -1 || keywordEnd == -1)
			return "";
		return declaration.Substring(keywordEnd, nameEnd - keywordEnd).Trim();
	}

	/// <summary>The index of the '(' that opens the parameter list, or -1 when there is none.</summary>
	public static int ParameterListStart(string declaration)
	{
		int open = NameEnd(declaration);
		if (open < 0 || open >= declaration.Length || declaration[open] != '(')
			return -1;
		if (Copyright_LorriVik_g3781._g3812(declaration, open + 1, "Of", true, true, false))
		{
			int close = _g373.Copyright_LorriVik_g381(declaration, open);
			if (close == -1)
				return -1;
			open = close + 1;
			while (open < declaration.Length && declaration[open] == ' ')
				open++;
			if (open >= declaration.Length || declaration[open] != '(')
				return -1;
		}
		return open;
	}

	/// <summary>The index just after the parameter list, or after the name when there is none.</summary>
	private static int ParameterListEnd(string declaration)
	{
		int open = ParameterListStart(declaration);
		if (open == -1)
		{
			int nameEnd = NameEnd(declaration);
			return nameEnd < 0 ? 0 : nameEnd;
		}
		int close = _g373.Copyright_LorriVik_g381(declaration, open);
		return close == -1 ? declaration.Length : close + 1;
	}

	/// <summary>The declaring keyword after attributes and modifiers: Sub, Function, Property, Operator, Event, Delegate.</summary>
	private static string Keyword(string declaration, out int end)
	{
		int position = 0;
		string text = declaration;
		while (true)
		{
			while (position < text.Length && text[position] == ' ')
				position++;
			if (position < text.Length && text[position] == '<')
			{
				int close = _g373._g403(text, position);
				if (close == -1)
					break;
				position = close + 1;
				continue;
			}
			string word = Copyright_LorriVik_g2486._g2495(text, position);
			if (word.Length == 0)
				break;
			int wordStart = text.IndexOf(word, position, System.StringComparison.Ordinal);
			end = wordStart + word.Length;
			if (System.Array.Exists(Modifiers, modifier => Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(modifier, word)) || Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(word, "Delegate") && DelegateFollows(text, end))
			{
				position = end;
				continue;
			}
			return word;
		}
		end = -1;
		return "";
	}

	private static bool DelegateFollows(string text, int position)
	{
		string next = Copyright_LorriVik_g2486._g2495(text, position);
		return Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(next, "Sub") || Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(next, "Function");
	}

	/// <summary>The index just after the member's name (an operator's symbol), or -1.</summary>
	private static int NameEnd(string declaration)
	{
		Keyword(declaration, out int position);
		if (position == -1)
			return -1;
		while (position < declaration.Length && declaration[position] == ' ')
			position++;
		int start = position;
		while (position < declaration.Length && declaration[position] != '(' && declaration[position] != ' ')
			position++;
		if (position > start && declaration[start] == '[')
			position = declaration.IndexOf(']', start) + 1;
		while (position < declaration.Length && declaration[position] == ' ')
			position++;
		return position;
	}
}
