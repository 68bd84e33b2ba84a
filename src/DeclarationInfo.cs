using System.Collections.Generic;
using VBToJavaConverter;

/// <summary>An API declaration (Declare Sub/Function … Lib …): the procedure's name, parameters and return type.</summary>
internal sealed class DeclarationInfo
{
	public readonly string Name;

	public readonly List<ConvertedParameter> Parameters;

	/// <summary>The return type, "" for a Sub.</summary>
	public readonly string ReturnType;

	public DeclarationInfo(string name, List<ConvertedParameter> parameters, string returnType)
	{
		Name = name;
		Parameters = parameters;
		ReturnType = returnType;
	}
}
