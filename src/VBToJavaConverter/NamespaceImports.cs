/*
 * Tracks known namespaces with the type names registered in each, along with the imports of the
 * file being converted. AddType fills the known-namespace table. AddImport normalizes an import,
 * decides whether it names a namespace or a type, and records it. Type imports are held as _g607
 * objects that ProcessTypeImports and FinishTypeImports then apply to each line. A plain namespace
 * import also registers the known namespaces nested under it, which QualifyChildNamespaces uses to
 * expand short prefixes. ClearImports resets the per-file state, and ResetKnownNamespaces trims
 * the type table and clears the child cache.
 */
using System;
using System.Collections.Generic;

namespace VBToJavaConverter
{
	internal static class NamespaceImports
	{
		/// <summary>
		/// Maps each known namespace, with ordinal, case-sensitive keys, to the types and sources
		/// registered for it. It survives ClearImports and is trimmed only by ResetKnownNamespaces.
		/// </summary>
		private static readonly Dictionary<string, NamespaceTypes> _knownNamespaces = new Dictionary<string, NamespaceTypes>();
		/// <summary>
		/// Namespaces imported by the current file, in import order, including the namespace of
		/// each imported type. ImportedNamespaces hands out this same list.
		/// </summary>
		private static readonly List<string> _importedNamespaces = new List<string>();
		/// <summary>
		/// _g607 objects for type imports that have members to qualify, applied to lines in
		/// insertion order.
		/// </summary>
		private static readonly List<_g607> _typeImports = new List<_g607>();
		/// <summary>
		/// Namespaces recorded only because a type was imported from them. A later plain import of
		/// the same namespace is therefore reported as a duplicate.
		/// </summary>
		private static readonly List<string> _typeImportNamespaces = new List<string>();
		/// <summary>
		/// Maps the tail of a nested namespace to its full name, with case-insensitive keys. The
		/// first registration of a tail wins.
		/// </summary>
		private static readonly Dictionary<string, string> _childNamespaces = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// For each imported namespace, the tails a full scan found, so a repeated import skips the
		/// scan. A namespace with no tails gets no entry and is scanned again each time. Cleared
		/// only by ResetKnownNamespaces.
		/// </summary>
		private static readonly Dictionary<string, HashSet<string>> _childNamespaceCache = new Dictionary<string, HashSet<string>>();

		/// <summary>
		/// Leaves the known-namespace table and the child cache in place for the next file to
		/// reuse.
		/// </summary>
		public static void ClearImports()
		{
			_childNamespaces.Clear();
			_importedNamespaces.Clear();
			_typeImports.Clear();
			_typeImportNamespaces.Clear();
		}

		public static void ResetKnownNamespaces()
		{
			// Keeps the entries that start with System, Microsoft.Win32,
			// Microsoft.VisualBasic and Microsoft.SqlServer names, and drops every other known
			// namespace.
			if (_knownNamespaces.Count > 0)
			{
				// Removals are collected first because a Dictionary cannot be modified while its
				// keys are being enumerated.
				HashSet<string> namespacesToRemove = new HashSet<string>();
				foreach (string namespaceName in _knownNamespaces.Keys)
				{
					if (!Copyright_LorriVik_g911._g917(namespaceName, "System") && !Copyright_LorriVik_g911._g917(namespaceName, "Microsoft.Win32") && !Copyright_LorriVik_g911._g917(namespaceName, "Microsoft.VisualBasic") && !Copyright_LorriVik_g911._g917(namespaceName, "Microsoft.SqlServer"))
						namespacesToRemove.Add(namespaceName);
				}
				foreach (string namespaceName in namespacesToRemove)
					_knownNamespaces.Remove(namespaceName);
			}
			// The cache is dropped whole because its tails came from namespaces that may just have
			// been removed.
			_childNamespaceCache.Clear();
		}

		public static List<string> ImportedNamespaces
		{
			get
			{
				return _importedNamespaces;
			}
		}

		public static bool IsKnownNamespace(string name)
		{
			// Also accepts a name written without its System prefix: "IO" matches a stored
			// "System.IO".
			return _knownNamespaces.ContainsKey(name) || _knownNamespaces.ContainsKey("System." + name);
		}

		public static bool IsKnownNamespaceEnding(string name)
		{
			// Linear scan of every known namespace. An exact match succeeds; any other name is
			// tested by the helper against name with a leading dot.
			foreach (string namespaceName in _knownNamespaces.Keys)
			{
				if (namespaceName == name || Copyright_LorriVik_g911._g919(namespaceName, "." + name))
					return true;
			}
			return false;
		}

		public static void AddType(string namespaceName, string typeName, string source)
		{
			// Null or empty namespaces are ignored. Repeated types and sources are dropped by
			// NamespaceTypes.
			if (namespaceName == null || namespaceName.Length == 0)
				return;

			NamespaceTypes types;
			if (!_knownNamespaces.TryGetValue(namespaceName, out types))
			{
				types = new NamespaceTypes();
				types.AddType(typeName);
				types.AddSource(source);
				_knownNamespaces.Add(namespaceName, types);
				return;
			}
			types.AddType(typeName);
			types.AddSource(source);
		}

		private static bool NamespaceContainsType(string typeName, string namespaceName)
		{
			NamespaceTypes types;
			if (!_knownNamespaces.TryGetValue(namespaceName, out types))
				return false;
			// The type name is matched case-insensitively, and an attribute type also matches by
			// its short name: "Obsolete" finds a stored "ObsoleteAttribute".
			return types.ContainsType(typeName) || types.ContainsType(typeName + "Attribute");
		}

		public static void ProcessTypeImports(ref string line, bool flag)
		{
			// Every stored type import gets the line in insertion order and may rewrite it.
			for (int i = 0; i < _typeImports.Count; i++)
			{
				_typeImports[i]._g615(ref line, flag);
			}
		}

		public static void FinishTypeImports(ref string line)
		{
			for (int i = 0; i < _typeImports.Count; i++)
			{
				_typeImports[i].Copyright_LorriVik_g616(ref line);
			}
		}

		/// <summary>
		/// Tries the symbol table, then the primary and then the secondary common-type entries, and
		/// stops at the first source that returns a list. Null means no source knows the type. An
		/// empty namespace uses the bare type name, so ("", 0, "Foo") queries "Foo".
		/// </summary>
		private static List<string> GetMemberNames(string namespaceName, int typeArgCount, string typeName)
		{
			string qualifiedName = (namespaceName.Length > 0 ? namespaceName + "." : "") + typeName;
			List<ElvaLin_g2961> members = MemberSymbolTable.Instance.GetTypeMembers(qualifiedName, typeArgCount, out bool _);
			if (members == null)
				CommonTypeMap.Instance.CollectPrimaryEntries(qualifiedName, typeArgCount, ref members);
			if (members == null)
				CommonTypeMap.Instance.CollectSecondaryEntries(qualifiedName, typeArgCount, ref members);
			return members == null ? null : members.ConvertAll(member => member.Name);
		}

		private static void NormalizeNamespaceName(ref string name)
		{
			foreach (string namespaceName in _knownNamespaces.Keys)
			{
				// The first known namespace the comparison helper matches replaces name with its
				// stored spelling. Dictionary enumeration order decides which one is used when
				// several match.
				if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(namespaceName, name))
				{
					name = namespaceName;
					return;
				}
				// A single-segment name that starts a known dotted namespace becomes that
				// namespace's first segment, keeping the stored casing.
				if (name.IndexOf('.') == -1 && Copyright_LorriVik_g911._g918(namespaceName, name + "."))
				{
					name = namespaceName.Substring(0, namespaceName.IndexOf('.'));
					return;
				}
			}
		}

		/// <summary>
		/// isNamespace is set when the normalized name is a known namespace. isTypeImport is set
		/// when it is not, but its text before any "(Of " is a known type: "N.List(Of T)" looks up
		/// "N.List". A project-level import still registers its type import but returns before the
		/// import lists are touched, so it is never reported as a duplicate.
		/// </summary>
		public static void AddImport(ref string importName, bool isProjectLevel, out bool isDuplicate, out bool isNamespace, out bool isTypeImport, out string typeNamespace)
		{
			isDuplicate = false;
			isTypeImport = false;
			typeNamespace = "";
			// importName is passed by ref, so the caller receives the normalized spelling.
			NormalizeNamespaceName(ref importName);

			string name = importName;
			string genericPart = "";
			if (importName.IndexOf('(') > -1)
			{
				int genericStart = Copyright_LorriVik_g3781._g3835(importName, "(Of ", 0, false, true);
				if (genericStart > -1)
				{
					genericPart = importName.Substring(genericStart);
					name = importName.Substring(0, genericStart).TrimEnd();
				}
			}

			isNamespace = IsKnownNamespace(importName);
			if (!isNamespace)
				isTypeImport = TryAddTypeImport(name, genericPart, isProjectLevel, out typeNamespace);

			if (isProjectLevel)
				return;

			if (isTypeImport)
			{
				// A type import whose namespace is already imported is reported as a duplicate,
				// although TryAddTypeImport has already stored its _g607.
				if (_importedNamespaces.Contains(typeNamespace))
				{
					isDuplicate = true;
					return;
				}
				// A global type import has an empty namespace and is not recorded, so it is never
				// reported as a duplicate.
				if (typeNamespace.Length > 0)
				{
					_importedNamespaces.Add(typeNamespace);
					_typeImportNamespaces.Add(typeNamespace);
				}
			}
			else
			{
				// A namespace already brought in directly or through a type import is a duplicate,
				// and nested namespaces are registered only on its first import.
				if (_typeImportNamespaces.Contains(importName) || _importedNamespaces.Contains(importName))
				{
					isDuplicate = true;
					return;
				}
				_importedNamespaces.Add(importName);
				AddChildNamespaces(importName);
			}
		}

		/// <summary>
		/// On a cache hit the cached tails are simply registered again. Otherwise every known name
		/// the prefix helper accepts, and that has a dot right after namespaceName's length, adds
		/// its remainder: importing "A" with a known "A.B.C" maps "B.C" to "A.B.C". The scan
		/// returns early when App._g62 is set.
		/// </summary>
		public static void AddChildNamespaces(string namespaceName)
		{
			HashSet<string> cachedChildNames;
			if (_childNamespaceCache.TryGetValue(namespaceName, out cachedChildNames))
			{
				foreach (string childName in cachedChildNames)
				{
					if (!_childNamespaces.ContainsKey(childName))
						_childNamespaces.Add(childName, namespaceName + "." + childName);
				}
				return;
			}

			foreach (string knownName in _knownNamespaces.Keys)
			{
				if (App._g62)
					return;
				if (!Copyright_LorriVik_g911._g918(knownName, namespaceName))
					continue;

				int length = namespaceName.Length;
				if (length < knownName.Length && knownName[length] == '.')
				{
					string childName = knownName.Substring(length + 1);
					if (!_childNamespaces.ContainsKey(childName))
						_childNamespaces.Add(childName, namespaceName + "." + childName);

					if (!_childNamespaceCache.ContainsKey(namespaceName))
						_childNamespaceCache.Add(namespaceName, new HashSet<string>());
					_childNamespaceCache[namespaceName].Add(childName);
				}
			}
		}

		public static bool IsImported(string namespaceName)
		{
			return _importedNamespaces.Contains(namespaceName);
		}

		private static bool TryAddTypeImport(string name, string genericPart, bool isProjectLevel, out string namespaceName)
		{
			namespaceName = "";
			bool isTypeImport = false;
			bool foundNamespace = false;
			int pos = name.Length;
			// Tries the dotted prefixes of name from longest to shortest, normalizing each:
			// "A.B.C" tries "A.B" and then "A". When a known prefix lacks the type, the search
			// continues with shorter prefixes, and the remaining text then contains dots.
			while ((pos = name.LastIndexOf('.', pos - 1)) > -1)
			{
				if (App._g62)
					return false;

				string candidateNamespace = name.Substring(0, pos);
				NormalizeNamespaceName(ref candidateNamespace);
				NamespaceTypes types;
				if (!_knownNamespaces.TryGetValue(candidateNamespace, out types))
					continue;

				foundNamespace = true;
				string typeName = name.Substring(pos + 1);
				if (types.ContainsType(typeName))
				{
					isTypeImport = true;
					namespaceName = candidateNamespace;
					// The stored casing of the type name replaces the caller's casing.
					typeName = types.GetTypeName(typeName);
					int typeArgCount = _g2458._g2467(genericPart);
					_g607 typeImport = new _g607(typeName, GetMemberNames(candidateNamespace, typeArgCount, typeName), candidateNamespace);
					// Kept only when the type has members to qualify, even though the method still
					// reports a type import.
					if (typeImport._g613)
						_typeImports.Add(typeImport);
					break;
				}
			}

			// When no namespace prefix is known, falls back to a global type lookup. Names matched
			// that start with "System" are excluded.
			if (!foundNamespace && !Copyright_LorriVik_g911._g917(name, "System"))
			{
				int typeArgCount = genericPart.Length > 0 ? _g2458._g2467(genericPart) : 0;
				// Accepts the name when the symbol table knows the type with this type-argument
				// count. For a non-generic name only, the other helper's check is also accepted.
				if (MemberSymbolTable.Instance.TryGetType(name, typeArgCount, out ModifierInfo _) || typeArgCount == 0 && _g3355._g3433(name))
				{
					isTypeImport = true;
					_g607 typeImport = new _g607(name, GetMemberNames("", typeArgCount, name), "");
					if (typeImport._g613)
						_typeImports.Add(typeImport);
				}
			}

			return isTypeImport;
		}

		/// <summary>
		/// Walks the dots left to right. For each dot, reads a prefix backward from just before it
		/// and a type name after it, cut at any further dot. When the prefix is a registered tail
		/// whose namespace holds that type, the prefix is replaced and pos shifts by the length
		/// difference: "B.Foo" with B mapped to "A.B" becomes "A.B.Foo", and pos grows by 2. A dot
		/// at index 0 ends the scan.
		/// </summary>
		public static void QualifyChildNamespaces(ref string line)
		{
			if (line.IndexOf('.') == -1)
				return;

			int pos = -1;
			while ((pos = Copyright_LorriVik_g3781._g3835(line, '.', pos + 1)) > 0)
			{
				if (App._g62)
					return;

				string prefix = Copyright_LorriVik_g2486._g2493(line, pos - 1);
				string fullNamespace;
				// Expands the prefix only when it is a known child namespace and names no
				// variable or type of the converted code.
				if (prefix.Length != 0 && _childNamespaces.TryGetValue(prefix, out fullNamespace) && MemberSymbolTable.Instance.FindVariable(prefix) == null && MemberSymbolTable.Instance.FindType(prefix) == null)
				{
					string typeName = Copyright_LorriVik_g2486.Copyright_LorriVik_g2496(line, pos + 1);
					int dotPos = typeName.IndexOf('.');
					if (dotPos > -1)
						typeName = typeName.Substring(0, dotPos);

					if (NamespaceContainsType(typeName, fullNamespace))
					{
						line = Copyright_LorriVik_g911._g913(line, pos - prefix.Length, prefix.Length, fullNamespace);
						pos += fullNamespace.Length - prefix.Length;
					}
				}
			}
		}

		/// <summary>
		/// Type names of one namespace, matched case-insensitively and returned in the casing first
		/// added. Sources are kept in first-seen order without repeats.
		/// </summary>
		private class NamespaceTypes
		{
			private readonly Dictionary<string, string> _typeNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			private readonly List<string> _sources = new List<string>();

			public void AddType(string typeName)
			{
				if (!_typeNames.ContainsKey(typeName))
					_typeNames.Add(typeName, typeName);
			}

			public void AddSource(string source)
			{
				if (!_sources.Contains(source))
					_sources.Add(source);
			}

			public IReadOnlyList<string> Sources
			{
				get
				{
					return _sources;
				}
			}

			public bool ContainsType(string typeName)
			{
				return _typeNames.ContainsKey(typeName);
			}

			/// <summary>
			/// Maps any casing of a stored name to the spelling first added. Unknown names come
			/// back unchanged.
			/// </summary>
			public string GetTypeName(string typeName)
			{
				string storedName;
				if (_typeNames.TryGetValue(typeName, out storedName))
					return storedName;
				return typeName;
			}
		}
	}
}
