using System;
using System.Collections.Generic;

/// <summary>
/// The line classifier of the main pass and the member passes that fill the user symbol tables.
/// It reads normalized VB (one statement per line, comments as "//"); keywords are matched
/// without regard to case, because the main pass may already have lowered some of them.
/// </summary>
internal static partial class _g4380
{
	private static readonly string[] AccessWords = { "Public", "Private", "Protected", "Friend" };

	/// <summary>
	/// Words that may precede the keyword of a declaration.
	/// </summary>
	private static readonly HashSet<string> ModifierWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
	{
		"Public", "Private", "Protected", "Friend", "Shared", "Shadows", "Overloads", "Overrides", "Overridable",
		"NotOverridable", "MustOverride", "MustInherit", "NotInheritable", "Partial", "ReadOnly", "WriteOnly",
		"Default", "Widening", "Narrowing", "Async", "Iterator", "WithEvents", "Static", "Dim", "Const"
	};

	/// <summary>
	/// Words that may precede the name in a variable or parameter declaration.
	/// </summary>
	private static readonly HashSet<string> DeclaratorWords = new HashSet<string>(ModifierWords, StringComparer.OrdinalIgnoreCase)
	{
		"ByVal", "ByRef", "Optional", "ParamArray"
	};

	private static readonly HashSet<string> ParameterAttributes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
	{
		"Out", "In", "Optional", "DefaultParameterValue", "MarshalAs", "ParamArray", "CallerMemberName",
		"CallerFilePath", "CallerLineNumber"
	};

	/// <summary>
	/// Attributes of types and members that have no meaning in Java and are dropped without a note.
	/// </summary>
	private static readonly HashSet<string> MemberAttributes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
	{
		"DebuggerStepThrough", "DebuggerNonUserCode", "DebuggerHidden", "DebuggerDisplay", "DebuggerBrowsable",
		"CompilerGenerated", "GeneratedCode", "EditorBrowsable", "Browsable", "Description", "Category",
		"DesignerCategory", "DesignerGenerated", "DesignerSerializationVisibility", "STAThread", "MTAThread",
		"ToolboxItem", "ToolboxBitmap", "ComVisible", "ClassInterface", "Guid", "SuppressMessage",
		"AccessedThroughProperty", "Extension", "HideModuleName", "StandardModule"
	};

	private static readonly HashSet<string> DelegateKinds = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "Sub", "Function" };

	/// <summary>
	/// VB statements of one word: a Sub of such a name, called without arguments, would read as
	/// the statement.
	/// </summary>
	private static readonly HashSet<string> OneWordStatements = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
	{
		"End", "Stop", "Resume", "Return", "Next", "Loop", "Else", "Finally", "Try", "Do", "Throw"
	};

	/// <summary>
	/// VB words that stand alone in expressions: a Function of such a name, called without
	/// arguments, would read as the keyword.
	/// </summary>
	private static readonly HashSet<string> ExpressionKeywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
	{
		"Nothing", "True", "False", "Me", "MyBase", "MyClass", "New", "Not", "GetType", "TypeOf", "And", "Or", "Xor",
		"Mod", "Is", "IsNot", "Like", "AndAlso", "OrElse"
	};

	private static readonly string[] MethodEnds = { "End Sub", "End Function", "End Property", "End Get", "End Set", "End Operator" };

	/// <summary>
	/// Is the normalized text a bare list of statements (no type, member, namespace or field
	/// declaration), so that the main pass treats it as a method body? Dim, Static and Const lines
	/// count as statements.
	/// </summary>
	public static bool _g4385(string code)
	{
		List<string> lines = new List<string>(Copyright_LorriVik_g3781._g3808(code));
		for (int index = 0; index < lines.Count; index++)
		{
			string statement = lines[index].Trim();
			if (statement.Length == 0 || IsComment(statement) || statement.StartsWith("#"))
				continue;
			List<string> words = LeadingWords(StripAttributes(statement));
			if (words.Count > 0 && (Same(words[0], "Imports") || Same(words[0], "Option")) || _g4398(statement))
				continue;
			if (_g4399(statement, "", lines, index, false) != DeclarationLineType.Other)
				return false;
		}
		return true;
	}

	/// <summary>
	/// Starts a snippet with the Option Strict and Option Infer settings assumed for snippets.
	/// </summary>
	public static void Copyright_LorriVik_g4386()
	{
		Copyright_LorriVik_g631.Copyright_LorriVik_g641(Options.LocalDotNetConversion.FormerlyVBAssumeOptionStrictAlwaysOn);
		Copyright_LorriVik_g631._g642(Options.LocalDotNetConversion.AssumeOptionInferIsAlwaysOn);
	}

	/// <summary>
	/// Reads the line kind of a type-level line. With isInterface, every Sub, Function or Property
	/// header is a MethodHeader, because interface members have no body.
	/// </summary>
	public static DeclarationLineType _g4399(string line, string modifier, List<string> lines, int index, bool isInterface)
	{
		List<string> words = LeadingWords(StripAttributes(line.Trim()));
		int keywordIndex = SkipModifiers(words, ModifierWords);
		if (keywordIndex == words.Count)
			return DeclarationLineType.Other;
		string keyword = words[keywordIndex];
		bool hasModifiers = keywordIndex > 0;
		switch (keyword.ToLowerInvariant())
		{
			case "imports":
				return hasModifiers ? DeclarationLineType.Other : DeclarationLineType.ImportsStatement;
			case "namespace":
				return hasModifiers ? DeclarationLineType.Other : DeclarationLineType.NamespaceStatement;
			case "class":
				return DeclarationLineType.ClassHeader;
			case "structure":
				return DeclarationLineType.StructureHeader;
			case "module":
				return DeclarationLineType.ModuleHeader;
			case "interface":
				return DeclarationLineType.InterfaceHeader;
			case "enum":
				return DeclarationLineType.EnumHeader;
			case "delegate":
				return DeclarationLineType.DelegateDeclaration;
			case "declare":
				return DeclarationLineType.OlderStyleAPIDeclaration;
			case "event":
				return DeclarationLineType.EventDeclaration;
			case "custom":
				if (keywordIndex + 1 < words.Count && Same(words[keywordIndex + 1], "Event"))
					return DeclarationLineType.CustomEvent;
				break;
			case "sub":
			case "function":
			case "operator":
				if (!isInterface && HasWord(words, keywordIndex, "MustOverride"))
					return DeclarationLineType.AbstractMethodHeader;
				return DeclarationLineType.MethodHeader;
			case "property":
				if (isInterface)
					return DeclarationLineType.MethodHeader;
				if (HasWord(words, keywordIndex, "MustOverride"))
					return DeclarationLineType.AbstractMethodHeader;
				return HasAccessorBlock(lines, index) ? DeclarationLineType.MethodHeader : DeclarationLineType.AutomaticProperty;
		}
		// Modifiers followed by a name declare a field: "Private x As Integer", "Dim y = 1",
		// "Shared ReadOnly z As String".
		if (hasModifiers && IsIdentifier(keyword))
			return DeclarationLineType.FieldDeclaration;
		return DeclarationLineType.Other;
	}

	/// <summary>
	/// Returns the access modifier that starts the declaration ("Public", "Protected Friend", ...),
	/// as it is written, or "" when there is none.
	/// </summary>
	public static string _g4445(string line)
	{
		List<string> words = LeadingWords(StripAttributes(line.Trim()));
		int keywordIndex = SkipModifiers(words, ModifierWords);
		for (int i = 0; i < keywordIndex; i++)
		{
			if (IsAccessWord(words[i]))
			{
				if (i + 1 < keywordIndex && IsAccessWord(words[i + 1]))
					return words[i] + " " + words[i + 1];
				return words[i];
			}
		}
		return "";
	}

	/// <summary>
	/// Is the statement a local declaration (Dim, Static or Const)?
	/// </summary>
	public static bool _g4398(string line)
	{
		List<string> words = LeadingWords(line.Trim());
		return words.Count > 1 && (Same(words[0], "Dim") || Same(words[0], "Static") || Same(words[0], "Const"));
	}

	/// <summary>
	/// Splits the declarator of a local declaration off: modifier is the leading keyword text
	/// ("Dim", "Static", "Const"), and the flags say which one it is.
	/// </summary>
	public static void _g4408(string line, out string modifier, out bool isDim, out bool isStatic, out bool isConst)
	{
		List<string> words = LeadingWords(line.Trim());
		isDim = isStatic = isConst = false;
		int count = 0;
		while (count < words.Count && (Same(words[count], "Dim") || Same(words[count], "Static") || Same(words[count], "Const")))
		{
			if (Same(words[count], "Dim"))
				isDim = true;
			else if (Same(words[count], "Static"))
				isStatic = true;
			else
				isConst = true;
			count++;
		}
		modifier = string.Join(" ", words.GetRange(0, count));
		// "Static Dim x" is a static local, not a plain one.
		if (isStatic)
			isDim = false;
	}

	/// <summary>
	/// Returns the declared name of a variable or parameter declaration: "Private x(3) As Integer"
	/// gives "x", "ByVal value As String" gives "value".
	/// </summary>
	public static string _g4392(string declaration)
	{
		string text = StripAttributes(declaration.Trim());
		int position = SkipWords(text, DeclaratorWords);
		return ReadName(text, position, out int _);
	}

	/// <summary>
	/// Returns the bounds written after the declared name ("Dim a(5, 10) As Integer" gives "5, 10"),
	/// or "" when the name has no parentheses.
	/// </summary>
	public static string _g4407(string declaration)
	{
		string text = StripAttributes(declaration.Trim());
		int position = SkipWords(text, DeclaratorWords);
		ReadName(text, position, out int end);
		while (end < text.Length && text[end] == ' ')
			end++;
		if (end < text.Length && text[end] == '(')
			return _g373._g378(text, end).Trim();
		return "";
	}

	/// <summary>
	/// Splits "name As Type" into the name and the type text.
	/// </summary>
	public static void _g4458(string text, out string name, out string typeText)
	{
		int asIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(text, "As", 0, false);
		if (asIndex > -1)
		{
			name = text.Substring(0, asIndex).Trim();
			typeText = text.Substring(asIndex + "As".Length).Trim();
		}
		else
		{
			name = text.Trim();
			typeText = "";
		}
	}

	/// <summary>
	/// Is the next statement after the declaration a plain assignment to the variable? The
	/// declaration then needs no default initializer.
	/// </summary>
	public static bool _g4462(List<string> lines, int index, string name)
	{
		int next = NextCodeLine(lines, index + 1);
		if (next == -1)
			return false;
		string statement = lines[next].Trim();
		if (!statement.StartsWith(name, StringComparison.OrdinalIgnoreCase) || statement.Length > name.Length && IsWordChar(statement[name.Length]))
			return false;
		string rest = statement.Substring(name.Length).TrimStart();
		if (!rest.StartsWith("=") || rest.StartsWith("=="))
			return false;
		return Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(rest, name, 0, false) == -1;
	}

	/// <summary>
	/// Is the first later use of the variable in this method the header of a For Each loop over it?
	/// </summary>
	public static bool _g4450(string name, List<string> lines, int index)
	{
		string first = FirstUse(name, lines, index);
		List<string> words = LeadingWords(first);
		return words.Count > 3 && Same(words[0], "For") && Same(words[1], "Each") && Same(words[2], name) && Same(words[3], "In");
	}

	/// <summary>
	/// Is the first later use of the variable in this method a Catch clause that catches into it
	/// ("Catch ex" or "Catch ex When ...")? Java declares it in the catch clause.
	/// </summary>
	public static bool Copyright_LorriVik_g4451(string name, List<string> lines, int index)
	{
		List<string> words = LeadingWords(FirstUse(name, lines, index));
		return words.Count > 1 && Same(words[0], "Catch") && Same(words[1], name);
	}

	/// <summary>
	/// Finds a constructor call that opens a constructor body ("MyBase.New(...)", "Me.New(...)",
	/// "MyClass.New(...)", also in their converted forms "super.New" and "this.New"). Each position
	/// is -1 when that call is absent.
	/// </summary>
	public static bool _g4455(string line, out int superCall, out int thisCall, out int myClassCall)
	{
		superCall = thisCall = myClassCall = -1;
		int start = line.Length - line.TrimStart().Length;
		string trimmed = line.Substring(start);
		if (StartsWithCall(trimmed, "MyBase.New") || StartsWithCall(trimmed, "super.New"))
			superCall = start;
		else if (StartsWithCall(trimmed, "Me.New") || StartsWithCall(trimmed, "this.New"))
			thisCall = start;
		else if (StartsWithCall(trimmed, "MyClass.New"))
			myClassCall = start;
		return superCall > -1 || thisCall > -1 || myClassCall > -1;
	}

	public static bool _g4455(string line)
	{
		return _g4455(line, out int _, out int _, out int _);
	}

	/// <summary>
	/// Returns the index of the ')' that closes the constructor arguments opened at openIndex. A
	/// type argument list "(Of T)" there is passed over to the arguments that follow it, and the
	/// further ranks of a jagged array creation ("New String(1)() {}") are taken in.
	/// </summary>
	public static int _g4457(string text, int openIndex)
	{
		if (openIndex < 0)
			return -1;
		int close = _g373.Copyright_LorriVik_g381(text, openIndex);
		if (close > -1 && _g373._g378(text, openIndex).TrimStart().StartsWith("Of ", StringComparison.OrdinalIgnoreCase))
		{
			int next = close + 1;
			while (next < text.Length && text[next] == ' ')
				next++;
			if (next < text.Length && text[next] == '(')
				return _g373.Copyright_LorriVik_g381(text, next);
		}
		while (close > -1 && close + 1 < text.Length && text[close + 1] == '(')
			close = _g373.Copyright_LorriVik_g381(text, close + 1);
		return close;
	}

	/// <summary>
	/// Returns the VB type of a constant's initializer when it is a single literal ("Integer",
	/// "String", "Double", ...), or "" when it cannot be told from the text.
	/// </summary>
	public static string _g4463(string line, int equalsIndex)
	{
		return LiteralType(line.Substring(equalsIndex + 1).Trim(), false);
	}

	/// <summary>
	/// Finds the element type of the brace initializer at index from its elements: "{1, 2}" gives
	/// "int", "{{1}, {2}}" gives "int" with "[]". Elements of different or unknown kinds give Object.
	/// </summary>
	public static void _g4383(string line, int index, out string type, out string typeParams, out string arrayBrackets)
	{
		typeParams = "";
		arrayBrackets = "";
		type = "";
		string contents = _g373._g378(line, index).Trim();
		while (contents.Length > 0)
		{
			string elementType = "";
			string nested = "";
			foreach (string part in Copyright_LorriVik_g3781._g3832(contents, ',', false))
			{
				string element = part.Trim();
				string kind;
				if (element.StartsWith("{"))
				{
					kind = "{}";
					if (nested.Length == 0)
						nested = element;
				}
				else
					kind = LiteralType(element, true);
				if (elementType.Length == 0)
					elementType = kind;
				else if (elementType != kind)
					elementType = (IsNumericJava(elementType) && IsNumericJava(kind)) ? "double" : "Object";
			}
			if (elementType == "{}")
			{
				arrayBrackets += "[]";
				contents = _g373._g378(nested, 0).Trim();
				continue;
			}
			type = elementType.Length == 0 ? "Object" : elementType;
			return;
		}
		if (arrayBrackets.Length > 0)
			type = "Object";
	}

	/// <summary>
	/// The helper method that rounds a floating-point value to the integral target type the way
	/// VB does (to even), e.g. "FloatingPointToInteger.ToInt32"; "" for a target that is not integral.
	/// </summary>
	public static string _g4402(PrimitiveTypeCode targetType)
	{
		string method;
		switch (targetType)
		{
			case PrimitiveTypeCode.Byte:
			case PrimitiveTypeCode.SByte:
				method = "ToSByte";
				break;
			case PrimitiveTypeCode.Short:
				method = "ToInt16";
				break;
			case PrimitiveTypeCode.Int:
			case PrimitiveTypeCode.UnsignedShort:
				method = "ToInt32";
				break;
			case PrimitiveTypeCode.Long:
			case PrimitiveTypeCode.UnsignedInt:
			case PrimitiveTypeCode.UnsignedLong:
				method = "ToInt64";
				break;
			default:
				return "";
		}
		return DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + "." + method;
	}

	/// <summary>
	/// Is the name of a library Sub without parameters a one-word VB statement? It is then not
	/// taken as a call when the name stands alone.
	/// </summary>
	public static bool _g4390(string methodName)
	{
		return OneWordStatements.Contains(methodName);
	}

	/// <summary>
	/// Is the name of a library Function without parameters a VB keyword of expressions? It is
	/// then not taken as a call when the name stands alone.
	/// </summary>
	public static bool ElvaLin_g4391(string methodName)
	{
		return ExpressionKeywords.Contains(methodName);
	}

	/// <summary>
	/// Is the type name the VB6 Collection, which has no Java equivalent?
	/// </summary>
	public static bool _g4439(string typeName)
	{
		string name = typeName.Trim();
		if (name.StartsWith("Global.", StringComparison.OrdinalIgnoreCase))
			name = name.Substring("Global.".Length);
		return Same(name, "Collection") || Same(name, "Microsoft.VisualBasic.Collection") || Same(name, "VisualBasic.Collection");
	}

	/// <summary>
	/// Is the line an attribute line ("&lt;Serializable()&gt; Public Class A")?
	/// </summary>
	public static bool _g4393(string line)
	{
		string trimmed = line.TrimStart();
		return trimmed.StartsWith("<") && !trimmed.StartsWith("<=") && trimmed.IndexOf('>') > 1;
	}

	/// <summary>
	/// Are all the remaining attributes of a parameter ones that Java drops silently?
	/// </summary>
	public static bool _g4394(string attributes)
	{
		return AllAttributesIn(attributes, ParameterAttributes);
	}

	/// <summary>
	/// Are all the remaining attributes of a type or member ones that Java drops silently?
	/// </summary>
	public static bool Copyright_LorriVik_g4396(string attributes)
	{
		return AllAttributesIn(attributes, MemberAttributes);
	}

	public static string _g4448(string line)
	{
		return NameAfter(line, "Class");
	}

	public static string _g4449(string line)
	{
		return NameAfter(line, "Module");
	}

	public static string _g4423(string line)
	{
		return NameAfter(line, "Structure");
	}

	public static string _g4424(string line)
	{
		return NameAfter(line, "Interface");
	}

	/// <summary>
	/// The name of an Enum statement ("Public Enum E As Short" gives "E"); the enum converter
	/// reads it.
	/// </summary>
	public static string EnumName(string line)
	{
		return NameAfter(line, "Enum");
	}

	/// <summary>
	/// The name of a delegate: "Delegate Function F(Of T)(x As T) As T" gives "F".
	/// </summary>
	public static string _g4428(string line)
	{
		string text = StripAttributes(line.Trim());
		int position = KeywordEnd(text, "Delegate");
		if (position == -1)
			return "";
		position = SkipWords(text, DelegateKinds, position);
		return ReadName(text, position, out int _);
	}

	/// <summary>
	/// The type parameter list of a delegate as written ("(Of T)"), or "" when it has none.
	/// </summary>
	public static string _g4429(string line)
	{
		string text = StripAttributes(line.Trim());
		int position = KeywordEnd(text, "Delegate");
		if (position == -1)
			return "";
		position = SkipWords(text, DelegateKinds, position);
		ReadName(text, position, out int end);
		return TypeParameterList(text, end);
	}

	/// <summary>
	/// The name of a Namespace statement, qualified as written ("Global.A.B").
	/// </summary>
	public static string _g4459(string line)
	{
		string text = line.Trim();
		int position = KeywordEnd(text, "Namespace");
		if (position == -1)
			return "";
		return text.Substring(position).Trim();
	}

	/// <summary>
	/// Splits an Inherits line into the base name and its type argument list as written:
	/// "Inherits Base(Of T, U)" gives "Base" and "(Of T, U)".
	/// </summary>
	public static void _g4468(string line, out string baseName, out string typeArguments)
	{
		string text = line.Trim();
		int position = KeywordEnd(text, "Inherits");
		if (position == -1)
			position = 0;
		string rest = text.Substring(position).Trim();
		int open = rest.IndexOf('(');
		if (open > -1)
		{
			baseName = rest.Substring(0, open).Trim();
			typeArguments = TypeParameterList(rest, open);
		}
		else
		{
			baseName = rest;
			typeArguments = "";
		}
	}

	/// <summary>
	/// Recognises the block statements that the main pass converts as a whole (End X, Exit X,
	/// Continue X, Else, Try, Finally, Get, Set, Return, ...). A bare End, Stop, Resume or On Error
	/// counts only inside a method.
	/// </summary>
	public static VBKeywordStatement Copyright_LorriVik_g4466(string line, bool insideMethod)
	{
		string rest = line.Trim();
		List<string> words = LeadingWords(rest, out int wordsEnd);
		if (words.Count == 0)
			return VBKeywordStatement.None;
		string statement = string.Join(" ", words).ToLowerInvariant();
		if (insideMethod && statement == "on error goto" && rest.Substring(wordsEnd).Trim() == "-1")
			return VBKeywordStatement.OnErrorGotoMinusOne;
		// The statements below are whole lines: "Return(x)" or "End If x" are no block statements.
		if (wordsEnd < rest.Length && !(rest[wordsEnd] == '(' && statement.EndsWith("set")))
			return VBKeywordStatement.None;
		switch (statement)
		{
			case "continue for": return VBKeywordStatement.ContinueFor;
			case "continue do": return VBKeywordStatement.ContinueDo;
			case "continue while": return VBKeywordStatement.ContinueWhile;
			case "else": return VBKeywordStatement.Else;
			case "end addhandler": return VBKeywordStatement.EndAddHandler;
			case "end class": return VBKeywordStatement.EndClass;
			case "end event": return VBKeywordStatement.EndCustomEvent;
			case "end enum": return VBKeywordStatement.EndEnum;
			case "end function": return VBKeywordStatement.EndFunction;
			case "end get": return VBKeywordStatement.EndGet;
			case "end if": return VBKeywordStatement.EndIf;
			case "end interface": return VBKeywordStatement.EndInterface;
			case "end module": return VBKeywordStatement.EndModule;
			case "end namespace": return VBKeywordStatement.EndNamespace;
			case "end operator": return VBKeywordStatement.EndOperator;
			case "end property": return VBKeywordStatement.EndProperty;
			case "end removehandler": return VBKeywordStatement.EndRemoveHandler;
			case "end select": return VBKeywordStatement.EndSelect;
			case "end set": return VBKeywordStatement.EndSet;
			case "end structure": return VBKeywordStatement.EndStructure;
			case "end sub": return VBKeywordStatement.EndSub;
			case "end try": return VBKeywordStatement.EndTry;
			case "end using": return VBKeywordStatement.EndUsing;
			case "end while": return VBKeywordStatement.EndWhile;
			case "end with": return VBKeywordStatement.EndWith;
			case "end synclock": return VBKeywordStatement.EndSyncLock;
			case "exit do": return VBKeywordStatement.ExitDo;
			case "exit for": return VBKeywordStatement.ExitFor;
			case "exit function": return VBKeywordStatement.ExitFunction;
			case "exit operator": return VBKeywordStatement.ExitOperator;
			case "exit property": return VBKeywordStatement.ExitProperty;
			case "exit select": return VBKeywordStatement.ExitSelect;
			case "exit sub": return VBKeywordStatement.ExitSub;
			case "exit try": return VBKeywordStatement.ExitTry;
			case "exit while": return VBKeywordStatement.ExitWhile;
			case "finally": return VBKeywordStatement.Finally;
			case "try": return VBKeywordStatement.Try;
			case "return": return VBKeywordStatement.Return;
		}
		if (insideMethod)
		{
			switch (statement)
			{
				case "end": return VBKeywordStatement.End;
				case "stop": return VBKeywordStatement.Stop;
				case "resume next": return VBKeywordStatement.ResumeNext;
				case "on error resume next": return VBKeywordStatement.OnErrorResumeNext;
			}
			if (Same(words[0], "Resume") && (words.Count == 1 || words.Count == 2 && IsIdentifier(words[1])))
				return VBKeywordStatement.Resume;
		}
		// Property accessors, with or without their own access modifier: "Get", "Private Set(ByVal value As T)".
		int accessor = 0;
		while (accessor < words.Count - 1 && IsAccessWord(words[accessor]))
			accessor++;
		if (accessor == words.Count - 1)
		{
			string afterAccessor = rest.Substring(rest.IndexOf(words[accessor], StringComparison.Ordinal) + words[accessor].Length).Trim();
			if (Same(words[accessor], "Get") && afterAccessor.Length == 0)
				return VBKeywordStatement.Get;
			if (Same(words[accessor], "Set") && (afterAccessor.Length == 0 || afterAccessor.StartsWith("(")))
				return VBKeywordStatement.Set;
		}
		return VBKeywordStatement.None;
	}

	/// <summary>
	/// The leading words of a statement, up to the first character that is not part of a word
	/// ("Private Sub F(x)" gives Private, Sub, F). "-1" and other signs end the list.
	/// </summary>
	private static List<string> LeadingWords(string text)
	{
		return LeadingWords(text, out int _);
	}

	/// <summary>
	/// The leading words; end is the position after the last of them.
	/// </summary>
	private static List<string> LeadingWords(string text, out int end)
	{
		List<string> words = new List<string>();
		end = 0;
		int i = 0;
		while (i < text.Length)
		{
			while (i < text.Length && (text[i] == ' ' || text[i] == '\t'))
				i++;
			int start = i;
			if (i < text.Length && text[i] == '[')
			{
				int close = text.IndexOf(']', i);
				if (close == -1)
					break;
				i = close + 1;
			}
			else
			{
				while (i < text.Length && IsWordChar(text[i]))
					i++;
			}
			if (i == start)
				break;
			words.Add(text.Substring(start, i - start));
			end = i;
			if (i < text.Length && text[i] != ' ' && text[i] != '\t')
				break;
		}
		return words;
	}

	private static int SkipModifiers(List<string> words, HashSet<string> modifiers)
	{
		int i = 0;
		while (i < words.Count && modifiers.Contains(words[i]))
			i++;
		return i;
	}

	/// <summary>
	/// Returns the position in text after the leading words that belong to the set.
	/// </summary>
	private static int SkipWords(string text, HashSet<string> set, int position = 0)
	{
		while (true)
		{
			int start = position;
			while (start < text.Length && text[start] == ' ')
				start++;
			int end = start;
			while (end < text.Length && IsWordChar(text[end]))
				end++;
			if (end == start || !set.Contains(text.Substring(start, end - start)) || end < text.Length && text[end] != ' ')
				return start;
			position = end;
		}
	}

	/// <summary>
	/// Reads the name at position (skipping blanks); an escaped name "[Stop]" is read without
	/// its brackets. end is the position after the name.
	/// </summary>
	private static string ReadName(string text, int position, out int end)
	{
		while (position < text.Length && text[position] == ' ')
			position++;
		if (position < text.Length && text[position] == '[')
		{
			int close = text.IndexOf(']', position);
			if (close > -1)
			{
				end = close + 1;
				return text.Substring(position + 1, close - position - 1);
			}
		}
		end = position;
		while (end < text.Length && IsWordChar(text[end]))
			end++;
		return text.Substring(position, end - position);
	}

	/// <summary>
	/// Returns the position after the keyword that follows the leading modifiers, or -1 when the
	/// statement's keyword is another one.
	/// </summary>
	private static int KeywordEnd(string text, string keyword)
	{
		int position = SkipWords(text, ModifierWords);
		if (string.Compare(text, position, keyword, 0, keyword.Length, StringComparison.OrdinalIgnoreCase) != 0)
			return -1;
		int end = position + keyword.Length;
		if (end < text.Length && IsWordChar(text[end]))
			return -1;
		return end;
	}

	private static string NameAfter(string line, string keyword)
	{
		string text = StripAttributes(line.Trim());
		int position = KeywordEnd(text, keyword);
		if (position == -1)
			return "";
		return ReadName(text, position, out int _);
	}

	/// <summary>
	/// Returns "(Of ...)" when it starts at position (after blanks), otherwise "".
	/// </summary>
	private static string TypeParameterList(string text, int position)
	{
		while (position < text.Length && text[position] == ' ')
			position++;
		if (position < text.Length && text[position] == '(' && _g373._g378(text, position).TrimStart().StartsWith("Of ", StringComparison.OrdinalIgnoreCase))
			return text.Substring(position, _g373.Copyright_LorriVik_g381(text, position) - position + 1);
		return "";
	}

	/// <summary>
	/// Removes the attribute blocks that start a statement: "&lt;Serializable()&gt; Class A" gives "Class A".
	/// </summary>
	private static string StripAttributes(string text)
	{
		while (text.StartsWith("<"))
		{
			int close = _g373.Copyright_LorriVik_g381(text, 0);
			if (close == -1)
				break;
			text = text.Substring(close + 1).TrimStart();
		}
		return text;
	}

	/// <summary>
	/// Does an accessor block (Get or Set, maybe with attributes or an access modifier) follow the
	/// property header at index?
	/// </summary>
	private static bool HasAccessorBlock(List<string> lines, int index)
	{
		if (lines == null)
			return false;
		int next = NextCodeLine(lines, index + 1);
		if (next == -1)
			return false;
		List<string> words = LeadingWords(StripAttributes(lines[next].Trim()));
		int i = 0;
		while (i < words.Count && IsAccessWord(words[i]))
			i++;
		return i < words.Count && (Same(words[i], "Get") || Same(words[i], "Set"));
	}

	/// <summary>
	/// Returns the first line after index, up to the end of the method, that uses the name.
	/// </summary>
	private static string FirstUse(string name, List<string> lines, int index)
	{
		for (int i = index + 1; i < lines.Count; i++)
		{
			string statement = lines[i].Trim();
			if (IsComment(statement) || statement == "ignore")
				continue;
			foreach (string end in MethodEnds)
			{
				if (statement.StartsWith(end, StringComparison.OrdinalIgnoreCase))
					return "";
			}
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(statement, name, 0, false) > -1)
				return statement;
		}
		return "";
	}

	/// <summary>
	/// Returns the index of the first line at or after start that holds code, or -1.
	/// </summary>
	private static int NextCodeLine(List<string> lines, int start)
	{
		for (int i = start; i < lines.Count; i++)
		{
			string statement = lines[i].Trim();
			if (statement.Length > 0 && !IsComment(statement) && statement != "ignore" && !statement.StartsWith("#"))
				return i;
		}
		return -1;
	}

	private static bool IsComment(string statement)
	{
		return statement.StartsWith(_g328._g330);
	}

	private static bool AllAttributesIn(string attributes, HashSet<string> names)
	{
		foreach (string part in Copyright_LorriVik_g3781._g3832(attributes, ',', false))
		{
			string attribute = part.Trim();
			int open = attribute.IndexOf('(');
			if (open > -1)
				attribute = attribute.Substring(0, open).Trim();
			int colon = attribute.IndexOf(':');
			if (colon > -1)
				attribute = attribute.Substring(colon + 1).Trim();
			attribute = attribute.Substring(attribute.LastIndexOf('.') + 1).Trim('[', ']', ' ');
			if (attribute.EndsWith("Attribute") && attribute.Length > "Attribute".Length)
				attribute = attribute.Substring(0, attribute.Length - "Attribute".Length);
			if (attribute.Length > 0 && !names.Contains(attribute))
				return false;
		}
		return true;
	}

	/// <summary>
	/// The type of a single literal: VB names ("Integer", "String") or, with java, Java names
	/// ("int", "String"). "" when the text is no literal.
	/// </summary>
	private static string LiteralType(string text, bool java)
	{
		string vb = "";
		if (text.Length == 0)
			return "";
		if (text[0] == '"')
		{
			if (text.EndsWith("\"c", StringComparison.OrdinalIgnoreCase) && text.Length <= 5)
				vb = "Char";
			else if (text.EndsWith("\""))
				vb = "String";
		}
		else if (text[0] == '\'' && text.EndsWith("'") && text.Length > 2)
			vb = "Char";
		else if (Same(text, "True") || Same(text, "False"))
			vb = "Boolean";
		else if (text[0] == '#' && text.EndsWith("#") && text.Length > 2)
			vb = "Date";
		else
			vb = NumericLiteralType(text);
		if (!java || vb.Length == 0)
			return vb;
		switch (vb)
		{
			case "Integer": return "int";
			case "Long": return "long";
			case "Short": return "short";
			case "Double": return "double";
			case "Single": return "float";
			case "Boolean": return "boolean";
			case "Char": return "char";
			case "Decimal": return "java.math.BigDecimal";
			case "Date": return "java.time.LocalDateTime";
			default: return vb;
		}
	}

	private static string NumericLiteralType(string text)
	{
		string number = text.StartsWith("-") || text.StartsWith("+") ? text.Substring(1).TrimStart() : text;
		if (number.Length == 0)
			return "";
		bool hex = number.StartsWith("&H", StringComparison.OrdinalIgnoreCase) || number.StartsWith("&O", StringComparison.OrdinalIgnoreCase) || number.StartsWith("0x", StringComparison.OrdinalIgnoreCase);
		int digitsEnd = hex ? 2 : 0;
		bool real = false;
		while (digitsEnd < number.Length && (char.IsDigit(number[digitsEnd]) || number[digitsEnd] == '.' || hex && Uri.IsHexDigit(number[digitsEnd])))
		{
			if (number[digitsEnd] == '.')
				real = true;
			digitsEnd++;
		}
		if (digitsEnd == (hex ? 2 : 0) || !hex && !char.IsDigit(number[0]) && number[0] != '.')
			return "";
		if (!hex && digitsEnd < number.Length && (number[digitsEnd] == 'E' || number[digitsEnd] == 'e'))
		{
			real = true;
			digitsEnd++;
			if (digitsEnd < number.Length && (number[digitsEnd] == '-' || number[digitsEnd] == '+'))
				digitsEnd++;
			while (digitsEnd < number.Length && char.IsDigit(number[digitsEnd]))
				digitsEnd++;
		}
		switch (number.Substring(digitsEnd).ToUpperInvariant())
		{
			case "": return real ? "Double" : (long.TryParse(number, out long value) && (value > int.MaxValue) ? "Long" : "Integer");
			case "S": return "Short";
			case "US": return "UShort";
			case "I": case "%": return "Integer";
			case "UI": return "UInteger";
			case "L": case "&": return "Long";
			case "UL": return "ULong";
			case "D": case "@": return "Decimal";
			case "R": case "#": return "Double";
			case "F": case "!": return "Single";
			default: return "";
		}
	}

	private static bool IsNumericJava(string type)
	{
		return type == "int" || type == "long" || type == "short" || type == "double" || type == "float";
	}

	private static bool StartsWithCall(string text, string call)
	{
		return text.StartsWith(call, StringComparison.OrdinalIgnoreCase) && (text.Length == call.Length || text[call.Length] == '(' || text[call.Length] == ' ');
	}

	private static bool HasWord(List<string> words, int count, string word)
	{
		for (int i = 0; i < count; i++)
		{
			if (Same(words[i], word))
				return true;
		}
		return false;
	}

	private static bool IsAccessWord(string word)
	{
		foreach (string access in AccessWords)
		{
			if (Same(word, access))
				return true;
		}
		return false;
	}

	private static bool IsIdentifier(string word)
	{
		return word.Length > 0 && (char.IsLetter(word[0]) || word[0] == '_' || word[0] == '[');
	}

	private static bool IsWordChar(char c)
	{
		return char.IsLetterOrDigit(c) || c == '_';
	}

	private static bool Same(string a, string b)
	{
		return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// A value of type Object given to a variable of a known type needs a cast in Java:
	/// "o" gives "(Foo)o", "(java.util.ArrayList&lt;Integer&gt;)o" (an unboxing cast for a built-in
	/// target). changed is false when the target is Object itself.
	/// </summary>
	internal static string _g4467(string value, string targetType, PrimitiveTypeCode targetCode, out bool changed)
	{
		string type = targetType.Trim();
		changed = type.Length > 0 && type != "Object" && type != "java.lang.Object" && targetCode != PrimitiveTypeCode.Object;
		if (!changed)
			return value;
		string operand = value.Trim();
		return "(" + type + ")" + (_g3062._g3137(operand) ? "(" + operand + ")" : operand);
	}

	/// <summary>
	/// True for an expression with an arithmetic operator at its top level ("x + 1", "a * b"):
	/// Java computes it at least as int, so a narrower target needs a cast.
	/// </summary>
	internal static bool ElvaLin_g136(string value)
	{
		int depth = 0;
		for (int i = 0; i < value.Length; i++)
		{
			char c = value[i];
			if (c == '"' || c == '\'')
			{
				int close = value.IndexOf(c, i + 1);
				i = close < 0 ? value.Length : close;
			}
			else if (c == '(' || c == '[')
				depth++;
			else if (c == ')' || c == ']')
				depth--;
			else if (depth == 0 && i > 0 && "+-*/%".IndexOf(c) > -1 && value[i - 1] == ' ')
				return true;
		}
		return false;
	}
}
