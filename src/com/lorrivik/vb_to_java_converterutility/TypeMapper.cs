using System.Collections.Generic;

namespace com.lorrivik.vb_to_java_converterutility
{
	/// <summary>
	/// Java's primitive types and their wrapper classes: boxing, default and initial values, the
	/// masks that keep VB's unsigned values, and the members of enum values.
	/// </summary>
	internal static class TypeMapper
	{
		private static readonly Dictionary<string, string> BoxedTypes = new Dictionary<string, string>() { { "int", "Integer" }, { "long", "Long" }, { "short", "Short" }, { "byte", "Byte" }, { "double", "Double" }, { "float", "Float" }, { "char", "Character" }, { "boolean", "Boolean" } };
		private static readonly Dictionary<string, string> EnumRules = MemberRewrite.Rules("ToString:toString", "Equals:equals", "CompareTo:compareTo", "GetHashCode:hashCode", "HasFlag:=(({0}.getValue() & {1}.getValue()) == {1}.getValue())");

		/// <summary>
		/// The wrapper class of a primitive ("Integer" for int); a wrapper class gives itself, other
		/// types "".
		/// </summary>
		public static string GetBoxedTypeName(string javaTypeName)
		{
			string boxed;
			if (BoxedTypes.TryGetValue(javaTypeName, out boxed))
			{
				return boxed;
			}
			return BoxedTypes.ContainsValue(javaTypeName) ? javaTypeName : "";
		}

		/// <summary>
		/// Replaces wrapper classes by their primitives in a type argument list: "&lt;Integer&gt;"
		/// gives "&lt;int&gt;".
		/// </summary>
		public static void UnboxArguments(ref string typeArguments)
		{
			List<string> arguments = GenericArguments.Split(typeArguments);
			for (int index = 0; index < arguments.Count; index++)
			{
				foreach (KeyValuePair<string, string> pair in BoxedTypes)
				{
					if (pair.Value == arguments[index])
					{
						arguments[index] = pair.Key;
						break;
					}
				}
			}
			typeArguments = "<" + string.Join(", ", arguments) + ">";
		}

		/// <summary>
		/// The value of a field of the primitive type that was never assigned; "" for other types.
		/// </summary>
		public static string GetDefaultValue(string javaTypeName)
		{
			switch (javaTypeName)
			{
				case "int":
				case "short":
				case "byte":
					return "0";
				case "long":
					return "0L";
				case "double":
					return "0.0";
				case "float":
					return "0f";
				case "char":
					return "'\\0'";
				case "boolean":
					return "false";
				default:
					return "";
			}
		}

		/// <summary>
		/// The value a VB local of the type starts with, which Java needs written out: the
		/// primitive's default, BigDecimal.ZERO for Decimal, and null for a nullable one.
		/// </summary>
		public static string GetInitialValue(string javaTypeName, string typeArguments, bool isNullable)
		{
			if (isNullable)
			{
				return "null";
			}
			if (javaTypeName == "java.math.BigDecimal")
			{
				return "java.math.BigDecimal.ZERO";
			}
			return GetDefaultValue(javaTypeName);
		}

		/// <summary>
		/// The conversion VB's unsigned types need: Byte, UShort and UInteger are masked to their
		/// bits. Signed types need none.
		/// </summary>
		public static bool TryGetNumericConversion(BuiltInType type, out NumericConversion conversion)
		{
			switch (type)
			{
				case BuiltInType.Byte:
					conversion = new NumericConversion(type, "0xFF");
					return true;
				case BuiltInType.UnsignedShort:
					conversion = new NumericConversion(type, "0xFFFF");
					return true;
				case BuiltInType.UnsignedInt:
					conversion = new NumericConversion(type, "0xFFFFFFFFL");
					return true;
				default:
					conversion = new NumericConversion();
					return false;
			}
		}

		/// <summary>
		/// Masks a read of an unsigned value, when the option asks for it: "x = b + 1" becomes
		/// "x = (b &amp; 0xFF) + 1". Assignments to the variable are left alone.
		/// </summary>
		public static void ConvertNumericConversion(ref string line, NumericConversion conversion, string expression, ref int start, ref int end)
		{
			if (!Options.JavaConversion.UseBitMaskOnUnsignedReferences || conversion.Mask == null)
			{
				return;
			}
			string rest = line.Substring(end).TrimStart();
			if (rest.StartsWith("=") && !rest.StartsWith("==") || rest.StartsWith("++") || rest.StartsWith("--") || rest.Length > 1 && "+-*/&|^".IndexOf(rest[0]) > -1 && rest[1] == '=')
			{
				return;
			}
			string masked = "(" + expression + " & " + conversion.Mask + ")";
			line = line.Substring(0, start) + masked + line.Substring(end);
			end = start + masked.Length;
		}

		/// <summary>
		/// Members of an enum value (Java enums are objects).
		/// </summary>
		public static void ConvertEnumMembers(ref string line, string expression, string javaTypeName, int start, int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null)
			{
				member.Apply(ref line, start, EnumRules);
			}
		}
	}
}
