/// <summary>
/// A library method that can be called without arguments (it has no parameters, or an optional
/// first one). VB lets such calls drop the parentheses, which Java needs.
/// </summary>
internal sealed class _g3690
{
	public string Name { get; private set; }
	public bool HasReturnValue { get; private set; }
	public string DeclaringTypeFullName { get; private set; }
	public int DeclaringTypeArity { get; private set; }
	public bool IsStatic { get; private set; }
	public bool ReturnsNonArray { get; private set; }
	public bool IsGeneric { get; private set; }
	/// <summary>
	/// Set when another overload of the name needs arguments, so a bare name is not always a call
	/// without arguments.
	/// </summary>
	public bool HasOverloadsWithArguments { get; private set; }

	public _g3690(string name, bool hasReturnValue, string declaringTypeFullName, int declaringTypeArity, bool isStatic, bool returnsNonArray, bool isGeneric)
	{
		Name = name;
		HasReturnValue = hasReturnValue;
		DeclaringTypeFullName = declaringTypeFullName;
		DeclaringTypeArity = declaringTypeArity;
		IsStatic = isStatic;
		ReturnsNonArray = returnsNonArray;
		IsGeneric = isGeneric;
	}

	public void _g3694()
	{
		HasOverloadsWithArguments = true;
	}
}
