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
