/*
 * Maps Java type names, as produced from VB types, to BuiltInType values and sorts them into
 * integer, primitive and immutable reference types. Each method is a switch on the exact,
 * case-sensitive text, so a qualified and an unqualified form match only when both are listed. For
 * example, Parse accepts "String" and "java.lang.String", but IsImmutable accepts only "String".
 * None of the methods call each other, and none keep state.
 */
namespace com.lorrivik.vb_to_java_converterutility
{
	/// <summary>
	/// The built-in types by the Java names that VB's types convert to.
	/// </summary>
	internal static class BuiltInTypes
	{
		/// <summary>
		/// Any text not listed, including a differently qualified name, gives BuiltInType.None.
		/// </summary>
		public static BuiltInType Parse(string javaTypeName)
		{
			switch (javaTypeName)
			{
				case "int":
					return BuiltInType.Int;
				case "long":
					return BuiltInType.Long;
				case "short":
					return BuiltInType.Short;
				case "byte":
					return BuiltInType.Byte;
				case "sbyte":
					return BuiltInType.SByte;
				case "double":
					return BuiltInType.Double;
				case "float":
					return BuiltInType.Float;
				// Only the qualified name is listed, so a bare "BigDecimal" gives None.
				case "java.math.BigDecimal":
					return BuiltInType.Decimal;
				case "char":
					return BuiltInType.Char;
				case "String":
				case "java.lang.String":
					return BuiltInType.String;
				case "boolean":
					return BuiltInType.Boolean;
				case "uint":
					return BuiltInType.UnsignedInt;
				case "ulong":
					return BuiltInType.UnsignedLong;
				case "ushort":
					return BuiltInType.UnsignedShort;
				// Both date classes fold into the one Date value, so the caller can't tell them
				// apart afterwards.
				case "java.time.LocalDateTime":
				case "java.util.Date":
					return BuiltInType.Date;
				case "Object":
				case "java.lang.Object":
					return BuiltInType.Object;
				default:
					return BuiltInType.None;
			}
		}

		/// <summary>
		/// The integer types. Floating-point types are primitives that are not counted here.
		/// </summary>
		public static bool IsNumeric(BuiltInType type)
		{
			// Double, Float, Decimal and Char give false here, so callers that test IsNumeric
			// treat them as non-integers.
			switch (type)
			{
				case BuiltInType.Int:
				case BuiltInType.Long:
				case BuiltInType.Short:
				case BuiltInType.Byte:
				case BuiltInType.SByte:
				case BuiltInType.UnsignedInt:
				case BuiltInType.UnsignedLong:
				case BuiltInType.UnsignedShort:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// The unsigned names and "sbyte" are counted as primitives, as Parse also accepts them;
		/// "String" and "Object" give false.
		/// </summary>
		public static bool IsPrimitive(string javaTypeName)
		{
			switch (javaTypeName)
			{
				case "int":
				case "long":
				case "short":
				case "byte":
				case "sbyte":
				case "double":
				case "float":
				case "char":
				case "boolean":
				case "uint":
				case "ulong":
				case "ushort":
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Reference types whose values never change, which assignment can share rather than copy.
		/// </summary>
		public static bool IsImmutable(string javaTypeName)
		{
			// "java.lang.String" is not in this list and gives false, although Parse treats it the
			// same as "String".
			switch (javaTypeName)
			{
				case "String":
				case "java.math.BigDecimal":
				case "java.math.BigInteger":
				case "java.time.LocalDateTime":
				case "java.time.Duration":
				case "java.util.UUID":
				case "Integer":
				case "Long":
				case "Short":
				case "Byte":
				case "Double":
				case "Float":
				case "Character":
				case "Boolean":
					return true;
				default:
					return false;
			}
		}
	}
}
