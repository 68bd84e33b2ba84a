using System.Collections.Generic;
using VBToJavaConverter;

/// <summary>
/// One delegate type, declared in the converted code or in a referenced assembly, with the
/// Java texts its uses are rewritten with.
/// </summary>
internal sealed class DelegateSymbol
{
	/// <summary>The type name, qualified by the declaring type when there is one.</summary>
	public readonly string FullName;

	public readonly int TypeParameterCount;

	/// <summary>True when the delegate returns a value.</summary>
	public readonly bool IsFunction;

	/// <summary>The Java type parameter list, e.g. "&lt;T&gt;", or "".</summary>
	public readonly string GenericParameters;

	/// <summary>The parameter declarations in brackets, e.g. "(int a, String b)".</summary>
	public readonly string Parameters;

	/// <summary>The parameter names in brackets, e.g. "(a, b)".</summary>
	public readonly string Arguments;

	/// <summary>The Java signature of the invoke method, e.g. "boolean invoke(int a, String b)".</summary>
	public readonly string Invocation;

	public readonly int ParameterCount;

	public readonly int RequiredParameterCount;

	public readonly List<ConvertedParameter> ParameterList;

	public DelegateSymbol(string fullName, int typeParameterCount, bool isFunction, string genericParameters, string parameters, string arguments, string invocation, int parameterCount, int requiredParameterCount, List<ConvertedParameter> parameterList)
	{
		FullName = fullName;
		TypeParameterCount = typeParameterCount;
		IsFunction = isFunction;
		GenericParameters = genericParameters;
		Parameters = parameters;
		Arguments = arguments;
		Invocation = invocation;
		ParameterCount = parameterCount;
		RequiredParameterCount = requiredParameterCount;
		ParameterList = parameterList;
	}
}
