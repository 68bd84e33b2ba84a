using System.Collections.Generic;

namespace com.lorrivik.vb_to_java_converterutility
{
	/// <summary>
	/// Type argument lists, in Java form ("&lt;String, Integer&gt;") or VB form ("(Of String,
	/// Integer)").
	/// </summary>
	internal static class GenericArguments
	{
		/// <summary>
		/// The text inside the list: "&lt;Integer&gt;" and "(Of Integer)" both give "Integer". Other
		/// text is returned trimmed.
		/// </summary>
		public static string Unwrap(string typeArguments)
		{
			string arguments = typeArguments.Trim();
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
		/// The arguments at the top level of the list: "&lt;String, Map&lt;K, V&gt;&gt;" gives
		/// "String" and "Map&lt;K, V&gt;".
		/// </summary>
		public static List<string> Split(string typeArguments)
		{
			List<string> arguments = new List<string>();
			string inner = Unwrap(typeArguments);
			if (inner.Length == 0)
			{
				return arguments;
			}
			int depth = 0;
			int argumentStart = 0;
			for (int index = 0; index < inner.Length; index++)
			{
				char c = inner[index];
				if (c == '<' || c == '(' || c == '[')
				{
					depth++;
				}
				else if (c == '>' || c == ')' || c == ']')
				{
					depth--;
				}
				else if (c == ',' && depth == 0)
				{
					arguments.Add(inner.Substring(argumentStart, index - argumentStart).Trim());
					argumentStart = index + 1;
				}
			}
			arguments.Add(inner.Substring(argumentStart).Trim());
			return arguments;
		}

		public static int Count(string typeArguments)
		{
			return Split(typeArguments).Count;
		}
	}
}
