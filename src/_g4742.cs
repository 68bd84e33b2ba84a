using System.Collections.Generic;
using System.Text;

/// <summary>
/// One field, property, method or constructor of a library type as a catalogue read it: its
/// kind, type (name, generic argument text and array suffix), declaring type, parameters and
/// access flags.
/// </summary>
internal sealed class _g4742
{
	public MemberCategory Kind { get; private set; }
	/// <summary>
	/// The member name, with an "@" prefix when it collides with a keyword.
	/// </summary>
	public string Name { get; private set; }
	/// <summary>
	/// The field or property type, or the method's return type ("" when it returns nothing).
	/// </summary>
	public string TypeName { get; private set; }
	public string GenericArguments { get; private set; }
	public string ArraySuffix { get; private set; }
	public bool IsProtected { get; private set; }
	public bool IsStatic { get; private set; }
	public string DeclaringType { get; private set; }
	public string DeclaringTypeFullName { get; private set; }
	public int DeclaringTypeArity { get; private set; }
	public bool CanRead { get; private set; }
	public bool CanWrite { get; private set; }
	/// <summary>
	/// Null for fields, properties and methods without parameters.
	/// </summary>
	public List<VBToJavaConverter.ConvertedParameter> Parameters { get; private set; }
	public int RequiredParameterCount { get; private set; }
	/// <summary>
	/// Where the member's type sits among the declaring type's generic parameters.
	/// </summary>
	public _g787 TypePosition { get; private set; }
	public bool IsFunction { get; private set; }
	public bool IsFromSystemAssembly { get; private set; }
	public bool IsAbstract { get; private set; }
	public bool IsGeneric { get; private set; }
	/// <summary>
	/// The overloads of the same name read before this one.
	/// </summary>
	public List<_g4742> EarlierOverloads { get; private set; } = new List<_g4742>();

	public _g4742(MemberCategory kind, string name, string typeName, bool isProtected, bool isStatic, string declaringType, string declaringTypeFullName, int declaringTypeArity, bool canRead, bool canWrite, string genericArguments, string arraySuffix, List<VBToJavaConverter.ConvertedParameter> parameters, int requiredParameterCount, _g787 typePosition, bool isFunction, bool isFromSystemAssembly, bool isAbstract, bool isGeneric)
	{
		Kind = kind;
		Name = name;
		TypeName = typeName;
		IsProtected = isProtected;
		IsStatic = isStatic;
		DeclaringType = declaringType;
		DeclaringTypeFullName = declaringTypeFullName;
		DeclaringTypeArity = declaringTypeArity;
		CanRead = canRead;
		CanWrite = canWrite;
		GenericArguments = genericArguments;
		ArraySuffix = arraySuffix;
		Parameters = parameters;
		RequiredParameterCount = requiredParameterCount;
		TypePosition = typePosition;
		IsFunction = isFunction;
		IsFromSystemAssembly = isFromSystemAssembly;
		IsAbstract = isAbstract;
		IsGeneric = isGeneric;
	}

	public int ParameterCount
	{
		get
		{
			return Parameters == null ? 0 : Parameters.Count;
		}
	}

	/// <summary>
	/// The name code writes for the member: without the keyword "@" prefix.
	/// </summary>
	public string _g163
	{
		get
		{
			return Name.Length > 0 && Name[0] == '@' ? Name.Substring(1) : Name;
		}
	}

	/// <summary>
	/// The member's type as the symbol table files it. A pointer or by-ref type has no Java form,
	/// which isUnsupported reports.
	/// </summary>
	public void GetReturnType(out string typeName, out string arraySuffix, out string genericArguments, out bool isUnsupported)
	{
		typeName = TypeName;
		arraySuffix = ArraySuffix;
		genericArguments = GenericArguments;
		isUnsupported = TypeName.IndexOf('*') > -1 || TypeName.IndexOf('&') > -1;
	}

	/// <summary>
	/// Java spellings of the framework's constant fields, by declaring type and field name.
	/// </summary>
	private static readonly Dictionary<string, string> FrameworkFields = new Dictionary<string, string>()
	{
		{ "System.Int32.MaxValue", "Integer.MAX_VALUE" }, { "System.Int32.MinValue", "Integer.MIN_VALUE" },
		{ "System.Int64.MaxValue", "Long.MAX_VALUE" }, { "System.Int64.MinValue", "Long.MIN_VALUE" },
		{ "System.Int16.MaxValue", "Short.MAX_VALUE" }, { "System.Int16.MinValue", "Short.MIN_VALUE" },
		{ "System.Byte.MaxValue", "255" }, { "System.Byte.MinValue", "0" },
		{ "System.Double.MaxValue", "Double.MAX_VALUE" }, { "System.Double.MinValue", "-Double.MAX_VALUE" }, { "System.Double.Epsilon", "Double.MIN_VALUE" },
		{ "System.Double.NaN", "Double.NaN" }, { "System.Double.PositiveInfinity", "Double.POSITIVE_INFINITY" }, { "System.Double.NegativeInfinity", "Double.NEGATIVE_INFINITY" },
		{ "System.Single.MaxValue", "Float.MAX_VALUE" }, { "System.Single.MinValue", "-Float.MAX_VALUE" }, { "System.Single.Epsilon", "Float.MIN_VALUE" },
		{ "System.Single.NaN", "Float.NaN" }, { "System.Single.PositiveInfinity", "Float.POSITIVE_INFINITY" }, { "System.Single.NegativeInfinity", "Float.NEGATIVE_INFINITY" },
		{ "System.Char.MaxValue", "Character.MAX_VALUE" }, { "System.Char.MinValue", "Character.MIN_VALUE" },
		{ "System.Math.PI", "Math.PI" }, { "System.Math.E", "Math.E" }
	};

	/// <summary>
	/// Java spellings of the framework's static methods that Java has under another name, by
	/// declaring type and method name; a name ending in "/1" only for a call of one argument (VB's
	/// further arguments fill the first one's placeholders, sort a second array, index a string or
	/// round to digits). Math.Round and Math.rint both round half to even.
	/// </summary>
	private static readonly Dictionary<string, string> FrameworkMethods = new Dictionary<string, string>()
	{
		{ "System.Math.Abs", "Math.abs" }, { "System.Math.Max", "Math.max" }, { "System.Math.Min", "Math.min" }, { "System.Math.Sqrt", "Math.sqrt" },
		{ "System.Math.Pow", "Math.pow" }, { "System.Math.Floor", "Math.floor" }, { "System.Math.Ceiling", "Math.ceil" }, { "System.Math.Exp", "Math.exp" },
		{ "System.Math.Log10", "Math.log10" }, { "System.Math.Sin", "Math.sin" }, { "System.Math.Cos", "Math.cos" }, { "System.Math.Tan", "Math.tan" },
		{ "System.Math.Atan", "Math.atan" }, { "System.Math.Atan2", "Math.atan2" }, { "System.Math.Round/1", "Math.rint" },
		{ "System.Console.WriteLine/1", "System.out.println" }, { "System.Console.Write/1", "System.out.print" }, { "System.Array.Sort/1", "java.util.Arrays.sort" },
		{ "System.Char.IsDigit/1", "Character.isDigit" }, { "System.Char.IsLetter/1", "Character.isLetter" }, { "System.Char.IsLetterOrDigit/1", "Character.isLetterOrDigit" },
		{ "System.Char.IsWhiteSpace/1", "Character.isWhitespace" }, { "System.Char.IsUpper/1", "Character.isUpperCase" }, { "System.Char.IsLower/1", "Character.isLowerCase" },
		{ "System.Char.ToUpper/1", "Character.toUpperCase" }, { "System.Char.ToLower/1", "Character.toLowerCase" }
	};
	/// <summary>
	/// VB's own names of framework types, as code may qualify their members with them (Char's also
	/// as Java's wrapper class, which a qualifying "char" has become).
	/// </summary>
	private static readonly Dictionary<string, string> VbTypeNames = new Dictionary<string, string>()
	{
		{ "Integer", "System.Int32" }, { "Long", "System.Int64" }, { "Short", "System.Int16" }, { "Byte", "System.Byte" }, { "Double", "System.Double" },
		{ "Single", "System.Single" }, { "Char", "System.Char" }, { "String", "System.String" }, { "Character", "System.Char" }
	};

	/// <summary>
	/// Whether a call with that many arguments can reach this method or constructor.
	/// </summary>
	private bool Accepts(int argumentCount)
	{
		// Only a last parameter that is an array can take the extra arguments of a ParamArray.
		bool takesMore = ParameterCount > 0 && Parameters[ParameterCount - 1].ArraySuffix.Length > 0;
		return argumentCount >= RequiredParameterCount && (argumentCount <= ParameterCount || takesMore);
	}

	/// <summary>
	/// The argument list that Java needs for a call with these arguments: the optional parameters
	/// the call leaves out are given their default values, since Java has no optional parameters.
	/// </summary>
	private string CompleteArguments(List<string> arguments)
	{
		List<string> completed = new List<string>(arguments);
		for (int index = 0; index < completed.Count && index < ParameterCount; index++)
		{
			if (completed[index].Trim().Length == 0 && Parameters[index].IsOptional && Parameters[index].DefaultValue.Length > 0)
			{
				completed[index] = Parameters[index].DefaultValue;
			}
		}
		for (int index = completed.Count; index < ParameterCount; index++)
		{
			if (!Parameters[index].IsOptional || Parameters[index].DefaultValue.Length == 0)
			{
				break;
			}
			completed.Add(Parameters[index].DefaultValue);
		}
		for (int index = 0; index < completed.Count; index++)
		{
			completed[index] = completed[index].Trim();
		}
		return string.Join(", ", completed);
	}

	/// <summary>
	/// Rewrites the argument list whose '(' is at open when it matches this method or constructor
	/// by number of arguments. Returns whether it matched.
	/// </summary>
	private bool ConvertArgumentList(ref string text, int open)
	{
		int close = _g373.Copyright_LorriVik_g381(text, open);
		if (close == -1)
		{
			return false;
		}
		string argumentText = _g373._g379(text, open, close);
		List<string> arguments = new List<string>();
		if (argumentText.Trim().Length > 0)
		{
			arguments.AddRange(Copyright_LorriVik_g3781._g3832(argumentText, ',', false));
		}
		if (!Accepts(arguments.Count))
		{
			return false;
		}
		if (Parameters == null || Parameters.Count == 0)
		{
			return true;
		}
		string completed = CompleteArguments(arguments);
		if (completed != string.Join(", ", arguments.ConvertAll(argument => argument.Trim())))
		{
			text = text.Substring(0, open + 1) + completed + text.Substring(close);
		}
		return true;
	}

	/// <summary>
	/// A constructor call "new T(arguments)" whose '(' is at position.
	/// </summary>
	public bool _g4749(ref string text, int start, string suffix, int position, StringBuilder output, List<string> lines, ref int lineIndex, Dictionary<string, int> counts, ref bool changed, bool flag, bool isSystem, Command1__Converter.ConversionState context)
	{
		if (start < 0 || position >= text.Length || text[position] != '(')
		{
			return false;
		}
		return ConvertArgumentList(ref text, position);
	}

	/// <summary>
	/// A call ".Name(arguments)" whose name starts at position; a static framework method that
	/// Java names otherwise takes its Java name ("Math.Max(a, b)" gives "Math.max(a, b)").
	/// </summary>
	public bool _g4750(ref string text, int position, string qualifier, bool flag, StringBuilder output, List<string> lines, ref int lineIndex, Dictionary<string, int> counts, ref bool changed, bool secondFlag, bool isSystem, Command1__Converter.ConversionState context)
	{
		string name = Copyright_LorriVik_g2486._g2495(text, position);
		if (!string.Equals(name, _g163, System.StringComparison.OrdinalIgnoreCase))
		{
			return false;
		}
		int open = text.IndexOf(name, position) + name.Length;
		// A call through a library type's name reaches only that type's shared methods.
		string typeName = position > 1 && text[position - 1] == '.' ? Copyright_LorriVik_g2486._g2493(text, position - 2) : "";
		bool throughType = typeName.Length > 0 && MemberSymbolTable.Instance.FindVariable(typeName) == null && (VbTypeNames.ContainsKey(typeName) || CommonTypeMap.Instance.FindType(typeName, 0) != null);
		if (open >= text.Length || text[open] != '(' || throughType && (!IsStatic || !NamesDeclaringType(typeName)) || !ConvertArgumentList(ref text, open))
		{
			return false;
		}
		string java;
		string method = DeclaringTypeFullName + "." + Name;
		int argumentCount = Copyright_LorriVik_g3781._g3832(_g373._g379(text, open, _g373.Copyright_LorriVik_g381(text, open)), ',', false).Length;
		if (throughType && isSystem && (FrameworkMethods.TryGetValue(method, out java) || FrameworkMethods.TryGetValue(method + "/" + argumentCount, out java)))
		{
			text = text.Substring(0, position - 1 - typeName.Length) + java + text.Substring(open);
		}
		return true;
	}

	/// <summary>
	/// A function that VB calls without an argument list (".Trim"); Java needs "()" and any
	/// default arguments.
	/// </summary>
	public bool _g4619(ref string text, bool flag, bool isSystem, string qualifier, List<string> lines, ref int lineIndex, string memberName, ref int position)
	{
		int end = position + memberName.Length;
		if (RequiredParameterCount > 0 || IsGeneric || !IsReachableFrom(text, position) || end > text.Length || (end < text.Length && (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(text, end) == '(' || Copyright_LorriVik_g2486._g2488(text[end]))))
		{
			return false;
		}
		text = text.Substring(0, end) + "(" + (ParameterCount > 0 ? CompleteArguments(new List<string>()) : "") + ")" + text.Substring(end);
		return true;
	}

	/// <summary>
	/// A property of an assembly that is not the framework's: the converted assembly has a getter
	/// and a setter for it, so ".P" becomes ".getP()" and ".P = v" ".setP(v)". Framework
	/// properties are left to the type's own rewrites.
	/// </summary>
	public bool _g4620(ref string text, bool flag, bool isSystem, string qualifier, List<string> lines, ref int lineIndex, string memberName, ref int position)
	{
		int end = position + memberName.Length;
		if (isSystem || !IsReachableFrom(text, position) || (end < text.Length && (Copyright_LorriVik_g2486._g2488(text[end]) || Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(text, end) == '(')))
		{
			return false;
		}
		string rest = text.Substring(end).TrimStart();
		if (CanWrite && rest.StartsWith("=") && !rest.StartsWith("=="))
		{
			string value = rest.Substring(1).Trim();
			string terminator = value.EndsWith(";") ? ";" : "";
			value = value.Substring(0, value.Length - terminator.Length).TrimEnd();
			text = text.Substring(0, position) + "set" + memberName + "(" + value + ")" + terminator;
			return true;
		}
		if (!CanRead)
		{
			return false;
		}
		text = text.Substring(0, position) + "get" + memberName + "()" + text.Substring(end);
		return true;
	}

	/// <summary>
	/// A constant field of the framework written with its type ("Integer.MaxValue", "String.Empty")
	/// becomes its Java counterpart. Other fields keep their names.
	/// </summary>
	public bool ElvaLin_g4621(ref string text, bool flag, bool isSystem, string qualifier, List<string> lines, ref int lineIndex, string memberName, ref int position)
	{
		string java;
		if (!isSystem || !IsStatic || !FrameworkFields.TryGetValue(DeclaringTypeFullName + "." + Name, out java) || position < 2 || text[position - 1] != '.')
		{
			return false;
		}
		string typeName = Copyright_LorriVik_g2486._g2493(text, position - 2);
		if (!NamesDeclaringType(typeName))
		{
			return false;
		}
		int typeStart = position - 1 - typeName.Length;
		// Java spells some of them as VB does ("Math.PI"): then there is nothing to convert.
		if (java == typeName + "." + memberName)
		{
			return false;
		}
		text = text.Substring(0, typeStart) + java + text.Substring(position + memberName.Length);
		position = typeStart;
		return true;
	}

	/// <summary>
	/// A shared member is reached through its type's name, so the name before the dot must be that
	/// type (short, full, or VB's own name for it). An instance member is reached through any
	/// expression.
	/// </summary>
	private bool IsReachableFrom(string text, int position)
	{
		if (!IsStatic)
		{
			return true;
		}
		return position >= 2 && text[position - 1] == '.' && NamesDeclaringType(Copyright_LorriVik_g2486._g2493(text, position - 2));
	}

	private bool NamesDeclaringType(string typeName)
	{
		string fullName;
		if (VbTypeNames.TryGetValue(typeName, out fullName))
		{
			return fullName == DeclaringTypeFullName;
		}
		return typeName == DeclaringType || typeName == DeclaringTypeFullName || DeclaringTypeFullName.EndsWith("." + typeName);
	}

	public void _g182(List<_g4742> earlierOverloads)
	{
		EarlierOverloads = new List<_g4742>(earlierOverloads);
	}
}
