using System.Collections.Generic;
using VBToJavaConverter;

/// <summary>
/// Decides whether a name found in a line is a call of one particular method of the converted
/// code: where the call starts and ends, what qualifies it, and whether its qualifier and its
/// number of arguments fit that method.
/// </summary>
internal static class CallMatcher
{
	private static readonly string[] SelfQualifiers = { "this", "Me", "MyClass", "super", "MyBase" };

	/// <summary>
	/// Reads the call whose name starts at position: the expression before a '.' in front of the
	/// name (qualifier), where the whole qualified call starts, the type arguments written after
	/// the name ("(Of T)" or "&lt;T&gt;") and the end of the call (after its argument list, or after
	/// the name when it has none). False when position holds no whole name.
	/// </summary>
	public static bool TryFindCall(string code, string name, int position, MethodSignature signature, out string qualifier, out int statementStart, out int callEnd, out string typeArguments)
	{
		qualifier = "";
		typeArguments = "";
		statementStart = position;
		callEnd = position;
		if (position < 0 || position + name.Length > code.Length || position + name.Length < code.Length && Copyright_LorriVik_g2486._g2488(code[position + name.Length]))
			return false;
		int before = position - 1;
		while (before >= 0 && code[before] == ' ')
			before--;
		if (before >= 0 && code[before] == '.')
		{
			string text = code.Substring(0, before).TrimEnd();
			qualifier = _g3062._g3125(text, text.Length, OperatorPrecedence.UnaryOps).Trim();
			if (qualifier.Length > 0)
				statementStart = text.Length - qualifier.Length;
		}
		int end = position + name.Length;
		int next = SkipBlanks(code, end);
		if (next < code.Length && code[next] == '<')
		{
			int close = _g373._g403(code, next);
			if (close > -1)
			{
				typeArguments = code.Substring(next, close + 1 - next);
				end = close + 1;
				next = SkipBlanks(code, end);
			}
		}
		else if (next < code.Length && code[next] == '(' && Copyright_LorriVik_g3781._g3812(code, next + 1, "Of", true, true, true))
		{
			int close = _g373.Copyright_LorriVik_g381(code, next);
			if (close > -1)
			{
				typeArguments = code.Substring(next, close + 1 - next);
				end = close + 1;
				next = SkipBlanks(code, end);
			}
		}
		if (next < code.Length && code[next] == '(')
		{
			int close = _g373.Copyright_LorriVik_g381(code, next);
			if (close == -1)
				return false;
			end = close + 1;
		}
		callEnd = end;
		return true;
	}

	/// <summary>
	/// Whether the call read by TryFindCall is one of this method: at class level it is unqualified
	/// or qualified by the object itself or its type; at global level the qualifier names the
	/// declaring type, or is a variable of that type (any qualifier of unknown type for an instance
	/// member), and a module member may be called unqualified. A private member is reached only from
	/// its own type. The arguments must fit the parameters; arguments given to a member without
	/// parameters index its result, unless a same-named overload needs arguments (hasArityConflict).
	/// isStaticContext is the main pass's declaration-line flag (see IsDeclaredName).
	/// </summary>
	public static bool IsMatchingCall(string code, string name, int position, Scope scope, bool isStatic, string declaringTypeName, string declaringTypeKey, string accessibility,
		string qualifier, string contextTypeName, MethodSignature signature, bool isStaticContext, CodeOrigin origin, List<ConvertedParameter> parameters, string typeParameters,
		bool isFunction, bool hasArityConflict, bool isVoid)
	{
		return QualifierFits(scope, isStatic, declaringTypeName, declaringTypeKey, accessibility, qualifier, contextTypeName, IsDeclaredName(code, position, isStaticContext))
			&& ArgumentsFit(code, name, position, signature, parameters, hasArityConflict);
	}

	/// <summary>
	/// The same test for a variable of the converted code (a delegate variable called by name):
	/// only its qualifier decides. The declaring type comes with the file it is declared in.
	/// </summary>
	public static bool IsMatchingCall(string code, string name, int position, Scope scope, bool isStatic, string declaringTypeName, string fileName, string accessibility,
		string qualifier, string contextTypeName, string variableName, bool isStaticContext, CodeOrigin origin, List<ConvertedParameter> parameters,
		bool isFunction, bool hasArityConflict, bool isVoid, bool isLeftSide)
	{
		return QualifierFits(scope, isStatic, declaringTypeName, "", accessibility, qualifier, contextTypeName, IsDeclaredName(code, position, isStaticContext));
	}

	/// <summary>
	/// The same test for a field or local variable read by name: its qualifier must fit, and an
	/// argument list after the name belongs to it only when the variable takes one (an array, an
	/// indexed collection or string, a delegate). An unqualified name of a local or parameter is
	/// that variable: it hides a field of that name.
	/// </summary>
	public static bool IsMatchingCall(string code, string name, int position, Scope scope, bool isStatic, string declaringTypeName, string fileName, string accessibility,
		string qualifier, string contextTypeName, bool isStaticContext, CodeOrigin origin, bool takesArguments)
	{
		if (scope != Scope.Local && qualifier.Length == 0 && (MemberSymbolTable.Instance.IsLocalVariableName(name) || MemberSymbolTable.Instance.IsParameterName(name)) || IsDeclaredType(code, position, name))
			return false;
		return QualifierFits(scope, isStatic, declaringTypeName, "", accessibility, qualifier, contextTypeName, IsDeclaredName(code, position, isStaticContext))
			&& (takesArguments || Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(code, position + name.Length) != '(');
	}

	/// <summary>
	/// Whether the occurrence of a module-level variable's name at position (found by a search that
	/// is not bound to whole words) is a reference to it: a whole name, standing alone or at the
	/// head of a dotted expression, or qualified by the name of a type of the converted code
	/// ("Module1.total"), but not a member of some other object ("order.total").
	/// </summary>
	public static bool IsGlobalReference(string code, string name, int position, bool isStaticContext, bool takesArguments)
	{
		int end = position + name.Length;
		if (position > 0 && IsNameCharacter(code[position - 1]) || end < code.Length && IsNameCharacter(code[end]))
			return false;
		if (!takesArguments && Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(code, end) == '(')
			return false;
		if (Copyright_LorriVik_g3781._g3853(code, position - 1) != '.')
			return true;
		int dot = code.LastIndexOf('.', position - 1);
		string qualifier = _g3062._g3125(code, dot, OperatorPrecedence.UnaryOps).Trim();
		return qualifier.Length > 0 && MemberSymbolTable.Instance.FindType(qualifier) != null;
	}

	/// <summary>
	/// On a declaration line (isDeclaration) the names before " = " are the ones declared, which may
	/// shadow a member of the type; the initializer after it reads the members as any other line.
	/// </summary>
	private static bool IsDeclaredName(string code, int position, bool isDeclaration)
	{
		int initializer = Copyright_LorriVik_g3781._g3835(code, " = ", 0, false, true);
		return isDeclaration && (initializer == -1 || position < initializer);
	}

	/// <summary>
	/// True when the name at position is the type of a Java declaration, the first word of the
	/// statement followed by the declared name ("Item item = ..." or "for (Item item : items)"):
	/// it names the type, not a variable spelled the same in another case.
	/// </summary>
	private static bool IsDeclaredType(string code, int position, string name)
	{
		int end = position + name.Length;
		if (end >= code.Length || code[end] != ' ' || !IsNameCharacter(Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(code, end)))
			return false;
		string before = code.Substring(0, position).Trim();
		return before.Length == 0 || before == "final" || before.EndsWith("for (");
	}

	private static bool IsNameCharacter(char c)
	{
		return char.IsLetterOrDigit(c) || c == '_';
	}

	/// <summary>
	/// TryFindCall for a variable called by name (variableName is the variable's own name); the
	/// type arguments come back in the last argument.
	/// </summary>
	public static bool TryFindCall(string code, string name, int position, string variableName, out string qualifier, out int statementStart, out int callEnd, out string typeArguments)
	{
		return TryFindCall(code, name, position, (MethodSignature)null, out qualifier, out statementStart, out callEnd, out typeArguments);
	}

	/// <summary>
	/// TryFindCall for a variable or field reference, which takes no type arguments. Its range ends
	/// after the name: an argument list after a variable is an index or a delegate call, which the
	/// variable's type info converts.
	/// </summary>
	public static bool TryFindCall(string code, string name, int position, out string qualifier, out int statementStart, out int nameEnd)
	{
		nameEnd = position + name.Length;
		return TryFindCall(code, name, position, (MethodSignature)null, out qualifier, out statementStart, out int _, out string _);
	}

	private static bool QualifierFits(Scope scope, bool isStatic, string declaringTypeName, string declaringTypeKey, string accessibility, string qualifier, string contextTypeName, bool isDeclaredName)
	{
		if (scope == Scope.Local)
			return qualifier.Length == 0;
		if (scope == Scope.ClassLevel)
		{
			if (qualifier.Length > 0 && !IsSelf(qualifier) && !NamesType(qualifier, declaringTypeName, declaringTypeKey))
				return false;
			return qualifier.Length > 0 || !isDeclaredName || isStatic || declaringTypeName != contextTypeName;
		}
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(accessibility, "Private") && !Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(contextTypeName, declaringTypeName))
			return false;
		if (qualifier.Length > 0 && !NamesType(qualifier, declaringTypeName, declaringTypeKey))
		{
			if (isStatic || IsSelf(qualifier))
				return false;
			if (MemberSymbolTable.Instance._g3038(qualifier, out string variableType, out string _, out string _)
				&& !Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(_g3062._g3109(variableType), _g3062._g3109(declaringTypeName)))
				return false;
		}
		return true;
	}

	private static bool ArgumentsFit(string code, string name, int position, MethodSignature signature, List<ConvertedParameter> parameters, bool hasArityConflict)
	{
		int count = parameters == null ? 0 : parameters.Count;
		int required = parameters == null ? 0 : parameters.FindAll(parameter => !parameter.IsOptional).Count;
		bool hasVarArgs = signature != null && signature.HasVarArgs;
		if (hasVarArgs && required > 0)
			required--;
		int open = CodeScanner.FindArgumentListStart(code, position, name, out string _);
		int arguments = 0;
		if (open > -1)
		{
			string list = _g373._g378(code, open);
			arguments = list.Trim().Length == 0 ? 0 : Copyright_LorriVik_g3781._g3832(list, ',', false).Length;
		}
		if (count == 0)
			return arguments == 0 || !hasArityConflict;
		return arguments >= required && (arguments <= count || hasVarArgs);
	}

	private static bool IsSelf(string qualifier)
	{
		foreach (string self in SelfQualifiers)
		{
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(qualifier, self))
				return true;
		}
		return false;
	}

	/// <summary>"Outer.Inner", "Inner" or "Namespace.Outer.Inner" for the type Outer.Inner.</summary>
	private static bool NamesType(string qualifier, string declaringTypeName, string declaringTypeKey)
	{
		if (declaringTypeName.Length == 0)
			return false;
		return Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(qualifier, declaringTypeName) || Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(qualifier, _g3062._g3109(declaringTypeName))
			|| declaringTypeKey.Length > 0 && Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(qualifier, declaringTypeKey + "." + declaringTypeName);
	}

	private static int SkipBlanks(string text, int index)
	{
		while (index < text.Length && text[index] == ' ')
			index++;
		return index;
	}
}
