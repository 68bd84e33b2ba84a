using System.Collections.Generic;

/// <summary>
/// Calls of the VB runtime (conversion and string functions) and .NET type names, written the
/// Java way.
/// </summary>
internal static class _g1199
{
	/// <summary>
	/// The conversion functions that round a floating-point argument the VB way (half to even);
	/// Java's cast truncates, so these go through the FloatingPointToInteger helper's method.
	/// </summary>
	private static readonly Dictionary<string, string> RoundingConversions = new Dictionary<string, string>
	{
		{ "CInt", "ToInt32" }, { "CLng", "ToInt64" }, { "CShort", "ToInt16" }, { "CSByte", "ToSByte" }
	};

	/// <summary>
	/// .NET types with a Java counterpart of another name. java.* names are written qualified; the
	/// imports collector shortens them and imports their package.
	/// </summary>
	private static readonly Dictionary<string, string> JavaTypes = new Dictionary<string, string>
	{
		{ "List", "java.util.ArrayList" }, { "System.Collections.Generic.List", "java.util.ArrayList" },
		{ "Dictionary", "java.util.HashMap" }, { "System.Collections.Generic.Dictionary", "java.util.HashMap" },
		{ "SortedDictionary", "java.util.TreeMap" }, { "System.Collections.Generic.SortedDictionary", "java.util.TreeMap" },
		{ "HashSet", "java.util.HashSet" }, { "System.Collections.Generic.HashSet", "java.util.HashSet" },
		{ "Stack", "java.util.Stack" }, { "System.Collections.Generic.Stack", "java.util.Stack" },
		{ "Queue", "java.util.LinkedList" }, { "System.Collections.Generic.Queue", "java.util.LinkedList" },
		{ "IList", "java.util.List" }, { "System.Collections.Generic.IList", "java.util.List" },
		{ "IDictionary", "java.util.Map" }, { "System.Collections.Generic.IDictionary", "java.util.Map" },
		{ "IEnumerable", "Iterable" }, { "System.Collections.Generic.IEnumerable", "Iterable" },
		{ "KeyValuePair", "java.util.Map.Entry" }, { "System.Collections.Generic.KeyValuePair", "java.util.Map.Entry" },
		{ "ArrayList", "java.util.ArrayList" }, { "System.Collections.ArrayList", "java.util.ArrayList" },
		{ "Hashtable", "java.util.HashMap" }, { "System.Collections.Hashtable", "java.util.HashMap" },
		{ "StringBuilder", "StringBuilder" }, { "System.Text.StringBuilder", "StringBuilder" },
		{ "Exception", "RuntimeException" }, { "System.Exception", "RuntimeException" },
		{ "ArgumentException", "IllegalArgumentException" }, { "System.ArgumentException", "IllegalArgumentException" },
		{ "ArgumentNullException", "NullPointerException" }, { "System.ArgumentNullException", "NullPointerException" },
		{ "ArgumentOutOfRangeException", "IndexOutOfBoundsException" }, { "System.ArgumentOutOfRangeException", "IndexOutOfBoundsException" },
		{ "IndexOutOfRangeException", "ArrayIndexOutOfBoundsException" }, { "System.IndexOutOfRangeException", "ArrayIndexOutOfBoundsException" },
		{ "NullReferenceException", "NullPointerException" }, { "System.NullReferenceException", "NullPointerException" },
		{ "InvalidOperationException", "IllegalStateException" }, { "System.InvalidOperationException", "IllegalStateException" },
		{ "InvalidCastException", "ClassCastException" }, { "System.InvalidCastException", "ClassCastException" },
		{ "NotImplementedException", "UnsupportedOperationException" }, { "System.NotImplementedException", "UnsupportedOperationException" },
		{ "NotSupportedException", "UnsupportedOperationException" }, { "System.NotSupportedException", "UnsupportedOperationException" },
		{ "FormatException", "NumberFormatException" }, { "System.FormatException", "NumberFormatException" },
		{ "DivideByZeroException", "ArithmeticException" }, { "System.DivideByZeroException", "ArithmeticException" },
		{ "OverflowException", "ArithmeticException" }, { "System.OverflowException", "ArithmeticException" },
		{ "IComparable", "java.lang.Comparable" }, { "System.IComparable", "java.lang.Comparable" },
		{ "IDisposable", "java.io.Closeable" }, { "System.IDisposable", "java.io.Closeable" },
		{ "IComparer", "java.util.Comparator" }, { "System.Collections.Generic.IComparer", "java.util.Comparator" }
	};

	/// <summary>
	/// The Java name of a .NET type that Java spells differently, "" for any other type.
	/// DateTime follows the date option (java.time.LocalDateTime or java.util.Date).
	/// </summary>
	internal static string _g1215(string typeName)
	{
		if (typeName == "System.DateTime" || typeName == "DateTime")
			return DateType();
		string javaType;
		if (JavaTypes.TryGetValue(typeName, out javaType))
			return javaType;
		return "";
	}

	private static string DateType()
	{
		return Options.DotNetConversion.ConvertDateTimeToLocalDateTime ? "java.time.LocalDateTime" : "java.util.Date";
	}

	/// <summary>
	/// .NET interfaces whose Java counterpart is another interface, and the interface kind a
	/// type gets from each (by its number of type arguments).
	/// </summary>
	private static readonly Dictionary<string, _g1198[]> InterfaceKinds = new Dictionary<string, _g1198[]>
	{
		{ "IComparable", new[] { _g1198.Comparable, _g1198.Comparable } },
		{ "IDisposable", new[] { _g1198.Disposable, _g1198.Disposable } },
		{ "IEnumerable", new[] { _g1198.NonGenericEnumerable, _g1198.GenericEnumerable } },
		{ "IComparer", new[] { _g1198.NonGenericComparer, _g1198.GenericComparer } },
		{ "IDictionary", new[] { _g1198.NonGenericDictionary, _g1198.GenericDictionary } },
		{ "IList", new[] { _g1198.NonGenericList, _g1198.GenericList } },
		{ "ICollection", new[] { _g1198.NonGenericCollection, _g1198.GenericCollection } }
	};

	/// <summary>
	/// Adds the kind of the .NET interface named (IComparable, IEnumerable(Of T), ...) to kinds;
	/// names of other types add nothing. A qualified name counts by its last part.
	/// </summary>
	internal static void _g1317(string interfaceName, int typeArgumentCount, HashSet<_g1198> kinds)
	{
		string name = interfaceName;
		int lastDot = name.LastIndexOf('.');
		if (lastDot > -1)
			name = name.Substring(lastDot + 1);
		_g1198[] interfaceKinds;
		if (InterfaceKinds.TryGetValue(name, out interfaceKinds))
			kinds.Add(interfaceKinds[typeArgumentCount > 0 ? 1 : 0]);
	}

	/// <summary>
	/// Writes the .NET type names of a code text as their Java names ("New List(Of T)" gives
	/// "New java.util.ArrayList(Of T)"); names after a '.' are members and stay.
	/// </summary>
	internal static void _g1219(ref string code)
	{
		foreach (KeyValuePair<string, string> type in JavaTypes)
		{
			if (type.Key == type.Value || Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(code, LastPart(type.Key), 0, true) < 0)
				continue;
			int index = -1;
			while ((index = Copyright_LorriVik_g3781._g3835(code, type.Key, index + 1, false, true)) > -1)
			{
				if (_g3355._g3485(code, index, type.Key, false))
					continue;
				code = Copyright_LorriVik_g911._g913(code, index, type.Key.Length, type.Value);
				index += type.Value.Length - 1;
			}
		}
	}

	private static string LastPart(string name)
	{
		return name.Substring(name.LastIndexOf('.') + 1);
	}

	/// <summary>
	/// Marks the FloatingPointToInteger helper as needed when the converted value calls it.
	/// </summary>
	internal static void _g1278(ref string value)
	{
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(value, DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName, 0, true) > -1)
			ExtensionMethods.HelperClasses.SetNeeded(ExtensionMethods.HelperClassType.FloatingPointToIntegerHelper);
	}

	private static readonly string[] ConversionFunctions = { "CBool", "CByte", "CChar", "CDbl", "CDec", "CInt", "CLng", "CSByte", "CShort", "CSng", "CStr", "CUInt", "CULng", "CUShort", "CObj" };

	/// <summary>
	/// VB's conversion functions become Java casts: CBool(x) gives (boolean)x, CStr(x) gives
	/// String.valueOf(x), a String is parsed (CInt(s) gives Integer.parseInt(s), CChar(s) gives
	/// s.charAt(0)), and CInt, CLng,
	/// CShort and CSByte of a floating-point value call the FloatingPointToInteger helper, which
	/// rounds as VB does. CType to a built-in type and System.Convert's To methods convert as the
	/// function of that type (CType(x, Integer) and Convert.ToInt32(x) as CInt(x)); DirectCast,
	/// and CType to any other type, is a cast: DirectCast(o, String) gives (String)o.
	/// </summary>
	internal static void Copyright_LorriVik_g1321(ref string line)
	{
		if (line.IndexOf('(') < 0)
			return;
		foreach (string cast in new[] { "CType", "DirectCast" })
		{
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, cast, 0, true) < 0)
				continue;
			bool converts = cast == "CType";
			_g2559.RewriteCalls(ref line, cast, arguments => arguments.Length == 2 ? Cast(arguments[0], arguments[1], converts) : null, true);
		}
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "Convert", 0, true) > -1)
		{
			foreach (string method in new[] { "ToBoolean", "ToByte", "ToChar", "ToDecimal", "ToDouble", "ToInt16", "ToInt32", "ToInt64", "ToSByte", "ToSingle", "ToString", "ToUInt16", "ToUInt32", "ToUInt64" })
			{
				string type = method.Substring("To".Length);
				foreach (string qualifier in new[] { "System.Convert.", "Convert." })
					_g2559.RewriteCalls(ref line, qualifier + method, arguments => arguments.Length == 1 ? Cast(arguments[0], type, true) : null, true);
			}
		}
		foreach (string function in ConversionFunctions)
		{
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, function, 0, true) < 0)
				continue;
			string conversion = function;
			_g2559.RewriteCalls(ref line, function, arguments => arguments.Length == 1 ? Conversion(conversion, arguments[0]) : null, true);
		}
	}

	private static string Conversion(string function, string argument)
	{
		if (function == "CStr")
			return "String.valueOf(" + argument + ")";
		string helperMethod;
		if (RoundingConversions.TryGetValue(function, out helperMethod) && IsFloatingPoint(argument))
		{
			ExtensionMethods.HelperClasses.SetNeeded(ExtensionMethods.HelperClassType.FloatingPointToIntegerHelper);
			return DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + "." + helperMethod + "(" + argument + ")";
		}
		_g409 type = _g3355.ConversionFunctionType(function);
		string parse = _g2559.ElvaLin_g2596(type);
		if (parse.Length > 0 && _g3355._g3439(argument) == _g409.String)
			return parse + "(" + argument + ")";
		if (type == _g409.Char && _g3355._g3439(argument) == _g409.String)
			return _g2559.Parenthesize(argument) + ".charAt(0)";
		string javaType = function == "CObj" ? "Object" : _g3355._g3435(type);
		return "(" + javaType + ")" + _g2559.Parenthesize(argument);
	}

	private static string Cast(string argument, string type, bool converts)
	{
		_g409 builtIn = _g3355._g3430(type);
		if (converts && builtIn != _g409.None)
		{
			foreach (string function in ConversionFunctions)
			{
				if (_g3355.ConversionFunctionType(function) == builtIn)
					return Conversion(function, argument);
			}
		}
		string typeName, typeArguments, arrayBrackets;
		_g3062.Copyright_LorriVik_g3101(type, out typeName, out typeArguments, out arrayBrackets);
		_g4492._g4499(ref typeArguments, ref arrayBrackets);
		return "(" + TypeNameConversion.ConvertTypeName(typeName) + typeArguments + arrayBrackets + ")" + _g2559.Parenthesize(argument);
	}

	private static bool IsFloatingPoint(string expression)
	{
		foreach (string cast in new[] { "(double)", "(float)", "(BigDecimal)" })
		{
			if (Copyright_LorriVik_g911._g917(expression, cast))
				return true;
		}
		_g409 type = _g3355._g3439(expression);
		return type == _g409.Double || type == _g409.Float || type == _g409.Decimal;
	}

	/// <summary>
	/// VB's string functions become String methods; the 1-based VB positions become 0-based Java
	/// indexes: Mid(s, 3, 2) gives s.substring(2, 4), Right(s, 2) gives s.substring(s.length() - 2)
	/// and InStr(s, t) gives s.indexOf(t) + 1.
	/// </summary>
	internal static void _g1258(ref string line)
	{
		if (line.IndexOf('(') < 0)
			return;
		foreach (string function in new[] { "LCase", "UCase", "Trim", "LTrim", "RTrim", "Len", "Left", "Right", "Mid", "Replace", "InStrRev", "InStr", "StrReverse", "Space" })
		{
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, function, 0, true) < 0)
				continue;
			string stringFunction = function;
			_g2559.RewriteCalls(ref line, function, arguments => StringFunction(stringFunction, arguments));
		}
	}

	private static string StringFunction(string function, string[] arguments)
	{
		string text = arguments.Length > 0 ? _g2559.Parenthesize(arguments[0]) : "";
		switch (function)
		{
			case "LCase":
				return arguments.Length == 1 ? text + ".toLowerCase()" : null;
			case "UCase":
				return arguments.Length == 1 ? text + ".toUpperCase()" : null;
			case "Trim":
				return arguments.Length == 1 ? text + ".trim()" : null;
			case "LTrim":
				return arguments.Length == 1 ? text + ".replaceAll(\"^\\\\s+\", \"\")" : null;
			case "RTrim":
				return arguments.Length == 1 ? text + ".replaceAll(\"\\\\s+$\", \"\")" : null;
			case "StrReverse":
				return arguments.Length == 1 ? "new StringBuilder(" + arguments[0] + ").reverse().toString()" : null;
			case "Space":
				return arguments.Length == 1 ? "\" \".repeat(" + arguments[0] + ")" : null;
			case "InStrRev":
				return arguments.Length == 2 ? text + ".lastIndexOf(" + arguments[1] + ") + 1" : null;
			case "Len":
				return arguments.Length == 1 ? text + ".length()" : null;
			case "Left":
				return arguments.Length == 2 ? text + ".substring(0, " + arguments[1] + ")" : null;
			case "Right":
				return arguments.Length == 2 ? text + ".substring(" + text + ".length() - " + _g2559.Parenthesize(arguments[1]) + ")" : null;
			case "Mid":
				if (arguments.Length == 2)
					return text + ".substring(" + Offset(arguments[1], -1) + ")";
				if (arguments.Length == 3)
					return text + ".substring(" + Offset(arguments[1], -1) + ", " + Sum(Offset(arguments[1], -1), arguments[2]) + ")";
				return null;
			case "Replace":
				return arguments.Length == 3 ? text + ".replace(" + arguments[1] + ", " + arguments[2] + ")" : null;
			case "InStr":
				if (arguments.Length == 2)
					return text + ".indexOf(" + arguments[1] + ") + 1";
				if (arguments.Length == 3)
					return _g2559.Parenthesize(arguments[1]) + ".indexOf(" + arguments[2] + ", " + Offset(arguments[0], -1) + ") + 1";
				return null;
			default:
				return null;
		}
	}

	/// <summary>
	/// The expression plus a constant, worked out when the expression is an integer literal.
	/// </summary>
	private static string Offset(string expression, int offset)
	{
		int value;
		if (int.TryParse(expression, out value))
			return (value + offset).ToString();
		return expression + (offset < 0 ? " - " + (-offset) : " + " + offset);
	}

	private static string Sum(string first, string second)
	{
		int a, b;
		if (int.TryParse(first, out a) && int.TryParse(second, out b))
			return (a + b).ToString();
		return first + " + " + _g2559.Parenthesize(second);
	}

	/// <summary>
	/// With the bit-mask option, a value of an unsigned VB type given to the next larger signed
	/// type keeps its unsigned value: a Byte (Java's signed byte) given to a Short gives
	/// "(b &amp; 0xFF)", a UShort given to an Integer "(u &amp; 0xFFFF)" and a UInteger given to a
	/// Long "(u &amp; 0xFFFFFFFFL)". True when the value was masked.
	/// </summary>
	internal static bool _g1327(_g409 targetType, ref string value)
	{
		_g409 valueType = _g3355._g3439(value);
		string mask;
		if (valueType == _g409.Byte && targetType == _g409.Short)
			mask = "0xFF";
		else if (valueType == _g409.UnsignedShort && targetType == _g409.Int)
			mask = "0xFFFF";
		else if (valueType == _g409.UnsignedInt && targetType == _g409.Long)
			mask = "0xFFFFFFFFL";
		else
			return false;
		value = "(" + _g2559.Parenthesize(value.Trim()) + " & " + mask + ")";
		return true;
	}

	/// <summary>
	/// VB's array bound functions: UBound(a) gives "a.length - 1" (Java arrays start at 0, as VB's
	/// do, so LBound(a) gives 0). UBound(a, 2) measures the second dimension, "a[0].length - 1".
	/// </summary>
	internal static void _g1257(ref string line)
	{
		if (line.IndexOf('(') < 0)
			return;
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "UBound", 0, true) > -1)
		{
			_g2559.RewriteCalls(ref line, "UBound", arguments =>
			{
				string array = _g2559.Parenthesize(arguments[0]);
				int dimension;
				if (arguments.Length == 1)
					return array + ".length - 1";
				if (arguments.Length == 2 && int.TryParse(arguments[1], out dimension) && dimension > 0)
					return array + Copyright_LorriVik_g3781._g3859(dimension - 1, "[0]") + ".length - 1";
				return null;
			});
		}
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "LBound", 0, true) > -1)
			_g2559.RewriteCalls(ref line, "LBound", arguments => arguments.Length <= 2 ? "0" : null, true);
	}

	/// <summary>
	/// VB's Err object has no Java counterpart: its uses call the VB runtime's Information.Err()
	/// and are reported ("Err.Number" gives "Microsoft.VisualBasic.Information.Err().Number").
	/// </summary>
	internal static void _g1273(ref string line)
	{
		int index = -1;
		while ((index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "Err", index + 1, true)) > -1)
		{
			if (index > 0 && Copyright_LorriVik_g3781._g3853(line, index - 1) == '.')
				continue;
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, index + "Err".Length) != '.')
				continue;
			line = Copyright_LorriVik_g911._g913(line, index, "Err".Length, "Microsoft.VisualBasic.Information.Err()");
			_g2762._g2785(_g444.CallToVBErrFunction);
		}
	}

	/// <summary>
	/// The qualifiers under which VB runtime functions may be called.
	/// </summary>
	private static readonly string[] RuntimeQualifiers =
	{
		"Microsoft.VisualBasic.Strings.", "Microsoft.VisualBasic.Conversion.", "Microsoft.VisualBasic.Information.",
		"Microsoft.VisualBasic.", "Strings.", "Conversion.", "Information."
	};

	/// <summary>
	/// Qualified calls of the VB runtime's string, conversion and array functions
	/// ("Strings.Left(s, 2)", "Microsoft.VisualBasic.UBound(a)") are converted as the unqualified
	/// calls are.
	/// </summary>
	internal static void _g1220(ref string line)
	{
		string original = line;
		foreach (string function in new[] { "LCase", "UCase", "Trim", "Len", "Left", "Right", "Mid", "Replace", "InStr", "UBound", "LBound" })
		{
			foreach (string qualifier in RuntimeQualifiers)
			{
				if (Copyright_LorriVik_g3781._g3835(line, qualifier + function, 0, true, true) > -1)
					line = Copyright_LorriVik_g3781._g3829(line, qualifier + function, function, true, true, true);
			}
		}
		if (line == original)
			return;
		_g1258(ref line);
		_g1257(ref line);
	}

	/// <summary>
	/// Drops VB's "Global." qualifier, which names the root namespace and has no Java counterpart.
	/// </summary>
	internal static void _g1252(ref string line)
	{
		int index = -1;
		while ((index = Copyright_LorriVik_g3781._g3835(line, "Global.", index + 1, false, true)) > -1)
		{
			if (index > 0 && (Copyright_LorriVik_g2486._g2488(line[index - 1]) || line[index - 1] == '.'))
				continue;
			line = line.Remove(index, "Global.".Length);
		}
	}

	/// <summary>
	/// Chr(n) and ChrW(n), the character of a code, become a char cast: "(char)n".
	/// </summary>
	internal static void _g1303(ref string line)
	{
		if (line.IndexOf('(') < 0)
			return;
		foreach (string function in new[] { "ChrW", "Chr" })
		{
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, function, 0, true) > -1)
				_g2559.RewriteCalls(ref line, function, arguments => arguments.Length == 1 ? "(char)" + _g2559.Parenthesize(arguments[0]) : null, true);
		}
	}

	/// <summary>
	/// IsNothing(x) becomes "x == null", Val(s) "Double.parseDouble(s)" and Str(n)
	/// "String.valueOf(n)".
	/// </summary>
	internal static void _g1292(ref string line)
	{
		if (line.IndexOf('(') < 0)
			return;
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "IsNothing", 0, true) > -1)
			_g2559.RewriteCalls(ref line, "IsNothing", arguments => arguments.Length == 1 ? _g2559.Parenthesize(arguments[0]) + " == " + _g2643._g2685 : null);
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "Val", 0, true) > -1)
			_g2559.RewriteCalls(ref line, "Val", arguments => arguments.Length == 1 ? "Double.parseDouble(" + arguments[0] + ")" : null, true);
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "Str", 0, true) > -1)
			_g2559.RewriteCalls(ref line, "Str", arguments => arguments.Length == 1 ? "String.valueOf(" + arguments[0] + ")" : null, true);
	}

	/// <summary>
	/// .NET's constant strings: String.Empty gives "\"\"" and Environment.NewLine gives
	/// "System.lineSeparator()"; the current time, DateTime.Now or VB's Now, is read from the date
	/// type of the date option ("java.time.LocalDateTime.now()"), and Console.WriteLine() writes an
	/// empty line with "System.out.println()".
	/// </summary>
	internal static void Copyright_LorriVik_g1256(ref string line)
	{
		string now = DateType() == "java.util.Date" ? "new java.util.Date()" : "java.time.LocalDateTime.now()";
		foreach (string[] constant in new[] { new[] { "String.Empty", "\"\"" }, new[] { "System.String.Empty", "\"\"" }, new[] { "Environment.NewLine", "System.lineSeparator()" }, new[] { "System.Environment.NewLine", "System.lineSeparator()" },
			new[] { "System.DateTime.Now", now }, new[] { "DateTime.Now", now }, new[] { "Now", now },
			new[] { "System.Console.WriteLine()", "System.out.println()" }, new[] { "Console.WriteLine()", "System.out.println()" } })
		{
			int index = -1;
			while ((index = Copyright_LorriVik_g3781._g3835(line, constant[0], index + 1, false, true)) > -1)
			{
				int end = index + constant[0].Length;
				if ((index > 0 && (Copyright_LorriVik_g2486._g2488(line[index - 1]) || line[index - 1] == '.')) || (end < line.Length && Copyright_LorriVik_g2486._g2488(line[end])))
					continue;
				line = Copyright_LorriVik_g911._g913(line, index, constant[0].Length, constant[1]);
			}
		}
	}

	/// <summary>
	/// The wrapper class of each value type that may be written nullable ("Integer?", "int?").
	/// </summary>
	private static readonly Dictionary<string, string> NullableWrappers = new Dictionary<string, string>
	{
		{ "Integer", "Integer" }, { "int", "Integer" }, { "Long", "Long" }, { "long", "Long" }, { "Short", "Short" }, { "short", "Short" },
		{ "Byte", "Byte" }, { "byte", "Byte" }, { "Double", "Double" }, { "double", "Double" }, { "Single", "Float" }, { "float", "Float" },
		{ "Boolean", "Boolean" }, { "boolean", "Boolean" }, { "Char", "Character" }, { "char", "Character" },
		{ "Decimal", "java.math.BigDecimal" }, { "java.math.BigDecimal", "java.math.BigDecimal" }
	};

	/// <summary>
	/// Nullable value types in declarations ("int? x", "Nullable(Of Integer)") become their
	/// wrapper class, or java.util.Optional of it when that option is chosen. Parameters of
	/// member headers always take the wrapper class, since Java code does not pass Optional
	/// arguments.
	/// </summary>
	internal static void _g1290(ref string line, bool isMemberHeader)
	{
		bool useOptional = !isMemberHeader && Options.DotNetConversion.ConvertNullableToJavaUtilOptional && !Options.DotNetConversion.ConvertNullableToWrapperTypes;
		if (line.IndexOf('?') > -1)
		{
			foreach (KeyValuePair<string, string> type in NullableWrappers)
			{
				int index = -1;
				while ((index = Copyright_LorriVik_g3781._g3835(line, type.Key + "?", index + 1, false, true)) > -1)
				{
					if ((index > 0 && (Copyright_LorriVik_g2486._g2488(line[index - 1]) || line[index - 1] == '.')) || Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, index + type.Key.Length + 1) == '?')
						continue;
					line = Copyright_LorriVik_g911._g913(line, index, type.Key.Length + 1, NullableType(type.Value, useOptional));
				}
			}
		}
		foreach (string nullable in new[] { "Nullable(Of ", "Nullable<" })
		{
			int index = -1;
			while ((index = Copyright_LorriVik_g3781._g3835(line, nullable, index + 1, false, true)) > -1)
			{
				if (index > 0 && (Copyright_LorriVik_g2486._g2488(line[index - 1]) || (line[index - 1] == '.' && !Copyright_LorriVik_g911._g919(line.Substring(0, index), "System."))))
					continue;
				int start = Copyright_LorriVik_g911._g919(line.Substring(0, index), "System.") ? index - "System.".Length : index;
				int open = index + "Nullable".Length;
				int close = line[open] == '<' ? _g373._g403(line, open) : _g373.Copyright_LorriVik_g381(line, open);
				if (close < 0)
					continue;
				string argument = _g2458._g2473(line.Substring(open, close + 1 - open));
				string wrapper;
				if (!NullableWrappers.TryGetValue(argument, out wrapper))
					wrapper = argument;
				line = line.Substring(0, start) + NullableType(wrapper, useOptional) + line.Substring(close + 1);
			}
		}
	}

	private static string NullableType(string wrapper, bool useOptional)
	{
		return useOptional ? "java.util.Optional<" + wrapper + ">" : wrapper;
	}

	/// <summary>
	/// A VB date literal ("#1/2/2003#", "#2003-01-02 10:30 PM#") creates the Java date of the
	/// date option: "java.time.LocalDateTime.of(2003, 1, 2, 22, 30, 0)", or with java.util.Date
	/// "new java.util.GregorianCalendar(2003, 0, 2, 22, 30, 0).getTime()". A literal with no date
	/// part is on VB's first day, 1/1/0001.
	/// </summary>
	public static void _g1255(ref string line, List<string> lines, ref int insertIndex)
	{
		int index = -1;
		while ((index = Copyright_LorriVik_g3781._g3835(line, '#', index + 1)) > -1)
		{
			System.Text.RegularExpressions.Match literal = DateLiteral.Match(line, index);
			if (!literal.Success || literal.Index != index || (literal.Groups["month"].Length == 0 && literal.Groups["hour"].Length == 0) || (literal.Groups["hour"].Length > 0 && literal.Groups["minute"].Length == 0 && literal.Groups["half"].Length == 0))
				continue;
			int year = Number(literal, "year", 1), month = Number(literal, "month", 1), day = Number(literal, "day", 1);
			int hour = Number(literal, "hour", 0), minute = Number(literal, "minute", 0), second = Number(literal, "second", 0);
			string half = literal.Groups["half"].Value.ToUpperInvariant();
			if (half.Length > 0)
				hour = hour % 12 + (half == "PM" ? 12 : 0);
			string date = DateType() == "java.util.Date" ? "new java.util.GregorianCalendar(" + year + ", " + (month - 1) + ", " + day + ", " + hour + ", " + minute + ", " + second + ").getTime()" : "java.time.LocalDateTime.of(" + year + ", " + month + ", " + day + ", " + hour + ", " + minute + ", " + second + ")";
			line = line.Substring(0, index) + date + line.Substring(index + literal.Length);
			index += date.Length - 1;
		}
	}

	private static readonly System.Text.RegularExpressions.Regex DateLiteral = new System.Text.RegularExpressions.Regex(@"\G#\s*(?:(?:(?<month>\d{1,2})/(?<day>\d{1,2})/(?<year>\d{4})|(?<year>\d{4})-(?<month>\d{1,2})-(?<day>\d{1,2}))\s*)?(?:(?<hour>\d{1,2})(?::(?<minute>\d{1,2})(?::(?<second>\d{1,2}))?)?\s*(?<half>[AaPp][Mm])?\s*)?#");

	private static int Number(System.Text.RegularExpressions.Match match, string group, int absent)
	{
		return match.Groups[group].Length > 0 ? int.Parse(match.Groups[group].Value) : absent;
	}

	/// <summary>
	/// VB's Stop statement breaks into the debugger; Java has no such statement, so it is commented
	/// out. Escaped names ("[Stop]") still have their brackets here, so a bare Stop is the statement.
	/// </summary>
	public static void _g1307(ref string line)
	{
		string statement = line.Trim();
		if (statement == "Stop;" || statement == "Stop")
			line = _g328._g339(line);
	}

	/// <summary>
	/// VB's TypeName(x), the name of the value's type, is the simple name of its Java class:
	/// "x.getClass().getSimpleName()".
	/// </summary>
	public static void _g1314(ref string line)
	{
		if (line.IndexOf('(') > -1 && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "TypeName", 0, true) > -1)
			_g2559.RewriteCalls(ref line, "TypeName", arguments => arguments.Length == 1 ? _g2559.Parenthesize(arguments[0]) + ".getClass().getSimpleName()" : null, true);
	}

	/// <summary>
	/// VB's Mid statement replaces characters of a string variable in place; Java's strings cannot
	/// change, so the variable is given the new string: "Mid(s, 2, 3) = v" gives
	/// "s = s.substring(0, 1) + v + s.substring(4)". Without a length, the value's length is
	/// replaced.
	/// </summary>
	public static void _g1318(ref string line)
	{
		string trimmed = line.TrimStart();
		string function = Copyright_LorriVik_g3781._g3812(trimmed, 0, "Mid$", false, false, true) ? "Mid$" : "Mid";
		if (!Copyright_LorriVik_g3781._g3812(trimmed, 0, function, false, false, true) || Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(trimmed, function.Length) != '(')
			return;
		int open = trimmed.IndexOf('(');
		int close = _g373.Copyright_LorriVik_g381(trimmed, open);
		if (close == -1 || Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(trimmed, close + 1) != '=')
			return;
		string[] arguments = Copyright_LorriVik_g3781._g3832(_g373._g379(trimmed, open, close), ',', false);
		if (arguments.Length < 2 || arguments.Length > 3)
			return;
		string target = arguments[0].Trim();
		string value = trimmed.Substring(trimmed.IndexOf('=', close) + 1).Trim();
		string start = Offset(arguments[1].Trim(), -1);
		string length = arguments.Length == 3 ? arguments[2].Trim() : _g2559.Parenthesize(value) + ".length()";
		line = Copyright_LorriVik_g3781._g3804(line) + target + " = " + target + ".substring(0, " + start + ") + " + _g2559.Parenthesize(value) + " + " + target + ".substring(" + Sum(start, length) + ")";
	}

	/// <summary>
	/// A delegate creation whose only argument is a lambda is left out, as it is around AddressOf:
	/// the lambda converts to the functional interface itself. "new Action(Sub() M())" gives
	/// "Sub() M()" and "Dim d As new D(Function(x) x)" gives "Dim d As D = Function(x) x". When
	/// the lambda's body follows on the next lines, the creation's closing parenthesis stands after
	/// the lambda's End Sub or End Function and is removed there.
	/// </summary>
	public static void _g1319(ref string line, List<string> lines, int index)
	{
		int newIndex = -1;
		while ((newIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, _g2643._g2679, newIndex + 1, true)) > -1)
		{
			int typeStart = newIndex + _g2643._g2679.Length;
			while (typeStart < line.Length && line[typeStart] == ' ')
				typeStart++;
			int open = typeStart;
			while (open < line.Length && (Copyright_LorriVik_g2486._g2488(line[open]) || line[open] == '.'))
				open++;
			string typeName = line.Substring(typeStart, open - typeStart);
			string delegateType = typeName;
			int typeArgumentCount = 0;
			if (Copyright_LorriVik_g3781._g3812(line, open, "(Of ", false, false, true))
			{
				int typeArgumentsClose = _g373.Copyright_LorriVik_g381(line, open);
				if (typeArgumentsClose == -1)
					continue;
				typeArgumentCount = Copyright_LorriVik_g3781._g3832(_g373._g379(line, open, typeArgumentsClose), ',', false).Length;
				delegateType = line.Substring(typeStart, typeArgumentsClose + 1 - typeStart);
				open = typeArgumentsClose + 1;
			}
			if (typeName.Length == 0 || open >= line.Length || line[open] != '(')
				continue;
			int close = _g373.Copyright_LorriVik_g381(line, open);
			string lambda = (close == -1 ? line.Substring(open + 1) : _g373._g379(line, open, close)).Trim();
			if (!IsLambdaStart(lambda) || !(MemberSymbolTable.Instance.IsDelegate(typeName.Substring(typeName.LastIndexOf('.') + 1), typeArgumentCount) || CommonTypeMap.Instance.FindMapping(typeName.Substring(typeName.LastIndexOf('.') + 1), typeArgumentCount) != null))
				continue;
			if (close == -1)
			{
				int endIndex = _g4734.EndLine(lines, index);
				int closeOnEndLine = endIndex == -1 ? -1 : lines[endIndex].IndexOf(')');
				if (closeOnEndLine == -1)
					continue;
				lines[endIndex] = lines[endIndex].Remove(closeOnEndLine, 1);
			}
			string before = line.Substring(0, newIndex).TrimEnd();
			string after = close == -1 ? "" : line.Substring(close + 1);
			if (Copyright_LorriVik_g3781._g3813(before, -1, _g3907._g3912, false, true, true))
				line = before + " " + delegateType + " = " + lambda + after;
			else
				line = line.Substring(0, newIndex) + lambda + after;
		}
	}

	private static bool IsLambdaStart(string text)
	{
		foreach (string keyword in new[] { "Sub", "Function" })
		{
			if (Copyright_LorriVik_g3781._g3812(text, 0, keyword, false, true, true) && text.Substring(keyword.Length).TrimStart().StartsWith("("))
				return true;
		}
		return false;
	}

	/// <summary>
	/// VB's type characters on numeric literals become the type letters that the suffix step
	/// (_g2837._g2870) writes the Java way: 5% gives 5I, 5&amp; 5L, 3@ 3D, 1.5! 1.5F and 2# 2R.
	/// </summary>
	public static void Copyright_LorriVik_g1326(ref string line)
	{
		for (int i = 0; i < line.Length; i++)
		{
			if (!char.IsDigit(line[i]) || (i > 0 && (Copyright_LorriVik_g2486._g2488(line[i - 1]) || line[i - 1] == '.')))
				continue;
			if (Copyright_LorriVik_g3781._g3835(line, line[i], i) != i)
				continue;
			int end = NumberLiteralEnd(line, i);
			int typeCharacter = end < line.Length ? "%&@!#".IndexOf(line[end]) : -1;
			// A date literal (#1/2/2003#) ends in '#' too, after a number that follows '/', '-' or ':'.
			// "5!=x" and the like are operators ("!=", "%=", "&&") after a number, not type characters.
			if (typeCharacter > -1 && !(end + 1 < line.Length && (Copyright_LorriVik_g2486._g2488(line[end + 1]) || line[end + 1] == '=' || line[end + 1] == line[end])) && (i == 0 || "/-:".IndexOf(line[i - 1]) == -1))
				line = line.Substring(0, end) + new[] { "I", "L", "D", "F", "R" }[typeCharacter] + line.Substring(end + 1);
			i = end;
		}
	}

	/// <summary>
	/// The end of the digits, decimal point and exponent of a decimal literal starting at start.
	/// </summary>
	internal static int NumberLiteralEnd(string text, int start)
	{
		int end = start;
		while (end < text.Length && (char.IsDigit(text[end]) || (text[end] == '.' && end + 1 < text.Length && char.IsDigit(text[end + 1]))))
			end++;
		if (end + 1 < text.Length && (text[end] == 'E' || text[end] == 'e') && (char.IsDigit(text[end + 1]) || ((text[end + 1] == '+' || text[end + 1] == '-') && end + 2 < text.Length && char.IsDigit(text[end + 2]))))
		{
			end += 2;
			while (end < text.Length && char.IsDigit(text[end]))
				end++;
		}
		return end;
	}

	/// <summary>
	/// Reports a VB6 type that VB.NET does not have (Variant, Currency, As Any) still written in a
	/// converted line or a declared type name: only VB.NET code converts.
	/// </summary>
	public static void _g1328(string line)
	{
		foreach (string typeName in new[] { "Variant", "Currency", "Any" })
		{
			int index = -1;
			while ((index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, typeName, index + 1, true)) > -1)
			{
				string rest = line.Substring(index + typeName.Length);
				// A type stands alone, before the name it declares, or as a type argument ("RefObject<Any>").
				char before = Copyright_LorriVik_g3781._g3853(line, index - 1);
				if (before != '.' && (line.Trim() == typeName || System.Text.RegularExpressions.Regex.IsMatch(rest, @"^(\[\])*\s+[A-Za-z_]\w*\s*([=,;)]|$)") || (before == '<' && System.Text.RegularExpressions.Regex.IsMatch(rest, @"^(\[\])*\s*[>,]")) || (before == ',' && System.Text.RegularExpressions.Regex.IsMatch(rest, @"^(\[\])*\s*>"))))
				{
					_g2762._g2785(_g444.AppConvertsFromVBDotNetNotVB6);
					return;
				}
			}
		}
	}
}
