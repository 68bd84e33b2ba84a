using System.Collections.Generic;

namespace com.lorrivik.vb_to_java_converterutility
{
	/// <summary>
	/// What is known about a type as it is written (VB name, type arguments and array rank) and
	/// what it becomes in Java, with where the type is declared: in the converted code or in a
	/// referenced assembly.
	/// </summary>
	internal abstract class TypeInfoBase
	{
		public string VbTypeName { get; protected set; } = "";
		/// <summary>
		/// The type arguments as written: "(Of Integer)".
		/// </summary>
		public string VbTypeArguments { get; protected set; } = "";
		/// <summary>
		/// The type arguments in Java: "&lt;Integer&gt;".
		/// </summary>
		public string TypeArguments { get; protected set; } = "";
		public int Arity { get; protected set; }
		public string JavaTypeName { get; protected set; } = "";
		public bool IsArray { get; protected set; }
		/// <summary>
		/// The rank in Java's form, one "[]" per dimension.
		/// </summary>
		public string ArrayRank { get; protected set; } = "";
		public int Dimensions { get; protected set; }
		public bool IsEnum { get; protected set; }
		public bool HasIndexer { get; protected set; }
		public List<Indexer> Indexers { get; protected set; }
		/// <summary>
		/// Set for generic collections indexed by position, whose element type is their type
		/// argument.
		/// </summary>
		public bool IsGenericIndexed { get; protected set; }
		/// <summary>
		/// Where the type sits among the declaring type's generic parameters.
		/// </summary>
		public _g787 Usage { get; protected set; }

		/// <summary>
		/// Finds where the type is declared. A type of the converted code wins over a library type.
		/// genericTypeName is the full name of a generic library type written with type arguments;
		/// constructedTypeName the full name of a library type named through a generic outer type
		/// ("Dictionary(Of String, Integer).KeyCollection"). Both are "" otherwise.
		/// </summary>
		protected void ResolveType(bool ignoreGenericIndex, out UserTypeInfo userType, out _g297 libraryType, out string genericTypeName, out string constructedTypeName)
		{
			userType = null;
			libraryType = null;
			genericTypeName = "";
			constructedTypeName = "";
			if (VbTypeName.IndexOf("(Of ") > -1)
			{
				libraryType = CommonTypeMap.Instance.FindType(WithoutTypeArguments(VbTypeName), 0);
				if (libraryType != null)
				{
					constructedTypeName = libraryType.FullName;
				}
				return;
			}
			int arity = VbTypeArguments.Length > 0 ? GenericArguments.Count(VbTypeArguments) : 0;
			if (UserTypeRegistry.Instance.TryGetType(VbTypeName, arity, out userType))
			{
				return;
			}
			userType = null;
			libraryType = CommonTypeMap.Instance.FindType(VbTypeName, arity);
			if (libraryType != null && arity > 0)
			{
				genericTypeName = libraryType.FullName;
			}
		}

		/// <summary>
		/// "Dictionary(Of String, Integer).KeyCollection" gives "Dictionary.KeyCollection".
		/// </summary>
		private static string WithoutTypeArguments(string typeName)
		{
			int open;
			while ((open = typeName.IndexOf("(Of ")) > -1)
			{
				int close = _g373.Copyright_LorriVik_g381(typeName, open);
				if (close == -1)
				{
					break;
				}
				typeName = typeName.Substring(0, open) + typeName.Substring(close + 1);
			}
			return typeName;
		}

		/// <summary>
		/// The member mappings of the type, or of its base type when it has none of its own.
		/// </summary>
		protected static List<MemberMapping> GetMemberMappings(string vbTypeName, string vbTypeArguments, InterfaceReference baseType)
		{
			List<MemberMapping> mappings = MemberMappings.Get(vbTypeName);
			if (mappings == null && baseType != null)
			{
				mappings = MemberMappings.Get(baseType.Name);
			}
			return mappings;
		}

		/// <summary>
		/// The type an index into this type yields, when it has an indexer.
		/// </summary>
		protected abstract bool TryGetIndexerType(bool nested, bool useVbNames, out string typeName, out string typeArguments, out string arrayRank);
	}
}
