using System;
using System.Collections.Generic;

/// <summary>
/// Built-in types: the type code of a type name or literal, Java's conversion rules between
/// them, and the type of an expression as far as it can be told from its text and the symbol
/// tables.
/// </summary>
internal static partial class _g3355
{
	/// <summary>
	/// A VB conversion function (CInt, CStr, ...) and the type it returns.
	/// </summary>
	internal sealed class _g3390
	{
		internal readonly string Name;
		internal readonly _g409 Type;

		internal _g3390(string name, _g409 type)
		{
			Name = name;
			Type = type;
		}
	}

	/// <summary>
	/// The type a member of a built-in type returns.
	/// </summary>
	internal sealed class _g435
	{
		internal readonly _g409 Type;

		internal _g435(_g409 type)
		{
			Type = type;
		}
	}

	static _g3355()
	{
		// VB keywords, .NET names and Java names of each built-in type.
		_lookupTable1 = new Dictionary<string, _g409>(StringComparer.Ordinal)
		{
			{ "Integer", _g409.Int }, { "Int32", _g409.Int }, { "System.Int32", _g409.Int }, { "int", _g409.Int },
			{ "Long", _g409.Long }, { "Int64", _g409.Long }, { "System.Int64", _g409.Long }, { "long", _g409.Long },
			{ "Short", _g409.Short }, { "Int16", _g409.Short }, { "System.Int16", _g409.Short }, { "short", _g409.Short },
			{ "Byte", _g409.Byte }, { "System.Byte", _g409.Byte }, { "byte", _g409.Byte },
			{ "SByte", _g409.SByte }, { "System.SByte", _g409.SByte }, { "sbyte", _g409.SByte },
			{ "Double", _g409.Double }, { "System.Double", _g409.Double }, { "double", _g409.Double },
			{ "Single", _g409.Float }, { "System.Single", _g409.Float }, { "float", _g409.Float }, { "Float", _g409.Float },
			{ "Decimal", _g409.Decimal }, { "System.Decimal", _g409.Decimal }, { "BigDecimal", _g409.Decimal }, { "java.math.BigDecimal", _g409.Decimal },
			{ "Char", _g409.Char }, { "System.Char", _g409.Char }, { "char", _g409.Char }, { "Character", _g409.Char },
			{ "String", _g409.String }, { "System.String", _g409.String }, { "string", _g409.String },
			{ "Boolean", _g409.Boolean }, { "System.Boolean", _g409.Boolean }, { "boolean", _g409.Boolean },
			{ "UInteger", _g409.UnsignedInt }, { "UInt32", _g409.UnsignedInt }, { "System.UInt32", _g409.UnsignedInt }, { "uint", _g409.UnsignedInt },
			{ "ULong", _g409.UnsignedLong }, { "UInt64", _g409.UnsignedLong }, { "System.UInt64", _g409.UnsignedLong }, { "ulong", _g409.UnsignedLong },
			{ "UShort", _g409.UnsignedShort }, { "UInt16", _g409.UnsignedShort }, { "System.UInt16", _g409.UnsignedShort }, { "ushort", _g409.UnsignedShort },
			{ "IntPtr", _g409.IntPtr }, { "System.IntPtr", _g409.IntPtr }, { "UIntPtr", _g409.UIntPtr }, { "System.UIntPtr", _g409.UIntPtr },
			{ "Date", _g409.Date }, { "DateTime", _g409.Date }, { "System.DateTime", _g409.Date },
			{ "Object", _g409.Object }, { "System.Object", _g409.Object }, { "object", _g409.Object }
		};

		_entryList = new List<_g3390>
		{
			new _g3390("CBool", _g409.Boolean), new _g3390("CByte", _g409.Byte), new _g3390("CChar", _g409.Char),
			new _g3390("CDate", _g409.Date), new _g3390("CDbl", _g409.Double), new _g3390("CDec", _g409.Decimal),
			new _g3390("CInt", _g409.Int), new _g3390("CLng", _g409.Long), new _g3390("CObj", _g409.Object),
			new _g3390("CSByte", _g409.SByte), new _g3390("CShort", _g409.Short), new _g3390("CSng", _g409.Float),
			new _g3390("CStr", _g409.String), new _g3390("CUInt", _g409.UnsignedInt), new _g3390("CULng", _g409.UnsignedLong),
			new _g3390("CUShort", _g409.UnsignedShort)
		};

		// Members of String.
		_memberTable1 = new Dictionary<string, _g435>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Length", new _g435(_g409.Int) }, { "IndexOf", new _g435(_g409.Int) }, { "LastIndexOf", new _g435(_g409.Int) },
			{ "CompareTo", new _g435(_g409.Int) }, { "Substring", new _g435(_g409.String) }, { "Trim", new _g435(_g409.String) },
			{ "TrimStart", new _g435(_g409.String) }, { "TrimEnd", new _g435(_g409.String) }, { "ToUpper", new _g435(_g409.String) },
			{ "ToLower", new _g435(_g409.String) }, { "Replace", new _g435(_g409.String) }, { "PadLeft", new _g435(_g409.String) },
			{ "PadRight", new _g435(_g409.String) }, { "Insert", new _g435(_g409.String) }, { "Remove", new _g435(_g409.String) },
			{ "StartsWith", new _g435(_g409.Boolean) }, { "EndsWith", new _g435(_g409.Boolean) }, { "Contains", new _g435(_g409.Boolean) },
			{ "Chars", new _g435(_g409.Char) }
		};
		// Members of arrays.
		_memberTable2 = new Dictionary<string, _g435>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Length", new _g435(_g409.Int) }, { "Rank", new _g435(_g409.Int) }, { "GetLength", new _g435(_g409.Int) },
			{ "GetUpperBound", new _g435(_g409.Int) }, { "GetLowerBound", new _g435(_g409.Int) }, { "LongLength", new _g435(_g409.Long) }
		};
		// Members of collections.
		_memberTable3 = new Dictionary<string, _g435>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Count", new _g435(_g409.Int) }, { "Contains", new _g435(_g409.Boolean) }, { "ContainsKey", new _g435(_g409.Boolean) },
			{ "ContainsValue", new _g435(_g409.Boolean) }, { "IndexOf", new _g435(_g409.Int) }, { "Remove", new _g435(_g409.Boolean) }
		};
		// Members every object has.
		_memberTable4 = new Dictionary<string, _g435>(StringComparer.OrdinalIgnoreCase)
		{
			{ "ToString", new _g435(_g409.String) }, { "GetHashCode", new _g435(_g409.Int) }, { "Equals", new _g435(_g409.Boolean) }
		};
	}

	/// <summary>
	/// The built-in type named (VB, .NET or Java spelling); None for any other type.
	/// </summary>
	internal static _g409 _g3430(string typeName)
	{
		_g409 type;
		if (typeName != null && _lookupTable1.TryGetValue(typeName.Trim(), out type))
			return type;
		return _g409.None;
	}

	/// <summary>
	/// Java's name for a built-in type.
	/// </summary>
	internal static string _g3435(_g409 type)
	{
		switch (type)
		{
			case _g409.Int:
			case _g409.UnsignedShort:
				return "int";
			case _g409.Long:
			case _g409.UnsignedInt:
			case _g409.UnsignedLong:
			case _g409.IntPtr:
			case _g409.UIntPtr:
				return "long";
			case _g409.Short:
				return "short";
			case _g409.Byte:
			case _g409.SByte:
				return "byte";
			case _g409.Double:
				return "double";
			case _g409.Float:
				return "float";
			case _g409.Decimal:
				return "java.math.BigDecimal";
			case _g409.Char:
				return "char";
			case _g409.String:
				return "String";
			case _g409.Boolean:
				return "boolean";
			case _g409.Date:
				return TypeNameConversion.ConvertTypeName("System.DateTime");
			default:
				return "Object";
		}
	}

	/// <summary>
	/// VB's name for a built-in type.
	/// </summary>
	internal static string VbTypeName(_g409 type)
	{
		switch (type)
		{
			case _g409.Int: return "Integer";
			case _g409.Long: return "Long";
			case _g409.Short: return "Short";
			case _g409.Byte: return "Byte";
			case _g409.SByte: return "SByte";
			case _g409.Double: return "Double";
			case _g409.Float: return "Single";
			case _g409.Decimal: return "Decimal";
			case _g409.Char: return "Char";
			case _g409.String: return "String";
			case _g409.Boolean: return "Boolean";
			case _g409.UnsignedInt: return "UInteger";
			case _g409.UnsignedLong: return "ULong";
			case _g409.UnsignedShort: return "UShort";
			case _g409.IntPtr: return "IntPtr";
			case _g409.UIntPtr: return "UIntPtr";
			case _g409.Date: return "Date";
			default: return "Object";
		}
	}

	/// <summary>
	/// True for the integral types, signed or unsigned.
	/// </summary>
	internal static bool ElvaLin_g3416(_g409 type)
	{
		switch (type)
		{
			case _g409.Int:
			case _g409.Long:
			case _g409.Short:
			case _g409.Byte:
			case _g409.SByte:
			case _g409.UnsignedInt:
			case _g409.UnsignedLong:
			case _g409.UnsignedShort:
				return true;
			default:
				return false;
		}
	}

	/// <summary>
	/// True for every numeric type: integral, floating point and Decimal.
	/// </summary>
	internal static bool _g3424(_g409 type)
	{
		return ElvaLin_g3416(type) || type == _g409.Double || type == _g409.Float || type == _g409.Decimal;
	}

	/// <summary>
	/// True when Java converts a value of the first type to the second without a cast (the same
	/// type, or a widening primitive conversion).
	/// </summary>
	internal static bool _g3462(_g409 from, _g409 to)
	{
		if (from == to)
			return from != _g409.None;
		int fromRank = WideningRank(from);
		int toRank = WideningRank(to);
		if (fromRank < 0 || toRank < 0)
			return false;
		// char widens to int and above, but nothing widens to char and char does not widen to short.
		if (to == _g409.Char || (from == _g409.Char && toRank < WideningRank(_g409.Int)))
			return false;
		return fromRank < toRank;
	}

	private static int WideningRank(_g409 type)
	{
		switch (_g3435(type))
		{
			case "byte": return 0;
			case "short": return 1;
			case "char": return 1;
			case "int": return 2;
			case "long": return 3;
			case "float": return 4;
			case "double": return 5;
			default: return -1;
		}
	}

	/// <summary>
	/// The type of a literal ("5" Int, "5L" Long, "1.5" Double, "\"a\"" String, "\"a\"c" or 'a'
	/// Char, True/False Boolean, #1/1/2000# Date); for any other expression the type found by
	/// _g152, and None when it is not known or is an array.
	/// </summary>
	internal static _g409 _g3439(string value)
	{
		_g409 literalType = LiteralType(value);
		if (literalType != _g409.None)
			return literalType;
		string typeName, typeArguments, arrayBrackets;
		if (_g152(value, out typeName, out typeArguments, out arrayBrackets, false, true) && arrayBrackets.Length == 0 && typeArguments.Length == 0)
			return _g3430(typeName);
		return _g409.None;
	}

	/// <summary>True when the expression is a literal of any built-in type.</summary>
	internal static bool _g3479(string value)
	{
		return LiteralType(value) != _g409.None;
	}

	/// <summary>True when the expression is of type Char.</summary>
	internal static bool _g3402(string value)
	{
		return _g3439(value) == _g409.Char;
	}

	/// <summary>True when the expression is of type String.</summary>
	internal static bool _g3407(string value)
	{
		return _g3439(value) == _g409.String;
	}

	/// <summary>True when the expression is of an integral type.</summary>
	internal static bool ElvaLin_g3481(string value)
	{
		return ElvaLin_g3416(_g3439(value));
	}

	/// <summary>
	/// True when the text names a built-in type, which Java spells differently.
	/// </summary>
	internal static bool _g3433(string typeName)
	{
		return _g3430(typeName) != _g409.None;
	}

	/// <summary>
	/// True when the match of name at index is only part of a longer name: an identifier
	/// character touches it on either side, or (unless allowQualifier) a '.' precedes it.
	/// </summary>
	internal static bool _g3485(string code, int index, string name, bool allowQualifier)
	{
		if (index > 0)
		{
			char before = code[index - 1];
			if (Copyright_LorriVik_g2486._g2488(before) || (!allowQualifier && before == '.'))
				return true;
		}
		int end = index + name.Length;
		return end < code.Length && Copyright_LorriVik_g2486._g2488(code[end]);
	}

	/// <summary>
	/// True when name can refer to the fully qualified name: it is the full name, or the full
	/// name ends with it after a namespace part.
	/// </summary>
	internal static bool Copyright_LorriVik_g3471(string name, string fullName)
	{
		return name == fullName || (fullName.Length > name.Length && fullName.EndsWith("." + name, StringComparison.Ordinal));
	}

	/// <summary>
	/// Works out the type of an expression: literals, "New T(...)", conversion functions and
	/// CType/DirectCast/TryCast, string concatenation, variables known to the symbol table, and
	/// (when resolveMembers) members of built-in types and arrays. The type is returned as VB
	/// text (name, "(Of ...)", "()") or, when javaForm, as Java text. False when the type is not
	/// known.
	/// </summary>
	internal static bool _g152(string expression, out string typeName, out string typeArguments, out string arrayBrackets, bool javaForm, bool resolveMembers)
	{
		typeName = "";
		typeArguments = "";
		arrayBrackets = "";
		string text = expression.Trim();
		while (text.Length > 1 && text[0] == '(' && _g373.Copyright_LorriVik_g381(text, 0) == text.Length - 1)
			text = text.Substring(1, text.Length - 2).Trim();
		if (text.Length == 0)
			return false;

		_g409 type = LiteralType(text);
		if (type == _g409.None)
			type = ConversionType(text);
		if (type == _g409.None && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(text, "&", 0, true) > -1 && Copyright_LorriVik_g3781._g3832(text, '&', false).Length > 1 && !IsBitwiseAnd(text))
			type = _g409.String;
		if (type != _g409.None)
		{
			typeName = javaForm ? _g3435(type) : VbTypeName(type);
			return true;
		}

		string vbTypeText;
		if (TryCreatedOrCastType(text, out vbTypeText))
		{
			_g3062.Copyright_LorriVik_g3101(vbTypeText, out typeName, out typeArguments, out arrayBrackets);
			if (javaForm)
			{
				typeName = TypeNameConversion.ConvertTypeName(typeName);
				typeArguments = _g2458._g2472(typeArguments);
				arrayBrackets = _g3062._g3139(arrayBrackets);
			}
			return typeName.Length > 0;
		}

		if (MemberSymbolTable.Instance._g3038(text, out typeName, out typeArguments, out arrayBrackets))
			return true;
		typeName = "";
		typeArguments = "";
		arrayBrackets = "";

		if (TryElementType(text, javaForm, resolveMembers, out typeName, out typeArguments, out arrayBrackets))
			return true;

		type = OperatorResultType(text);
		if (type != _g409.None)
		{
			typeName = javaForm ? _g3435(type) : VbTypeName(type);
			return true;
		}

		if (resolveMembers)
			return TryMemberType(text, javaForm, out typeName);
		return false;
	}

	/// <summary>
	/// "&amp;" between operands all of integral or Boolean type: Java's bitwise And (VB's And, once
	/// converted), not VB's concatenation.
	/// </summary>
	private static bool IsBitwiseAnd(string text)
	{
		foreach (string operand in Copyright_LorriVik_g3781._g3832(text, '&', false))
		{
			_g409 type = _g3439(operand);
			if (!ElvaLin_g3416(type) && type != _g409.Boolean)
				return false;
		}
		return true;
	}

	/// <summary>
	/// The element type of an indexed array ("a[0]" of an "int[]" gives int).
	/// </summary>
	private static bool TryElementType(string text, bool javaForm, bool resolveMembers, out string typeName, out string typeArguments, out string arrayBrackets)
	{
		typeName = "";
		typeArguments = "";
		arrayBrackets = "";
		if (!Copyright_LorriVik_g911.Copyright_LorriVik_g916(text, ']'))
			return false;
		int open = _g373.Copyright_LorriVik_g386(text, text.Length - 1);
		if (open < 1)
			return false;
		if (!_g152(text.Substring(0, open), out typeName, out typeArguments, out arrayBrackets, javaForm, resolveMembers) || arrayBrackets.Length < 2)
			return false;
		// One dimension less: "[][]" loses one "[]", and a VB "(,)" loses a comma or the pair.
		if (arrayBrackets.StartsWith("["))
			arrayBrackets = arrayBrackets.Substring(2);
		else
		{
			int close = _g373.Copyright_LorriVik_g381(arrayBrackets, 0);
			arrayBrackets = close < 0 ? "" : arrayBrackets.Substring(close + 1);
		}
		return true;
	}

	/// <summary>
	/// The type of an expression whose loosest operator decides it: a comparison or a logical
	/// operator gives Boolean, "+" with a String operand gives String, and arithmetic of known
	/// numeric operands gives the wider of their types (at least Int, as Java computes it).
	/// </summary>
	private static _g409 OperatorResultType(string text)
	{
		List<string> operands = new List<string>();
		List<string> operators = new List<string>();
		int depth = 0;
		int start = 0;
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (c == '"' || c == '\'')
			{
				int close = text.IndexOf(c, i + 1);
				i = close < 0 ? text.Length : close;
				continue;
			}
			if (c == '(' || c == '[')
				depth++;
			else if (c == ')' || c == ']')
				depth--;
			else if (depth == 0 && c == ' ' && i + 2 < text.Length)
			{
				string op = TopLevelOperator(text, i + 1);
				if (op.Length > 0 && i + 1 + op.Length < text.Length && text[i + 1 + op.Length] == ' ')
				{
					operands.Add(text.Substring(start, i - start).Trim());
					operators.Add(op);
					start = i + 1 + op.Length;
					i = start;
				}
			}
		}
		if (operators.Count == 0)
			return _g409.None;
		operands.Add(text.Substring(start).Trim());
		foreach (string op in operators)
		{
			if (op == "==" || op == "!=" || op == "<" || op == ">" || op == "<=" || op == ">=" || op == "&&" || op == "||" || op == "=" || op == "<>" || op == "AndAlso" || op == "OrElse")
				return _g409.Boolean;
		}
		_g409 result = _g409.Int;
		foreach (string operand in operands)
		{
			_g409 type = _g3439(operand);
			if (type == _g409.String && operators.Contains("+"))
				return _g409.String;
			if (!_g3424(type))
				return _g409.None;
			if (_g3462(result, type))
				result = type;
		}
		return result;
	}

	private static string TopLevelOperator(string text, int index)
	{
		foreach (string op in new[] { "AndAlso", "OrElse", "==", "!=", "<=", ">=", "<>", "&&", "||", "+", "-", "*", "/", "%", "<", ">", "=" })
		{
			if (string.CompareOrdinal(text, index, op, 0, op.Length) == 0)
				return op;
		}
		return "";
	}

	/// <summary>
	/// The type created by "New T(...)" (with "()" added for an array initializer) or named by
	/// CType/DirectCast/TryCast, as VB text.
	/// </summary>
	private static bool TryCreatedOrCastType(string text, out string vbTypeText)
	{
		vbTypeText = "";
		if (Copyright_LorriVik_g3781._g3812(text, 0, "New", false, true, false))
		{
			string rest = text.Substring("New".Length).Trim();
			int end = 0;
			while (end < rest.Length && rest[end] != '{')
			{
				if (rest[end] == '(')
				{
					int close = _g373.Copyright_LorriVik_g381(rest, end);
					if (close < 0)
						return false;
					bool isTypeArgumentList = Copyright_LorriVik_g3781._g3812(rest, end + 1, "Of", true, true, true);
					if (!isTypeArgumentList)
						break;
					end = close + 1;
				}
				else if (rest[end] == ' ' && Copyright_LorriVik_g3781._g3812(rest, end, "With", true, true, true))
					break;
				else
					end++;
			}
			vbTypeText = rest.Substring(0, end).Trim();
			if (Copyright_LorriVik_g3781._g3812(rest, end, '{', true) || (end < rest.Length && rest[end] == '(' && rest.IndexOf('{', end) > -1 && Copyright_LorriVik_g3781._g3812(rest, _g373.Copyright_LorriVik_g381(rest, end) + 1, '{', true)))
				vbTypeText += "()";
			return vbTypeText.Length > 0;
		}
		foreach (string castFunction in new[] { "CType", "DirectCast", "TryCast" })
		{
			if (Copyright_LorriVik_g3781._g3812(text, 0, castFunction, false, true, true))
			{
				int open = text.IndexOf('(');
				if (open < 0 || _g373.Copyright_LorriVik_g381(text, open) != text.Length - 1)
					return false;
				string[] arguments = Copyright_LorriVik_g3781._g3832(_g373._g378(text, open), ',', false);
				if (arguments.Length != 2)
					return false;
				vbTypeText = arguments[1].Trim();
				return vbTypeText.Length > 0;
			}
		}
		return false;
	}

	/// <summary>
	/// The VB runtime's functions of a string whose result is a number or a string.
	/// </summary>
	private static readonly Dictionary<string, _g409> RuntimeFunctionTypes = new Dictionary<string, _g409>
	{
		{ "Len", _g409.Int }, { "InStr", _g409.Int }, { "InStrRev", _g409.Int }, { "Asc", _g409.Int }, { "AscW", _g409.Int },
		{ "Left", _g409.String }, { "Right", _g409.String }, { "Mid", _g409.String }, { "LCase", _g409.String }, { "UCase", _g409.String },
		{ "LTrim", _g409.String }, { "RTrim", _g409.String }, { "StrReverse", _g409.String }
	};

	/// <summary>
	/// The type returned by a whole-expression call of a VB conversion function ("CInt(x)") or of
	/// a VB runtime function of a string ("Len(s)").
	/// </summary>
	private static _g409 ConversionType(string text)
	{
		int open = text.IndexOf('(');
		if (open < 1 || _g373.Copyright_LorriVik_g381(text, open) != text.Length - 1)
			return _g409.None;
		string name = text.Substring(0, open).Trim();
		_g409 type;
		return RuntimeFunctionTypes.TryGetValue(name, out type) ? type : ConversionFunctionType(name);
	}

	/// <summary>
	/// The type a VB conversion function (CInt, CStr, ...) returns; None for any other name.
	/// </summary>
	internal static _g409 ConversionFunctionType(string name)
	{
		foreach (_g3390 entry in _entryList)
		{
			if (entry.Name == name)
				return entry.Type;
		}
		return _g409.None;
	}

	/// <summary>
	/// The type of "q.Member" or "q.Member(...)" when Member belongs to String, to arrays, to
	/// collections or to every object.
	/// </summary>
	private static bool TryMemberType(string text, bool javaForm, out string typeName)
	{
		typeName = "";
		string memberText = text;
		if (Copyright_LorriVik_g911.Copyright_LorriVik_g916(memberText, ')'))
		{
			int open = _g373.Copyright_LorriVik_g386(memberText, memberText.Length - 1);
			if (open < 1)
				return false;
			memberText = memberText.Substring(0, open);
		}
		int dot = memberText.LastIndexOf('.');
		if (dot < 1)
			return false;
		string qualifier = memberText.Substring(0, dot);
		string member = memberText.Substring(dot + 1).Trim();

		string qualifierType, qualifierTypeArguments, qualifierArrayBrackets;
		if (!_g152(qualifier, out qualifierType, out qualifierTypeArguments, out qualifierArrayBrackets, false, true))
			return false;

		// A field of a type of the converted code has the type it was declared with.
		if (qualifierArrayBrackets.Length == 0 && qualifierTypeArguments.Length == 0)
		{
			List<TypeDeclarationInfo_g> fields = MemberSymbolTable.Instance._g133("", qualifierType, 0);
			TypeDeclarationInfo_g field = fields == null ? null : fields.Find(candidate => Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(candidate.Name, member));
			if (field != null && field.TypeInfo != null && field.TypeInfo.VbTypeName.Length > 0 && field.TypeInfo.VbTypeArguments.Length == 0 && field.TypeInfo.ArrayRank.Length == 0)
			{
				typeName = javaForm ? TypeNameConversion.ConvertTypeName(field.TypeInfo.VbTypeName) : field.TypeInfo.VbTypeName;
				return true;
			}
		}

		_g435 entry;
		if (qualifierArrayBrackets.Length > 0)
			_memberTable2.TryGetValue(member, out entry);
		else if (_g3430(qualifierType) == _g409.String)
			_memberTable1.TryGetValue(member, out entry);
		else if (qualifierTypeArguments.Length > 0)
			_memberTable3.TryGetValue(member, out entry);
		else
			entry = null;
		if (entry == null)
			_memberTable4.TryGetValue(member, out entry);
		if (entry == null)
			return false;
		typeName = javaForm ? _g3435(entry.Type) : VbTypeName(entry.Type);
		return true;
	}

	private static _g409 LiteralType(string value)
	{
		string text = value.Trim();
		if (text.Length == 0)
			return _g409.None;
		if (text[0] == '"')
		{
			if (Copyright_LorriVik_g911._g919(text, "\"c") || Copyright_LorriVik_g911._g919(text, "\"C"))
				return _g409.Char;
			return Copyright_LorriVik_g911.Copyright_LorriVik_g916(text, '"') && text.Length > 1 ? _g409.String : _g409.None;
		}
		if (text[0] == '\'')
			return text.Length >= 3 && Copyright_LorriVik_g911.Copyright_LorriVik_g916(text, '\'') ? _g409.Char : _g409.None;
		if (text == "True" || text == "False" || text == "true" || text == "false")
			return _g409.Boolean;
		if (text[0] == '#' && text.Length > 2 && text[text.Length - 1] == '#')
			return _g409.Date;
		return NumericLiteralType(text);
	}

	private static _g409 NumericLiteralType(string text)
	{
		if (text[0] == '-' || text[0] == '+')
			text = text.Substring(1).TrimStart();
		if (text.Length == 0)
			return _g409.None;
		bool isHex = Copyright_LorriVik_g911._g917(text.ToUpperInvariant(), "&H") || Copyright_LorriVik_g911._g917(text.ToUpperInvariant(), "&O") || Copyright_LorriVik_g911._g917(text.ToLowerInvariant(), "0x");
		if (!isHex && !char.IsDigit(text[0]) && !(text[0] == '.' && text.Length > 1 && char.IsDigit(text[1])))
			return _g409.None;

		int end = isHex ? 2 : 0;
		bool isFloating = false;
		while (end < text.Length)
		{
			char c = text[end];
			if (char.IsDigit(c) || (isHex && Uri.IsHexDigit(c)))
				end++;
			else if (!isHex && (c == '.' || ((c == 'E' || c == 'e') && end > 0)))
			{
				isFloating = true;
				end++;
				if ((c == 'E' || c == 'e') && end < text.Length && (text[end] == '-' || text[end] == '+'))
					end++;
			}
			else
				break;
		}
		string suffix = text.Substring(end);
		switch (suffix)
		{
			case "":
				if (isFloating)
					return _g409.Double;
				long number;
				if (!isHex && long.TryParse(text, out number) && (number > int.MaxValue || number < int.MinValue))
					return _g409.Long;
				return _g409.Int;
			case "S": case "s": return _g409.Short;
			case "I": case "i": case "%": return _g409.Int;
			case "L": case "l": case "&": return _g409.Long;
			case "D": case "@": return _g409.Decimal;
			case "d": return _g409.Double;
			case "F": case "f": case "!": return _g409.Float;
			case "R": case "r": case "#": return _g409.Double;
			case "US": case "us": return _g409.UnsignedShort;
			case "UI": case "ui": return _g409.UnsignedInt;
			case "UL": case "ul": return _g409.UnsignedLong;
			case "SB": case "sb": return _g409.SByte;
			default: return _g409.None;
		}
	}
}
