/*
 * Answers questions about the loaded mapping files and rewrites code lines through them. Every
 * search goes through the custom mapping files before the standard ones and stops at the first
 * file that matches, so a custom entry takes priority over a standard one. Namespace checks are
 * cached in a dictionary that stays filled until ClearCache is called. Overload marking compares
 * signatures pairwise and records different converted parameter types as alternatives. The
 * constructor is private, so callers outside the class share the static Instance and its cache.
 */
using System.Collections.Generic;
using System.Text;

namespace com.lorrivik.vbtocsharpandcplusplusconverter
{
	public sealed class MappingLookup : LookupBase
	{
		/// <summary>
		/// Holds both hits and misses keyed by the full name; entries are not refreshed when the
		/// mapping lists change, only emptied by ClearCache.
		/// </summary>
		private readonly Dictionary<string, bool> namespaceCache = new Dictionary<string, bool>();

		private MappingLookup()
		{
		}

		internal void ClearCache()
		{
			namespaceCache.Clear();
		}

		/// <summary>
		/// A name counts as mapped when NameHelper.StartsWithNamespace matches it against any
		/// namespace of any file; files with a null Namespaces list are skipped, and the result is
		/// cached before it is returned.
		/// </summary>
		internal bool IsMappedNamespace(string name)
		{
			bool cached;
			if (namespaceCache.TryGetValue(name, out cached))
				return cached;

			foreach (MappingFile mappingFile in CustomMappings.Items)
			{
				if (mappingFile.Namespaces == null)
					continue;
				foreach (string mappedNamespace in mappingFile.Namespaces)
				{
					if (NameHelper.StartsWithNamespace(name, mappedNamespace))
					{
						namespaceCache.Add(name, true);
						return true;
					}
				}
			}

			foreach (MappingFile mappingFile in StandardMappings.Items)
			{
				if (mappingFile.Namespaces == null)
					continue;
				foreach (string mappedNamespace in mappingFile.Namespaces)
				{
					if (NameHelper.StartsWithNamespace(name, mappedNamespace))
					{
						namespaceCache.Add(name, true);
						return true;
					}
				}
			}

			// Reached only on a cache miss with no match, so this Add cannot hit an existing key.
			namespaceCache.Add(name, false);
			return false;
		}

		//marks signatures with the same name and overlapping parameter counts whose parameters differ
		internal void MarkOverloads(List<MethodSignature> signatures)
		{
			// Every ordered pair is compared, so A is checked against B and then B against A; a
			// signature whose maximum is 0 or less is skipped as the first of a pair but can still
			// be the second.
			for (int first = 0; first < signatures.Count; first++)
			{
				MethodSignature signature = signatures[first];
				if (signature.MaxParameterCount <= 0)
					continue;

				for (int second = 0; second < signatures.Count; second++)
				{
					if (second == first)
						continue;

					MethodSignature other = signatures[second];
					// The [Min, Max] parameter-count ranges must overlap: ranges 1–3 and 2–2 do,
					// while 1–1 and 2–4 do not, and the names must be equal.
					if (other.MaxParameterCount < signature.MinParameterCount || other.MinParameterCount > signature.MaxParameterCount || signature.Name != other.Name)
						continue;

					// Compares positions up to the first signature's maximum and the second's
					// actual parameter count, so signature.Parameters needs at least
					// MaxParameterCount entries.
					for (int i = 0; i < signature.MaxParameterCount && i < other.Parameters.Count; i++)
					{
						var parameter = signature.Parameters[i];
						var otherParameter = other.Parameters[i];
						// A ByRef or ParamArray difference marks both signatures without recording
						// alternative types.
						if (parameter.IsByRef != otherParameter.IsByRef || parameter.IsParamArray != otherParameter.IsParamArray)
						{
							signature.MarkOverloaded();
							other.MarkOverloaded();
						}
						else if (parameter.TypeName != otherParameter.TypeName || parameter.ArrayRank != otherParameter.ArrayRank)
						{
							signature.MarkOverloaded();
							other.MarkOverloaded();
							// Only converted types that differ are recorded: VB Short against
							// Integer with different converted types gives each parameter the
							// other's type, while two source types that convert to the same type
							// only get marked.
							if (parameter.ConvertedType != otherParameter.ConvertedType)
							{
								parameter.AlternativeTypes.Add(otherParameter.ConvertedType);
								otherParameter.AlternativeTypes.Add(parameter.ConvertedType);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same rules as the method version, except that a second signature with a null Parameters
		/// list is skipped and class names are compared instead of method names.
		/// </summary>
		internal void MarkOverloads(List<ConstructorSignature> signatures)
		{
			for (int first = 0; first < signatures.Count; first++)
			{
				ConstructorSignature signature = signatures[first];
				if (signature.MaxParameterCount <= 0)
					continue;

				for (int second = 0; second < signatures.Count; second++)
				{
					if (second == first)
						continue;

					ConstructorSignature other = signatures[second];
					if (other.Parameters == null || other.MaxParameterCount < signature.MinParameterCount || other.MinParameterCount > signature.MaxParameterCount || signature.ClassName != other.ClassName)
						continue;

					for (int i = 0; i < signature.MaxParameterCount && i < other.Parameters.Count; i++)
					{
						var parameter = signature.Parameters[i];
						var otherParameter = other.Parameters[i];
						if (parameter.IsByRef != otherParameter.IsByRef || parameter.IsParamArray != otherParameter.IsParamArray)
						{
							signature.MarkOverloaded();
							other.MarkOverloaded();
						}
						else if (parameter.TypeName != otherParameter.TypeName || parameter.ArrayRank != otherParameter.ArrayRank)
						{
							signature.MarkOverloaded();
							other.MarkOverloaded();
							if (parameter.ConvertedType != otherParameter.ConvertedType)
							{
								parameter.AlternativeTypes.Add(otherParameter.ConvertedType);
								otherParameter.AlternativeTypes.Add(parameter.ConvertedType);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Custom files first, then standard files; the first non-null result wins, and null means
		/// no file maps this name with this parameter count.
		/// </summary>
		internal MethodMapping FindMethod(string name, int parameterCount)
		{
			foreach (MappingFile mappingFile in CustomMappings.Items)
			{
				MethodMapping mapping = mappingFile.FindMethod(name, parameterCount);
				if (mapping != null)
					return mapping;
			}
			foreach (MappingFile mappingFile in StandardMappings.Items)
			{
				MethodMapping mapping = mappingFile.FindMethod(name, parameterCount);
				if (mapping != null)
					return mapping;
			}
			return null;
		}

		internal MethodMapping FindStandardMethod(string name, int parameterCount)
		{
			foreach (MappingFile mappingFile in StandardMappings.Items)
			{
				MethodMapping mapping = mappingFile.FindMethod(name, parameterCount);
				if (mapping != null)
					return mapping;
			}
			return null;
		}

		internal MethodMapping FindCustomMethod(string name, int parameterCount)
		{
			foreach (MappingFile mappingFile in CustomMappings.Items)
			{
				MethodMapping mapping = mappingFile.FindMethod(name, parameterCount);
				if (mapping != null)
					return mapping;
			}
			return null;
		}

		internal bool HasMethod(string name, int parameterCount)
		{
			foreach (MappingFile mappingFile in CustomMappings.Items)
			{
				if (mappingFile.HasMethod(name, parameterCount))
					return true;
			}
			foreach (MappingFile mappingFile in StandardMappings.Items)
			{
				if (mappingFile.HasMethod(name, parameterCount))
					return true;
			}
			return false;
		}

		internal bool IsStandardType(string name)
		{
			foreach (MappingFile mappingFile in StandardMappings.Items)
			{
				if (mappingFile.ContainsType(name))
					return true;
			}
			return false;
		}

		internal bool IsCustomType(string name)
		{
			foreach (MappingFile mappingFile in CustomMappings.Items)
			{
				if (mappingFile.ContainsType(name))
					return true;
			}
			return false;
		}

		/// <summary>
		/// When nothing matches, every string out value is empty rather than null and isStatic is
		/// false.
		/// </summary>
		internal bool TryGetMethod(string name, int parameterCount, out string replacementName, out bool isStatic, out string importName, out string returnType, out string targetType)
		{
			MethodMapping mapping = FindMethod(name, parameterCount);
			if (mapping != null)
			{
				replacementName = mapping.ReplacementName;
				isStatic = mapping.IsStatic;
				importName = mapping.ImportName;
				returnType = mapping.ReturnType;
				targetType = mapping.TargetType;
				return true;
			}

			replacementName = "";
			isStatic = false;
			importName = "";
			returnType = "";
			targetType = "";
			return false;
		}

		/// <summary>
		/// Stops at the first file that reports a match, even when its list is null, so later files
		/// never add to it; the caller's list is created only when an entry is actually added.
		/// </summary>
		internal void AddStandardParameterMappings(string name, int parameterCount, ref List<ParameterMapping> mappings)
		{
			foreach (MappingFile mappingFile in StandardMappings.Items)
			{
				List<ParameterMapping> found;
				if (mappingFile.TryGetParameterMappings(name, parameterCount, out found))
				{
					if (found != null)
					{
						foreach (ParameterMapping mapping in found)
						{
							if (mappings == null)
								mappings = new List<ParameterMapping>();
							mappings.Add(mapping);
						}
					}
					return;
				}
			}
		}

		internal void AddCustomParameterMappings(string name, int parameterCount, ref List<ParameterMapping> mappings)
		{
			foreach (MappingFile mappingFile in CustomMappings.Items)
			{
				List<ParameterMapping> found;
				if (mappingFile.TryGetParameterMappings(name, parameterCount, out found))
				{
					if (found != null)
					{
						foreach (ParameterMapping mapping in found)
						{
							if (mappings == null)
								mappings = new List<ParameterMapping>();
							mappings.Add(mapping);
						}
					}
					return;
				}
			}
		}

		/// <summary>
		/// Scans dots from left to right, and a member right after a dot is tried only when its
		/// next code character is '('; for "x.Foo(1)" the dot is at 1, Foo runs from 2 to 5, and
		/// line[5] is '('.
		/// </summary>
		internal void ReplaceMethodCalls(ref string line, StringBuilder output, List<string> lines, ref int lineIndex, bool isStatement, string className, Dictionary<string, int> localNames, ref bool changed, bool isAssignment, CodeContext.State state)
		{
			// A line with no '(' holds no call to rewrite, so it returns before any scanning.
			if (line.IndexOf('(') == -1)
				return;

			int dotIndex = -1;
			while ((dotIndex = Utility.IndexOfCode(line, '.', dotIndex + 1)) > -1)
			{
				if (App.CancelRequested)
					return;

				string memberName = IdentifierReader.ReadAt(line, dotIndex + 1);
				if (memberName.Length == 0)
					continue;

				int start = dotIndex + 1;
				int end = start + memberName.Length;
				// The end check stops NextCodeChar from being asked past the end of the line when
				// the name is the last thing on it.
				if (end == line.Length || Utility.NextCodeChar(line, end) != '(')
					continue;

				bool replaced = false;
				foreach (MappingFile mappingFile in CustomMappings.Items)
				{
					// A replacement may change line, lineIndex and output; after it, the next
					// search starts two characters past the old dot, and at most one file handles
					// each dot.
					if (mappingFile.ReplaceMethodCall(ref line, output, lines, ref lineIndex, isStatement, className, localNames, memberName, start, ref changed, isAssignment, state))
					{
						dotIndex++;
						replaced = true;
						break;
					}
				}

				if (!replaced)
				{
					foreach (MappingFile mappingFile in StandardMappings.Items)
					{
						if (mappingFile.ReplaceMethodCall(ref line, output, lines, ref lineIndex, isStatement, className, localNames, memberName, start, ref changed, isAssignment, state))
						{
							dotIndex++;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Scans dots from right to left, trying property, field and then constant replacement in
		/// each file, with custom files first.
		/// </summary>
		internal void ReplaceMemberAccesses(ref string line, bool isStatement, string className, StringBuilder output, List<string> lines, ref int lineIndex, CodeContext.State state)
		{
			int dotIndex = line.Length;
			while ((dotIndex = Utility.LastIndexOfCode(line, '.', dotIndex - 1)) > -1)
			{
				if (App.CancelRequested)
					return;

				string memberName = IdentifierReader.ReadAt(line, dotIndex + 1);
				if (memberName.Length == 0)
					continue;

				int start = dotIndex + 1;
				bool replaced = false;
				foreach (MappingFile mappingFile in CustomMappings.Items)
				{
					if (mappingFile.ReplacePropertyAccess(ref line, isStatement, className, output, lines, ref lineIndex, memberName, ref start)
						|| mappingFile.ReplaceFieldAccess(ref line, isStatement, className, output, lines, ref lineIndex, memberName, ref start)
						|| mappingFile.ReplaceConstantAccess(ref line, isStatement, className, output, lines, ref lineIndex, memberName, ref start))
					{
						// When start still lies past the old dot, the next search starts just
						// before that dot (start 6 gives dotIndex 5, so the search resumes at 4);
						// otherwise the rescan starts again from the end of the rewritten line.
						dotIndex = start > dotIndex ? start - 1 : line.Length;
						replaced = true;
						break;
					}
				}

				if (!replaced)
				{
					foreach (MappingFile mappingFile in StandardMappings.Items)
					{
						if (mappingFile.ReplacePropertyAccess(ref line, isStatement, className, output, lines, ref lineIndex, memberName, ref start)
							|| mappingFile.ReplaceFieldAccess(ref line, isStatement, className, output, lines, ref lineIndex, memberName, ref start)
							|| mappingFile.ReplaceConstantAccess(ref line, isStatement, className, output, lines, ref lineIndex, memberName, ref start))
						{
							dotIndex = start > dotIndex ? start - 1 : line.Length;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Parses the declaration into a local copy of line; it returns false when nothing was
		/// found, the name is empty or the declaration is excluded, and the replacement, import and
		/// target values that matching fills in are discarded.
		/// </summary>
		internal bool IsMappedDeclaration(string line)
		{
			string name;
			string typeName;
			bool found;
			bool excluded;
			DeclarationParser.Parse(ref line, out name, out typeName, out found, out excluded);
			if (!found || name.Length == 0)
				return false;
			if (excluded)
				return false;

			string replacementName = null;
			string importName = null;
			string targetType = null;
			foreach (MappingFile mappingFile in CustomMappings.Items)
			{
				if (mappingFile.MatchesDeclaration(line, typeName, ref replacementName, ref importName, ref targetType, name))
					return true;
			}
			foreach (MappingFile mappingFile in StandardMappings.Items)
			{
				if (mappingFile.MatchesDeclaration(line, typeName, ref replacementName, ref importName, ref targetType, name))
					return true;
			}
			return false;
		}

		/// <summary>
		/// The only instance made in this code, created when the class is first used; because the
		/// constructor is private, callers outside the class share this instance and its namespace
		/// cache.
		/// </summary>
		public static readonly MappingLookup Instance = new MappingLookup();
	}
}
