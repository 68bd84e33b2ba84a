using System;
using System.Collections.Generic;

/// <summary>
/// Expression-level conversions of the main pass: VB operators and functions that Java writes
/// differently, and the default values and access words of converted declarations.
/// </summary>
internal static class _g2559
{
	/// <summary>
	/// Rewrites every call of the named VB function (a name not preceded by '.' or part of a longer
	/// name) whose argument count is accepted by rewrite; rewrite returns null to leave a call as
	/// it is. Inner calls are rewritten before the calls that contain them. A replacement of several
	/// operands is put in parentheses where the surrounding operators would split it; a unary
	/// result (a cast or a method call) only when a member access follows it.
	/// </summary>
	internal static void RewriteCalls(ref string line, string name, Func<string[], string> rewrite, bool unaryResult = false)
	{
		int searchEnd = line.Length;
		while (searchEnd > 0)
		{
			int index = LastCallIndex(line, name, searchEnd);
			if (index < 0)
				return;
			searchEnd = index;
			int open = line.IndexOf('(', index + name.Length);
			int close = _g373.Copyright_LorriVik_g381(line, open);
			if (close < 0)
				continue;
			string[] arguments = Copyright_LorriVik_g3781._g3832(_g373._g379(line, open, close), ',', false);
			for (int i = 0; i < arguments.Length; i++)
				arguments[i] = arguments[i].Trim();
			string replacement = rewrite(arguments);
			if (replacement == null)
				continue;
			if (unaryResult ? Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, close + 1) == '.' : NeedsParenthesesInPlace(line, index, close, replacement))
				replacement = "(" + replacement + ")";
			line = Copyright_LorriVik_g911._g913(line, index, close + 1 - index, replacement);
			searchEnd = line.Length;
		}
	}

	private static int LastCallIndex(string line, string name, int searchEnd)
	{
		int found = -1;
		int index = -1;
		while ((index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, name, index + 1, true)) > -1 && index < searchEnd)
		{
			bool qualified = index > 0 && Copyright_LorriVik_g3781._g3853(line, index - 1) == '.';
			if (!qualified && Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, index + name.Length) == '(')
				found = index;
		}
		return found;
	}

	/// <summary>
	/// A replacement made of several operands needs parentheses unless it is a whole argument,
	/// a whole parenthesized expression or the whole right side of an assignment.
	/// </summary>
	private static bool NeedsParenthesesInPlace(string line, int start, int end, string replacement)
	{
		if (!_g3062._g3137(replacement))
			return false;
		char before = Copyright_LorriVik_g3781._g3853(line, start - 1);
		char after = Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, end + 1);
		bool openLeft = before == '\0' || before == '(' || before == ',' || before == '[' || (before == '=' && !IsComparison(line, start));
		bool openRight = after == '\0' || after == ')' || after == ',' || after == ';' || after == ']';
		if (openLeft && openRight)
			return false;
		// An addition or subtraction keeps its meaning after a "+" and before a "+" or "-".
		if (IsAdditive(replacement))
			return !((openLeft || before == '+') && (openRight || after == '+' || after == '-'));
		return true;
	}

	/// <summary>
	/// True when the loosest operator at the top level of the expression is "+" or "-".
	/// </summary>
	private static bool IsAdditive(string expression)
	{
		int depth = 0;
		bool additive = false;
		for (int i = 0; i < expression.Length; i++)
		{
			char c = expression[i];
			if (c == '"' || c == '\'')
			{
				int close = expression.IndexOf(c, i + 1);
				i = close < 0 ? expression.Length : close;
			}
			else if (c == '(' || c == '[')
				depth++;
			else if (c == ')' || c == ']')
				depth--;
			else if (depth == 0 && (c == '?' || c == '<' || c == '>' || c == '=' || c == '&' || c == '|'))
				return false;
			else if (depth == 0 && (c == '+' || c == '-') && i > 0 && expression[i - 1] == ' ')
				additive = true;
		}
		return additive;
	}

	private static bool IsComparison(string line, int start)
	{
		int equals = line.LastIndexOf('=', Math.Max(0, start - 1));
		if (equals < 1)
			return false;
		char previous = line[equals - 1];
		return previous == '=' || previous == '!' || previous == '<' || previous == '>';
	}

	/// <summary>
	/// The operand in parentheses when it is made of several operands, so that a cast or member
	/// call written after it applies to all of it.
	/// </summary>
	internal static string Parenthesize(string operand)
	{
		return _g3062._g3137(operand) ? "(" + operand + ")" : operand;
	}

	/// <summary>
	/// NameOf(x) is the name written in the code, as a string: NameOf(customer.Address) gives
	/// "Address".
	/// </summary>
	internal static void _g2615(ref string line)
	{
		if (line.IndexOf('(') < 0 || Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "NameOf", 0, true) < 0)
			return;
		RewriteCalls(ref line, "NameOf", arguments =>
		{
			if (arguments.Length != 1)
				return null;
			string name = arguments[0];
			int typeArguments = name.IndexOf('(');
			if (typeArguments > -1)
				name = name.Substring(0, typeArguments).Trim();
			return "\"" + name.Substring(name.LastIndexOf('.') + 1) + "\"";
		}, true);
	}

	/// <summary>
	/// The If operator and the IIf function that are still in the line become Java's conditional
	/// operator, as the main pass's earlier step writes them ("c ? a : b").
	/// </summary>
	internal static void _g2613(ref string line)
	{
		Copyright_LorriVik_g4171._g4215(ref line);
		Copyright_LorriVik_g4171.Copyright_LorriVik_g4216(ref line);
	}

	/// <summary>
	/// The access word a converted member header starts with ("public", "protected internal",
	/// ...), or "" when it has none.
	/// </summary>
	internal static string Copyright_LorriVik_g2601(string line)
	{
		string text = line.Trim();
		if (Copyright_LorriVik_g3781._g3812(text, 0, "protected internal", false, true, true))
			return "protected internal";
		foreach (string access in new[] { "public", "private", "protected", "internal" })
		{
			if (Copyright_LorriVik_g3781._g3812(text, 0, access, false, true, true))
				return access;
		}
		return "";
	}

	/// <summary>
	/// True for the directives that Java source preprocessors read in the form "//#if": the
	/// conditional and symbol directives. Any other directive is commented out with "///" so that
	/// such a preprocessor skips it.
	/// </summary>
	internal static bool _g2582(string directive)
	{
		foreach (string keyword in new[] { "#if", "#elif", "#else", "#endif", "#define", "#undef" })
		{
			if (Copyright_LorriVik_g3781._g3812(directive, 0, keyword, true, true, false))
				return true;
		}
		return false;
	}

	/// <summary>
	/// The Java text of a built-in type's default value.
	/// </summary>
	internal static string _g2608(_g409 type)
	{
		switch (type)
		{
			case _g409.Boolean:
				return "false";
			case _g409.Char:
				return "'\\0'";
			case _g409.Decimal:
				return "java.math.BigDecimal.ZERO";
			case _g409.Int:
			case _g409.Long:
			case _g409.Short:
			case _g409.Byte:
			case _g409.SByte:
			case _g409.Double:
			case _g409.Float:
			case _g409.UnsignedInt:
			case _g409.UnsignedLong:
			case _g409.UnsignedShort:
			case _g409.IntPtr:
			case _g409.UIntPtr:
				return "0";
			default:
				return _g2643._g2685;
		}
	}

	/// <summary>
	/// The default value of a variable of the named type: the built-in type's default, a new
	/// instance for a VB structure (a value type), the first constant of an enum when
	/// enumsToFirstValue, and null for every other type.
	/// </summary>
	internal static string _g2608(string typeName, string typeArguments, bool enumsToFirstValue)
	{
		_g409 type = _g3355._g3430(typeName);
		if (type != _g409.None)
			return _g2608(type);
		if (_g1173._g142(typeName))
			return _g2643._g2679 + " " + typeName + typeArguments + "()";
		if (enumsToFirstValue && _g1173._g137(typeName))
			return typeName + ".values()[0]";
		return _g2643._g2685;
	}

	/// <summary>
	/// The Java reference type for a VB type name, as instanceof and type arguments need it:
	/// built-in types take their wrapper class ("Integer" gives Integer, "Single" gives Float).
	/// </summary>
	internal static string _g2593(string typeName)
	{
		string javaType = typeName;
		_g2458._g2460(ref javaType);
		string typeArguments = _g2458._g2472("(Of " + javaType + ")");
		return typeArguments.Substring(1, typeArguments.Length - 2);
	}

	/// <summary>
	/// The call that reads a String as a value of the built-in type ("Integer.parseInt"), ""
	/// for types that have none.
	/// </summary>
	internal static string ElvaLin_g2596(_g409 type)
	{
		switch (type)
		{
			case _g409.Int:
			case _g409.UnsignedShort:
				return "Integer.parseInt";
			case _g409.Long:
			case _g409.UnsignedInt:
				return "Long.parseLong";
			case _g409.Short:
				return "Short.parseShort";
			case _g409.Byte:
			case _g409.SByte:
				return "Byte.parseByte";
			case _g409.Double:
				return "Double.parseDouble";
			case _g409.Float:
				return "Float.parseFloat";
			case _g409.Boolean:
				return "Boolean.parseBoolean";
			case _g409.Decimal:
				return "new java.math.BigDecimal";
			default:
				return "";
		}
	}

	/// <summary>
	/// The wrapper class through which an Object value is unboxed to an integral type; false for
	/// other types.
	/// </summary>
	internal static bool ElvaLin_g2586(_g409 type, out _g2558 conversion)
	{
		string javaType = _g3355.ElvaLin_g3416(type) ? _g3355._g3435(type) : "";
		string wrapper;
		switch (javaType)
		{
			case "int": wrapper = "Integer"; break;
			case "long": wrapper = "Long"; break;
			case "short": wrapper = "Short"; break;
			case "byte": wrapper = "Byte"; break;
			default:
				conversion = null;
				return false;
		}
		conversion = new _g2558(wrapper, javaType);
		return true;
	}

	/// <summary>
	/// Unboxes an Object value through the wrapper class: "o" gives "(Integer)o". True when the
	/// value was of type Object and was changed.
	/// </summary>
	internal static bool _g2587(ref string value, _g2558 conversion)
	{
		if (_g3355._g3439(value) != _g409.Object)
			return false;
		value = "(" + conversion.WrapperClass + ")" + Parenthesize(value.Trim());
		return true;
	}

	/// <summary>
	/// The methods every object has, with Java's names.
	/// </summary>
	private static readonly Dictionary<string, string> ObjectMethods = new Dictionary<string, string>
	{
		{ "ToString", "toString" }, { "Equals", "equals" }, { "GetHashCode", "hashCode" }, { "MemberwiseClone", "clone" }, { "GetType", "getClass" }
	};

	/// <summary>
	/// Calls of the methods every object has take Java's names: "x.ToString()" gives
	/// "x.toString()", "a.Equals(b)" gives "a.equals(b)", "h.GetType()" gives "h.getClass()"; the
	/// ToString() of a value of a primitive type is "String.valueOf(n)".
	/// </summary>
	internal static void _g2583(ref string line)
	{
		foreach (KeyValuePair<string, string> method in ObjectMethods)
		{
			int index = -1;
			while ((index = Copyright_LorriVik_g3781._g3835(line, "." + method.Key, index + 1, false, true)) > -1)
			{
				int end = index + 1 + method.Key.Length;
				if (end < line.Length && Copyright_LorriVik_g2486._g2488(line[end]))
					continue;
				// Type.GetType(name) is no object's GetType().
				if (method.Key == "GetType" && Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, line.IndexOf('(', end) + 1) != ')')
					continue;
				if (!ConversionLists.IsObjectMethodName(method.Key) || Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, end) != '(')
					continue;
				// A value of a primitive type has no methods: its ToString() is String.valueOf.
				string qualifier = _g3062._g3125(line, index, OperatorPrecedence.UnaryOps).Trim();
				_g409 qualifierType = qualifier.Length > 0 ? _g3355._g3439(qualifier) : _g409.None;
				int close = _g373.Copyright_LorriVik_g381(line, line.IndexOf('(', end));
				if (method.Key == "ToString" && close > -1 && line.Substring(end, close + 1 - end).Replace(" ", "") == "()" && (_g3355._g3424(qualifierType) && qualifierType != _g409.Decimal || qualifierType == _g409.Boolean || qualifierType == _g409.Char))
				{
					int start = index - qualifier.Length;
					line = line.Substring(0, start) + "String.valueOf(" + qualifier + ")" + line.Substring(close + 1);
					index = start;
					continue;
				}
				line = Copyright_LorriVik_g911._g913(line, index + 1, method.Key.Length, method.Value);
			}
		}
	}

	/// <summary>
	/// A ByRef parameter is a RefObject wrapper in Java, so the method body reads and writes its
	/// value field: "y = y + 1" gives "y.refArgValue = y.refArgValue + 1".
	/// </summary>
	internal static void _g2602(ref string line, List<string> refParameters)
	{
		string field = "." + DotNetToJavaHelperClasses.RefArgValueFieldName;
		foreach (string name in refParameters)
		{
			int index = -1;
			while ((index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, name, index + 1, true)) > -1)
			{
				if (index > 0 && Copyright_LorriVik_g3781._g3853(line, index - 1) == '.')
					continue;
				int end = index + name.Length;
				if (string.CompareOrdinal(line, end, field, 0, field.Length) == 0)
					continue;
				line = line.Insert(end, field);
			}
		}
	}

	/// <summary>
	/// Writes the static block that loads a native library, once per library and type, after
	/// the first method declared from it: "static { System.loadLibrary("kernel32"); }". A
	/// Declare statement gives the library as its quoted literal.
	/// </summary>
	internal static void _g2607(string line, string library, HashSet<string> loadedLibraries, System.Text.StringBuilder output)
	{
		string name = library.Trim('"');
		if (name.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
			name = name.Substring(0, name.Length - ".dll".Length);
		if (!loadedLibraries.Add(name))
			return;
		string indentation = Copyright_LorriVik_g3781._g3804(line);
		output.Append("\r\n" + indentation + "static");
		output.Append("\r\n" + indentation + "{");
		output.Append("\r\n" + indentation + Copyright_LorriVik_g3871._g3883 + "System.loadLibrary(\"" + name + "\");");
		output.Append("\r\n" + indentation + "}");
	}

	/// <summary>
	/// Before the first explicit constructor of a structure, writes the parameterless
	/// constructor that a VB structure always has and a Java class loses once it declares one.
	/// </summary>
	internal static void _g2609(System.Text.StringBuilder output, string constructorHeader)
	{
		int open = constructorHeader.IndexOf('(');
		if (open < 0)
			return;
		string name = Copyright_LorriVik_g2486._g2492(constructorHeader.Substring(0, open), -1);
		string indentation = Copyright_LorriVik_g3781._g3804(constructorHeader);
		output.Append("\r\n" + indentation + "public " + name + "()");
		output.Append("\r\n" + indentation + "{");
		output.Append("\r\n" + indentation + "}");
		output.Append("\r\n");
	}

	/// <summary>
	/// Completes the object creation of a declaration's initializer: a VB type argument list
	/// after "new Type" becomes the declared type's Java list, and an argument list is added
	/// when the creation has none ("new List(Of T)" gives "new List&lt;T&gt;()").
	/// </summary>
	internal static void Copyright_LorriVik_g2616(ref string declaration, string typeArguments)
	{
		int index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(declaration, "new", 0, true);
		if (index < 0)
			return;
		int end = index + "new".Length;
		while (end < declaration.Length && declaration[end] == ' ')
			end++;
		while (end < declaration.Length && (Copyright_LorriVik_g2486._g2488(declaration[end]) || declaration[end] == '.'))
			end++;
		if (Copyright_LorriVik_g3781._g3812(declaration, end, "(Of ", true, false, true))
		{
			int open = declaration.IndexOf('(', end);
			int close = _g373.Copyright_LorriVik_g381(declaration, open);
			if (close < 0)
				return;
			string javaArguments = typeArguments.Length > 0 ? typeArguments : _g2458._g2472(declaration.Substring(open, close + 1 - open));
			declaration = declaration.Substring(0, end) + javaArguments + declaration.Substring(close + 1);
			end += javaArguments.Length;
		}
		else if (end < declaration.Length && declaration[end] == '<')
			end = _g373._g403(declaration, end) + 1;
		char next = Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(declaration, end);
		if (end > 0 && next != '(' && next != '[' && next != '{')
			declaration = declaration.Insert(end, "()");
	}

	/// <summary>
	/// VB's integer division operator "\" becomes Java's "/", which divides integers the same
	/// way.
	/// </summary>
	internal static void _g2618(ref string line)
	{
		int index = -1;
		while ((index = Copyright_LorriVik_g3781._g3835(line, '\\', index + 1)) > -1)
		{
			bool assignment = index + 1 < line.Length && line[index + 1] == '=';
			line = Copyright_LorriVik_g911._g913(line, index, 1, "/");
			if (assignment)
				index++;
		}
	}

	/// <summary>
	/// A negated null test is written as the opposite test: "!(a == null)" gives "a != null".
	/// Other negated comparisons stay as they are ("!(x == y)"), as VB's Not writes them.
	/// </summary>
	internal static void _g2619(ref string line)
	{
		int index = -1;
		while ((index = Copyright_LorriVik_g3781._g3835(line, "!(", index + 1, false, true)) > -1)
		{
			int close = _g373.Copyright_LorriVik_g381(line, index + 1);
			if (close < 0)
				continue;
			string inner = _g373._g379(line, index + 1, close).Trim();
			string opposite = OppositeComparison(inner);
			if (opposite == null)
				continue;
			char after = Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, close + 1);
			char before = Copyright_LorriVik_g3781._g3853(line, index - 1);
			bool standsAlone = (before == '\0' || before == '(' || before == '=' || before == ',' || before == '?' || before == ':')
				&& (after == '\0' || after == ')' || after == ';' || after == ',' || after == '?' || after == ':');
			if (!standsAlone)
				opposite = "(" + opposite + ")";
			line = Copyright_LorriVik_g911._g913(line, index, close + 1 - index, opposite);
		}
	}

	/// <summary>
	/// "a != b" for "a == b" and the reverse, when the expression is one equality comparison of
	/// two simple operands; null otherwise.
	/// </summary>
	private static string OppositeComparison(string comparison)
	{
		foreach (string[] pair in new[] { new[] { "==", "!=" }, new[] { "!=", "==" } })
		{
			int index = Copyright_LorriVik_g3781._g3835(comparison, " " + pair[0] + " ", 0, false, true);
			if (index < 0)
				continue;
			string left = comparison.Substring(0, index).Trim();
			string right = comparison.Substring(index + pair[0].Length + 2).Trim();
			if (left.Length == 0 || right.Length == 0 || _g3062._g3137(left) || _g3062._g3137(right) || (left != "null" && right != "null"))
				return null;
			return left + " " + pair[1] + " " + right;
		}
		return null;
	}

	/// <summary>
	/// "AddressOf M" becomes the method reference "::M" ("this::M" or "Type::M" for a method the
	/// current type declares, "AddressOf o.M" gives "o::M"); a
	/// delegate creation around it ("New D(AddressOf M)") is left out, since Java converts the
	/// reference to the functional interface itself.
	/// </summary>
	internal static void _g2570(ref string line)
	{
		int index = -1;
		while ((index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "AddressOf", index + 1, true)) > -1)
		{
			int nameStart = index + "AddressOf".Length;
			while (nameStart < line.Length && line[nameStart] == ' ')
				nameStart++;
			int nameEnd = nameStart;
			while (nameEnd < line.Length && (Copyright_LorriVik_g2486._g2488(line[nameEnd]) || line[nameEnd] == '.'))
				nameEnd++;
			string target = line.Substring(nameStart, nameEnd - nameStart);
			if (target.Length == 0)
				continue;
			int lastDot = target.LastIndexOf('.');
			ConvertedMethod own = lastDot < 0 ? MemberSymbolTable.Instance.FindMethodOfCurrentType(target) : null;
			string qualifier = own == null ? "" : own.IsStatic ? own.DeclaringTypeName : "this";
			string reference = lastDot < 0 ? qualifier + "::" + target : target.Substring(0, lastDot) + "::" + target.Substring(lastDot + 1);

			int start = index;
			int end = nameEnd;
			// A delegate creation whose only argument is the AddressOf: "New D(AddressOf M)".
			char before = Copyright_LorriVik_g3781._g3853(line, index - 1);
			if (before == '(' && Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, nameEnd) == ')')
			{
				int open = line.LastIndexOf('(', index);
				int close = line.IndexOf(')', nameEnd);
				int typeStart = open;
				// The type's arguments ("New Func<Integer>(AddressOf M)") belong to the type.
				for (int depth = 0; typeStart > 0 && (depth > 0 || line[typeStart - 1] == '>'); typeStart--)
					depth += line[typeStart - 1] == '>' ? 1 : line[typeStart - 1] == '<' ? -1 : 0;
				while (typeStart > 0 && (Copyright_LorriVik_g2486._g2488(line[typeStart - 1]) || line[typeStart - 1] == '.'))
					typeStart--;
				string creation = line.Substring(0, typeStart).TrimEnd();
				if (Copyright_LorriVik_g3781._g3813(creation, -1, "New", false, true, false))
				{
					start = creation.Length - "New".Length;
					end = close + 1;
				}
			}
			line = Copyright_LorriVik_g911._g913(line, start, end - start, reference);
			index = start;
		}
	}

	/// <summary>
	/// Single-line lambdas become Java lambdas: "Sub(i) M(i)" gives "(i) -&gt; M(i)" and
	/// "Function(x As Integer) x * 2" gives "(x) -&gt; x * 2". A lambda whose body follows on the
	/// next lines (the header ends the line) is left to the multi-line lambda conversion.
	/// </summary>
	internal static void _g2617(ref string line)
	{
		foreach (string keyword in new[] { "Function", "Sub" })
		{
			int index = -1;
			while ((index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, keyword, index + 1, true)) > -1)
			{
				if (index > 0 && Copyright_LorriVik_g3781._g3853(line, index - 1) == '.')
					continue;
				int open = index + keyword.Length;
				if (open >= line.Length || line[open] != '(')
					continue;
				int close = _g373.Copyright_LorriVik_g381(line, open);
				if (close < 0)
					continue;
				int bodyStart = close + 1;
				while (bodyStart < line.Length && line[bodyStart] == ' ')
					bodyStart++;
				int bodyEnd = LambdaBodyEnd(line, bodyStart);
				if (bodyEnd <= bodyStart)
					continue;
				List<string> names = new List<string>();
				foreach (string parameter in Copyright_LorriVik_g3781._g3832(_g373._g379(line, open, close), ',', false))
				{
					string name = parameter.Trim();
					foreach (string modifier in new[] { "ByVal ", "ByRef " })
					{
						if (name.StartsWith(modifier))
							name = name.Substring(modifier.Length).Trim();
					}
					int asIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(name, _g3907._g3912, 0, true);
					if (asIndex > -1)
						name = name.Substring(0, asIndex).Trim();
					if (name.Length > 0)
						names.Add(name);
				}
				string body = line.Substring(bodyStart, bodyEnd - bodyStart).TrimEnd();
				string lambda = "(" + string.Join(", ", names) + ") -> " + body;
				line = line.Substring(0, index) + lambda + line.Substring(bodyStart + body.Length);
			}
		}
	}

	/// <summary>
	/// The end of a lambda body: the end of the line, or a ',' or unmatched ')' of the call the
	/// lambda is an argument of.
	/// </summary>
	private static int LambdaBodyEnd(string line, int start)
	{
		int depth = 0;
		for (int i = start; i < line.Length; i++)
		{
			char c = line[i];
			if (c == '"')
			{
				int close = line.IndexOf('"', i + 1);
				i = close < 0 ? line.Length : close;
			}
			else if (c == '(' || c == '[' || c == '{')
				depth++;
			else if (c == ')' || c == ']' || c == '}')
			{
				if (depth == 0)
					return i;
				depth--;
			}
			else if (c == ',' && depth == 0)
				return i;
		}
		return line.Length;
	}

	/// <summary>
	/// The unsigned and signed-byte type names that earlier steps write in C# spelling, and the
	/// Java type of the same size each becomes.
	/// </summary>
	private static readonly Dictionary<string, string> UnsignedTypes = new Dictionary<string, string>
	{
		{ "sbyte", "byte" }, { "ushort", "short" }, { "uint", "int" }, { "ulong", "long" }
	};

	/// <summary>
	/// Java has no unsigned integer types: "uint", "ushort" and "ulong" become the signed type of
	/// the same size (reported, since large values change sign), and "sbyte" becomes Java's
	/// signed byte.
	/// </summary>
	internal static void _g2605(ref string line)
	{
		foreach (KeyValuePair<string, string> type in UnsignedTypes)
		{
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, type.Key, 0, true) < 0)
				continue;
			line = Copyright_LorriVik_g3781._g3830(line, type.Key, type.Value, true, true);
			if (type.Key != "sbyte")
				_g2762._g2785(_g444.UnsignedTypeConversion);
		}
	}

	/// <summary>
	/// A switch case label names an enum constant alone: "case Color.Red:" gives "case Red:" when
	/// Color is an enum of the converted code. Labels that all share one qualifier lose it through
	/// the Select's enum qualifier; this takes it off labels whose qualifiers differ
	/// ("Global.Color.Green" beside "Color.Red").
	/// </summary>
	internal static void _g2572(ref string line)
	{
		string[] labels = line.Split(new[] { "\r\n" }, StringSplitOptions.None);
		for (int i = 0; i < labels.Length; i++)
		{
			string label = labels[i].Trim();
			if (!label.StartsWith("case ") || !label.EndsWith(":"))
				continue;
			string value = label.Substring("case ".Length, label.Length - "case ".Length - 1).Trim();
			int lastDot = value.LastIndexOf('.');
			if (lastDot < 1 || !Copyright_LorriVik_g2486.Copyright_LorriVik_g2491(value))
				continue;
			// The qualifier may start with a scope the type lookup does not know (Global), so its
			// shorter endings are tried too.
			for (int dot = -1; dot < lastDot; dot = value.IndexOf('.', dot + 1))
			{
				if (_g1173._g137(value.Substring(dot + 1, lastDot - dot - 1)))
				{
					labels[i] = Copyright_LorriVik_g3781._g3804(labels[i]) + "case " + value.Substring(lastDot + 1) + ":";
					break;
				}
			}
		}
		line = string.Join("\r\n", labels);
	}

	/// <summary>
	/// VB's "&gt;&gt;" on an unsigned operand shifts in zeros; the unsigned types become Java's signed
	/// ones, so it is Java's logical right shift "&gt;&gt;&gt;" there ("&gt;&gt;=" becomes "&gt;&gt;&gt;=").
	/// </summary>
	internal static void Copyright_LorriVik_g2591(ref string line)
	{
		int index = -1;
		while ((index = Copyright_LorriVik_g3781._g3835(line, ">>", index + 1, false, true)) > -1)
		{
			if (index + 2 < line.Length && line[index + 2] == '>' || index > 0 && line[index - 1] == '>')
			{
				index += 2;
				continue;
			}
			_g409 leftType = _g3355._g3439(_g3062._g3125(line, index, OperatorPrecedence.AdditiveOrHigher).Trim());
			if (leftType == _g409.UnsignedInt || leftType == _g409.UnsignedLong || leftType == _g409.UnsignedShort)
				line = line.Insert(index, ">");
			index += 2;
		}
	}

	/// <summary>
	/// Parse of a built-in type is its wrapper class's parse method: "int.Parse(s)" (VB's
	/// Integer.Parse) gives "Integer.parseInt(s)" and "Double.Parse(s)" gives
	/// "Double.parseDouble(s)". Calls with a number style or culture stay as they are.
	/// </summary>
	internal static void _g2573(ref string line)
	{
		int index = -1;
		while ((index = Copyright_LorriVik_g3781._g3835(line, ".Parse(", index + 1, false, true)) > -1)
		{
			int start = index;
			while (start > 0 && (Copyright_LorriVik_g2486._g2488(line[start - 1]) || line[start - 1] == '.'))
				start--;
			string call = ElvaLin_g2596(_g3355._g3430(line.Substring(start, index - start)));
			int open = index + ".Parse".Length;
			int close = _g373.Copyright_LorriVik_g381(line, open);
			if (call.Length == 0 || close < 0 || Copyright_LorriVik_g3781._g3832(_g373._g379(line, open, close), ',', false).Length != 1)
				continue;
			line = line.Substring(0, start) + call + line.Substring(open);
			index = start;
		}
	}

	/// <summary>
	/// The .NET stream, reader and writer types, which become java.io classes whose constructors,
	/// reads, writes and close declare java.io.IOException.
	/// </summary>
	private static readonly string[] StreamTypes = { "StreamReader", "StreamWriter", "FileStream", "MemoryStream", "Stream" };

	/// <summary>
	/// Java requires a checked exception to be declared: a member whose body (the lines up to
	/// blockEndIndex) uses .NET streams, readers or writers throws java.io.IOException, as the
	/// close() that Dispose becomes does. A header that already has a throws clause stays.
	/// </summary>
	internal static void Copyright_LorriVik_g2576(ref string line, List<string> lines, int index, int blockEndIndex)
	{
		if (blockEndIndex < 0 || Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "throws", 0, true) > -1)
			return;
		for (int i = index + 1; i < blockEndIndex; i++)
		{
			foreach (string type in StreamTypes)
			{
				if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(lines[i], type, 0, true) > -1)
				{
					line += " throws java.io.IOException";
					return;
				}
			}
		}
	}

	/// <summary>
	/// String.Compare(a, b) becomes "a.compareTo(b)", and with a third argument that ignores case
	/// (True or a StringComparison ending in IgnoreCase) "a.compareToIgnoreCase(b)". The overloads
	/// with a culture or substrings have no Java method and are reported. String.IsNullOrEmpty(s),
	/// which Java lacks too, becomes "s == null || s.isEmpty()".
	/// </summary>
	internal static void _g2578(ref string line)
	{
		foreach (string name in new[] { "System.String.IsNullOrEmpty", "String.IsNullOrEmpty" })
		{
			if (Copyright_LorriVik_g3781._g3835(line, name + "(", 0, false, true) > -1)
				RewriteCalls(ref line, name, arguments => arguments.Length == 1 ? Parenthesize(arguments[0]) + " == null || " + Parenthesize(arguments[0]) + ".isEmpty()" : null);
		}
		int index = -1;
		while ((index = Copyright_LorriVik_g3781._g3835(line, "String.Compare(", index + 1, false, true)) > -1)
		{
			int start = index;
			if (index > 0 && Copyright_LorriVik_g3781._g3813(line, index - 1, "System.", false))
				start -= "System.".Length;
			if (start > 0 && (Copyright_LorriVik_g2486._g2488(line[start - 1]) || line[start - 1] == '.'))
				continue;
			int open = index + "String.Compare".Length;
			int close = _g373.Copyright_LorriVik_g381(line, open);
			if (close < 0)
				continue;
			string[] arguments = Copyright_LorriVik_g3781._g3832(_g373._g379(line, open, close), ',', false);
			string method = null;
			if (arguments.Length == 2)
				method = "compareTo";
			else if (arguments.Length == 3)
			{
				string comparison = arguments[2].Trim();
				if (comparison.Equals("true", StringComparison.OrdinalIgnoreCase) || comparison.EndsWith("IgnoreCase"))
					method = "compareToIgnoreCase";
				else if (comparison.Equals("false", StringComparison.OrdinalIgnoreCase) || comparison.StartsWith("StringComparison."))
					method = "compareTo";
			}
			if (method == null)
			{
				_g2762._g2785(_g444.StringCompareNotConverted);
				continue;
			}
			string comparisonCall = Parenthesize(arguments[0].Trim()) + "." + method + "(" + arguments[1].Trim() + ")";
			line = Copyright_LorriVik_g911._g913(line, start, close + 1 - start, comparisonCall);
			index = start;
		}
	}

	/// <summary>
	/// Casts of a Boolean to a number: Java has none, so the cast takes the number VB gives, True
	/// as -1 (all bits set) and False as 0: "(int)b" gives "(int)(b ? -1 : 0)".
	/// </summary>
	private static void ConvertBooleanCasts(ref string line, string[] types, _g444 kind)
	{
		foreach (string type in types)
		{
			string cast = "(" + type + ")";
			int index = -1;
			while ((index = Copyright_LorriVik_g3781._g3835(line, cast, index + 1, false, true)) > -1)
			{
				int start = index + cast.Length;
				int end = start < line.Length && line[start] == '!' ? start + 1 : start;
				if (end < line.Length && line[end] == '(')
				{
					end = _g373.Copyright_LorriVik_g381(line, end) + 1;
					if (end == 0)
						continue;
				}
				else
				{
					string name = Copyright_LorriVik_g2486.Copyright_LorriVik_g2496(line, end);
					if (name.Length == 0 || line.IndexOf(name, end) != end || Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, end + name.Length) == '(')
						continue;
					end += name.Length;
				}
				string operand = line.Substring(start, end - start);
				if (operand[0] == '(')
					operand = operand.Substring(1, operand.Length - 2).Trim();
				if (!IsBoolean(operand))
					continue;
				line = line.Substring(0, start) + "(" + operand + " ? -1 : 0)" + line.Substring(end);
				_g2762._g2785(kind);
			}
		}
	}

	/// <summary>
	/// True for an expression of type Boolean: True or False, a comparison or logical operation at
	/// its top level, or a Boolean variable.
	/// </summary>
	private static bool IsBoolean(string expression)
	{
		if (TopLevelIndex(expression, "?") > -1)
			return false;
		if (expression == "true" || expression == "false" || (expression.StartsWith("!") && !expression.StartsWith("!=")))
			return true;
		foreach (string op in new[] { "==", "!=", "<=", ">=", "&&", "||", " < ", " > " })
		{
			if (TopLevelIndex(expression, op) > -1)
				return true;
		}
		return _g3355._g3439(expression) == _g409.Boolean;
	}

	/// <summary>
	/// The index of the first occurrence of find in the code of the expression that is inside no
	/// parentheses; -1 if none.
	/// </summary>
	private static int TopLevelIndex(string expression, string find)
	{
		int index = -1;
		while ((index = Copyright_LorriVik_g3781._g3835(expression, find, index + 1, false, true)) > -1)
		{
			if (_g373._g380(expression, index, BracketType.Round) < 0)
				return index;
		}
		return -1;
	}

	/// <summary>
	/// A Boolean cast to an unsigned type, before those become Java's signed types: VB gives True
	/// as the type's largest value, which the -1 of the same bits keeps; reported.
	/// </summary>
	internal static void Copyright_LorriVik_g2581(ref string line)
	{
		ConvertBooleanCasts(ref line, new[] { "byte", "ushort", "uint", "ulong" }, _g444.CastOfBooleanToUnsignedInteger);
	}

	/// <summary>
	/// A Boolean cast to a signed integral or floating-point type gives VB's -1 for True;
	/// reported, since Java code would expect 1.
	/// </summary>
	internal static void _g2580(ref string line)
	{
		ConvertBooleanCasts(ref line, new[] { "sbyte", "short", "int", "long", "float", "double" }, _g444.CastOfBooleanToSignedIntegerOrFloatingPoint);
	}

	/// <summary>
	/// A "*/" in a documentation comment line would end the Javadoc comment the line becomes, so
	/// it is written "*&amp;#47;", which Javadoc shows as "*/".
	/// </summary>
	internal static void _g2584(ref string line)
	{
		if (line.TrimStart().StartsWith(_g328._g330 + _g4069.DocCommentBody))
			line = line.Replace("*/", "*&#47;");
	}

	/// <summary>
	/// Java does not take an expression in parentheses as a statement: a member conversion that
	/// wrote a whole statement in parentheses ("(sb.setLength(0));") loses them.
	/// </summary>
	internal static void _g2585(ref string line)
	{
		string statement = line.Trim();
		if (!statement.StartsWith("(") || !statement.EndsWith(");") || _g373.Copyright_LorriVik_g381(statement, 0) != statement.Length - 2)
			return;
		line = Copyright_LorriVik_g3781._g3804(line) + statement.Substring(1, statement.Length - 3).Trim() + ";";
	}

	/// <summary>
	/// Java maps have no TryGetValue. With ByRef arguments converted (the RefObject option), the
	/// value argument is assigned in the test itself: "d.TryGetValue(k, v)" gives
	/// "d.containsKey(k) ? (v = d.get(k)) == v : false", which is true and sets v when the key is
	/// there.
	/// </summary>
	internal static void _g2592(ref string line)
	{
		int index = -1;
		while ((index = Copyright_LorriVik_g3781._g3835(line, ".TryGetValue(", index + 1, false, true)) > -1)
		{
			string map = Copyright_LorriVik_g2486._g2493(line, index - 1);
			int open = index + ".TryGetValue".Length;
			int close = _g373.Copyright_LorriVik_g381(line, open);
			if (map.Length == 0 || close < 0)
				continue;
			string[] arguments = Copyright_LorriVik_g3781._g3832(_g373._g379(line, open, close), ',', false);
			if (arguments.Length != 2)
				continue;
			string key = arguments[0].Trim();
			string value = arguments[1].Trim();
			// A value already passed through a RefObject is a call of a converted method.
			if (value.StartsWith(_g4650.Copyright_LorriVik_g4651))
				continue;
			int start = index - map.Length;
			string test = map + ".containsKey(" + key + ") ? (" + value + " = " + map + ".get(" + key + ")) == " + value + " : false";
			if (NeedsParenthesesInPlace(line, start, close, test))
				test = "(" + test + ")";
			line = Copyright_LorriVik_g911._g913(line, start, close + 1 - start, test);
			index = start;
		}
	}

	/// <summary>
	/// A primitive type keyword cannot qualify a member in Java: the static members of the
	/// built-in types belong to the wrapper classes ("int.MAX_VALUE" gives "Integer.MAX_VALUE",
	/// "char.IsDigit(c)" gives "Character.IsDigit(c)"). The class literal "int.class" and a variable arity "int..." stay.
	/// </summary>
	internal static void Copyright_LorriVik_g2606(ref string line)
	{
		foreach (string keyword in new[] { "int", "long", "short", "byte", "double", "float", "char", "boolean" })
		{
			int index = -1;
			while ((index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, keyword, index + 1, true)) > -1)
			{
				int dot = index + keyword.Length;
				if (dot >= line.Length || line[dot] != '.' || dot + 1 < line.Length && line[dot + 1] == '.' || Copyright_LorriVik_g3781._g3812(line, dot + 1, "class", false, true) || Copyright_LorriVik_g3781._g3853(line, index - 1) == '.')
					continue;
				line = line.Substring(0, index) + _g2593(keyword) + line.Substring(dot);
			}
		}
	}
}
