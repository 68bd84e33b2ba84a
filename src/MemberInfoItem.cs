/// <summary>One shared member of a type, as listed for a type import.</summary>
internal sealed class MemberInfoItem
{
	public readonly string Name;

	public readonly MemberCategory Category;

	/// <summary>True for a function or a property: the member gives a value.</summary>
	public readonly bool HasValue;

	public readonly int RequiredParameterCount;

	public readonly int ParameterCount;

	/// <summary>True when the field or property type, or the function's return type, is an array.</summary>
	public readonly bool IsArray;

	public readonly CodeOrigin Source;

	public readonly bool IsExtension;

	public MemberInfoItem(string name, MemberCategory category, bool hasValue, int requiredParameterCount, int parameterCount, bool isArray, CodeOrigin source, bool isExtension)
	{
		Name = name;
		Category = category;
		HasValue = hasValue;
		RequiredParameterCount = requiredParameterCount;
		ParameterCount = parameterCount;
		IsArray = isArray;
		Source = source;
		IsExtension = isExtension;
	}
}
