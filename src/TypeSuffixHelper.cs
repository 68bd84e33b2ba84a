/// <summary>The array suffix of a VB type as written.</summary>
internal static class TypeSuffixHelper
{
	/// <summary>"()" for "Integer()", "(,)" for "String(,)", "" for a type that is no array.</summary>
	public static string GetSuffix(string type)
	{
		_g3062.Copyright_LorriVik_g3101(type, out string _, out string _, out string ranks);
		return ranks;
	}
}
