using System.Collections.Generic;

/// <summary>
/// Rewrites of calls that name a member through the type that declares it.
/// </summary>
internal static class TypeNameHelper
{
	/// <summary>
	/// Puts the type argument that a member's declared type stands for in place of the type
	/// parameter: the call's own type arguments ("(Of String)") for a method type parameter, the
	/// declared type arguments of the qualifying variable for a type parameter of its type. The
	/// declared array suffix stays ("T()" with T = Integer gives "Integer()"). False, with the
	/// type unchanged, when the type is no type parameter or its argument is not known.
	/// </summary>
	public static bool TryResolveGenericType(string typeArguments, _g787 reference, string qualifier, ref string typeName, ref string genericArguments, ref string arraySuffix, bool isReturnType)
	{
		string argument = "";
		if (reference.MethodParameterIndex > -1)
			argument = ArgumentAt(typeArguments, reference.MethodParameterIndex);
		else if (reference.TypeParameterIndex > -1 && qualifier.Trim().Length > 0
			&& MemberSymbolTable.Instance._g3038(qualifier.Trim().TrimEnd('.'), out string _, out string qualifierArguments, out string _))
			argument = ArgumentAt(qualifierArguments, reference.TypeParameterIndex);
		if (argument.Length == 0)
			return false;
		_g3062.Copyright_LorriVik_g3101(argument, out typeName, out genericArguments, out string argumentArray);
		arraySuffix = argumentArray + arraySuffix;
		return true;
	}

	/// <summary>
	/// The type arguments of a call of a generic method that writes none, taken from the
	/// arguments given for parameters typed by the method's own type parameters: "(Of Integer)"
	/// for "Max(3, 4)" with Max(Of T)(a As T, b As T). "" when some type parameter stays unknown.
	/// </summary>
	public static string InferTypeArguments(string arguments, List<VBToJavaConverter.ConvertedParameter> parameters)
	{
		if (parameters == null)
			return "";
		string[] argumentList = Copyright_LorriVik_g3781._g3832(arguments, ',', false);
		SortedDictionary<int, string> inferred = new SortedDictionary<int, string>();
		for (int i = 0; i < parameters.Count && i < argumentList.Length; i++)
		{
			int index = parameters[i].Reference.MethodParameterIndex;
			if (index == -1 || inferred.ContainsKey(index))
				continue;
			if (!_g3355._g152(argumentList[i].Trim(), out string typeName, out string typeArguments, out string arrayBrackets, false, true))
				return "";
			inferred.Add(index, typeName + typeArguments + arrayBrackets);
		}
		if (inferred.Count == 0)
			return "";
		int expected = 0;
		foreach (int index in inferred.Keys)
		{
			if (index != expected++)
				return "";
		}
		return "(Of " + string.Join(", ", inferred.Values) + ")";
	}

	/// <summary>A namespace as qualified names in code write it: without a leading "Global.".</summary>
	public static string Normalize(string namespaceName)
	{
		string name = namespaceName.Trim();
		return name.StartsWith("Global.", System.StringComparison.OrdinalIgnoreCase) ? name.Substring("Global.".Length) : name;
	}

	/// <summary>The type argument at index of a list in either form ("(Of K, V)", "&lt;K, V&gt;"), or "" when there is none.</summary>
	public static string ArgumentAt(string typeArguments, int index)
	{
		List<string> arguments = _g2458.Copyright_LorriVik_g2466(typeArguments);
		return index < arguments.Count ? arguments[index] : "";
	}

	/// <summary>
	/// Turns calls of the converted code's extension methods into calls through their module:
	/// "items.Total(2)" becomes "Helpers.Total(items, 2)". The overload is chosen by the number of
	/// arguments; a call that no overload takes stays as it is.
	/// </summary>
	public static void ConvertExtensionMethodCalls(ref string line, bool isStatement, Dictionary<string, List<ConvertedMethod>> extensionMethods)
	{
		if (extensionMethods.Count == 0)
			return;
		int dotIndex = -1;
		while ((dotIndex = Copyright_LorriVik_g3781._g3835(line, '.', dotIndex + 1)) > -1)
		{
			string name = Copyright_LorriVik_g2486._g2495(line, dotIndex + 1);
			if (name.Length == 0 || !extensionMethods.TryGetValue(name, out List<ConvertedMethod> methods))
				continue;
			string before = line.Substring(0, dotIndex).TrimEnd();
			string receiver = _g3062._g3125(before, before.Length, OperatorPrecedence.UnaryOps).Trim();
			if (receiver.Length == 0)
				continue;
			int receiverStart = before.Length - receiver.Length;
			int callEnd = line.IndexOf(name, dotIndex + 1, System.StringComparison.Ordinal) + name.Length;
			string arguments = "";
			int open = callEnd;
			while (open < line.Length && line[open] == ' ')
				open++;
			if (open < line.Length && line[open] == '(')
			{
				int close = _g373.Copyright_LorriVik_g381(line, open);
				if (close == -1)
					continue;
				arguments = _g373._g378(line, open).Trim();
				callEnd = close + 1;
			}
			int argumentCount = arguments.Length == 0 ? 0 : Copyright_LorriVik_g3781._g3832(arguments, ',', false).Length;
			ConvertedMethod method = methods.Find(candidate => candidate.FixedParameterCount <= argumentCount && (argumentCount <= candidate.ParameterCount || candidate.Signature.HasVarArgs));
			if (method == null || Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(receiver, method.DeclaringTypeName))
				continue;
			string target = method.DeclaringTypeName.Length > 0 ? method.DeclaringTypeName + "." + name : name;
			line = line.Substring(0, receiverStart) + target + "(" + receiver + (arguments.Length > 0 ? ", " + arguments : "") + ")" + line.Substring(callEnd);
			dotIndex = receiverStart + target.Length;
		}
	}
}
