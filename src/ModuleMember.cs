/// <summary>
/// A member of a VB module ([StandardModule]) that code uses without the module name, such as
/// Left of Microsoft.VisualBasic.Strings.
/// </summary>
internal sealed class ModuleMember
{
	public string TypeName { get; private set; }
	public string Namespace { get; private set; }
	public MemberCategory Category { get; private set; }
	public int ParameterCount { get; private set; }
	public int RequiredParameterCount { get; private set; }
	public bool HasReturnValue { get; private set; }
	public bool IsArray { get; private set; }
	public bool IsGeneric { get; private set; }

	public ModuleMember(string typeName, string namespaceName, MemberCategory category, int parameterCount, int requiredParameterCount, bool hasReturnValue, bool isArray, bool isGeneric)
	{
		TypeName = typeName;
		Namespace = namespaceName ?? "";
		Category = category;
		ParameterCount = parameterCount;
		RequiredParameterCount = requiredParameterCount;
		HasReturnValue = hasReturnValue;
		IsArray = isArray;
		IsGeneric = isGeneric;
	}

}
