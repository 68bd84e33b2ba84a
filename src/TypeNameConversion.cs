/*
 * Converts VB and .NET type names to Java type names, either across source text or one name at a
 * time. ReplaceTypeNames applies every TypeMap entry to the text, then repairs the wrapper-class
 * calls and primitive generic type arguments that those mappings produce. ConvertTypeName tries,
 * in order, a parenthesis pass-through, the unsigned-widening option, TypeMap and a secondary
 * lookup. IsTypeAt asks the delegate table first, then the common type map.
 */
using System;
using System.Collections.Generic;

internal static class TypeNameConversion
{
	/// <summary>
	/// Keys cover VB keywords, short CLR names and System-qualified names of each type; Decimal
	/// maps to java.math.BigDecimal, and Object and String map to themselves.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<string, string> TypeMap = new System.Collections.Generic.Dictionary<string, string>() {{ "Byte", "byte" }, { "System.Byte", "byte" }, { "Short", "short" }, { "Int16", "short" }, { "System.Int16", "short" }, { "Integer", "int" }, { "Int32", "int" }, { "System.Int32", "int" }, { "Long", "long" }, { "Int64", "long" }, { "System.Int64", "long" }, { "Double", "double" }, { "System.Double", "double" }, { "Single", "float" }, { "System.Single", "float" }, { "Char", "char" }, { "System.Char", "char" }, { "Decimal", "java.math.BigDecimal" }, { "System.Decimal", "java.math.BigDecimal" }, { "Object", "Object" }, { "System.Object", "Object" }, { "String", "String" }, { "System.String", "String" }, { "Boolean", "boolean" }, { "System.Boolean", "boolean" }, { "SByte", "sbyte" }, { "System.SByte", "sbyte" }, { "UShort", "ushort" }, { "UInt16", "ushort" }, { "System.UInt16", "ushort" }, { "UInteger", "uint" }, { "UInt32", "uint" }, { "System.UInt32", "uint" }, { "ULong", "ulong" }, { "UInt64", "ulong" }, { "System.UInt64", "ulong" }};

	public static string ReplaceTypeNames(string code)
	{
		foreach (KeyValuePair<string, string> pair in TypeMap)
		{
			// This check picks one of two rewrite paths for each key; the second path scans the
			// text hit by hit.
			if (_g2643.Copyright_LorriVik_g2661(pair.Key))
			{
				code = Copyright_LorriVik_g3781._g3830(code, pair.Key, pair.Value, true, true);
			}
			else
			{
				// Starting at -1 makes the first search begin at 0; passing index + 1 afterwards
				// keeps a key mapped to itself, such as Object, from being found at the same spot
				// forever.
				int index = -1;
				while ((index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(code, pair.Key, index + 1, false)) > -1)
				{
					// Hits for which this check returns true are left unchanged, and the scan
					// still moves past them.
					if(!_g3355._g3485(code, index, pair.Key, false))
					{
						code = Copyright_LorriVik_g911._g913(code, index, pair.Key.Length, pair.Value);
					}
				}
			}
		}
		// Mapping Integer to int also rewrites wrapper calls such as Integer.valueOf into
		// int.valueOf (and Double.valueOf into double.valueOf), which is not valid Java, so these
		// lines restore the wrapper class names.
		code = Copyright_LorriVik_g3781._g3830(code, "int.valueOf(", "Integer.valueOf(", true, true);
		code = Copyright_LorriVik_g3781._g3830(code, "short.valueOf(", "Short.valueOf(", true, true);
		code = Copyright_LorriVik_g3781._g3830(code, "long.valueOf(", "Long.valueOf(", true, true);
		code = Copyright_LorriVik_g3781._g3830(code, "double.valueOf(", "Double.valueOf(", true, true);
		code = Copyright_LorriVik_g3781._g3830(code, "float.valueOf(", "Float.valueOf(", true, true);
		code = Copyright_LorriVik_g3781._g3830(code, "boolean.valueOf(", "Boolean.valueOf(", true, true);
		code = Copyright_LorriVik_g3781._g3830(code, "byte.valueOf(", "Byte.valueOf(", true, true);
		code = Copyright_LorriVik_g3781._g3830(code, "char.valueOf(", "Character.valueOf(", true, true);
		code = Copyright_LorriVik_g3781._g3830(code, "new int(", "new Integer(", true, true);
		code = Copyright_LorriVik_g3781._g3830(code, "new long(", "new Long(", true, true);
		code = Copyright_LorriVik_g3781._g3830(code, "new short(", "new Short(", true, true);
		code = Copyright_LorriVik_g3781._g3830(code, "new double(", "new Double(", true, true);
		code = Copyright_LorriVik_g3781._g3830(code, "new byte(", "new Byte(", true, true);
		code = Copyright_LorriVik_g3781._g3830(code, "new float(", "new Float(", true, true);
		// Type arguments of Java generics cannot be primitive ("ArrayList<int>"), so they take the
		// wrapper class again: ArrayList<Integer>, HashMap<String, Integer>.
		code = PrimitiveTypeArgument.Replace(code, match => match.Value == "int" ? "Integer" : match.Value == "char" ? "Character" : char.ToUpper(match.Value[0]) + match.Value.Substring(1));

		return code;
	}

	/// <summary>
	/// Matches a whole-word primitive inside angle brackets after an identifier, preceded only by
	/// earlier comma-separated arguments and followed by a comma or '&gt;'; in "HashMap&lt;String,
	/// int&gt;" int becomes Integer, and boolean becomes Boolean by capitalising its first letter.
	/// </summary>
	private static readonly System.Text.RegularExpressions.Regex PrimitiveTypeArgument = new System.Text.RegularExpressions.Regex(
		@"(?<=[\w.]<(?:[\w.\[\]]+(?:<[^<>]*>)?\s*,\s*)*)\b(int|short|long|byte|double|float|char|boolean)\b(?=\s*[,>])");

	public static string ConvertTypeName(string typeName)
	{
		// If the type is surrounded in parentheses, then don't convert.
		if (Copyright_LorriVik_g911._g915(typeName, '(') && Copyright_LorriVik_g911.Copyright_LorriVik_g916(typeName, ')') && _g373.Copyright_LorriVik_g381(typeName, 0) == typeName.Length - 1)
		{
			return typeName;
		}

		// Runs before TypeMap, so Byte becomes short rather than byte, and UInteger becomes long
		// rather than uint; ULong has no case here and still maps to ulong.
		if (Options.JavaConversion.UnsignedTypesToNextLargerSignedType)
		{
			switch (typeName)
			{
				case "Byte": case "System.Byte":
					return "short";
				case "UShort": case "UInt16": case "System.UInt16":
					return "int";
				case "UInt32": case "System.UInt32": case "UInteger":
					return "long";
			}
		}

		string result;
		if (TypeMap.ContainsKey(typeName))
		{
			result = TypeMap[typeName];
		}
		else
		{
			// Names that pass this check become System.DateTime before the secondary lookup.
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(typeName, "Date"))
			{
				typeName = "System.DateTime";
			}

			string mapped = _g1199._g1215(typeName);
			// An empty lookup result means no mapping, so the name is returned unchanged, with a
			// message reported only when the next check holds.
			if (mapped.Length > 0)
			{
				result = mapped;
			}
			else if (_g4380._g4439(typeName))
			{
				result = typeName;
				_g2762._g2785(_g444.NoEquivalentToVB6Collection);
			}
			else
			{
				result = typeName;
			}
		}
		// Non-empty results are passed on only when the App flag is set.
		if (result.Length > 0 && App.Copyright_LorriVik_g6)
		{
			_g320._g323(result);
		}
		return result;
	}

    public static bool IsTypeAt(string text, int position)
    {
		// The checks run in this order and short-circuit; a position failing both is not a type.
		if (MemberSymbolTable.Instance.IsDelegate(text, position))
		{
			return true;
		}
		if (CommonTypeMap.Instance.HasMapping(text, position))
		{
			return true;
		}
		return false;
    }
}
