/// <summary>
/// The shape that calls to a method are matched against: whether it takes a variable argument
/// list, whether it belongs to an interface, and the type parameters of its declaring type.
/// </summary>
internal sealed class MethodSignature
{
	public bool HasVarArgs { get; private set; }

	/// <summary>True for a member of an interface, a delegate or an event, which has no body of its own.</summary>
	public bool IsInterface { get; private set; }

	/// <summary>The declaring type's type parameters as written, e.g. "(Of K, V)", or "".</summary>
	public string TypeParameters { get; private set; } = "";

	public MethodSignature(bool hasVarArgs, bool isInterface)
	{
		HasVarArgs = hasVarArgs;
		IsInterface = isInterface;
	}

	public MethodSignature Copy
	{
		get
		{
			return (MethodSignature)MemberwiseClone();
		}
	}

	public void MarkInterface()
	{
		IsInterface = true;
	}

	public void SetTypeParameters(string typeParameters)
	{
		TypeParameters = typeParameters;
	}
}
