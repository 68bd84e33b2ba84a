/// <summary>
/// The declaration-site constructor, which reads the current type and method from the type scope
/// of the main pass (in its own file because that scope joins the build with the symbol table).
/// </summary>
internal sealed partial class _g787
{
	/// <summary>
	/// The positions of a type as written where it is declared: a bare name (no type arguments)
	/// that is a type parameter of the current type or method gets that parameter's position.
	/// </summary>
	public _g787(string typeName, string typeArguments)
	{
		if (typeArguments.Length > 0)
			return;
		TypeParameterIndex = Copyright_LorriVik_g4811._g4600.TypeParameterPosition(typeName);
		MethodParameterIndex = Copyright_LorriVik_g4811._g4600.MethodTypeParameterPosition(typeName);
	}
}
