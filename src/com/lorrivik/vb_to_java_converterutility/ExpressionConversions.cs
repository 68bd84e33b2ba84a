using System.Collections.Generic;

namespace com.lorrivik.vb_to_java_converterutility
{
	/// <summary>
	/// Rewrites around a typed expression (the text between start and end): indexing, comparisons
	/// and casts that VB writes differently from Java, and members of a few kinds of types.
	/// </summary>
	internal static class ExpressionConversions
	{
		private static readonly Dictionary<string, string> ObjectChainRules = MemberRewrite.Rules("GetType:getClass", "ReferenceEquals:=({0} == {1})");
		private static readonly Dictionary<string, string> CharRules = MemberRewrite.Rules("ToString:=String.valueOf({0})", "Equals:=({0} == {1})", "CompareTo:=Character.compare({0}, {1})");
		private static readonly Dictionary<string, string> InterfaceRules = MemberRewrite.Rules("Dispose:close", "GetEnumerator:iterator", "ToString:toString", "Equals:equals", "GetHashCode:hashCode");

		/// <summary>
		/// "s[i]" or "s(i)" reads a character of a string, and = and &lt;&gt; (already "==" and "!=") compare
		/// string values, which Java does with equals.
		/// </summary>
		public static void ConvertStringMembers(ref string line, string expression, ref int start, ref int end)
		{
			char bracket = Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, end);
			if (end < line.Length && (bracket == '[' || bracket == '('))
			{
				int open = line.IndexOf(bracket, end);
				int close = _g373.Copyright_LorriVik_g381(line, open);
				if (close > -1)
				{
					line = line.Substring(0, end) + ".charAt(" + _g373._g379(line, open, close).Trim() + ")" + line.Substring(close + 1);
					return;
				}
			}
			ConvertEqualityToEquals(ref line, start, end);
		}

		public static void ConvertCharMembers(ref string line, string expression, ref int start, ref int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null && member.Apply(ref line, start, CharRules))
			{
				end = start + expression.Length;
			}
		}

		/// <summary>
		/// An Object compared with = is compared by value in VB: "o == x" becomes "o.equals(x)".
		/// A comparison with null stays.
		/// </summary>
		public static void ConvertObjectCast(ref string line, int start, int end)
		{
			ConvertEqualityToEquals(ref line, start, end);
		}

		public static void ConvertObjectMembers(ref string line, string expression, ref int start, ref int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member == null)
			{
				return;
			}
			// "o.GetType().Name" is the class's simple name.
			if (member.Member == "GetType" && member.ArgumentCount == 0 && line.Substring(member.End).StartsWith(".Name") && (member.End + 5 == line.Length || !Copyright_LorriVik_g2486._g2488(line[member.End + 5])))
			{
				line = line.Substring(0, member.MemberStart) + "getClass().getSimpleName()" + line.Substring(member.End + 5);
				return;
			}
			member.Apply(ref line, start, ObjectChainRules);
		}

		/// <summary>
		/// A Shared method called through an instance, which VB allows: "x.Parse(s)" becomes
		/// "Type.Parse(s)" when the type declares a static method of that name that takes that many
		/// arguments.
		/// </summary>
		public static bool TryConvertExtensionCall(ref string line, string expression, string javaTypeName, List<ElvaLin_g2961> sources, int start, int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member == null || member.Arguments == null)
			{
				return false;
			}
			foreach (ElvaLin_g2961 source in sources)
			{
				if (source.Name == member.Member && !source.IsProperty && !source.IsField && member.ArgumentCount >= source.RequiredParameterCount && member.ArgumentCount <= source.ParameterCount)
				{
					line = line.Substring(0, start) + javaTypeName + line.Substring(end);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// VB uses an enum value as its number; Java needs the value read from the enum object: a
		/// cast "(int)e" becomes "e.getValue()".
		/// </summary>
		public static void ConvertEnumValue(ref string line, ref int start, ref int end)
		{
			int before = start - 1;
			while (before >= 0 && char.IsWhiteSpace(line[before]))
			{
				before--;
			}
			if (before < 0 || line[before] != ')')
			{
				return;
			}
			int open = _g373.Copyright_LorriVik_g386(line, before);
			if (open == -1)
			{
				return;
			}
			string cast = _g373._g379(line, open, before).Trim();
			if (cast != "int" && cast != "long" && cast != "short" && cast != "byte")
			{
				return;
			}
			string expression = line.Substring(start, end - start);
			line = line.Substring(0, open) + expression + ".getValue()" + line.Substring(end);
			start = open;
			end = open + expression.Length;
		}

		/// <summary>
		/// A Nullable(Of Boolean) that is a whole condition is false when it has no value:
		/// "if (b)" becomes "if (b != null &amp;&amp; b)".
		/// </summary>
		public static void ConvertNullableBoolean(ref string line, int start, int end)
		{
			// The keyword before the parentheses is what IsParenthesized takes for a call's name.
			if (start < 2 || end >= line.Length || line[start - 1] != '(' || line[end] != ')')
			{
				return;
			}
			string keyword = Copyright_LorriVik_g2486._g2492(line, start - 2);
			if (keyword != "if" && keyword != "while")
			{
				return;
			}
			string expression = line.Substring(start, end - start);
			line = line.Substring(0, start) + expression + " != null && " + expression + line.Substring(end);
		}

		/// <summary>
		/// VB's Collection: its default property Item (written "c[i]") becomes a call of the named
		/// property, and an assignment to it a call of its setter. Only argument counts between
		/// minArguments and maxArguments are converted.
		/// </summary>
		public static void ConvertDefaultProperty(ref string line, string expression, ref int start, ref int end, int minArguments, int maxArguments, string propertyName, bool isStatic, bool isReadOnly, bool lowerCaseName, bool keepBrackets, bool isWriteOnly)
		{
			if (end >= line.Length || Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, end) != '[')
			{
				return;
			}
			int open = line.IndexOf('[', end);
			int close = _g373.Copyright_LorriVik_g381(line, open);
			if (close == -1)
			{
				return;
			}
			string arguments = _g373._g379(line, open, close).Trim();
			int count = Copyright_LorriVik_g3781._g3832(arguments, ',', false).Length;
			if (count < minArguments || count > maxArguments)
			{
				return;
			}
			string name = lowerCaseName ? char.ToLowerInvariant(propertyName[0]) + propertyName.Substring(1) : propertyName;
			string rest = line.Substring(close + 1).TrimStart();
			if (!isReadOnly && rest.StartsWith("=") && !rest.StartsWith("=="))
			{
				string value = rest.Substring(1).Trim().TrimEnd(';').TrimEnd();
				line = line.Substring(0, end) + ".set" + propertyName + "(" + arguments + ", " + value + ");";
			}
			else if (!isWriteOnly)
			{
				line = line.Substring(0, end) + "." + name + "(" + arguments + ")" + line.Substring(close + 1);
			}
		}

		/// <summary>
		/// Members of a variable typed by an interface of the converted code, for the members that
		/// come from the .NET interfaces it extends (IDisposable.Dispose is close()).
		/// </summary>
		public static void ConvertInterfaceMembers(ref string line, string javaTypeName, string typeArguments, string expression, ref int start, ref int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null)
			{
				member.Apply(ref line, start, InterfaceRules);
			}
		}

		/// <summary>
		/// Members a converted type inherits from a library base type: a class that inherits
		/// List(Of T) takes the list's member rewrites, one that inherits Exception the exception's.
		/// </summary>
		public static void ConvertInheritedMembers(ref string line, string baseTypeName, int baseTypeArity, string javaTypeName, int end)
		{
			if (baseTypeName.Length == 0)
			{
				return;
			}
			string baseName = GenericTypeUtils.GetSimpleName(baseTypeName);
			int start = end;
			while (start > 0 && (Copyright_LorriVik_g2486._g2488(line[start - 1]) || line[start - 1] == '.'))
			{
				start--;
			}
			string expression = line.Substring(start, end - start);
			if (baseTypeArity == 1 && GenericTypeUtils.IsGenericCollection(baseName))
			{
				MemberConversions.ConvertListMembers(ref line, expression, ref start, ref end, "");
			}
			else if (baseTypeArity == 2 && (baseName == "Dictionary" || baseName == "SortedDictionary" || baseName == "SortedList"))
			{
				MemberConversions.ConvertMapMembers(ref line, expression, ref start, ref end, false, false, "");
			}
			else if (baseName.EndsWith("Exception"))
			{
				MemberConversions.ConvertExceptionMembers(ref line, end);
			}
		}

		/// <summary>
		/// Methods VB code calls on arrays that Java arrays lack, through java.util.Arrays:
		/// "a.Contains(x)" and "a.ToList()". Returns whether the text changed.
		/// </summary>
		public static bool ConvertArrayMethods(ref string line, string expression, int start, string javaTypeName, string typeArguments)
		{
			int end = start + expression.Length;
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member == null)
			{
				return false;
			}
			switch (member.Member)
			{
				case "Contains":
					member.Replace(ref line, start, "=java.util.Arrays.asList({0}).contains({1})");
					return true;
				case "ToList":
					string elementType = TypeMapper.GetBoxedTypeName(javaTypeName);
					if (elementType.Length == 0)
					{
						elementType = javaTypeName + typeArguments;
					}
					member.Replace(ref line, start, "=new java.util.ArrayList<" + elementType + ">(java.util.Arrays.asList({0}))");
					return true;
				case "IndexOf":
					member.Replace(ref line, start, "=java.util.Arrays.asList({0}).indexOf({1})");
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// VB indexes an array with parentheses: "a(i, j)" at openPos becomes "a[i][j]", and the
		/// indexes of a jagged array, "a(i)(j)", become "a[i][j]" up to its number of dimensions.
		/// </summary>
		public static void ConvertArrayIndexer(ref string line, int openPos, int dimensions)
		{
			while (dimensions > 0 && openPos < line.Length && line[openPos] == '(')
			{
				int close = _g373.Copyright_LorriVik_g381(line, openPos);
				if (close == -1)
				{
					return;
				}
				string[] indexes = Copyright_LorriVik_g3781._g3832(_g373._g379(line, openPos, close), ',', false);
				string brackets = "";
				foreach (string index in indexes)
				{
					brackets += "[" + index.Trim() + "]";
				}
				line = line.Substring(0, openPos) + brackets + line.Substring(close + 1);
				openPos += brackets.Length;
				dimensions -= indexes.Length;
			}
		}

		/// <summary>
		/// "[i, j]" at openPos becomes "[i][j]" for a multi-dimensional array; closePos follows the
		/// last bracket.
		/// </summary>
		public static void ConvertMultiDimIndex(ref string line, int dimensions, int openPos, ref int closePos)
		{
			if (dimensions < 2 || line[closePos] != ']')
			{
				return;
			}
			int close = _g373.Copyright_LorriVik_g381(line, openPos);
			if (close != closePos)
			{
				return;
			}
			string[] indexes = Copyright_LorriVik_g3781._g3832(_g373._g379(line, openPos, closePos), ',', false);
			if (indexes.Length < 2)
			{
				return;
			}
			string brackets = "";
			foreach (string index in indexes)
			{
				brackets += "[" + index.Trim() + "]";
			}
			line = line.Substring(0, openPos) + brackets + line.Substring(closePos + 1);
			closePos = openPos + brackets.Length - 1;
		}

		/// <summary>
		/// "x == y" and "x != y" right after the expression become "x.equals(y)" and
		/// "!x.equals(y)"; comparisons with null stay.
		/// </summary>
		private static void ConvertEqualityToEquals(ref string line, int start, int end)
		{
			string rest = line.Substring(end);
			string trimmed = rest.TrimStart();
			bool isEqual = trimmed.StartsWith("==");
			if (!isEqual && !trimmed.StartsWith("!="))
			{
				return;
			}
			int operandStart = end + (rest.Length - trimmed.Length) + 2;
			int operandEnd = operandStart;
			int depth = 0;
			while (operandEnd < line.Length)
			{
				int skipped = _g328.SkipNonCode(line, operandEnd);
				if (skipped != operandEnd)
				{
					operandEnd = skipped;
					continue;
				}
				char c = line[operandEnd];
				if (c == '(' || c == '[')
				{
					depth++;
				}
				else if (c == ')' || c == ']')
				{
					if (depth == 0)
					{
						break;
					}
					depth--;
				}
				else if (depth == 0 && (c == ';' || c == ',' || c == '&' || c == '|' || c == '?' || c == ':'))
				{
					break;
				}
				operandEnd++;
			}
			while (operandEnd > operandStart && line[operandEnd - 1] == ' ')
			{
				operandEnd--;
			}
			string operand = line.Substring(operandStart, operandEnd - operandStart).Trim();
			if (operand.Length == 0 || operand == "null")
			{
				return;
			}
			string expression = line.Substring(start, end - start);
			string comparison = (isEqual ? "" : "!") + expression + ".equals(" + operand + ")";
			line = line.Substring(0, start) + comparison + line.Substring(operandEnd);
		}
	}
}
