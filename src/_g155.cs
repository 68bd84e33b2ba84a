using System.Collections.Generic;

/// <summary>
/// The catalogues of the referenced assemblies in two groups, searched in order: the assemblies the
/// project references itself (_g100) before the framework's own (Copyright_LorriVik_g101), so a
/// project's type wins over a framework type of the same name.
/// </summary>
public abstract class _g155
{
	internal readonly CatalogueGroup _g100 = new CatalogueGroup();
	internal readonly CatalogueGroup Copyright_LorriVik_g101 = new CatalogueGroup();

	internal void AddCatalogue(_g4614 catalogue, bool isFrameworkAssembly)
	{
		if (isFrameworkAssembly)
		{
			Copyright_LorriVik_g101.Copyright_LorriVik_g261.Add(catalogue);
		}
		else
		{
			_g100.Copyright_LorriVik_g261.Add(catalogue);
		}
	}

	internal void RemoveCatalogues()
	{
		_g100.Copyright_LorriVik_g261.Clear();
		Copyright_LorriVik_g101.Copyright_LorriVik_g261.Clear();
	}

	private IEnumerable<_g4614> AllCatalogues()
	{
		foreach (_g4614 catalogue in _g100.Copyright_LorriVik_g261)
		{
			yield return catalogue;
		}
		foreach (_g4614 catalogue in Copyright_LorriVik_g101.Copyright_LorriVik_g261)
		{
			yield return catalogue;
		}
	}

	/// <summary>
	/// The library type of that name (full, or short when unique in its assembly) and arity.
	/// </summary>
	internal _g297 FindType(string name, int arity)
	{
		foreach (_g4614 catalogue in AllCatalogues())
		{
			_g297 type = catalogue.FindType(name, arity);
			if (type != null)
			{
				return type;
			}
		}
		return null;
	}

	/// <summary>
	/// The indexers of a library type, or null for an unknown type.
	/// </summary>
	internal List<Indexer> GetIndexers(string name, int arity)
	{
		return FindType(name, arity)?.Indexers;
	}

	/// <summary>
	/// Whether a library type of that name (without type arguments) is a structure.
	/// </summary>
	internal bool IsStructType(string name)
	{
		_g297 type = FindType(name, 0);
		return type != null && type.Kind == TypeKind.DotNetStructType;
	}

	/// <summary>
	/// The library delegate of that full name and number of type parameters. Catalogues file
	/// delegates by their short name, so the full name is checked on each candidate.
	/// </summary>
	internal DelegateSymbol FindDelegate(string fullName, int typeParameterCount)
	{
		string shortName = fullName.Substring(fullName.LastIndexOf('.') + 1);
		foreach (_g4614 catalogue in AllCatalogues())
		{
			DelegateSymbol found = catalogue._g244(shortName, typeParameterCount);
			if (found != null && (found.FullName == fullName || shortName == fullName))
			{
				return found;
			}
		}
		return null;
	}

	/// <summary>
	/// The interfaces a library type implements, or null for an unknown type.
	/// </summary>
	internal HashSet<InterfaceReference> GetInterfaces(string name, int arity)
	{
		return FindType(name, arity)?.Interfaces;
	}

	/// <summary>
	/// The interfaces of a library type that a type of the converted code inherits, by its qualified
	/// name and its type argument text ("System.Collections.Generic.IList", "(Of String)"), or null
	/// for an unknown type.
	/// </summary>
	internal HashSet<InterfaceReference> _g145(string qualifiedName, string typeArguments)
	{
		int arity = typeArguments.Length > 0 ? com.lorrivik.vb_to_java_converterutility.GenericArguments.Count(typeArguments) : 0;
		return GetInterfaces(qualifiedName, arity);
	}

	/// <summary>
	/// A statement that is only the name of a library method the current type reaches without a
	/// qualifier (a module's, or one it inherits from a library base type) is a call: "Randomize"
	/// becomes "Randomize()". Only inside a method body.
	/// </summary>
	internal void _g159(ref string line, bool inMethodBody)
	{
		if (inMethodBody)
			ParameterlessCalls.AddToStatement(ref line, name => IsReachableParameterless(name, false));
	}

	/// <summary>
	/// Library functions read by their name alone in the expressions of a statement or of a
	/// declaration's initializer are calls: "x = Rnd * 6" becomes "x = Rnd() * 6".
	/// </summary>
	internal void _g158(ref string line, bool isDeclaration)
	{
		ParameterlessCalls.AddToExpressions(ref line, isDeclaration, name => IsReachableParameterless(name, true));
	}

	/// <summary>
	/// Library methods read after a '.' without an argument list are calls, so that the method
	/// call conversions that follow see them: "form.Refresh" and "Console.ReadLine" get "()". The
	/// qualifier decides: a type (shared methods), a variable of a type (instance methods), or
	/// Me/MyBase/MyClass (methods the current type inherits).
	/// </summary>
	internal void Copyright_LorriVik_g156(ref string line, bool isDeclaration, string currentTypeName)
	{
		ParameterlessCalls.AddToQualified(ref line, isDeclaration, (qualifier, name) => IsParameterlessMember(qualifier, name, currentTypeName));
	}

	/// <summary>
	/// The library methods of that name that need no arguments. The VB runtime's own members
	/// (Microsoft.VisualBasic: Err, Rnd, Now ...) are left out: the runtime conversions read them
	/// in their VB form.
	/// </summary>
	private IEnumerable<_g3690> ParameterlessMethods(string name)
	{
		foreach (_g4614 catalogue in AllCatalogues())
		{
			List<_g3690> methods = catalogue.FindParameterlessMethods(name);
			if (methods != null)
			{
				foreach (_g3690 method in methods)
				{
					if (!method.DeclaringTypeFullName.StartsWith("Microsoft.VisualBasic."))
					{
						yield return method;
					}
				}
			}
		}
	}

	/// <summary>
	/// A name the code does not declare itself (a variable or a method of the current type would
	/// hide the library's) that is a library method without required arguments, reached
	/// unqualified: a module member, or a member of a library type the current type inherits.
	/// </summary>
	private bool IsReachableParameterless(string name, bool mustReturnValue)
	{
		if (MemberSymbolTable.Instance.FindVariable(name) != null || MemberSymbolTable.Instance._g3048(name))
		{
			return false;
		}
		HashSet<string> inherited = null;
		foreach (_g3690 method in ParameterlessMethods(name))
		{
			if (mustReturnValue && !method.HasReturnValue)
			{
				continue;
			}
			if (method.IsStatic && IsModuleMember(name, method.DeclaringTypeFullName))
			{
				return true;
			}
			if (inherited == null)
			{
				inherited = InheritedLibraryTypes(Copyright_LorriVik_g4811._g4600._g2942());
			}
			if (inherited.Contains(method.DeclaringTypeFullName))
			{
				return true;
			}
		}
		return false;
	}

	private bool IsParameterlessMember(string qualifier, string name, string currentTypeName)
	{
		HashSet<string> types;
		bool isStatic = false;
		if (qualifier == "Me" || qualifier == "MyBase" || qualifier == "MyClass" || qualifier == "this" || qualifier == "super")
		{
			types = InheritedLibraryTypes(currentTypeName);
		}
		else if (MemberSymbolTable.Instance._g3038(qualifier, out string variableType, out string typeArguments, out string arraySuffix))
		{
			if (arraySuffix.Length > 0)
			{
				return false;
			}
			types = LibraryTypeChain(FindType(variableType, typeArguments.Length > 0 ? com.lorrivik.vb_to_java_converterutility.GenericArguments.Count(typeArguments) : 0));
			if (types.Count == 0)
			{
				types = InheritedLibraryTypes(variableType);
			}
		}
		else
		{
			types = LibraryTypeChain(FindType(qualifier, 0));
			isStatic = true;
		}
		foreach (_g3690 method in ParameterlessMethods(name))
		{
			if (method.IsStatic == isStatic && types.Contains(method.DeclaringTypeFullName))
			{
				return true;
			}
		}
		return false;
	}

	private bool IsModuleMember(string name, string declaringTypeFullName)
	{
		foreach (_g4614 catalogue in AllCatalogues())
		{
			List<ModuleMember> members = catalogue.FindModuleMembers(name);
			if (members == null)
			{
				continue;
			}
			foreach (ModuleMember member in members)
			{
				if (member.Category == MemberCategory.Methods && (member.Namespace.Length > 0 ? member.Namespace + "." : "") + member.TypeName == declaringTypeFullName)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// The full names of the library types a type of the converted code inherits from, with
	/// their own library base types.
	/// </summary>
	private HashSet<string> InheritedLibraryTypes(string typeName)
	{
		HashSet<string> names = new HashSet<string>();
		HashSet<_g437> inheritedTypes = new HashSet<_g437>();
		MemberSymbolTable.Instance.Copyright_LorriVik_g2996(typeName, -1, inheritedTypes);
		foreach (_g437 inheritedType in inheritedTypes)
		{
			names.UnionWith(LibraryTypeChain(FindType(inheritedType._g440, inheritedType._g303)));
		}
		return names;
	}

	/// <summary>The full names of a library type and of its library base types.</summary>
	private HashSet<string> LibraryTypeChain(_g297 type)
	{
		HashSet<string> names = new HashSet<string>();
		while (type != null && names.Add(type.FullName))
		{
			type = type.BaseType == null ? null : FindType(type.BaseType.Name, type.BaseType.Arity);
		}
		return names;
	}

	/// <summary>
	/// The positions that a member's type takes among the declaring type's and the method's generic
	/// parameters: T of List(Of T) gives (0, -1), TOutput of ConvertAll(Of TOutput) gives (-1, 0).
	/// Only a bare parameter name, without arguments or array suffix, has a position.
	/// </summary>
	internal _g787 _g147(Mono.Collections.Generic.Collection<Mono.Cecil.GenericParameter> typeGenericParameters, Mono.Collections.Generic.Collection<Mono.Cecil.GenericParameter> methodGenericParameters, string typeName, string genericArguments, string arraySuffix)
	{
		if (genericArguments.Length > 0 || arraySuffix.Length > 0)
		{
			return new _g787();
		}
		return new _g787(PositionOf(typeGenericParameters, typeName), PositionOf(methodGenericParameters, typeName));
	}

	private static int PositionOf(Mono.Collections.Generic.Collection<Mono.Cecil.GenericParameter> parameters, string name)
	{
		if (parameters != null)
		{
			for (int index = 0; index < parameters.Count; index++)
			{
				if (parameters[index].Name == name)
				{
					return index;
				}
			}
		}
		return -1;
	}
}
