using System.Collections.Generic;

/// <summary>
/// What the main pass knows about the method, property, constructor or operator it is converting:
/// what the VB header says, the Java return type, where it is inside a property's accessors, and
/// the result variable of VB's "FunctionName = value" style, which Java replaces by a local
/// "tempFunctionName" or by a direct return.
/// </summary>
internal abstract partial class MemberDeclarationBase
{
	/// <summary>Whether some assignment to the member's name needs the result variable.</summary>
	private bool usesResultVariable;

	/// <summary>The indentation of the header or Get line whose body was last read for the result variable.</summary>
	private string resultIndentation = "";

	public string MethodName { get; private set; } = "";

	/// <summary>The header's indentation, which a static local moved to class level takes.</summary>
	public string _g3649 { get; private set; } = "";

	public bool IsConstructor { get; private set; }

	public bool IsOperator { get; private set; }

	public bool IsProperty { get; private set; }

	/// <summary>A Function: it returns a value (operators and properties are told apart by their own flags).</summary>
	public bool IsFunction { get; private set; }

	public bool IsShared { get; private set; }

	public bool IsMustOverride { get; private set; }

	public bool IsOverrides { get; private set; }

	public bool IsOverridable { get; private set; }

	public bool IsNotOverridable { get; private set; }

	public bool IsInterfaceMember { get; private set; }

	/// <summary>The VB access modifier of the header as written ("Public", "Friend", ...), or "".</summary>
	public string AccessModifier { get; private set; } = "";

	/// <summary>The members named by the header's Implements clause ("I.F"), or null without one.</summary>
	public List<string> ImplementedMembers { get; private set; }

	public bool InGetter { get; private set; }

	public bool InSetter { get; private set; }

	/// <summary>The indentation width of the property header and of its Get and Set lines.</summary>
	public int PropertyIndent { get; private set; }

	public int GetterIndent { get; private set; }

	public int SetterIndent { get; private set; }

	/// <summary>The Java access of a Set line that has its own modifier ("Private Set"), or "".</summary>
	public string SetterAccessModifier { get; private set; } = "";

	/// <summary>The name the Set line gives its value parameter, or "" for the implicit "Value".</summary>
	public string SetterParameterName { get; private set; } = "";

	/// <summary>The text between the header's parentheses, as VB wrote it.</summary>
	public string ParameterText { get; protected set; } = "";

	public int ParameterCount { get; protected set; }

	public bool HasGetter { get; protected set; }

	public bool HasSetter { get; protected set; }

	public bool IsDefaultProperty { get; protected set; }

	public bool IsParameterizedProperty { get; protected set; }

	/// <summary>The VB return type without its type arguments and array ranks.</summary>
	public string ReturnTypeName { get; protected set; } = "";

	/// <summary>The type arguments of the VB return type as written ("(Of T)"), or "".</summary>
	public string ReturnTypeSuffix { get; protected set; } = "";

	/// <summary>The array ranks of the VB return type as written ("()"), or "".</summary>
	public string ReturnTypeBounds { get; protected set; } = "";

	/// <summary>
	/// The Java array brackets of the return type ("[]"), or "". MethodDeclaration's names for this
	/// and JavaArrayBrackets are the other way round: its header conversion fills this one from
	/// the array ranks (Copyright_LorriVik_g4171._g4269) and JavaArrayBrackets from the type
	/// arguments (_g4650._g4685), and writes "type + JavaArrayBrackets + GenericArguments".
	/// </summary>
	public string GenericArguments { get; protected set; } = "";

	/// <summary>True when the return type is an array (GenericArguments holds its brackets).</summary>
	public bool HasGenericReturnType { get; protected set; }

	/// <summary>The Java type arguments of the return type ("&lt;T&gt;"), or "" (see GenericArguments).</summary>
	public string JavaArrayBrackets { get; protected set; } = "";

	public string JavaReturnType { get; private set; } = "";

	/// <summary>
	/// The value of a "FunctionName = value" assignment that an Exit statement right after it
	/// returns, or "" when Exit returns the result variable.
	/// </summary>
	public string ReturnValueExpression { get; private set; } = "";

	/// <summary>The local that stands for the member's name in its body: "tempTypical" for Typical.</summary>
	public string ResultVariableName
	{
		get
		{
			return "temp" + MethodName;
		}
	}

	/// <summary>The declaration of the getter's result variable with the Get line's indentation, inserted after the Get line, or "".</summary>
	public string _g3652
	{
		get
		{
			return usesResultVariable && InGetter ? resultIndentation + ResultVariableDeclaration() : "";
		}
	}

	/// <summary>Whether the getter ends by returning its result variable.</summary>
	public bool Copyright_LorriVik_g3656
	{
		get
		{
			return usesResultVariable;
		}
	}

	public MemberDeclarationBase Clone
	{
		get
		{
			MemberDeclarationBase copy = (MemberDeclarationBase)MemberwiseClone();
			if (ImplementedMembers != null)
				copy.ImplementedMembers = new List<string>(ImplementedMembers);
			return copy;
		}
	}

	/// <summary>
	/// Reads the header that starts the member: its name, its kind and its indentation. The symbol
	/// table is told which method is being converted.
	/// </summary>
	public void _g3680(ref string line, bool isFragment)
	{
		string keyword = DeclarationParser.GetKeyword(line);
		string name = DeclarationParser.GetName(line);
		IsConstructor = Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(keyword, "Sub") && Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(name, "New");
		IsOperator = Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(keyword, "Operator");
		IsProperty = Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(keyword, "Property");
		IsFunction = Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(keyword, "Function");
		MethodName = IsOperator ? DeclarationParser.GetOperatorName(line) : name;
		_g3649 = Copyright_LorriVik_g3781._g3804(line);
		PropertyIndent = _g3649.Length;
		MemberSymbolTable.Instance.EnterMethod(this);
	}

	/// <summary>
	/// Reads the header's modifiers, its access and whether it belongs to an interface.
	/// </summary>
	protected void Initialize(string line, string accessModifier, bool inInterface, bool suppressStatic, bool inModule)
	{
		AccessModifier = accessModifier;
		IsInterfaceMember = inInterface;
		IsShared = HasWord(line, _g3907.Copyright_LorriVik_g4021);
		IsMustOverride = HasWord(line, "MustOverride");
		IsOverrides = HasWord(line, "Overrides");
		IsOverridable = HasWord(line, "Overridable");
		IsNotOverridable = HasWord(line, "NotOverridable");
	}

	private static bool HasWord(string line, string word)
	{
		return Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, word, 0, false) > -1;
	}

	/// <summary>
	/// Reads the Implements clause. implementsMembers tells that the header has one, which the
	/// header's conversion removes, writing a forwarding wrapper for each member of another name.
	/// </summary>
	public void _g3682(ref string line, out bool implementsMembers)
	{
		implementsMembers = false;
		ImplementedMembers = null;
		int implementsIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, _g3907._g3975, 0, false);
		if (implementsIndex == -1)
			return;
		ImplementedMembers = new List<string>();
		foreach (string member in Copyright_LorriVik_g3781._g3832(line.Substring(implementsIndex + _g3907._g3975.Length), ',', true))
		{
			string implemented = member.Trim();
			if (implemented.Length == 0)
				continue;
			ImplementedMembers.Add(implemented);
			implementsMembers = true;
		}
	}

	/// <summary>The member gets its Java name ("size" for a Count that implements ICollection).</summary>
	public void _g3669(string javaName)
	{
		MethodName = javaName;
	}

	public void SetJavaReturnType(string javaType)
	{
		JavaReturnType = javaType;
	}

	/// <summary>Gives an overload made from this declaration the same header state and its own parameters.</summary>
	protected void CopyDeclarationTo(MemberDeclarationBase overload, string parameterText)
	{
		overload.MethodName = MethodName;
		overload._g3649 = _g3649;
		overload.IsConstructor = IsConstructor;
		overload.IsOperator = IsOperator;
		overload.IsProperty = IsProperty;
		overload.IsFunction = IsFunction;
		overload.IsShared = IsShared;
		overload.IsMustOverride = IsMustOverride;
		overload.IsOverrides = IsOverrides;
		overload.IsOverridable = IsOverridable;
		overload.IsNotOverridable = IsNotOverridable;
		overload.IsInterfaceMember = IsInterfaceMember;
		overload.AccessModifier = AccessModifier;
		overload.ImplementedMembers = ImplementedMembers;
		overload.HasGetter = HasGetter;
		overload.HasSetter = HasSetter;
		overload.IsDefaultProperty = IsDefaultProperty;
		overload.IsParameterizedProperty = IsParameterizedProperty;
		overload.ReturnTypeName = ReturnTypeName;
		overload.ReturnTypeSuffix = ReturnTypeSuffix;
		overload.ReturnTypeBounds = ReturnTypeBounds;
		overload.GenericArguments = GenericArguments;
		overload.HasGenericReturnType = HasGenericReturnType;
		overload.JavaArrayBrackets = JavaArrayBrackets;
		overload.JavaReturnType = JavaReturnType;
		overload.ParameterText = parameterText;
		overload.ParameterCount = parameterText.Trim().Length == 0 ? 0 : Copyright_LorriVik_g3781._g3832(parameterText, ',', false).Length;
	}

	/// <summary>Enters the Get accessor, whose line has the given indentation width.</summary>
	public void _g3673(int indent)
	{
		InGetter = true;
		GetterIndent = indent;
	}

	public void _g3674()
	{
		InGetter = false;
	}

	/// <summary>Enters the Set accessor: its indentation width, its own access and its value parameter's name.</summary>
	public void Copyright_LorriVik_g3671(int indent, string accessModifier, string parameterName)
	{
		InSetter = true;
		SetterIndent = indent;
		SetterAccessModifier = accessModifier;
		SetterParameterName = parameterName;
	}

	public void _g3672()
	{
		InSetter = false;
	}

	/// <summary>
	/// Decides from the body (the lines after the header or Get line at index up to the End line)
	/// whether the result variable is needed: an assignment to the member's name that is not
	/// followed at once by the End or Exit of the member, or an Exit that no such assignment
	/// precedes in a body that assigns the name elsewhere (without any, an Exit returns the return
	/// type's default value). A function
	/// gets the variable's declaration as the first line of its body; the declaration of a
	/// getter's variable is inserted after its Get line (_g3652).
	/// </summary>
	public void Copyright_LorriVik_g3676(List<string> lines, int index, ref int insertIndex)
	{
		usesResultVariable = false;
		ReturnValueExpression = "";
		resultIndentation = Copyright_LorriVik_g3781._g3804(lines[index]);
		bool bareExit = false;
		bool assigned = false;
		for (int i = index + 1; i < lines.Count; i++)
		{
			string statement = lines[i].Trim();
			if (IsEndOfMember(statement) || IsEndOfAccessor(statement))
				break;
			if (IsExit(statement) && !IsAssignmentToName(PreviousStatement(lines, i), out string _))
				bareExit = true;
			if (IsAssignmentToName(statement, out string _))
			{
				assigned = true;
				string next = NextStatement(lines, i);
				if (!IsEndOfMember(next) && !IsExit(next) && !IsEndOfAccessor(next))
				{
					usesResultVariable = true;
					break;
				}
			}
		}
		usesResultVariable |= bareExit && assigned;
		if (usesResultVariable && !IsProperty)
		{
			string indentation = Copyright_LorriVik_g3781._g3860(lines, index + 1);
			insertIndex++;
			lines.Insert(insertIndex, (indentation.Length > 0 ? indentation : _g3649 + Copyright_LorriVik_g3871._g3883) + ResultVariableDeclaration());
		}
	}

	/// <summary>
	/// Rewrites an assignment to the member's name. Followed at once by the End of the member (and
	/// outside any block, depth 0) it becomes "return value"; followed by an Exit it is dropped and
	/// the Exit returns the value; otherwise the result variable takes the value.
	/// </summary>
	public void _g3683(ref string line, List<string> lines, int index, int depth)
	{
		if (!IsFunction && !InGetter && !IsOperator)
			return;
		if (!IsAssignmentToName(line.Trim(), out string value))
			return;
		string next = NextStatement(lines, index);
		string indentation = Copyright_LorriVik_g3781._g3804(line);
		if (depth == 0 && (IsEndOfMember(next) || IsEndOfAccessor(next)))
			line = indentation + "return " + value;
		else if (IsExit(next))
		{
			ReturnValueExpression = value;
			line = "ignore";
		}
		else
			line = indentation + ResultVariableName + " = " + value;
	}

	/// <summary>
	/// At the end of a function, operator or getter whose end can still be reached (the state's
	/// return-path tracker): returns the result variable, or the return type's default value, as
	/// VB returns it when nothing was assigned.
	/// </summary>
	public void _g3675(Command1__Converter.ConversionState state, string indentation, System.Text.StringBuilder output)
	{
		ReturnValueExpression = "";
		if (state.Copyright_LorriVik_g4756 != null && !state.Copyright_LorriVik_g4756.Copyright_LorriVik_g4126)
			return;
		if (!usesResultVariable)
		{
			_g2762._g2785(_g444.InsertedReturnStatement);
			_g2762._g2778(output);
		}
		output.Append("\r\n" + indentation + Copyright_LorriVik_g3871._g3883 + "return " + ResultValue + ";");
	}

	/// <summary>
	/// What a return without a value gives back: the result variable, or the return type's default
	/// value when nothing in the body assigns the member's name.
	/// </summary>
	public string ResultValue
	{
		get
		{
			return usesResultVariable ? ResultVariableName : _g2559._g2608(ReturnTypeName.Length > 0 ? ReturnTypeName : "Object", "", true);
		}
	}

	private string ResultVariableDeclaration()
	{
		string type = ReturnTypeName.Length > 0 ? ReturnTypeName + ReturnTypeSuffix + ReturnTypeBounds : "Object";
		return _g3907._g3927 + " " + ResultVariableName + " " + _g3907._g3912 + " " + type;
	}

	/// <summary>"Name = value" with the member's own name, not "Name(1) = value" or "Name.X = value".</summary>
	private bool IsAssignmentToName(string statement, out string value)
	{
		value = "";
		if (MethodName.Length == 0 || !Copyright_LorriVik_g3781._g3812(statement, 0, MethodName, false, true, false))
			return false;
		string rest = statement.Substring(MethodName.Length).TrimStart();
		if (!rest.StartsWith("=") || rest.StartsWith("=="))
			return false;
		value = rest.Substring(1).Trim();
		return value.Length > 0;
	}

	private bool IsEndOfMember(string statement)
	{
		return Copyright_LorriVik_g3781._g3812(statement, 0, "End Function", false, true, false) || Copyright_LorriVik_g3781._g3812(statement, 0, _g3907._g3944, false, true, false)
			|| Copyright_LorriVik_g3781._g3812(statement, 0, "End Operator", false, true, false);
	}

	private static bool IsEndOfAccessor(string statement)
	{
		return Copyright_LorriVik_g3781._g3812(statement, 0, _g3907._g3938, false, true, false);
	}

	private static bool IsExit(string statement)
	{
		return Copyright_LorriVik_g3781._g3812(statement, 0, "Exit Function", false, true, false) || Copyright_LorriVik_g3781._g3812(statement, 0, "Exit Property", false, true, false);
	}

	private static string NextStatement(List<string> lines, int index)
	{
		int next = _g3062._g3115(lines, index + 1, true);
		return next == -1 ? "" : lines[next].Trim();
	}

	private static string PreviousStatement(List<string> lines, int index)
	{
		for (int i = index - 1; i >= 0; i--)
		{
			string statement = lines[i].Trim();
			if (statement.Length > 0 && !statement.StartsWith(_g328._g330) && !statement.StartsWith("'"))
				return statement;
		}
		return "";
	}
}
