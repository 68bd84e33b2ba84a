using System.Collections.Generic;

/// <summary>
/// What kind of type a name in the converted code stands for.
/// </summary>
internal static class _g1173
{
	private static readonly HashSet<string> DictionaryTypes = new HashSet<string>
	{
		"Dictionary", "System.Collections.Generic.Dictionary", "IDictionary", "System.Collections.Generic.IDictionary",
		"SortedDictionary", "System.Collections.Generic.SortedDictionary", "SortedList", "System.Collections.Generic.SortedList",
		"ConcurrentDictionary", "System.Collections.Concurrent.ConcurrentDictionary", "Hashtable", "System.Collections.Hashtable",
		"HashMap", "java.util.HashMap", "Map", "java.util.Map", "TreeMap", "java.util.TreeMap"
	};

	/// <summary>True for an Enum declared in the converted code.</summary>
	internal static bool _g137(string typeName)
	{
		return Kind(typeName) == TypeKind.EnumType;
	}

	/// <summary>
	/// True for a Structure declared in the converted code: a value type, whose variables hold an
	/// instance from the start.
	/// </summary>
	internal static bool _g142(string typeName)
	{
		return Kind(typeName) == TypeKind.DotNetStructType;
	}

	/// <summary>
	/// True when the name is a type declared in the converted code with that number of type
	/// parameters.
	/// </summary>
	internal static bool _g132(string typeName, int typeParameterCount)
	{
		ModifierInfo type = MemberSymbolTable.Instance.FindType(typeName);
		return type != null && type.TypeParameterCount == typeParameterCount;
	}

	/// <summary>True for the dictionary types, which are iterated through their entries.</summary>
	internal static bool Copyright_LorriVik_g1186(string typeName)
	{
		return DictionaryTypes.Contains(typeName);
	}

	/// <summary>
	/// The parameterless LINQ functions that share their name with common properties (a list's
	/// Count, ...). The library catalogue does not file them as functions by name, so that an
	/// access of such a property is not read as a call of the function.
	/// </summary>
	private static readonly HashSet<string> PropertyLikeFunctions = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase)
	{
		"Count", "LongCount", "First", "FirstOrDefault", "Last", "LastOrDefault", "Single", "SingleOrDefault", "Max", "Min", "Sum", "Average", "Any"
	};

	/// <summary>
	/// True for a parameterless function name that the library catalogue leaves out of its
	/// function index (see PropertyLikeFunctions).
	/// </summary>
	internal static bool _g1184(string functionName)
	{
		return PropertyLikeFunctions.Contains(functionName);
	}

	/// <summary>
	/// True for the methods every object inherits (ToString, Equals, ...), which a library type's
	/// member table leaves out.
	/// </summary>
	internal static bool _g1185(string methodName)
	{
		return ConversionLists.IsObjectMethodName(methodName);
	}

	private static TypeKind Kind(string typeName)
	{
		ModifierInfo type = MemberSymbolTable.Instance.FindType(typeName);
		return type == null ? TypeKind.None : type.TypeKind;
	}
}
