/// <summary>
/// A library interface or base type that a user type inherits: the name as the source wrote it,
/// its qualified name and its number of type arguments, by which the libraries look it up. Two
/// references are equal when they name the same qualified type with the same number of type
/// arguments.
/// </summary>
internal sealed class _g437
{
	public _g437(string name, string qualifiedName, int typeArgumentCount)
	{
		_g439 = name ?? "";
		_g440 = qualifiedName ?? "";
		_g303 = typeArgumentCount;
	}

	/// <summary>
	/// The name as written ("IComparable").
	/// </summary>
	public readonly string _g439;

	/// <summary>
	/// The qualified name ("System.IComparable").
	/// </summary>
	public readonly string _g440;

	/// <summary>
	/// The number of type arguments (1 for "IComparable(Of T)").
	/// </summary>
	public readonly int _g303;

	public override bool Equals(object obj)
	{
		return obj is _g437 other && other._g440 == _g440 && other._g303 == _g303;
	}

	public override int GetHashCode()
	{
		return (_g440 + "`" + _g303).GetHashCode();
	}
}
