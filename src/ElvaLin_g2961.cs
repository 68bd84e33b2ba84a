/// <summary>
/// A static member of a library type, filed by name and argument count, that code may reach
/// through an instance of the type (VB allows calling a Shared method on an instance).
/// </summary>
internal sealed class ElvaLin_g2961
{
	public string Name { get; private set; }
	public bool IsProperty { get; private set; }
	public bool IsField { get; private set; }
	public bool HasReturnValue { get; private set; }
	public int ParameterCount { get; private set; }
	public int RequiredParameterCount { get; private set; }
	public bool IsExtension { get; private set; }
	public bool ReturnsArray { get; private set; }
	public CodeOrigin Origin { get; private set; }
	public bool IsGeneric { get; private set; }

	public ElvaLin_g2961(string name, bool isProperty, bool isField, bool hasReturnValue, int parameterCount, int requiredParameterCount, bool isExtension, bool returnsArray, CodeOrigin origin, bool isGeneric)
	{
		Name = name;
		IsProperty = isProperty;
		IsField = isField;
		HasReturnValue = hasReturnValue;
		ParameterCount = parameterCount;
		RequiredParameterCount = requiredParameterCount;
		IsExtension = isExtension;
		ReturnsArray = returnsArray;
		Origin = origin;
		IsGeneric = isGeneric;
	}

}
