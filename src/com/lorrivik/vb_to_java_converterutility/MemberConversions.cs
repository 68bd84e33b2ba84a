using System.Collections.Generic;

namespace com.lorrivik.vb_to_java_converterutility
{
	/// <summary>
	/// Rewrites a .NET member used right after an expression (the text between start and end of the
	/// line) into the member of the Java type that replaces it: List(Of T) becomes ArrayList,
	/// Dictionary(Of K, V) becomes HashMap, String stays String. The expression itself is left as it
	/// is, so start and end keep pointing at it.
	/// </summary>
	internal static class MemberConversions
	{
		/// <summary>
		/// List(Of T) members. Remove(item) on a list of Integer keeps removing the item, not the
		/// element at that index, by boxing the argument.
		/// </summary>
		public static void ConvertListMembers(ref string line, string expression, ref int start, ref int end, string vbTypeArguments)
		{
			if (!TryReadMember(line, end, out string member, out int memberStart, out List<string> arguments, out int callEnd))
			{
				return;
			}
			switch (member)
			{
				case "Add":
					ReplaceCall(ref line, memberStart, callEnd, "add", arguments);
					break;
				case "Insert":
					ReplaceCall(ref line, memberStart, callEnd, "add", arguments);
					break;
				case "AddRange":
					ReplaceCall(ref line, memberStart, callEnd, "addAll", arguments);
					break;
				case "InsertRange":
					ReplaceCall(ref line, memberStart, callEnd, "addAll", arguments);
					break;
				case "RemoveAt":
					ReplaceCall(ref line, memberStart, callEnd, "remove", arguments);
					break;
				case "Remove":
					if (arguments != null && arguments.Count == 1 && GenericArgumentsOf(vbTypeArguments) == "Integer")
					{
						arguments[0] = "(Integer)" + arguments[0].Trim();
					}
					ReplaceCall(ref line, memberStart, callEnd, "remove", arguments);
					break;
				case "Item":
					ReplaceCall(ref line, memberStart, callEnd, "get", arguments);
					break;
				default:
					ConvertCollectionMember(ref line, member, memberStart, arguments, callEnd);
					break;
			}
		}

		/// <summary>
		/// Dictionary(Of K, V), Hashtable and the other map members.
		/// </summary>
		public static void ConvertMapMembers(ref string line, string expression, ref int start, ref int end, bool isConcurrentHashMap, bool isHashtable, string vbTypeArguments)
		{
			if (!TryReadMember(line, end, out string member, out int memberStart, out List<string> arguments, out int callEnd))
			{
				return;
			}
			switch (member)
			{
				case "Add":
					ReplaceCall(ref line, memberStart, callEnd, "put", arguments);
					break;
				case "Item":
					ReplaceCall(ref line, memberStart, callEnd, "get", arguments);
					break;
				case "ContainsKey":
					ReplaceCall(ref line, memberStart, callEnd, "containsKey", arguments);
					break;
				case "ContainsValue":
					ReplaceCall(ref line, memberStart, callEnd, "containsValue", arguments);
					break;
				case "Keys":
					ReplaceCall(ref line, memberStart, callEnd, "keySet", arguments);
					break;
				case "Values":
					ReplaceCall(ref line, memberStart, callEnd, "values", arguments);
					break;
				default:
					ConvertCollectionMember(ref line, member, memberStart, arguments, callEnd);
					break;
			}
		}

		/// <summary>
		/// String members. Java's substring takes an end index where .NET's Substring takes a length,
		/// so Substring(a, n) becomes substring(a, a + n).
		/// </summary>
		public static void ConvertStringMethods(ref string line, string expression, ref int start, ref int end)
		{
			if (!TryReadMember(line, end, out string member, out int memberStart, out List<string> arguments, out int callEnd))
			{
				return;
			}
			switch (member)
			{
				case "Length":
					ReplaceCall(ref line, memberStart, callEnd, "length", arguments);
					break;
				case "Substring":
					if (arguments != null && arguments.Count == 2)
					{
						string startIndex = arguments[0].Trim();
						arguments[1] = " " + AddToIndex(startIndex, arguments[1].Trim());
					}
					ReplaceCall(ref line, memberStart, callEnd, "substring", arguments);
					break;
				case "ToUpper":
					ReplaceCall(ref line, memberStart, callEnd, "toUpperCase", arguments);
					break;
				case "ToLower":
					ReplaceCall(ref line, memberStart, callEnd, "toLowerCase", arguments);
					break;
				case "Chars":
					ReplaceCall(ref line, memberStart, callEnd, "charAt", arguments);
					break;
				case "Trim":
				case "IndexOf":
				case "LastIndexOf":
				case "StartsWith":
				case "EndsWith":
				case "Contains":
				case "Replace":
				case "Equals":
				case "CompareTo":
				case "ToCharArray":
					ReplaceCall(ref line, memberStart, callEnd, char.ToLowerInvariant(member[0]) + member.Substring(1), arguments);
					break;
			}
		}

		/// <summary>
		/// Members every Java collection has: Count = 0 becomes isEmpty(), Count becomes size().
		/// </summary>
		private static void ConvertCollectionMember(ref string line, string member, int memberStart, List<string> arguments, int callEnd)
		{
			switch (member)
			{
				case "Count":
					string rest = line.Substring(callEnd).TrimStart();
					if (arguments == null && (rest.StartsWith("== 0") || rest.StartsWith("==0")) && !StartsWithDigit(rest.Substring(rest.IndexOf('0') + 1)))
					{
						int zeroEnd = line.IndexOf('0', callEnd) + 1;
						line = line.Substring(0, memberStart) + "isEmpty()" + line.Substring(zeroEnd);
					}
					else
					{
						ReplaceCall(ref line, memberStart, callEnd, "size", arguments);
					}
					break;
				case "Remove":
					ReplaceCall(ref line, memberStart, callEnd, "remove", arguments);
					break;
				case "Clear":
				case "Contains":
				case "IndexOf":
				case "LastIndexOf":
				case "ToArray":
					ReplaceCall(ref line, memberStart, callEnd, char.ToLowerInvariant(member[0]) + member.Substring(1), arguments);
					break;
			}
		}

		private static bool StartsWithDigit(string text)
		{
			return text.Length > 0 && char.IsDigit(text[0]);
		}

		/// <summary>
		/// Reads ".Name" directly after end, and its argument list when a '(' follows. callEnd is the
		/// position after the name, or after the closing parenthesis; arguments is null without one.
		/// </summary>
		private static bool TryReadMember(string line, int end, out string member, out int memberStart, out List<string> arguments, out int callEnd)
		{
			member = "";
			memberStart = callEnd = -1;
			arguments = null;
			if (end >= line.Length - 1 || line[end] != '.')
			{
				return false;
			}
			memberStart = end + 1;
			int memberEnd = memberStart;
			while (memberEnd < line.Length && (char.IsLetterOrDigit(line[memberEnd]) || line[memberEnd] == '_'))
			{
				memberEnd++;
			}
			if (memberEnd == memberStart)
			{
				return false;
			}
			member = line.Substring(memberStart, memberEnd - memberStart);
			callEnd = memberEnd;
			if (memberEnd < line.Length && line[memberEnd] == '(')
			{
				int close = FindClosing(line, memberEnd);
				if (close == -1)
				{
					return false;
				}
				arguments = SplitArguments(line.Substring(memberEnd + 1, close - memberEnd - 1));
				callEnd = close + 1;
			}
			return true;
		}

		/// <summary>
		/// Writes "name(arguments)" in place of the member and its argument list; a property without
		/// arguments becomes a call with none.
		/// </summary>
		private static void ReplaceCall(ref string line, int memberStart, int callEnd, string name, List<string> arguments)
		{
			string call = name + "(" + (arguments == null ? "" : string.Join(",", arguments)) + ")";
			line = line.Substring(0, memberStart) + call + line.Substring(callEnd);
		}

		/// <summary>
		/// The end index of a substring from its start index and length, folding a literal start of 0.
		/// </summary>
		private static string AddToIndex(string startIndex, string length)
		{
			if (startIndex == "0")
			{
				return length;
			}
			if (int.TryParse(startIndex, out int first) && int.TryParse(length, out int second))
			{
				return (first + second).ToString();
			}
			return startIndex + " + " + length;
		}

		private static string GenericArgumentsOf(string vbTypeArguments)
		{
			string arguments = vbTypeArguments.Trim();
			if (arguments.StartsWith("(Of ") && arguments.EndsWith(")"))
			{
				return arguments.Substring(4, arguments.Length - 5).Trim();
			}
			if (arguments.StartsWith("<") && arguments.EndsWith(">"))
			{
				return arguments.Substring(1, arguments.Length - 2).Trim();
			}
			return arguments;
		}

		/// <summary>
		/// The position of the bracket that closes the one at open, skipping string literals, or -1.
		/// </summary>
		private static int FindClosing(string line, int open)
		{
			int depth = 0;
			bool inString = false;
			for (int index = open; index < line.Length; index++)
			{
				char c = line[index];
				if (c == '"')
				{
					inString = !inString;
				}
				else if (!inString)
				{
					if (c == '(' || c == '[' || c == '{')
					{
						depth++;
					}
					else if (c == ')' || c == ']' || c == '}')
					{
						depth--;
						if (depth == 0)
						{
							return index;
						}
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Splits an argument list at the commas outside brackets and string literals, keeping each
		/// argument's own spacing.
		/// </summary>
		private static List<string> SplitArguments(string text)
		{
			List<string> arguments = new List<string>();
			if (text.Trim().Length == 0)
			{
				return arguments;
			}
			int depth = 0;
			bool inString = false;
			int argumentStart = 0;
			for (int index = 0; index < text.Length; index++)
			{
				char c = text[index];
				if (c == '"')
				{
					inString = !inString;
				}
				else if (!inString)
				{
					if (c == '(' || c == '[' || c == '{')
					{
						depth++;
					}
					else if (c == ')' || c == ']' || c == '}')
					{
						depth--;
					}
					else if (c == ',' && depth == 0)
					{
						arguments.Add(text.Substring(argumentStart, index - argumentStart));
						argumentStart = index + 1;
					}
				}
			}
			arguments.Add(text.Substring(argumentStart));
			return arguments;
		}
	}
}
