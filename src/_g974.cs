using System;
using System.Collections.Generic;

/// <summary>
/// Methods of converted types that Java names differently: the members every object has
/// (ToString, Equals, GetHashCode) and the members of the .NET interfaces that became Java
/// interfaces (CompareTo of Comparable, Compare of Comparator, Dispose of Closeable,
/// GetEnumerator of Iterable). The headers are renamed, and so are the calls of the renamed
/// methods.
/// </summary>
internal static class _g974
{
	private static readonly Dictionary<string, string> ObjectMethods = new Dictionary<string, string>
	{
		{ "ToString", "toString" }, { "Equals", "equals" }, { "GetHashCode", "hashCode" }
	};

	/// <summary>
	/// For each Java interface (or the .NET interface it comes from): the member and its Java name.
	/// </summary>
	private static readonly Dictionary<string, KeyValuePair<string, string>> InterfaceMethods = new Dictionary<string, KeyValuePair<string, string>>
	{
		{ "Comparable", new KeyValuePair<string, string>("CompareTo", "compareTo") },
		{ "IComparable", new KeyValuePair<string, string>("CompareTo", "compareTo") },
		{ "Comparator", new KeyValuePair<string, string>("Compare", "compare") },
		{ "IComparer", new KeyValuePair<string, string>("Compare", "compare") },
		{ "Closeable", new KeyValuePair<string, string>("Dispose", "close") },
		{ "IDisposable", new KeyValuePair<string, string>("Dispose", "close") },
		{ "Iterable", new KeyValuePair<string, string>("GetEnumerator", "iterator") },
		{ "IEnumerable", new KeyValuePair<string, string>("GetEnumerator", "iterator") }
	};

	private static readonly List<string> CurrentTypes = new List<string>();
	private static readonly Dictionary<string, string> CurrentRenames = new Dictionary<string, string>();
	/// <summary>
	/// For each method renamed in its header: its Java name and its number of parameters.
	/// </summary>
	private static readonly Dictionary<string, KeyValuePair<string, int>> RenamedMethods = new Dictionary<string, KeyValuePair<string, int>>();

	/// <summary>
	/// Starts a type declaration (its class header, when typeName is the type now open in the type
	/// scope), or adds its base type (Inherits): the renames of a new type start from the members
	/// every object has.
	/// </summary>
	internal static void Copyright_LorriVik_g986(string typeName, string typeArguments)
	{
		string openType = Copyright_LorriVik_g4811._g4600._g2942();
		if (openType == typeName || openType.EndsWith("." + typeName) || CurrentRenames.Count == 0)
		{
			CurrentTypes.Clear();
			CurrentRenames.Clear();
			foreach (KeyValuePair<string, string> method in ObjectMethods)
				CurrentRenames[method.Key] = method.Value;
		}
		CurrentTypes.Add(typeName + typeArguments);
		AddInterfaceRename(typeName);
	}

	/// <summary>
	/// Adds the interfaces the type implements; their members take the Java interfaces' names.
	/// </summary>
	internal static void _g988(List<string> interfaceNames)
	{
		foreach (string interfaceName in interfaceNames)
			AddInterfaceRename(interfaceName);
	}

	private static void AddInterfaceRename(string typeName)
	{
		string name = typeName;
		int typeArguments = name.IndexOf('<');
		if (typeArguments < 0)
			typeArguments = name.IndexOf('(');
		if (typeArguments > -1)
			name = name.Substring(0, typeArguments);
		name = name.Trim();
		name = name.Substring(name.LastIndexOf('.') + 1);
		KeyValuePair<string, string> method;
		if (InterfaceMethods.TryGetValue(name, out method))
			CurrentRenames[method.Key] = method.Value;
	}

	/// <summary>
	/// Renames a method header of the current type whose method Java names differently (an
	/// override of ToString, a CompareTo of a Comparable type, ...); implementedMembers, when it
	/// lists the members the method implements ("IComparable.CompareTo"), adds the interface's
	/// rename as well. The rename is remembered for the calls.
	/// </summary>
	internal static void _g989(ref string header, ref string methodName, object implementedMembers)
	{
		IEnumerable<string> members = implementedMembers as IEnumerable<string>;
		if (members != null)
		{
			foreach (string member in members)
			{
				int dot = member.LastIndexOf('.');
				if (dot > 0)
					AddInterfaceRename(member.Substring(0, dot));
			}
		}
		string javaName;
		if (!CurrentRenames.TryGetValue(methodName, out javaName))
			return;
		int nameIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(header, methodName, 0, true);
		RenamedMethods[methodName] = new KeyValuePair<string, int>(javaName, ArgumentCount(header, nameIndex + methodName.Length));
		header = Copyright_LorriVik_g3781._g3830(header, methodName, javaName, false, true);
		methodName = javaName;
	}

	/// <summary>
	/// A new conversion: the renames of the previous conversion's headers are not kept.
	/// </summary>
	internal static void ResetRenamedMethods()
	{
		RenamedMethods.Clear();
	}

	/// <summary>
	/// Renames the calls of methods renamed in their headers: ".CompareTo(" gives ".compareTo(";
	/// with onlyQualified false, unqualified calls in the type's own code too. A call with another
	/// number of arguments is another method ("Convert.ToString(d)" is not Object's ToString).
	/// Object's members called through an object are left to the conversion by the object's type
	/// ("n.ToString()" of a number becomes "String.valueOf(n)").
	/// </summary>
	internal static void _g982(ref string line, bool onlyQualified)
	{
		foreach (KeyValuePair<string, KeyValuePair<string, int>> method in RenamedMethods)
		{
			int index = -1;
			while ((index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, method.Key, index + 1, true)) > -1)
			{
				bool qualified = index > 0 && Copyright_LorriVik_g3781._g3853(line, index - 1) == '.';
				if ((onlyQualified && !qualified) || qualified && ObjectMethods.ContainsKey(method.Key) || Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, index + method.Key.Length) != '(' || ArgumentCount(line, index + method.Key.Length) != method.Value.Value)
					continue;
				line = Copyright_LorriVik_g911._g913(line, index, method.Key.Length, method.Value.Key);
			}
		}
	}

	/// <summary>
	/// The number of arguments (or parameters) in the parentheses that follow index; 0 when none
	/// follow ("Function ToString As String").
	/// </summary>
	private static int ArgumentCount(string text, int index)
	{
		int open = Copyright_LorriVik_g3781._g3835(text, '(', index);
		if (open == -1)
			return 0;
		int close = _g373.Copyright_LorriVik_g381(text, open);
		if (close == -1)
			return -1;
		string arguments = text.Substring(open + 1, close - open - 1);
		return arguments.Trim().Length == 0 ? 0 : Copyright_LorriVik_g3781._g3832(arguments, ',', false).Length;
	}
}
