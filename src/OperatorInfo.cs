/// <summary>
/// An operator declared on a user type. An explicit conversion is recorded by the Java type it
/// converts to, because a type can declare one for each target type.
/// </summary>
internal sealed class OperatorInfo
{
	public readonly OperatorOverloadKind Kind;

	/// <summary>The converted target type of an explicit conversion, otherwise "".</summary>
	public readonly string TargetType = "";

	public OperatorInfo(OperatorOverloadKind kind)
	{
		Kind = kind;
	}

	public OperatorInfo(string targetType)
	{
		Kind = OperatorOverloadKind.OpExplicitCast;
		TargetType = targetType;
	}
}
