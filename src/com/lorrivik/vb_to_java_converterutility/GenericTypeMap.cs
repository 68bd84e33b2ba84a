/*
 * Maps .NET generic collection and interface names to the Java classes that replace them. TryMap
 * removes one known namespace prefix, looks the simple name up in the table, and passes the type
 * arguments through unchanged. A type written without type arguments is never mapped, so a bare
 * "List" or "Stack" stays unconverted.
 */
using System.Collections.Generic;

namespace com.lorrivik.vb_to_java_converterutility
{
	/// <summary>
	/// The Java classes and interfaces that .NET's generic collection types become.
	/// </summary>
	internal static class GenericTypeMap
	{
		/// <summary>
		/// The lookup uses the default comparer and is case-sensitive. Some names share a target:
		/// Queue becomes LinkedList, and KeyValuePair becomes Map.Entry.
		/// </summary>
		private static readonly Dictionary<string, string> JavaTypes = new Dictionary<string, string>()
		{
			{ "List", "java.util.ArrayList" }, { "IList", "java.util.List" }, { "IReadOnlyList", "java.util.List" }, { "Collection", "java.util.ArrayList" },
			{ "ObservableCollection", "java.util.ArrayList" }, { "ReadOnlyCollection", "java.util.List" }, { "ICollection", "java.util.Collection" },
			{ "IReadOnlyCollection", "java.util.Collection" }, { "IEnumerable", "java.lang.Iterable" }, { "IEnumerator", "java.util.Iterator" },
			{ "Dictionary", "java.util.HashMap" }, { "IDictionary", "java.util.Map" }, { "IReadOnlyDictionary", "java.util.Map" },
			{ "SortedDictionary", "java.util.TreeMap" }, { "SortedList", "java.util.TreeMap" }, { "ConcurrentDictionary", "java.util.concurrent.ConcurrentHashMap" },
			{ "HashSet", "java.util.HashSet" }, { "ISet", "java.util.Set" }, { "SortedSet", "java.util.TreeSet" }, { "LinkedList", "java.util.LinkedList" },
			{ "Queue", "java.util.LinkedList" }, { "Stack", "java.util.Stack" }, { "KeyValuePair", "java.util.Map.Entry" },
			{ "IComparer", "java.util.Comparator" }, { "IComparable", "java.lang.Comparable" }, { "Predicate", "java.util.function.Predicate" }
		};

		/// <summary>
		/// The Java type for a VB generic type with type arguments ("List", "(Of Integer)" gives
		/// "java.util.ArrayList"). The arguments are kept in VB form.
		/// </summary>
		public static bool TryMap(string vbTypeName, string vbTypeArguments, out string javaTypeName, out string javaTypeArguments)
		{
			// The arguments out value is set before the check, so it holds the VB text, such as
			// "(Of Integer)", on both the true and the false path.
			javaTypeArguments = vbTypeArguments;
			// Example: "System.Collections.Generic.Dictionary" with "(Of String, Integer)" is
			// stripped to "Dictionary" and gives "java.util.HashMap". The same name with "" as its
			// arguments gives false.
			if (vbTypeArguments.Length == 0 || !JavaTypes.TryGetValue(StripNamespace(vbTypeName), out javaTypeName))
			{
				javaTypeName = "";
				return false;
			}
			return true;
		}

		private static string StripNamespace(string vbTypeName)
		{
			// Only the first matching prefix is removed, so "System." must come last. Checking it
			// first would turn "System.Collections.Generic.List" into "Collections.Generic.List",
			// which is not a key.
			foreach (string prefix in new string[] { "System.Collections.Generic.", "System.Collections.ObjectModel.", "System.Collections.Concurrent.", "System." })
			{
				if (vbTypeName.StartsWith(prefix))
				{
					return vbTypeName.Substring(prefix.Length);
				}
			}
			return vbTypeName;
		}
	}
}
