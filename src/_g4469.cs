/// <summary>
/// Imported and enclosing namespaces: which are library namespaces, which name types, and how an
/// Imports statement is written in Java.
/// </summary>
internal static class _g4469
{
	/// <summary>
	/// True for a namespace of the converted code (not one of the libraries'), whose types Java
	/// code of a nested package must import.
	/// </summary>
	internal static bool Copyright_LorriVik_g4481(string namespaceName)
	{
		return !CommonTypeMap.Instance.IsKnownNamespace(namespaceName);
	}

	/// <summary>
	/// Classifies an imported name. importFromLibrary: it names a type, whose shared members are
	/// imported ("import static T.*"). importDropped: it is a library namespace imported without
	/// an alias; Java imports the packages of the library types as they are used, so the import
	/// is dropped. libraryNamespace: it is a library namespace. lastPart is the name's last part.
	/// </summary>
	internal static void _g4487(ref string importedName, bool hasAlias, out bool importDropped, out bool libraryNamespace, out bool importFromLibrary, out string lastPart)
	{
		string name = importedName.Trim();
		lastPart = name.Substring(name.LastIndexOf('.') + 1);
		importFromLibrary = MemberSymbolTable.Instance.FindType(name) != null || CommonTypeMap.Instance.IsPrimaryType(name) || CommonTypeMap.Instance.IsSecondaryType(name);
		libraryNamespace = !importFromLibrary && CommonTypeMap.Instance.IsKnownNamespace(name);
		importDropped = libraryNamespace && !hasAlias;
	}
}
