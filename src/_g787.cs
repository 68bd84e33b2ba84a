/// <summary>
/// Where a member's type sits among generic parameters: the position of the declaring type's
/// parameter it names (0 for T in List(Of T)) and the position of the method's own parameter, each
/// -1 when it names none. An inherited member's type is re-read from the derived type's arguments
/// through these positions.
/// </summary>
internal sealed partial class _g787
{
	public int TypeParameterIndex { get; private set; } = -1;
	public int MethodParameterIndex { get; private set; } = -1;

	public _g787()
	{
	}

	public _g787(int typeParameterIndex, int methodParameterIndex)
	{
		TypeParameterIndex = typeParameterIndex;
		MethodParameterIndex = methodParameterIndex;
	}

	public _g787 Copy
	{
		get
		{
			return (_g787)MemberwiseClone();
		}
	}

	/// <summary>Called before the owner's type is replaced by a concrete type, which is no type parameter.</summary>
	public void Reset()
	{
		TypeParameterIndex = -1;
		MethodParameterIndex = -1;
	}
}
