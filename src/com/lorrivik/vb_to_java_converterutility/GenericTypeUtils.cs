namespace com.lorrivik.vb_to_java_converterutility
{
	/// <summary>
	/// Type texts: splitting one into name, type arguments and array rank, and the generic
	/// collections whose single type argument is the element type.
	/// </summary>
	internal static class GenericTypeUtils
	{
		/// <summary>
		/// The name without namespace or outer types: "System.Collections.Generic.List" gives "List".
		/// </summary>
		public static string GetSimpleName(string typeName)
		{
			int lastDot = typeName.LastIndexOf('.');
			return lastDot > -1 ? typeName.Substring(lastDot + 1) : typeName;
		}

		/// <summary>
		/// VB generic types indexed by position whose only type argument is the element type.
		/// </summary>
		public static bool IsGenericCollection(string vbTypeName)
		{
			switch (GetSimpleName(vbTypeName))
			{
				case "List":
				case "IList":
				case "Collection":
				case "ObservableCollection":
				case "ReadOnlyCollection":
				case "BindingList":
				case "IReadOnlyList":
					return true;
				default:
					return false;
			}
		}

		public static bool IsJavaGenericCollection(string javaTypeName)
		{
			switch (javaTypeName)
			{
				case "java.util.ArrayList":
				case "java.util.List":
				case "java.util.AbstractList":
				case "java.util.Vector":
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Whether the text between start and end is wrapped in a matching pair of parentheses, as
		/// in "(x).Count".
		/// </summary>
		public static bool IsParenthesized(string line, int start, int end)
		{
			// The argument list of a call ("Len(s)") or an index does not group.
			char before = Copyright_LorriVik_g3781._g3853(line, start - 2);
			return start > 0 && end < line.Length && line[start - 1] == '(' && line[end] == ')' && _g373.Copyright_LorriVik_g381(line, start - 1) == end && !Copyright_LorriVik_g2486._g2488(before) && before != ')' && before != ']';
		}

		/// <summary>
		/// Splits a type text into name, type arguments and array rank: "List(Of Integer)()" gives
		/// "List", "(Of Integer)" and "()"; "ArrayList&lt;Integer&gt;[]" gives "ArrayList",
		/// "&lt;Integer&gt;" and "[]".
		/// </summary>
		public static void SplitType(string typeText, out string typeName, out string typeArguments, out string arrayRank)
		{
			string text = typeText.Trim();
			arrayRank = "";
			typeArguments = "";
			// Rank brackets at the end, "()" or "[]" possibly repeated and with commas inside.
			while (text.Length > 1 && (text.EndsWith(")") || text.EndsWith("]")))
			{
				int open = _g373.Copyright_LorriVik_g386(text, text.Length - 1);
				if (open < 0)
				{
					break;
				}
				string inside = text.Substring(open + 1, text.Length - open - 2);
				if (inside.Trim(',', ' ').Length > 0)
				{
					break;
				}
				arrayRank = text.Substring(open) + arrayRank;
				text = text.Substring(0, open).TrimEnd();
			}
			int argumentsStart = text.IndexOf("(Of ");
			if (argumentsStart == -1)
			{
				argumentsStart = text.IndexOf('<');
			}
			if (argumentsStart > 0)
			{
				typeArguments = text.Substring(argumentsStart).Trim();
				text = text.Substring(0, argumentsStart).Trim();
			}
			typeName = text;
		}
	}
}
