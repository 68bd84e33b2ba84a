using System.Collections.Generic;
using VBToJavaConverter;

/// <summary>
/// What a method, property or constructor of the converted code is: its name and modifiers, the
/// type that declares it, and its parameters.
/// </summary>
internal abstract class MemberBase
{
	public string Name { get; private set; }

	public bool IsStatic { get; private set; }

	public bool IsAbstract { get; private set; }

	/// <summary>
	/// What the callers pass at the method symbol's 11th position: whether the member returns a
	/// value (library methods pass IsFunction, delegates their function flag). ConvertedMethod
	/// hands it on to the call matcher under this name.
	/// </summary>
	public bool IsOverride { get; private set; }

	public bool IsVirtual { get; private set; }

	public bool IsProperty { get; private set; }

	/// <summary>True for a method with type parameters of its own.</summary>
	public bool IsGeneric { get; private set; }

	/// <summary>The access modifier as declared, e.g. "Public" or "Private".</summary>
	public string Accessibility { get; private set; }

	public string DeclaringTypeName { get; set; }

	/// <summary>The namespace of the declaring type, which decides whether a qualified call names it.</summary>
	public string DeclaringTypeKey { get; set; } = "";

	public MethodSignature Signature { get; private set; }

	public List<ConvertedParameter> Parameters { get; set; }

	/// <summary>The number of parameters, optional ones and a parameter array included.</summary>
	public int ParameterCount { get; private set; }

	/// <summary>The number of parameters that every call must supply.</summary>
	public int FixedParameterCount { get; private set; }

	/// <summary>For an extension method: the parameter that the call's target object is passed to.</summary>
	public string ExtensionParameterName { get; private set; } = "";

	public string ExtensionParameterType { get; private set; } = "";

	public string ExtensionParameterModifier { get; private set; } = "";

	protected MemberBase(string name, bool isInterfaceMember, bool isStatic, bool isAbstract, string declaringType, string accessibility, bool isOverride, bool isVirtual, bool isProperty, int parameterCount, int fixedParameterCount, List<ConvertedParameter> parameters, bool hasVarArgs, bool isGeneric)
	{
		Name = name;
		IsStatic = isStatic;
		IsAbstract = isAbstract;
		DeclaringTypeName = declaringType;
		Accessibility = accessibility;
		IsOverride = isOverride;
		IsVirtual = isVirtual;
		IsProperty = isProperty;
		ParameterCount = parameterCount;
		FixedParameterCount = fixedParameterCount;
		Parameters = parameters;
		IsGeneric = isGeneric;
		Signature = new MethodSignature(hasVarArgs, isInterfaceMember);
	}

	public virtual bool HasReturnType
	{
		get
		{
			return false;
		}
	}

	/// <summary>A constructor carries the simple name of the type it constructs.</summary>
	public bool IsConstructor
	{
		get
		{
			int dotIndex = DeclaringTypeName.LastIndexOf('.');
			string typeName = dotIndex == -1 ? DeclaringTypeName : DeclaringTypeName.Substring(dotIndex + 1);
			return Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(Name, typeName);
		}
	}

	public bool IsPrivate
	{
		get
		{
			return Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(Accessibility, "Private");
		}
	}

	/// <summary>A member of a VB module, which calls from other types reach through the module's name.</summary>
	public bool IsModuleMember
	{
		get
		{
			ModifierInfo type = MemberSymbolTable.Instance.FindType(DeclaringTypeName);
			return type != null && type.IsModule;
		}
	}

	/// <summary>A member declared outside every type.</summary>
	public bool IsGlobalMember
	{
		get
		{
			return DeclaringTypeName.Length == 0;
		}
	}

	/// <summary>What a qualified call puts before the name: the declaring type and a dot, or "" for a global member.</summary>
	public string QualifiedPrefix
	{
		get
		{
			return DeclaringTypeName.Length == 0 ? "" : DeclaringTypeName + ".";
		}
	}

	public string TypeParameters
	{
		get
		{
			return Signature.TypeParameters;
		}
	}

	/// <summary>A shallow copy with its own signature; Parameters is still shared until replaced.</summary>
	public MemberBase Copy
	{
		get
		{
			MemberBase copy = (MemberBase)MemberwiseClone();
			copy.Signature = Signature.Copy;
			return copy;
		}
	}

	/// <summary>Files a member read from a referenced assembly under the type that declares it there.</summary>
	public void SetDeclaringType(string declaringType)
	{
		DeclaringTypeName = declaringType;
	}

	public void SetExtensionParameter(string name, string type, string modifier)
	{
		ExtensionParameterName = name;
		ExtensionParameterType = type;
		ExtensionParameterModifier = modifier;
	}
}
