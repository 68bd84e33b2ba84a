using System.Collections.Generic;
using VBToJavaConverter;

/// <summary>
/// VB argument lists brought into the form Java calls need: named arguments ("b:=2") in
/// parameter order, and omitted optional arguments ("F(1, , 3)") given their default values.
/// </summary>
internal static class ArgumentMatcher
{
	/// <summary>
	/// Puts named arguments at their parameters' positions after the positional ones; a position
	/// left empty, up to the last parameter, is an omitted argument, listed in omittedIndexes. failed is set for a name that
	/// no parameter has.
	/// </summary>
	public static void Normalize(ref string arguments, int parameterCount, List<ConvertedParameter> parameters, out List<int> omittedIndexes, out bool failed)
	{
		omittedIndexes = new List<int>();
		failed = false;
		string[] parts = Copyright_LorriVik_g3781._g3832(arguments, ',', false);
		List<string> ordered = new List<string>();
		bool hasNamed = false;
		foreach (string part in parts)
		{
			int named = Copyright_LorriVik_g3781._g3835(part, ":=", 0, false, true);
			if (named == -1)
			{
				if (hasNamed)
				{
					failed = true;
					return;
				}
				ordered.Add(part.Trim());
				continue;
			}
			hasNamed = true;
			string name = part.Substring(0, named).Trim();
			int index = parameters == null ? -1 : parameters.FindIndex(parameter => Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(parameter.Name, name));
			if (index == -1 || index >= parameterCount)
			{
				failed = true;
				return;
			}
			while (ordered.Count <= index)
				ordered.Add("");
			ordered[index] = part.Substring(named + 2).Trim();
		}
		// A call with named arguments is written out in full: the parameters it does not name
		// take their default values ("F(b:=2, a:=1)" to "F(1, 2, 0)").
		while (hasNamed && ordered.Count < parameterCount)
			ordered.Add("");
		for (int i = 0; i < ordered.Count; i++)
		{
			if (ordered[i].Length == 0)
				omittedIndexes.Add(i);
		}
		if (hasNamed)
			arguments = string.Join(", ", ordered);
	}

	/// <summary>
	/// Gives each omitted argument its optional parameter's default value; failed is set when the
	/// omitted parameter is not optional.
	/// </summary>
	public static void ApplyOptional(List<ConvertedParameter> parameters, string[] arguments, ref bool expanded, out bool failed)
	{
		failed = false;
		for (int i = 0; i < arguments.Length; i++)
		{
			if (arguments[i].Trim().Length > 0)
				continue;
			if (parameters == null || i >= parameters.Count || !parameters[i].IsOptional)
			{
				failed = true;
				return;
			}
			arguments[i] = parameters[i].DefaultValue;
			expanded = true;
		}
	}
}
