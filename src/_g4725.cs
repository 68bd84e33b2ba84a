using System.Collections.Generic;

/// <summary>
/// VB access modifiers and parameter declarations.
/// </summary>
internal static class _g4725
{
	/// <summary>
	/// Exact VB spellings only; any other modifier, and none, gives "public". Friend keeps the C#
	/// word "internal" until the final pass makes it Java's public.
	/// </summary>
	private static readonly Dictionary<string, string> AccessModifiers = new Dictionary<string, string>
	{
		{ "Public", "public" },
		{ "Private", "private" },
		{ "Friend", "internal" },
		{ "Protected", "protected" },
		{ "Protected Friend", "protected internal" }
	};

	internal static string _g4727(string vbModifier)
	{
		string modifier;
		if (AccessModifiers.TryGetValue(vbModifier.Trim(), out modifier))
			return modifier;
		return "public";
	}

	/// <summary>
	/// Splits one VB parameter ("Optional ByRef x() As List(Of Integer) = Nothing") into its
	/// parts. modifier is "ref" for ByRef, "out" for ByRef with an Out attribute, otherwise "";
	/// type is the Java type name with typeArguments and arrayBrackets in Java form; vbType is the
	/// VB type name. A ParamArray parameter becomes a Java variable-arity parameter. The default
	/// value of an optional parameter is dropped; isOptional tells the caller, which creates the
	/// overloads Java needs instead.
	/// </summary>
	internal static void _g4728(string parameter, out string modifier, out string name, out string type, out string arrayBrackets, out bool isOptional, out bool isVarArg, out string typeArguments, string attributes, out string vbType)
	{
		parameter = parameter.Trim();
		isOptional = Copyright_LorriVik_g3781._g3812(parameter, 0, "Optional", false, true, true);
		if (isOptional)
		{
			parameter = parameter.Substring("Optional".Length).Trim();
			int equalsIndex = Copyright_LorriVik_g3781._g3835(parameter, '=', 0);
			if (equalsIndex > 0)
				parameter = parameter.Substring(0, equalsIndex).Trim();
		}

		bool isParamArray = Copyright_LorriVik_g3781._g3812(parameter, 0, "ParamArray", false, true, true);
		if (isParamArray)
			parameter = parameter.Substring("ParamArray".Length).Trim();

		modifier = "";
		if (Copyright_LorriVik_g3781._g3812(parameter, 0, "ByRef", false, true, true))
		{
			parameter = parameter.Substring("ByRef".Length).Trim();
			modifier = IsOutAttribute(attributes) ? "out" : "ref";
		}
		else if (Copyright_LorriVik_g3781._g3812(parameter, 0, "ByVal", false, true, true))
			parameter = parameter.Substring("ByVal".Length).Trim();
		// "ByVal ParamArray xs()": the order the editor writes.
		if (!isParamArray && Copyright_LorriVik_g3781._g3812(parameter, 0, "ParamArray", false, true, true))
		{
			isParamArray = true;
			parameter = parameter.Substring("ParamArray".Length).Trim();
		}

		string vbArrayBrackets = "";
		string vbTypeArguments = "";
		int asIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(parameter, _g3907._g3912, 0, true);
		string declarator = asIndex > -1 ? parameter.Substring(0, asIndex).Trim() : parameter;
		int nameParen = declarator.IndexOf('(');
		if (nameParen > -1)
		{
			vbArrayBrackets = declarator.Substring(nameParen);
			declarator = declarator.Substring(0, nameParen).Trim();
		}
		name = declarator.TrimStart('[').TrimEnd(']');

		if (asIndex > -1)
		{
			string typeArrayBrackets;
			_g3062.Copyright_LorriVik_g3101(parameter.Substring(asIndex + _g3907._g3912.Length).Trim(), out vbType, out vbTypeArguments, out typeArrayBrackets);
			vbArrayBrackets += typeArrayBrackets;
		}
		else
			vbType = "Object";

		type = TypeNameConversion.ConvertTypeName(vbType);
		typeArguments = _g2458._g2472(vbTypeArguments);
		arrayBrackets = _g3062._g3139(vbArrayBrackets);
		isVarArg = isParamArray && arrayBrackets.Length > 0;
	}

	private static bool IsOutAttribute(string attributes)
	{
		foreach (string attribute in Copyright_LorriVik_g3781._g3832(attributes, ',', false))
		{
			string attributeName = attribute.Trim();
			int paren = attributeName.IndexOf('(');
			if (paren > -1)
				attributeName = attributeName.Substring(0, paren).Trim();
			if (attributeName == "Out" || attributeName == "OutAttribute" || attributeName.EndsWith(".Out") || attributeName.EndsWith(".OutAttribute"))
				return true;
		}
		return false;
	}
}
