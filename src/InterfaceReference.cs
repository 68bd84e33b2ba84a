/// <summary>
/// A library type named as a base type or interface: its dotted name without arity, its number of
/// type arguments and their text such as "&lt;T&gt;".
/// </summary>
internal sealed class InterfaceReference
{
	public string Name { get; private set; }
	public int Arity { get; private set; }
	public string TypeArguments { get; private set; }

	public InterfaceReference(string name, int arity, string typeArguments)
	{
		Name = name;
		Arity = arity;
		TypeArguments = typeArguments;
	}

	public override bool Equals(object obj)
	{
		return obj is InterfaceReference other && other.Name == Name && other.Arity == Arity && other.TypeArguments == TypeArguments;
	}

	public override int GetHashCode()
	{
		return (Name + "`" + Arity + TypeArguments).GetHashCode();
	}
}
