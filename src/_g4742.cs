using System.Collections.Generic;

/// <summary>
/// One field, property, method or constructor of a library type as a catalogue read it: its
/// kind, type (name, generic argument text and array suffix), declaring type, parameters and
/// access flags.
/// </summary>
internal sealed class _g4742
{
	public MemberCategory Kind { get; private set; }
	/// <summary>
	/// The member name, with an "@" prefix when it collides with a keyword.
	/// </summary>
	public string Name { get; private set; }
	/// <summary>
	/// The field or property type, or the method's return type ("" when it returns nothing).
	/// </summary>
	public string TypeName { get; private set; }
	public string GenericArguments { get; private set; }
	public string ArraySuffix { get; private set; }
	public bool IsProtected { get; private set; }
	public bool IsStatic { get; private set; }
	public string DeclaringType { get; private set; }
	public string DeclaringTypeFullName { get; private set; }
	public int DeclaringTypeArity { get; private set; }
	public bool CanRead { get; private set; }
	public bool CanWrite { get; private set; }
	/// <summary>
	/// Null for fields, properties and methods without parameters.
	/// </summary>
	public List<VBToJavaConverter.ConvertedParameter> Parameters { get; private set; }
	public int RequiredParameterCount { get; private set; }
	/// <summary>
	/// Where the member's type sits among the declaring type's generic parameters.
	/// </summary>
	public _g787 TypePosition { get; private set; }
	public bool IsFunction { get; private set; }
	public bool IsFromSystemAssembly { get; private set; }
	public bool IsAbstract { get; private set; }
	public bool IsGeneric { get; private set; }
	/// <summary>
	/// The overloads of the same name read before this one.
	/// </summary>
	public List<_g4742> EarlierOverloads { get; private set; } = new List<_g4742>();

	public _g4742(MemberCategory kind, string name, string typeName, bool isProtected, bool isStatic, string declaringType, string declaringTypeFullName, int declaringTypeArity, bool canRead, bool canWrite, string genericArguments, string arraySuffix, List<VBToJavaConverter.ConvertedParameter> parameters, int requiredParameterCount, _g787 typePosition, bool isFunction, bool isFromSystemAssembly, bool isAbstract, bool isGeneric)
	{
		Kind = kind;
		Name = name;
		TypeName = typeName;
		IsProtected = isProtected;
		IsStatic = isStatic;
		DeclaringType = declaringType;
		DeclaringTypeFullName = declaringTypeFullName;
		DeclaringTypeArity = declaringTypeArity;
		CanRead = canRead;
		CanWrite = canWrite;
		GenericArguments = genericArguments;
		ArraySuffix = arraySuffix;
		Parameters = parameters;
		RequiredParameterCount = requiredParameterCount;
		TypePosition = typePosition;
		IsFunction = isFunction;
		IsFromSystemAssembly = isFromSystemAssembly;
		IsAbstract = isAbstract;
		IsGeneric = isGeneric;
	}

	public int ParameterCount
	{
		get
		{
			return Parameters == null ? 0 : Parameters.Count;
		}
	}

	/// <summary>
	/// The name code writes for the member: without the keyword "@" prefix.
	/// </summary>
	public string _g163
	{
		get
		{
			return Name.Length > 0 && Name[0] == '@' ? Name.Substring(1) : Name;
		}
	}

	/// <summary>
	/// The member's type as the symbol table files it. A pointer or by-ref type has no Java form,
	/// which isUnsupported reports.
	/// </summary>
	public void GetReturnType(out string typeName, out string arraySuffix, out string genericArguments, out bool isUnsupported)
	{
		typeName = TypeName;
		arraySuffix = ArraySuffix;
		genericArguments = GenericArguments;
		isUnsupported = TypeName.IndexOf('*') > -1 || TypeName.IndexOf('&') > -1;
	}

	public void _g182(List<_g4742> earlierOverloads)
	{
		EarlierOverloads = new List<_g4742>(earlierOverloads);
	}
}
