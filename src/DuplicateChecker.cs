using System.Collections.Generic;
using VBToJavaConverter;

/// <summary>
/// Keeps one record per declared method: a declaration read again (the same name, generic or not,
/// and the same parameter types in the same type) replaces the earlier record instead of standing beside it, so that a
/// call is never converted twice.
/// </summary>
internal static class DuplicateChecker
{
	/// <summary>
	/// Removes from the method's type the records that declare the same method.
	/// </summary>
	public static void CheckMethod(ConvertedMethod method, Dictionary<string, List<ConvertedMethod>> methodsByType)
	{
		if (!methodsByType.TryGetValue(method.DeclaringTypeName, out List<ConvertedMethod> methods))
			return;
		methods.RemoveAll(existing => Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(existing.Name, method.Name) && existing.IsGeneric == method.IsGeneric
			&& existing.IsProperty == method.IsProperty && SameParameters(existing.Parameters, method.Parameters));
	}

	private static bool SameParameters(List<ConvertedParameter> first, List<ConvertedParameter> second)
	{
		int count = first == null ? 0 : first.Count;
		if (count != (second == null ? 0 : second.Count))
			return false;
		for (int i = 0; i < count; i++)
		{
			if (!Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(first[i].TypeName, second[i].TypeName) || first[i].ArraySuffix != second[i].ArraySuffix)
				return false;
		}
		return true;
	}
}
