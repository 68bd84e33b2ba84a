using System.Collections.Generic;

/// <summary>
/// Generic type argument and type parameter lists: VB "(Of A, B)" and Java "&lt;A, B&gt;".
/// </summary>
internal static class _g2458
{
	private static readonly Dictionary<string, string> WrapperTypes = new Dictionary<string, string>
	{
		{ "int", "Integer" }, { "short", "Short" }, { "long", "Long" }, { "byte", "Byte" }, { "double", "Double" },
		{ "float", "Float" }, { "char", "Character" }, { "boolean", "Boolean" }
	};

	/// <summary>
	/// The text between the brackets of a type argument list in either form:
	/// "(Of String)" and "&lt;String&gt;" both give "String".
	/// </summary>
	internal static string _g2473(string typeArguments)
	{
		string text = typeArguments.Trim();
		if (text.Length < 2)
			return "";
		if (text[0] == '<')
			return text.Substring(1, text.Length - 2).Trim();
		if (text[0] == '(')
		{
			text = text.Substring(1, text.Length - 2).Trim();
			if (Copyright_LorriVik_g3781._g3812(text, 0, "Of", false, true, false))
				text = text.Substring(2).Trim();
			return text;
		}
		return text;
	}

	/// <summary>
	/// The type arguments of a list in either form, trimmed; none for an empty list.
	/// </summary>
	internal static List<string> Copyright_LorriVik_g2466(string typeArguments)
	{
		List<string> arguments = new List<string>();
		string inner = _g2473(typeArguments);
		if (inner.Length == 0)
			return arguments;
		foreach (string argument in Copyright_LorriVik_g3781._g3832(inner, ',', false))
			arguments.Add(argument.Trim());
		return arguments;
	}

	internal static int _g2467(string typeArguments)
	{
		return Copyright_LorriVik_g2466(typeArguments).Count;
	}

	/// <summary>
	/// Converts a VB type argument list to Java: "(Of Integer, String)" gives
	/// "&lt;Integer, String&gt;". Java type arguments cannot be primitive, so converted primitive
	/// types take their wrapper class. A list already in Java form is returned unchanged.
	/// </summary>
	internal static string _g2472(string typeArguments)
	{
		string text = typeArguments.Trim();
		if (text.Length == 0 || text[0] == '<')
			return text;
		List<string> converted = new List<string>();
		foreach (string argument in Copyright_LorriVik_g2466(text))
		{
			string javaType = argument;
			_g2460(ref javaType);
			string wrapper;
			if (WrapperTypes.TryGetValue(javaType, out wrapper))
				javaType = wrapper;
			converted.Add(javaType);
		}
		return "<" + string.Join(", ", converted) + ">";
	}

	/// <summary>
	/// Converts a whole VB type ("List(Of Integer)()") to Java ("List&lt;Integer&gt;[]").
	/// </summary>
	internal static void _g2460(ref string type)
	{
		string name, typeArguments, arrayBrackets;
		_g3062.Copyright_LorriVik_g3101(type.Trim(), out name, out typeArguments, out arrayBrackets);
		type = TypeNameConversion.ConvertTypeName(name) + _g2472(typeArguments) + _g3062._g3139(arrayBrackets);
	}

	/// <summary>
	/// Java's type parameter list for the given names, "" for none.
	/// </summary>
	internal static string _g2459(List<string> typeParameters)
	{
		if (typeParameters == null || typeParameters.Count == 0)
			return "";
		return "<" + string.Join(", ", typeParameters) + ">";
	}

	/// <summary>
	/// Reads the type parameter list of a VB type header ("Class C(Of T As {IBase, New}, U)"):
	/// the names in order and, for each constrained name, its constraints. Both are null when the
	/// header has no type parameter list.
	/// </summary>
	internal static void Copyright_LorriVik_g2481(string header, out List<string> typeParameters, out Dictionary<string, List<string>> constraints)
	{
		typeParameters = null;
		constraints = null;
		int open = Copyright_LorriVik_g3781._g3835(header, "(Of ", 0, false, false);
		if (open < 0)
			return;
		int close = _g373.Copyright_LorriVik_g381(header, open);
		if (close < 0)
			return;
		typeParameters = new List<string>();
		constraints = new Dictionary<string, List<string>>();
		string inner = header.Substring(open + "(Of ".Length, close - open - "(Of ".Length);
		foreach (string part in Copyright_LorriVik_g3781._g3832(inner, ',', false))
		{
			string parameter = part.Trim();
			int asIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(parameter, _g3907._g3912, 0, true);
			if (asIndex < 0)
			{
				typeParameters.Add(parameter);
				continue;
			}
			string name = parameter.Substring(0, asIndex).Trim();
			string constraintText = parameter.Substring(asIndex + _g3907._g3912.Length).Trim();
			if (constraintText.StartsWith("{") && constraintText.EndsWith("}"))
				constraintText = constraintText.Substring(1, constraintText.Length - 2);
			List<string> nameConstraints = new List<string>();
			foreach (string constraint in Copyright_LorriVik_g3781._g3832(constraintText, ',', false))
				nameConstraints.Add(constraint.Trim());
			typeParameters.Add(name);
			constraints[name] = nameConstraints;
		}
	}
}
