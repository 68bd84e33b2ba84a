using System.Collections.Generic;
using VBToJavaConverter;

/// <summary>
/// Reads the parameter list of a VB declaration: "(ByVal a As Integer, Optional ByRef b As String
/// = "", ParamArray c() As Object)".
/// </summary>
internal static class ParameterParser
{
	/// <summary>
	/// The parameters in order; requiredCount leaves out optional ones and a parameter array,
	/// parameterCount counts all. A declaration without a parameter list gives an empty list.
	/// </summary>
	public static void Parse(string declaration, bool isFunction, out bool hasOptional, out int requiredCount, out int parameterCount, out List<ConvertedParameter> parameters, out bool hasParamArray)
	{
		hasOptional = hasParamArray = false;
		requiredCount = parameterCount = 0;
		parameters = new List<ConvertedParameter>();
		int open = DeclarationParser.ParameterListStart(declaration);
		if (open == -1)
			return;
		string list = _g373._g378(declaration, open);
		if (list.Trim().Length == 0)
			return;
		foreach (string part in Copyright_LorriVik_g3781._g3832(list, ',', false))
		{
			ConvertedParameter parameter = ParseParameter(part.Trim(), out bool isParamArray);
			parameters.Add(parameter);
			parameterCount++;
			if (parameter.IsOptional)
				hasOptional = true;
			else if (isParamArray)
				hasParamArray = true;
			else
				requiredCount++;
		}
	}

	private static ConvertedParameter ParseParameter(string text, out bool isParamArray)
	{
		bool isOut = false, isByRef = false, isOptional = false;
		isParamArray = false;
		while (text.StartsWith("<"))
		{
			int close = _g373._g403(text, 0);
			if (close == -1)
				break;
			string attribute = text.Substring(1, close - 1).Trim();
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(attribute, "Out") || Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(attribute, "Out()"))
				isOut = true;
			text = text.Substring(close + 1).TrimStart();
		}
		while (true)
		{
			string word = Copyright_LorriVik_g2486._g2495(text, 0);
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(word, "Optional"))
				isOptional = true;
			else if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(word, "ByRef"))
				isByRef = true;
			else if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(word, "ParamArray"))
				isParamArray = true;
			else if (!Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(word, "ByVal"))
				break;
			text = text.Substring(text.IndexOf(word) + word.Length).TrimStart();
		}
		string defaultValue = "";
		int equals = Copyright_LorriVik_g3781._g3835(text, '=', 0);
		if (equals > -1)
		{
			defaultValue = text.Substring(equals + 1).Trim();
			text = text.Substring(0, equals).Trim();
		}
		string type = "Object";
		int asIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(text, "As", 0, false);
		if (asIndex > -1)
		{
			type = text.Substring(asIndex + 2).Trim();
			text = text.Substring(0, asIndex).Trim();
		}
		// "c() As Object" puts the array ranks on the name; they belong to the type.
		string name = text.Trim();
		string nameRanks = "";
		int rankStart = name.IndexOf('(');
		if (rankStart > -1)
		{
			nameRanks = name.Substring(rankStart);
			name = name.Substring(0, rankStart).Trim();
		}
		_g3062.Copyright_LorriVik_g3101(type, out string typeName, out string typeArguments, out string arraySuffix);
		return new ConvertedParameter(name, isByRef, isOut, defaultValue, typeName, nameRanks + arraySuffix, typeArguments, new _g787(typeName, typeArguments), isOptional);
	}
}
