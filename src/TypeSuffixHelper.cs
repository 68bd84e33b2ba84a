/// <summary>The type argument part of a VB type as written, which the return type's Java type arguments come from.</summary>
internal static class TypeSuffixHelper
{
	/// <summary>"(Of T)" for "List(Of T)()", "" for a type without type arguments.</summary>
	public static string GetSuffix(string type)
	{
		_g3062.Copyright_LorriVik_g3101(type, out string _, out string typeArguments, out string _);
		return typeArguments;
	}
}
