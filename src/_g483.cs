using System.Collections.Generic;

/// <summary>
/// Reads types and members of a referenced assembly through Mono.Cecil and gives them the names
/// the catalogues use: dotted full names without the arity suffix ("List`1" is "List", a nested
/// "Outer/Inner" is "Outer.Inner").
/// </summary>
internal static class _g483
{
	/// <summary>
	/// A delegate type derives from System.MulticastDelegate; a type without a name is never one.
	/// </summary>
	public static bool _g544(Mono.Cecil.TypeDefinition type, string typeName)
	{
		if (typeName.Length == 0 || type.BaseType == null)
		{
			return false;
		}
		return type.BaseType.FullName == "System.MulticastDelegate";
	}

	/// <summary>
	/// Splits a type reference into its name, its generic argument text such as
	/// "&lt;String, Integer&gt;" and its array suffix such as "[]" (one "[]" per rank). A by-ref
	/// parameter type is read as the type it refers to, and a generic parameter by its own name.
	/// </summary>
	public static void _g547(Mono.Cecil.TypeReference type, out string typeName, out string genericArguments, out string arraySuffix)
	{
		arraySuffix = "";
		while (type is Mono.Cecil.ByReferenceType byReference)
		{
			type = byReference.ElementType;
		}
		while (type is Mono.Cecil.ArrayType arrayType)
		{
			arraySuffix += "[]";
			type = arrayType.ElementType;
		}
		genericArguments = "";
		if (type is Mono.Cecil.GenericInstanceType genericInstance)
		{
			genericArguments = "<";
			foreach (Mono.Cecil.TypeReference argument in genericInstance.GenericArguments)
			{
				_g547(argument, out string argumentName, out string argumentGenerics, out string argumentArray);
				if (genericArguments != "<")
				{
					genericArguments += ", ";
				}
				genericArguments += argumentName + argumentGenerics + argumentArray;
			}
			genericArguments += ">";
			type = genericInstance.ElementType;
		}
		if (type.IsGenericParameter)
		{
			typeName = type.Name;
		}
		else
		{
			typeName = CleanName(type.FullName);
		}
	}

	/// <summary>
	/// Returns the accessor that describes the property (the getter, else the setter), with
	/// whether the property can be read and whether it can be written.
	/// </summary>
	public static Mono.Cecil.MethodDefinition _g549(Mono.Cecil.PropertyDefinition property, out bool canRead, out bool canWrite)
	{
		canRead = property.GetMethod != null;
		canWrite = property.SetMethod != null;
		return property.GetMethod ?? property.SetMethod;
	}

	/// <summary>
	/// The position of the declaring type's generic parameter that the type reference names (0 for
	/// T in List(Of T).Item), or -1 when it names none.
	/// </summary>
	public static int _g550(Mono.Cecil.TypeReference type, Mono.Cecil.TypeDefinition declaringType)
	{
		if (type is Mono.Cecil.GenericParameter genericParameter && genericParameter.Type == Mono.Cecil.GenericParameterType.Type && declaringType.HasGenericParameters)
		{
			for (int index = 0; index < declaringType.GenericParameters.Count; index++)
			{
				if (declaringType.GenericParameters[index].Name == genericParameter.Name)
				{
					return index;
				}
			}
		}
		return -1;
	}

	public static IEnumerable<Mono.Cecil.PropertyDefinition> _g559(Mono.Cecil.TypeDefinition type)
	{
		return type.HasProperties ? (IEnumerable<Mono.Cecil.PropertyDefinition>)type.Properties : new Mono.Cecil.PropertyDefinition[0];
	}

	public static List<Mono.Cecil.MethodDefinition> _g560(Mono.Cecil.TypeDefinition type)
	{
		return new List<Mono.Cecil.MethodDefinition>(type.Methods);
	}

	public static IEnumerable<Mono.Cecil.FieldDefinition> ElvaLin_g561(Mono.Cecil.TypeDefinition type)
	{
		return type.HasFields ? (IEnumerable<Mono.Cecil.FieldDefinition>)type.Fields : new Mono.Cecil.FieldDefinition[0];
	}

	/// <summary>
	/// The names given by the type's [DefaultMember] attribute, which name its indexers ("Item"
	/// for List(Of T) and Dictionary(Of K, V), "Chars" for String).
	/// </summary>
	public static List<string> _g565(Mono.Cecil.TypeDefinition type)
	{
		List<string> names = new List<string>();
		if (type.HasCustomAttributes)
		{
			foreach (Mono.Cecil.CustomAttribute attribute in type.CustomAttributes)
			{
				if (attribute.AttributeType.FullName == "System.Reflection.DefaultMemberAttribute" && attribute.ConstructorArguments.Count > 0 && attribute.ConstructorArguments[0].Value is string name)
				{
					names.Add(name);
				}
			}
		}
		return names;
	}

	/// <summary>
	/// The type's indexers: its [DefaultMember] properties that take parameters. A dictionary's
	/// indexer is written with put, any other with set.
	/// </summary>
	public static List<Indexer> GetIndexers(Mono.Cecil.TypeDefinition type)
	{
		List<Indexer> indexers = new List<Indexer>();
		List<string> defaultMembers = _g565(type);
		if (defaultMembers.Count == 0)
		{
			return indexers;
		}
		string setterName = "set";
		foreach (Mono.Cecil.InterfaceImplementation implementation in GetInterfaces(type))
		{
			if (implementation.InterfaceType.Name.StartsWith("IDictionary"))
			{
				setterName = "put";
			}
		}
		foreach (Mono.Cecil.PropertyDefinition property in _g559(type))
		{
			if (!defaultMembers.Contains(property.Name) || !property.HasParameters)
			{
				continue;
			}
			Mono.Cecil.MethodDefinition accessor = _g549(property, out bool canRead, out bool canWrite);
			if (accessor == null || !accessor.IsPublic)
			{
				continue;
			}
			_g547(property.PropertyType, out string typeName, out string genericArguments, out string arraySuffix);
			indexers.Add(new Indexer(property.Name, typeName + genericArguments + arraySuffix, property.Parameters.Count, canWrite && property.SetMethod.IsPublic, setterName));
		}
		return indexers;
	}

	/// <summary>
	/// The short and full name of a type definition. Both are empty for types that code cannot
	/// name, such as "&lt;Module&gt;" and compiler-generated types.
	/// </summary>
	public static void GetTypeNames(Mono.Cecil.TypeDefinition type, out string typeName, out string fullName)
	{
		if (type.Name.IndexOf('<') > -1 || type.FullName.IndexOf('<') > -1)
		{
			typeName = "";
			fullName = "";
			return;
		}
		typeName = CleanName(type.Name);
		fullName = CleanName(type.FullName);
	}

	/// <summary>
	/// Every type of every module of the assembly, nested types included.
	/// </summary>
	public static IEnumerable<Mono.Cecil.TypeDefinition> GetAllTypes(Mono.Cecil.AssemblyDefinition assembly)
	{
		foreach (Mono.Cecil.ModuleDefinition module in assembly.Modules)
		{
			foreach (Mono.Cecil.TypeDefinition type in module.GetTypes())
			{
				yield return type;
			}
		}
	}

	/// <summary>
	/// The outermost type that declares a nested type, or null for a top-level type.
	/// </summary>
	public static Mono.Cecil.TypeDefinition GetOutermostType(Mono.Cecil.TypeDefinition type)
	{
		Mono.Cecil.TypeDefinition outer = type.DeclaringType;
		while (outer != null && outer.DeclaringType != null)
		{
			outer = outer.DeclaringType;
		}
		return outer;
	}

	public static IEnumerable<Mono.Cecil.InterfaceImplementation> GetInterfaces(Mono.Cecil.TypeDefinition type)
	{
		return type.HasInterfaces ? (IEnumerable<Mono.Cecil.InterfaceImplementation>)type.Interfaces : new Mono.Cecil.InterfaceImplementation[0];
	}

	/// <summary>
	/// Removes the arity suffixes ("`1") and turns the nested-type separator '/' into '.'.
	/// </summary>
	private static string CleanName(string name)
	{
		System.Text.StringBuilder cleaned = new System.Text.StringBuilder(name.Length);
		for (int index = 0; index < name.Length; index++)
		{
			char c = name[index];
			if (c == '`')
			{
				while (index + 1 < name.Length && char.IsDigit(name[index + 1]))
				{
					index++;
				}
			}
			else if (c == '/')
			{
				cleaned.Append('.');
			}
			else
			{
				cleaned.Append(c);
			}
		}
		return cleaned.ToString();
	}
}
