using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Statement helpers of the main and final passes: block headers (If, ElseIf, While, Do, Loop,
/// For, Select, Case, With), labelled Exit and Continue, VB operators, literals and a few
/// Java-side tidy-ups.
/// </summary>
internal static class Copyright_LorriVik_g4171
{
	private static string Indent(string line)
	{
		return Copyright_LorriVik_g3781._g3804(line);
	}

	/// <summary>
	/// The text after the leading keyword words, trimmed: ("  Do While x &lt; y", "Do While")
	/// gives "x &lt; y".
	/// </summary>
	private static string AfterKeyword(string line, string keyword)
	{
		string trimmed = line.Trim();
		if (trimmed.Length <= keyword.Length)
			return "";
		return trimmed.Substring(keyword.Length).Trim();
	}

	/// <summary>
	/// Removes a trailing "Then" from an If or ElseIf condition.
	/// </summary>
	private static string WithoutThen(string condition)
	{
		if (condition == "Then")
			return "";
		if (Copyright_LorriVik_g911._g919(condition, " Then"))
			return condition.Substring(0, condition.Length - " Then".Length).TrimEnd();
		return condition;
	}

	/// <summary>
	/// Wraps a condition in parentheses unless one pair already encloses all of it.
	/// </summary>
	private static string Parenthesized(string condition)
	{
		if (condition.Length > 1 && condition[0] == '(' && _g373.Copyright_LorriVik_g381(condition, 0) == condition.Length - 1)
			return condition;
		return "(" + condition + ")";
	}

	private static bool IsIdentifierChar(char c)
	{
		return char.IsLetterOrDigit(c) || c == '_';
	}

	/// <summary>
	/// True for a name or a dotted chain of names, such as "x", "this.items" or "a.b.C".
	/// </summary>
	private static bool IsQualifiedName(string text)
	{
		if (text.Length == 0)
			return false;
		foreach (string part in text.Split('.'))
		{
			if (part.Length == 0 || !(char.IsLetter(part[0]) || part[0] == '_'))
				return false;
			foreach (char c in part)
			{
				if (!IsIdentifierChar(c))
					return false;
			}
		}
		return true;
	}

	private static bool IsNumber(string text)
	{
		if (text.StartsWith("-") || text.StartsWith("+"))
			text = text.Substring(1).Trim();
		if (text.Length == 0 || !char.IsDigit(text[0]))
			return false;
		foreach (char c in text)
		{
			if (!char.IsLetterOrDigit(c) && c != '.')
				return false;
		}
		return true;
	}

	/// <summary>
	/// A Case value that a Java switch accepts as a label: a number, a string or character
	/// literal, or a (qualified) constant name.
	/// </summary>
	private static bool IsCaseConstant(string value)
	{
		if (IsNumber(value) || IsQualifiedName(value))
			return true;
		if (value.Length >= 2 && value[0] == '"')
		{
			int close = value.IndexOf('"', 1);
			while (close > -1 && close + 1 < value.Length && value[close + 1] == '"')
				close = value.IndexOf('"', close + 2);
			return close == value.Length - 1 || (close == value.Length - 2 && value[value.Length - 1] == 'c');
		}
		return false;
	}

	#region Block headers

	/// <summary>
	/// "If c Then" becomes "if (c)".
	/// </summary>
	public static void _g4199(ref string line)
	{
		line = Indent(line) + "if " + Parenthesized(WithoutThen(AfterKeyword(line, _g3907._g3974)));
	}

	/// <summary>
	/// "ElseIf c Then" becomes "else if (c)"; the caller closes the previous branch first.
	/// </summary>
	public static void _g4200(ref string line)
	{
		line = Indent(line) + "else if " + Parenthesized(WithoutThen(AfterKeyword(line, _g3907._g3932)));
	}

	/// <summary>
	/// "While c" and "Do While c" become "while (c)"; "Do Until c" becomes "while (!(c))".
	/// </summary>
	public static void _g4203(ref string line, List<string> lines, int index, StringBuilder output)
	{
		string trimmed = line.Trim();
		string condition;
		if (Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3929, false, false, true))
			condition = "(!" + Parenthesized(AfterKeyword(trimmed, _g3907._g3929)) + ")";
		else if (Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3930, false, false, true))
			condition = Parenthesized(AfterKeyword(trimmed, _g3907._g3930));
		else
			condition = Parenthesized(AfterKeyword(trimmed, _g3907._g4033));
		line = Indent(line) + "while " + condition;
		ReportLoopLocals(lines, index);
	}

	/// <summary>
	/// "Loop Until c" becomes "} while (!(c))"; the caller adds the semicolon.
	/// </summary>
	public static void Copyright_LorriVik_g4201(ref string line)
	{
		line = Indent(line) + "} while (!" + Parenthesized(AfterKeyword(line, _g3907._g3984)) + ")";
	}

	/// <summary>
	/// "Loop While c" becomes "} while (c)".
	/// </summary>
	public static void _g4202(ref string line)
	{
		line = Indent(line) + "} while " + Parenthesized(AfterKeyword(line, _g3907._g3985));
	}

	/// <summary>
	/// A VB local declared without initializer inside a loop keeps its value from one iteration
	/// to the next; a Java local declared there does not. Such declarations are reported.
	/// </summary>
	private static void ReportLoopLocals(List<string> lines, int index)
	{
		int depth = 0;
		for (int i = index + 1; i < lines.Count; i++)
		{
			string trimmed = lines[i].Trim();
			if (IsLoopStart(trimmed))
				depth++;
			else if (IsLoopEnd(trimmed))
			{
				if (depth == 0)
					return;
				depth--;
			}
			else if (Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3927 + " ", false, false, true) && trimmed.IndexOf('=') == -1 && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(trimmed, "New", 0, false) == -1)
			{
				_g2762._g2785(_g444.NoEquivalentToVBImplicitOnceOnlyVariableInitializationWithinLoops);
				return;
			}
		}
	}

	private static bool IsLoopStart(string trimmed)
	{
		return Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3968, false, true, true) || Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3928, false, true, true) || Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g4033, false, true, true);
	}

	private static bool IsLoopEnd(string trimmed)
	{
		return Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3994, false, true, true) || Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3983, false, true, true) || Copyright_LorriVik_g3781._g3812(trimmed, 0, "End While", false, true, true);
	}

	/// <summary>
	/// "For i = a To b [Step s]" becomes "for (i = a; i &lt;= b; i++)"; a declared counter
	/// ("For j As Short = 1 To 9") is declared in the header. The Step, if any, is returned for
	/// _g4249 and not applied here. An end value that calls or reads members is evaluated once
	/// into a temporary before the loop, as VB does.
	/// </summary>
	public static void Copyright_LorriVik_g4221(ref string line, int scope, List<string> lines, int index, StringBuilder output, out string counter, out string stepExpression)
	{
		string indent = Indent(line);
		string rest = AfterKeyword(line, _g3907._g3968);
		int equalsIndex = Copyright_LorriVik_g3781._g3835(rest, '=', 0);
		int toIndex = Copyright_LorriVik_g3781._g3835(rest, " To ", 0, false, true);
		counter = "";
		stepExpression = "";
		if (equalsIndex == -1 || toIndex < equalsIndex)
			return;
		string variable = rest.Substring(0, equalsIndex).Trim();
		string start = rest.Substring(equalsIndex + 1, toIndex - equalsIndex - 1).Trim();
		string end = rest.Substring(toIndex + " To ".Length).Trim();
		int stepIndex = Copyright_LorriVik_g3781._g3835(end, " Step ", 0, false, true);
		if (stepIndex > -1)
		{
			stepExpression = end.Substring(stepIndex + " Step ".Length).Trim();
			end = end.Substring(0, stepIndex).Trim();
		}
		string declaration = variable;
		string vbType = "";
		int asIndex = Copyright_LorriVik_g3781._g3835(variable, " " + _g3907._g3912 + " ", 0, false, true);
		if (asIndex > -1)
		{
			vbType = variable.Substring(asIndex + _g3907._g3912.Length + 2).Trim();
			variable = variable.Substring(0, asIndex).Trim();
			declaration = TypeNameConversion.ConvertTypeName(vbType) + " " + variable;
			MemberSymbolTable.Instance.AddLocalVariable(variable, scope, "", "", false, vbType, false, false, _g1380.None);
		}
		counter = variable;
		if (end.IndexOf('(') > -1 || end.IndexOf('.') > -1)
		{
			string temp = Copyright_LorriVik_g3871.Copyright_LorriVik_g3896;
			if (vbType.Length == 0)
				vbType = "Integer";
			string tempDeclaration = Command1__Converter.Copyright_LorriVik_g4786(_g3907._g3927 + " " + temp + " " + _g3907._g3912 + " " + vbType + " = " + end, true, null, false).Trim();
			output.Append("\r\n" + indent + tempDeclaration);
			_g2762._g2785(_g444.ForLoopEndingConditionTempVarCreated);
			end = temp;
		}
		line = indent + "for (" + declaration + " = " + start + "; " + variable + " <= " + end + "; " + variable + "++)";
		ReportLoopLocals(lines, index);
	}

	/// <summary>
	/// Applies a For loop's Step to the header built by Copyright_LorriVik_g4221: a negative step
	/// turns the test into "&gt;=" and the increment into "--" or "-= n". A step whose sign cannot
	/// be seen is taken as positive and reported.
	/// </summary>
	public static void _g4249(ref string line, string stepExpression, ref string counter, List<string> lines, int index, StringBuilder output)
	{
		string step = stepExpression.Trim();
		if (step.Length == 0 || counter.Length == 0)
			return;
		bool negative = step[0] == '-';
		string magnitude = negative ? step.Substring(1).Trim() : step.TrimStart('+').Trim();
		if (!IsNumber(magnitude))
		{
			_g2762._g2785(_g444.StepIncrementNotConfirmedPositiveOrNegative);
			negative = false;
			magnitude = step;
		}
		string increment;
		if (magnitude == "1")
			increment = counter + (negative ? "--" : "++");
		else
			increment = counter + (negative ? " -= " : " += ") + magnitude;
		int incrementIndex = line.LastIndexOf("; " + counter + "++)");
		if (incrementIndex == -1)
			return;
		line = line.Substring(0, incrementIndex) + "; " + increment + ")";
		if (negative)
		{
			int testIndex = line.LastIndexOf("; " + counter + " <= ");
			if (testIndex > -1)
				line = line.Substring(0, testIndex) + "; " + counter + " >= " + line.Substring(testIndex + ("; " + counter + " <= ").Length);
		}
	}

	#endregion

	#region Select Case

	/// <summary>
	/// Starts a Select Case. It becomes a Java switch when every Case value is a constant label;
	/// ranges ("1 To 2"), relational tests ("Is &gt; 3") and other expressions need an if-else
	/// chain instead (asIfChain), whose conditions the Case lines build. The Select is pushed for
	/// its Case lines either way.
	/// </summary>
	public static void Copyright_LorriVik_g4233(ref string line, List<string> lines, int index, Command1__Converter.ConversionState state, ref bool openBrace, out bool asIfChain)
	{
		string indent = Indent(line);
		string trimmed = line.Trim();
		string expression = Copyright_LorriVik_g3781._g3812(trimmed, 0, "Select Case", false, true, true) ? AfterKeyword(trimmed, "Select Case") : AfterKeyword(trimmed, "Select");
		asIfChain = false;
		bool bracedCases = false;
		string qualifier = null;
		int depth = 0;
		for (int i = index + 1; i < lines.Count; i++)
		{
			string caseLine = lines[i].Trim();
			if (Copyright_LorriVik_g3781._g3812(caseLine, 0, "Select", false, true, true))
				depth++;
			else if (Copyright_LorriVik_g3781._g3812(caseLine, 0, "End Select", false, true, true))
			{
				if (depth == 0)
					break;
				depth--;
			}
			else if (depth == 0 && Copyright_LorriVik_g3781._g3812(caseLine, 0, _g3907._g3927 + " ", false, false, true))
				bracedCases = true;
			else if (depth == 0 && Copyright_LorriVik_g3781._g3812(caseLine, 0, _g3907._g3915, false, true, true))
			{
				string values = StripComment(AfterKeyword(caseLine, _g3907._g3915));
				if (values == "Else")
					continue;
				foreach (string part in Copyright_LorriVik_g3781._g3832(values, ',', false))
				{
					string value = part.Trim();
					if (Copyright_LorriVik_g3781._g3812(value, 0, "Is", false, true, true))
					{
						string test = value.Substring(2).Trim();
						if (!test.StartsWith("=") || test.StartsWith("=="))
						{
							asIfChain = true;
							continue;
						}
						value = test.Substring(1).Trim();
					}
					if (Copyright_LorriVik_g3781._g3835(value, " To ", 0, false, true) > -1 || !IsCaseConstant(value))
					{
						asIfChain = true;
						continue;
					}
					// An enum switch names its constants unqualified; the qualifier is kept only
					// while every value shares it.
					int lastDot = value.LastIndexOf('.');
					string valueQualifier = lastDot > 0 && IsQualifiedName(value) ? value.Substring(0, lastDot) : "";
					if (qualifier == null)
						qualifier = valueQualifier;
					else if (qualifier != valueQualifier)
						qualifier = "";
				}
			}
		}
		state._g4764.Push(new _g3738(expression, indent, asIfChain, bracedCases && !asIfChain, asIfChain ? "" : qualifier ?? ""));
		if (asIfChain)
			openBrace = false;
		else
		{
			line = indent + "switch " + Parenthesized(expression);
			openBrace = true;
		}
	}

	/// <summary>
	/// Removes a trailing comment that was not split off yet.
	/// </summary>
	private static string StripComment(string text)
	{
		int commentIndex = Copyright_LorriVik_g3781._g3835(text, _g328._g330, 0, false, true);
		return commentIndex > -1 ? text.Substring(0, commentIndex).Trim() : text;
	}

	/// <summary>
	/// A Case of a switch: "Case 3, 4" becomes "case 3:" and "case 4:" on separate lines, "Case
	/// Is = 5" becomes "case 5:", and "Case Else" becomes "default:" (isDefault).
	/// </summary>
	public static void Copyright_LorriVik_g4206(ref string line, Stack<_g3738> selects, out bool isDefault)
	{
		string indent = Indent(line);
		string values = AfterKeyword(line, _g3907._g3915);
		if (selects.Count > 0)
			selects.Peek().Copyright_LorriVik_g3746 = false;
		if (values == "Else")
		{
			isDefault = true;
			line = indent + "default:";
			return;
		}
		isDefault = false;
		StringBuilder labels = new StringBuilder();
		foreach (string part in Copyright_LorriVik_g3781._g3832(values, ',', false))
		{
			string value = part.Trim();
			if (Copyright_LorriVik_g3781._g3812(value, 0, "Is", false, true, true))
				value = value.Substring(2).Trim().TrimStart('=').Trim();
			if (labels.Length > 0)
				labels.Append("\r\n");
			labels.Append(indent + "case " + value + ":");
		}
		line = labels.ToString();
	}

	/// <summary>
	/// A Case of a Select written as an if-else chain. The first Case opens the chain with "if",
	/// later ones continue it with "else if"; each value becomes a test of the select expression,
	/// joined with "||". "Case Else" becomes "else" (isDefault), or an empty line when it is the
	/// first Case, so that only a brace block is written.
	/// </summary>
	public static void _g4237(ref string line, _g3738 select, bool isFirstCase, out bool isDefault)
	{
		string indent = select._g3743;
		string values = AfterKeyword(line, _g3907._g3915);
		select.Copyright_LorriVik_g3746 = false;
		if (values == "Else")
		{
			isDefault = true;
			line = isFirstCase ? "" : indent + "else";
			return;
		}
		isDefault = false;
		string[] parts = Copyright_LorriVik_g3781._g3832(values, ',', false);
		List<string> tests = new List<string>();
		foreach (string part in parts)
		{
			string test = CaseTest(select.SelectExpression, part.Trim());
			tests.Add(parts.Length > 1 ? "(" + test + ")" : test);
		}
		line = indent + (isFirstCase ? "if (" : "else if (") + string.Join(" || ", tests) + ")";
	}

	/// <summary>
	/// One Case value as a test: "1 To 2" gives "x &gt;= 1 &amp;&amp; x &lt;= 2", "Is &lt;&gt; 7"
	/// gives "x != 7", and a plain value gives "x == value".
	/// </summary>
	private static string CaseTest(string expression, string value)
	{
		int toIndex = Copyright_LorriVik_g3781._g3835(value, " To ", 0, false, true);
		if (toIndex > -1)
			return expression + " >= " + value.Substring(0, toIndex).Trim() + " && " + expression + " <= " + value.Substring(toIndex + " To ".Length).Trim();
		if (Copyright_LorriVik_g3781._g3812(value, 0, "Is", false, true, true))
		{
			string test = value.Substring(2).Trim();
			foreach (string vbOperator in new string[] { "<>", "<=", ">=", "<", ">", "=" })
			{
				if (test.StartsWith(vbOperator))
				{
					string javaOperator = vbOperator == "<>" ? "!=" : vbOperator == "=" ? "==" : vbOperator;
					return expression + " " + javaOperator + " " + test.Substring(vbOperator.Length).Trim();
				}
			}
		}
		return expression + " == " + value;
	}

	/// <summary>
	/// Ends the previous case of a switch with "break;", indented like its last statement. A case
	/// that already ends in a jump gets none, because Java rejects unreachable statements.
	/// </summary>
	public static void Copyright_LorriVik_g4266(StringBuilder output, string lastLine)
	{
		string last = lastLine.Trim();
		foreach (string jump in new string[] { "break", "continue", "return", "throw" })
		{
			if (Copyright_LorriVik_g3781._g3812(last, 0, jump, false, true, true))
				return;
		}
		output.Append("\r\n" + Indent(lastLine) + "break;");
	}

	/// <summary>
	/// Closes the block of the previous branch before an else, else if, catch, finally or
	/// braced case line.
	/// </summary>
	public static void _g4265(string line, StringBuilder output)
	{
		output.Append("\r\n" + Indent(line) + "}");
	}

	#endregion

	#region Exit and Continue

	private static bool CapturesBreak(_g3697 block)
	{
		switch (block.Copyright_LorriVik_g3701)
		{
			case VBBlockType.ForBlock:
			case VBBlockType.DoBlock:
			case VBBlockType.WhileBlock:
				return true;
			case VBBlockType.SelectBlock:
				return !block.AsIfChain;
		}
		return false;
	}

	private static bool IsLoop(_g3697 block)
	{
		return block.Copyright_LorriVik_g3701 == VBBlockType.ForBlock || block.Copyright_LorriVik_g3701 == VBBlockType.DoBlock || block.Copyright_LorriVik_g3701 == VBBlockType.WhileBlock;
	}

	/// <summary>
	/// Finds the innermost open block of the given kind, and whether a block between it and the
	/// current line would take a plain Java jump for itself.
	/// </summary>
	private static _g3697 FindTarget(List<_g3697> blocks, VBBlockType blockType, bool forContinue, out bool crossed)
	{
		crossed = false;
		for (int i = blocks.Count - 1; i >= 0; i--)
		{
			_g3697 block = blocks[i];
			if (block.Copyright_LorriVik_g3701 == blockType && !(blockType == VBBlockType.SelectBlock && block.AsIfChain))
				return block;
			if (forContinue ? IsLoop(block) : CapturesBreak(block))
				crossed = true;
		}
		return null;
	}

	/// <summary>
	/// Converts "Exit For/Do/While/Try/Select" to a labelled break when a plain break would leave
	/// the wrong block: always for Try, which Java cannot break out of, and when a loop or switch
	/// lies in between. The label is written after the target block closes. Returns false when a
	/// plain break is right.
	/// </summary>
	public static bool _g4278(ref string line, Command1__Converter.ConversionState state, VBBlockType blockType, string exitKeyword)
	{
		_g3697 target = FindTarget(state._g4765, blockType, false, out bool crossed);
		if (target == null || (blockType != VBBlockType.TryBlock && !crossed))
			return false;
		if (target.ExitLabel.Length == 0)
		{
			state.Copyright_LorriVik_g4776++;
			target.ExitLabel = "ExitLabel" + state.Copyright_LorriVik_g4776;
		}
		_g2762._g2785(blockType == VBBlockType.TryBlock ? _g444.ExitTry : _g444.ExitStatementNotMatchingImmediatelyEnclosingBlock);
		line = Copyright_LorriVik_g3781._g3829(line, exitKeyword, "break " + target.ExitLabel, false, false, true);
		return true;
	}

	/// <summary>
	/// Converts "Continue For/Do/While" to a labelled continue when another loop lies between the
	/// statement and its loop. Returns false when a plain continue is right.
	/// </summary>
	public static bool _g4279(ref string line, Command1__Converter.ConversionState state, VBBlockType blockType, string continueKeyword)
	{
		_g3697 target = FindTarget(state._g4765, blockType, true, out bool crossed);
		if (target == null || !crossed)
			return false;
		if (target.ContinueLabel.Length == 0)
		{
			state._g4777++;
			target.ContinueLabel = "ContinueLabel" + state._g4777;
		}
		_g2762._g2785(_g444.ContinueStatementNotMatchingImmediatelyEnclosingBlock);
		line = Copyright_LorriVik_g3781._g3829(line, continueKeyword, "continue " + target.ContinueLabel, false, false, true);
		return true;
	}

	#endregion

	#region With

	/// <summary>
	/// Reads a "With x" line. The target is used as it is when it is a plain (qualified) name;
	/// any other expression is evaluated once into a temporary, whose Java type is returned when
	/// the expression creates an object ("" when it is not known).
	/// </summary>
	public static void _g4232(ref string line, int scope, List<string> lines, int index, StringBuilder output, out string withTarget, out string tempName, out string tempType)
	{
		withTarget = AfterKeyword(line, _g3907.Copyright_LorriVik_g4036);
		tempName = "";
		tempType = "";
		string target = withTarget;
		if (Copyright_LorriVik_g3781._g3812(target, 0, "this.", false, false, true))
			target = target.Substring("this.".Length);
		if (IsQualifiedName(target))
			return;
		tempName = Copyright_LorriVik_g3871.Copyright_LorriVik_g3896;
		if (Copyright_LorriVik_g3781._g3812(withTarget, 0, "new ", false, false, false))
		{
			string typeText = withTarget.Substring("new ".Length).Trim();
			int parenIndex = typeText.IndexOf('(');
			string vbType = (parenIndex > -1 ? typeText.Substring(0, parenIndex) : typeText).Trim();
			if (IsQualifiedName(vbType))
			{
				tempType = TypeNameConversion.ConvertTypeName(vbType);
				MemberSymbolTable.Instance.AddLocalVariable(tempName, scope, "", "", false, vbType, false, false, _g1380.None);
			}
		}
	}

	/// <summary>
	/// Puts the With target in front of each member access that starts with '.', such as ".Name"
	/// or "x = .Count + 1".
	/// </summary>
	public static void _g4259(ref string line, string withTarget)
	{
		StringBuilder result = new StringBuilder();
		char quote = '\0';
		char previous = ' ';
		for (int i = 0; i < line.Length; i++)
		{
			char c = line[i];
			if (quote != '\0')
			{
				if (c == '\\')
				{
					result.Append(c);
					i++;
					if (i < line.Length)
						result.Append(line[i]);
					continue;
				}
				if (c == quote)
					quote = '\0';
			}
			else if (c == '"' || c == '\'')
				quote = c;
			else if (c == '/' && i + 1 < line.Length && line[i + 1] == '/')
			{
				result.Append(line.Substring(i));
				break;
			}
			else if (c == '.' && i + 1 < line.Length && (char.IsLetter(line[i + 1]) || line[i + 1] == '_') && !IsIdentifierChar(previous) && previous != ')' && previous != ']' && previous != '"')
				result.Append(withTarget);
			result.Append(c);
			if (!char.IsWhiteSpace(c))
				previous = c;
		}
		line = result.ToString();
	}

	#endregion

	#region Operators

	/// <summary>
	/// Replaces each occurrence of text outside literals and comments for which accept is true.
	/// </summary>
	private static string ReplaceCode(string line, string text, string replacement, Func<string, int, bool> accept)
	{
		int index = -1;
		while (index + 1 < line.Length && (index = Copyright_LorriVik_g3781._g3835(line, text, index + 1, false, true)) > -1)
		{
			if (App._g62)
				break;
			if (accept == null || accept(line, index))
			{
				line = line.Substring(0, index) + replacement + line.Substring(index + text.Length);
				index += replacement.Length - 1;
			}
		}
		return line;
	}

	/// <summary>
	/// Whether the '&amp;' at index ends a decimal literal as its Long type character ("5&amp;").
	/// </summary>
	private static bool IsLongTypeCharacter(string text, int index)
	{
		int start = index;
		while (start > 0 && (char.IsDigit(text[start - 1]) || text[start - 1] == '.'))
			start--;
		return start < index && char.IsDigit(text[start]) && !IsIdentifierChar(CharAt(text, start - 1)) && !IsIdentifierChar(CharAt(text, index + 1)) && _g1199.NumberLiteralEnd(text, start) == index;
	}

	private static char CharAt(string line, int index)
	{
		return index >= 0 && index < line.Length ? line[index] : '\0';
	}

	/// <summary>
	/// "Not x" becomes "!x" and "Not (x)" becomes "!(x)".
	/// </summary>
	private static string ConvertNot(string line)
	{
		int index = -1;
		while (index + 1 < line.Length && (index = Copyright_LorriVik_g3781._g3835(line, "Not", index + 1, true, true)) > -1)
		{
			if (App._g62)
				break;
			int end = index + "Not".Length;
			while (end < line.Length && line[end] == ' ')
				end++;
			line = line.Substring(0, index) + "!" + line.Substring(end);
		}
		return line;
	}

	/// <summary>
	/// Converts the VB operators "^" (Math.pow), "&amp;" and "&amp;=" (string concatenation),
	/// "Mod" and "&lt;&gt;".
	/// </summary>
	public static void _g4224(ref string line)
	{
		if (line.IndexOf('^') > -1)
			line = ConvertPower(line);
		if (line.IndexOf('&') > -1)
		{
			line = ReplaceCode(line, "&=", "+=", null);
			// "&&", hexadecimal, octal or binary literals (&H1F) and the Long type character of a
			// literal (5&) are no concatenations.
			Func<string, int, bool> isJoin = (text, i) => CharAt(text, i + 1) != '&' && CharAt(text, i - 1) != '&' && !(("HhOoBb".IndexOf(CharAt(text, i + 1)) > -1) && Uri.IsHexDigit(CharAt(text, i + 2))) && !IsLongTypeCharacter(text, i);
			line = StartJoinsWithString(line, isJoin);
			line = ReplaceCode(line, "&", "+", isJoin);
		}
		line = Copyright_LorriVik_g3781._g3830(line, "Mod", "%", true, true);
		// "<>(" is Java's diamond, not VB's inequality.
		line = ReplaceCode(line, "<>", "!=", (text, i) => CharAt(text, i + 2) != '(');
	}

	/// <summary>
	/// VB's "&amp;" always joins strings and binds looser than "+" and "-", Java's "+" joins only
	/// from its first String operand on and binds as tight as "-". A sum or difference after a join
	/// is put in parentheses ("t &amp; a + b" ends as "t + (a + b)"), and a join whose first two
	/// operands are of known types other than String starts with the first as a String: "a &amp; b"
	/// of two numbers ends as "String.valueOf(a) + b".
	/// </summary>
	private static string StartJoinsWithString(string line, Func<string, int, bool> isJoin)
	{
		int index = -1;
		while ((index = Copyright_LorriVik_g3781._g3835(line, "&", index + 1, false, true)) > -1)
		{
			if (!isJoin(line, index))
				continue;
			string right = _g3062.Copyright_LorriVik_g3126(line, index, OperatorPrecedence.AdditiveOrHigher);
			if (right.Length > _g3062.Copyright_LorriVik_g3126(line, index, OperatorPrecedence.MultiplicativeOrHigher).Length)
			{
				int rightStart = index + 1 + right.Length - right.TrimStart().Length;
				line = line.Substring(0, rightStart) + "(" + right.Trim() + ")" + line.Substring(index + 1 + right.Length);
			}
			string left = _g3062._g3125(line, index, OperatorPrecedence.AdditiveOrHigher);
			int leftStart = line.LastIndexOf(left, index, StringComparison.Ordinal);
			_g409 leftType = _g3355._g3439(left);
			if (leftType == _g409.None || leftType == _g409.String || _g3062._g3122(line, leftStart) == "&" || _g3355._g3407(_g3062.Copyright_LorriVik_g3126(line, index, OperatorPrecedence.AdditiveOrHigher)))
				continue;
			line = line.Substring(0, leftStart) + "String.valueOf(" + left + ")" + line.Substring(leftStart + left.Length);
			index += "String.valueOf()".Length;
		}
		return line;
	}

	/// <summary>
	/// "a ^ b" becomes "Math.pow(a, b)" and "a ^= b" becomes "a = Math.pow(a, b)".
	/// </summary>
	private static string ConvertPower(string line)
	{
		int index;
		while ((index = Copyright_LorriVik_g3781._g3835(line, "^", 0, false, true)) > -1)
		{
			if (App._g62)
				break;
			if (CharAt(line, index + 1) == '=')
			{
				string target = _g3062._g3125(line, index, OperatorPrecedence.None).Trim();
				string value = line.Substring(index + 2).Trim().TrimEnd(';');
				line = Indent(line) + target + " = Math.pow(" + target + ", " + value + ")";
				continue;
			}
			string left = _g3062._g3125(line, index, OperatorPrecedence.None).Trim();
			string right = _g3062.Copyright_LorriVik_g3126(line, index + 1, OperatorPrecedence.UnaryOps).Trim();
			if (left.Length == 0 || right.Length == 0)
				break;
			int leftIndex = line.LastIndexOf(left, index);
			int rightIndex = line.IndexOf(right, index + 1);
			line = line.Substring(0, leftIndex) + "Math.pow(" + left + ", " + right + ")" + line.Substring(rightIndex + right.Length);
		}
		return line;
	}

	/// <summary>
	/// Converts the logical and bitwise operators: AndAlso, OrElse, And, Or, Xor and Not.
	/// </summary>
	public static void _g4225(ref string line)
	{
		line = Copyright_LorriVik_g3781._g3830(line, "AndAlso", "&&", true, true);
		line = Copyright_LorriVik_g3781._g3830(line, "OrElse", "||", true, true);
		line = Copyright_LorriVik_g3781._g3830(line, "And", "&", true, true);
		line = Copyright_LorriVik_g3781._g3830(line, "Or", "|", true, true);
		line = Copyright_LorriVik_g3781._g3830(line, "Xor", "^", true, true);
		line = ConvertNot(line);
	}

	/// <summary>
	/// Converts "Is" and "IsNot" to "==" and "!=". "!(x Is y)" is written as "x != y".
	/// "TypeOf x Is T" keeps its TypeOf for the instanceof conversion that follows.
	/// </summary>
	public static void _g4193(ref string line)
	{
		int index = -1;
		while (index + 1 < line.Length && (index = Copyright_LorriVik_g3781._g3835(line, "!(", index + 1, false, true)) > -1)
		{
			int close = _g373.Copyright_LorriVik_g381(line, index + 1);
			if (close == -1)
				continue;
			string inner = line.Substring(index + 2, close - index - 2);
			int isIndex = Copyright_LorriVik_g3781._g3835(inner, " Is ", 0, false, true);
			if (isIndex > 0 && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(inner, "TypeOf", 0, true) == -1 && Copyright_LorriVik_g3781._g3835(inner, " Is ", isIndex + 1, false, true) == -1)
				line = line.Substring(0, index) + inner.Substring(0, isIndex) + " != " + inner.Substring(isIndex + " Is ".Length) + line.Substring(close + 1);
		}
		// VB's Not binds looser than Is: "Not x Is y" ("!x Is y" here) is "x != y" too, and
		// "Not TypeOf x Is T" is "TypeOf x != T".
		index = -1;
		while ((index = Copyright_LorriVik_g3781._g3835(line, " Is ", index + 1, false, true)) > -1)
		{
			string left = _g3062._g3125(line, index, OperatorPrecedence.UnaryOps).TrimStart();
			if (left.Length > 1 && left[0] == '!' && left[1] != '(')
				line = line.Substring(0, index - left.Length) + left.Substring(1).TrimStart() + " != " + line.Substring(index + " Is ".Length);
		}
		line = Copyright_LorriVik_g3781._g3830(line, "IsNot", "!=", true, true);
		line = ReplaceCode(line, "Is", "==", (text, i) => !IsIdentifierChar(CharAt(text, i - 1)) && !IsIdentifierChar(CharAt(text, i + 2)) && !PrecededByTypeOf(text, i));
	}

	/// <summary>
	/// True when the "Is" at index belongs to "TypeOf expr Is Type".
	/// </summary>
	private static bool PrecededByTypeOf(string line, int index)
	{
		int typeOfIndex = line.LastIndexOf("TypeOf ", index);
		if (typeOfIndex == -1)
			return false;
		string between = line.Substring(typeOfIndex + "TypeOf ".Length, index - typeOfIndex - "TypeOf ".Length).Trim();
		return between.Length > 0 && _g3062.Copyright_LorriVik_g3126(line, typeOfIndex + "TypeOf ".Length, OperatorPrecedence.None).Trim() == between;
	}

	private static bool IsLoneEquals(string line, int index)
	{
		return "=!<>+-*/&|^%:\\".IndexOf(CharAt(line, index - 1)) == -1 && CharAt(line, index + 1) != '=' && CharAt(line, index + 1) != '>';
	}

	/// <summary>
	/// VB uses "=" both to assign and to compare. Every "=" of a condition (if, while, return,
	/// ...) compares; in a statement only the first "=" outside brackets assigns.
	/// </summary>
	public static void _g4238(ref string line)
	{
		string trimmed = line.TrimStart();
		if (Copyright_LorriVik_g3781._g3812(trimmed, 0, "for", false, true, true))
			return;
		bool isCondition = false;
		foreach (string keyword in new string[] { "if", "else if", "while", "} while", "return", "case", "throw" })
		{
			if (Copyright_LorriVik_g3781._g3812(trimmed, 0, keyword, false, true, true))
				isCondition = true;
		}
		bool assignmentSeen = isCondition;
		int index = -1;
		while (index + 1 < line.Length && (index = Copyright_LorriVik_g3781._g3835(line, '=', index + 1)) > -1)
		{
			if (!IsLoneEquals(line, index))
				continue;
			bool topLevel = _g373._g380(line, index, BracketType.Round) == -1 && _g373._g380(line, index, BracketType.Square) == -1 && _g373._g380(line, index, BracketType.Curly) == -1;
			if (!assignmentSeen && topLevel)
			{
				assignmentSeen = true;
				continue;
			}
			line = line.Substring(0, index) + "==" + line.Substring(index + 1);
			index++;
		}
	}

	/// <summary>
	/// VB "\" (integer division) becomes "/", and "\=" becomes "/=".
	/// </summary>
	public static void _g4184(ref string line)
	{
		if (line.IndexOf('\\') > -1)
			line = ReplaceCode(line, "\\", "/", null);
	}

	/// <summary>
	/// VB "/" always divides in floating point; Java divides two integers as integers. A
	/// division of two integer literals gets a double operand, a division of other integral
	/// operands a double divisor ("a / (double)b").
	/// </summary>
	public static void _g4185(ref string line, bool isDeclaration)
	{
		int index = -1;
		while (index + 1 < line.Length && (index = Copyright_LorriVik_g3781._g3835(line, '/', index + 1)) > -1)
		{
			if (CharAt(line, index + 1) == '/' || CharAt(line, index + 1) == '=' || CharAt(line, index - 1) == '/')
				break;
			string left = _g3062._g3125(line, index, OperatorPrecedence.None).Trim();
			string right = _g3062.Copyright_LorriVik_g3126(line, index + 1, OperatorPrecedence.None).Trim();
			if (IsIntegerLiteral(left) && IsIntegerLiteral(right))
			{
				int leftIndex = line.LastIndexOf(left, index);
				line = line.Substring(0, leftIndex) + left + ".0" + line.Substring(leftIndex + left.Length);
				index += 2;
			}
			else if (right.Length > 0 && _g3355.ElvaLin_g3481(_g3062._g3125(line, index, OperatorPrecedence.MultiplicativeOrHigher)) && _g3355.ElvaLin_g3481(_g3062.Copyright_LorriVik_g3126(line, index + 1, OperatorPrecedence.UnaryOps)))
			{
				// Operands of integral type: the divisor is cast to double.
				int rightIndex = index + 1;
				while (rightIndex < line.Length && line[rightIndex] == ' ')
					rightIndex++;
				line = line.Substring(0, rightIndex) + "(double)" + line.Substring(rightIndex);
				index = rightIndex + "(double)".Length;
			}
		}
	}

	private static bool IsIntegerLiteral(string text)
	{
		if (text.Length == 0)
			return false;
		foreach (char c in text)
		{
			if (!char.IsDigit(c))
				return false;
		}
		return true;
	}

	/// <summary>
	/// Removes leading zeros from decimal integer literals ("007" becomes "7"), which Java would
	/// read as octal.
	/// </summary>
	public static void _g4252(ref string line)
	{
		int index = -1;
		while (index + 1 < line.Length && (index = Copyright_LorriVik_g3781._g3835(line, '0', index + 1)) > -1)
		{
			char before = CharAt(line, index - 1);
			if (IsIdentifierChar(before) || before == '.')
				continue;
			int end = index;
			while (end < line.Length && char.IsDigit(line[end]))
				end++;
			char after = CharAt(line, end);
			if (end - index < 2 || after == '.' || IsIdentifierChar(after))
			{
				index = end - 1;
				continue;
			}
			string digits = line.Substring(index, end - index).TrimStart('0');
			if (digits.Length == 0)
				digits = "0";
			line = line.Substring(0, index) + digits + line.Substring(end);
			index += digits.Length - 1;
		}
	}

	/// <summary>
	/// Hexadecimal, octal and binary literals: "&amp;H1F" becomes "0x1F", "&amp;O17" becomes
	/// "017" and "&amp;B101" becomes "0b101".
	/// </summary>
	public static void _g4222(ref string line)
	{
		if (line.IndexOf('&') == -1)
			return;
		line = ReplaceCode(line, "&H", "0x", (text, i) => Uri.IsHexDigit(CharAt(text, i + 2)));
		line = ReplaceCode(line, "&O", "0", (text, i) => char.IsDigit(CharAt(text, i + 2)));
		line = ReplaceCode(line, "&B", "0b", (text, i) => CharAt(text, i + 2) == '0' || CharAt(text, i + 2) == '1');
	}

	/// <summary>
	/// Logical operators of an #If condition, while the text is still VB.
	/// </summary>
	public static void _g4255(ref string line)
	{
		line = Copyright_LorriVik_g3781._g3830(line, "AndAlso", "&&", true, false);
		line = Copyright_LorriVik_g3781._g3830(line, "OrElse", "||", true, false);
		line = Copyright_LorriVik_g3781._g3830(line, "And", "&&", true, false);
		line = Copyright_LorriVik_g3781._g3830(line, "Or", "||", true, false);
		line = ConvertNot(line);
	}

	/// <summary>
	/// Comparisons of an #If condition: "=" becomes "==" and "&lt;&gt;" becomes "!=".
	/// </summary>
	public static void Copyright_LorriVik_g4256(ref string line)
	{
		line = ReplaceCode(line, "<>", "!=", null);
		line = ReplaceCode(line, "=", "==", IsLoneEquals);
	}

	/// <summary>
	/// Drops the value of a "#Const X = value" line, which becomes #define or #undef X.
	/// </summary>
	public static void _g4257(ref string line)
	{
		int equalsIndex = Copyright_LorriVik_g3781._g3835(line, '=', 0);
		if (equalsIndex > -1)
			line = line.Substring(0, equalsIndex).TrimEnd();
	}

	#endregion

	#region Other statement conversions

	/// <summary>
	/// "Global." in front of a name becomes a marker that keeps later steps from reading the name
	/// as relative; the final pass removes the marker.
	/// </summary>
	public static void _g4212(ref string line)
	{
		if (line.IndexOf("Global.") > -1)
			line = ReplaceCode(line, "Global.", "TangibleGlobalScope.", (text, i) => !IsIdentifierChar(CharAt(text, i - 1)) && CharAt(text, i - 1) != '.');
	}

	/// <summary>
	/// Single-line lambdas: "Sub(i) Work(i)" and "Function(x) x * 2" become "(i) -&gt; Work(i)"
	/// and "(x) -&gt; x * 2". A lambda whose body starts on the next line is left to _g4734.
	/// </summary>
	public static void _g4235(ref string line)
	{
		foreach (string keyword in new string[] { "Sub", "Function" })
		{
			int index = -1;
			while (index + 1 < line.Length && (index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, keyword, index + 1, true)) > -1)
			{
				int open = index + keyword.Length;
				while (open < line.Length && line[open] == ' ')
					open++;
				if (CharAt(line, open) != '(')
					continue;
				int close = _g373.Copyright_LorriVik_g381(line, open);
				if (close == -1)
					continue;
				string body = line.Substring(close + 1).Trim();
				if (body.Length == 0 || Copyright_LorriVik_g3781._g3812(body, 0, _g3907._g3912, false, true, true))
					continue;
				line = line.Substring(0, index) + "(" + LambdaParameters(_g373._g379(line, open, close)) + ") ->" + line.Substring(close + 1);
			}
		}
	}

	/// <summary>
	/// The parameter names of a VB lambda, without ByVal and As clauses.
	/// </summary>
	internal static string LambdaParameters(string parameters)
	{
		List<string> names = new List<string>();
		foreach (string parameter in Copyright_LorriVik_g3781._g3832(parameters, ',', false))
		{
			string name = parameter.Trim();
			if (Copyright_LorriVik_g3781._g3812(name, 0, "ByVal", false, true, true))
				name = name.Substring("ByVal".Length).Trim();
			int asIndex = Copyright_LorriVik_g3781._g3835(name, " " + _g3907._g3912 + " ", 0, false, true);
			if (asIndex > -1)
				name = name.Substring(0, asIndex).Trim();
			if (name.Length > 0)
				names.Add(name);
		}
		return string.Join(", ", names);
	}

	/// <summary>
	/// Reports what Java has no counterpart for: the Async modifier and Await (both removed),
	/// LINQ query syntax, and XML literals, whose lines are commented out up to the line that
	/// closes the literal's root element.
	/// </summary>
	public static void Copyright_LorriVik_g4236(ref string line, List<string> lines, int index)
	{
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "Async", 0, true) > -1)
		{
			_g2762._g2785(_g444.NoEquivalentToAsync);
			line = Copyright_LorriVik_g3781._g3830(line, "Async ", "", true, true);
		}
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "Await", 0, true) > -1)
		{
			_g2762._g2785(_g444.NoEquivalentToAwait);
			line = Copyright_LorriVik_g3781._g3830(line, "Await ", "", true, true);
		}
		int fromIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "From", 0, true);
		if (fromIndex > -1 && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "In", fromIndex, true) > -1 && (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "Select", fromIndex, true) > -1 || Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "Where", fromIndex, true) > -1))
			_g2762._g2785(_g444.NoEquivalentToLINQQuerySyntax);
		int start = Copyright_LorriVik_g3781._g3835(line, "<", 0, false, true);
		if (start == -1 || !(char.IsLetter(CharAt(line, start + 1)) || CharAt(line, start + 1) == '?'))
			return;
		string before = line.Substring(0, start).TrimEnd();
		if (!(Copyright_LorriVik_g911._g919(before, "=") || Copyright_LorriVik_g911._g919(before, "(") || Copyright_LorriVik_g911._g919(before, ",") || Copyright_LorriVik_g911._g919(before, "return")))
			return;
		_g2762._g2785(_g444.NoEquivalentToXMLLiterals);
		int nameEnd = start + 1;
		while (nameEnd < line.Length && (IsIdentifierChar(line[nameEnd]) || line[nameEnd] == ':' || line[nameEnd] == '.'))
			nameEnd++;
		string closeTag = "</" + line.Substring(start + 1, nameEnd - start - 1) + ">";
		bool closed = line.IndexOf(closeTag) > -1 || line.TrimEnd().EndsWith("/>") || CharAt(line, start + 1) == '?';
		line = _g328._g339(line);
		for (int i = index + 1; !closed && i < lines.Count; i++)
		{
			closed = lines[i].IndexOf(closeTag) > -1;
			lines[i] = _g328._g339(lines[i]);
		}
	}

	/// <summary>
	/// The If operator: "If(c, a, b)" becomes "c ? a : b" and "If(a, b)" becomes
	/// "a != null ? a : b".
	/// </summary>
	public static void _g4215(ref string line)
	{
		line = ConvertConditionalCalls(line, "If");
	}

	/// <summary>
	/// "IIf(c, a, b)" becomes "c ? a : b".
	/// </summary>
	public static void Copyright_LorriVik_g4216(ref string line)
	{
		line = ConvertConditionalCalls(line, "IIf");
	}

	private static string ConvertConditionalCalls(string line, string name)
	{
		int index = -1;
		while (index + 1 < line.Length && (index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, name, index + 1, true)) > -1)
		{
			if (App._g62)
				break;
			int open = index + name.Length;
			while (open < line.Length && line[open] == ' ')
				open++;
			if (CharAt(line, open) != '(' || CharAt(line, index - 1) == '.')
				continue;
			int close = _g373.Copyright_LorriVik_g381(line, open);
			if (close == -1)
				continue;
			string[] arguments = Copyright_LorriVik_g3781._g3832(_g373._g379(line, open, close), ',', false);
			string conditional;
			if (arguments.Length == 3)
				conditional = Operand(arguments[0].Trim()) + " ? " + arguments[1].Trim() + " : " + arguments[2].Trim();
			else if (arguments.Length == 2 && name == "If")
			{
				string value = Operand(arguments[0].Trim());
				conditional = value + " != null ? " + value + " : " + arguments[1].Trim();
			}
			else
				continue;
			// Inside another expression the result is parenthesized; after "=", "return", "(" or
			// "," and before ",", ")", ";" or the end it stands alone.
			string before = line.Substring(0, index).TrimEnd();
			char previous = before.Length > 0 ? before[before.Length - 1] : '\0';
			char next = Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, close + 1);
			if (!(previous == '\0' || previous == '=' || previous == '(' || previous == ',' || Copyright_LorriVik_g911._g919(before, "return")) || "\0,);".IndexOf(next) == -1)
				conditional = "(" + conditional + ")";
			line = line.Substring(0, index) + conditional + line.Substring(close + 1);
			index--;
		}
		return line;
	}

	private static string Operand(string expression)
	{
		return _g3062._g3137(expression) ? "(" + expression + ")" : expression;
	}

	/// <summary>
	/// Removes VB type characters from names: "count%" becomes "count" and "name$" becomes
	/// "name".
	/// </summary>
	public static void _g4179(ref string line)
	{
		foreach (string typeCharacter in new string[] { "%", "$" })
		{
			if (line.IndexOf(typeCharacter) > -1)
				line = ReplaceCode(line, typeCharacter, "", (text, i) => IsIdentifierChar(CharAt(text, i - 1)) && !char.IsDigit(FirstCharOfWord(text, i)) && !IsIdentifierChar(CharAt(text, i + 1)) && CharAt(text, i + 1) != '"');
		}
	}

	private static char FirstCharOfWord(string text, int end)
	{
		int start = end;
		while (start > 0 && IsIdentifierChar(text[start - 1]))
			start--;
		return CharAt(text, start);
	}

	/// <summary>
	/// "AddressOf obj.Method" becomes the method reference "obj::Method", and "AddressOf Method"
	/// becomes "::Method"; a delegate creation around it is left out (_g2559._g2570).
	/// </summary>
	public static void _g4183(ref string line)
	{
		_g2559._g2570(ref line);
	}

	/// <summary>
	/// GetType() called on the current object becomes getClass().
	/// </summary>
	public static void Copyright_LorriVik_g686(ref string line, bool qualifiedOnly)
	{
		line = ReplaceCode(line, "this.GetType()", "this.getClass()", null);
		if (!qualifiedOnly)
			line = ReplaceCode(line, "GetType()", "getClass()", (text, i) => CharAt(text, i - 1) != '.' && !IsIdentifierChar(CharAt(text, i - 1)));
	}

	/// <summary>
	/// "NameOf(x.y)" becomes the string "y".
	/// </summary>
	public static void _g4220(ref string line)
	{
		int index = -1;
		while (index + 1 < line.Length && (index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "NameOf", index + 1, true)) > -1)
		{
			int open = line.IndexOf('(', index);
			if (open == -1 || line.Substring(index + "NameOf".Length, open - index - "NameOf".Length).Trim().Length > 0)
				continue;
			int close = _g373.Copyright_LorriVik_g381(line, open);
			if (close == -1)
				continue;
			string name = _g373._g379(line, open, close).Trim();
			int lastDot = name.LastIndexOf('.');
			if (lastDot > -1)
				name = name.Substring(lastDot + 1);
			line = line.Substring(0, index) + "\"" + name + "\"" + line.Substring(close + 1);
		}
	}

	/// <summary>
	/// Under Option Compare Text, string comparisons with a literal ignore case.
	/// </summary>
	public static void _g4245(ref string line)
	{
		foreach (string[] pair in new string[][] { new string[] { ".equals(", ".equalsIgnoreCase(" }, new string[] { ".Equals(", ".equalsIgnoreCase(" }, new string[] { ".compareTo(", ".compareToIgnoreCase(" }, new string[] { ".CompareTo(", ".compareToIgnoreCase(" } })
		{
			line = ReplaceCode(line, pair[0], pair[1], (text, i) => CharAt(text, i - 1) == '"' || CharAt(text, i + pair[0].Length) == '"');
		}
	}

	/// <summary>
	/// Removes a line continuation " _" that is still at the end of the line.
	/// </summary>
	public static void Copyright_LorriVik_g4231(ref string line)
	{
		string trimmed = line.TrimEnd();
		if (Copyright_LorriVik_g911._g919(trimmed, " _") && Copyright_LorriVik_g3781._g3835(trimmed, " _", trimmed.Length - 2, false, true) > -1)
			line = trimmed.Substring(0, trimmed.Length - 2).TrimEnd();
	}

	/// <summary>
	/// Removes the Handles clause of a method header and returns it.
	/// </summary>
	public static void _g4272(ref string line, out bool hasHandles, out string handlesClause)
	{
		int index = Copyright_LorriVik_g3781._g3835(line, " Handles ", 0, false, true);
		hasHandles = index > -1;
		handlesClause = "";
		if (!hasHandles)
			return;
		handlesClause = line.Substring(index + " Handles ".Length).Trim();
		line = line.Substring(0, index).TrimEnd();
	}

	#endregion

	#region Members

	/// <summary>
	/// A class-level declaration without an access modifier gets VB's default one, so that it
	/// converts like any other: Dim fields are Private (Public in a structure), other members are
	/// Public.
	/// </summary>
	public static void _g4247(ref string line, ref string modifier)
	{
		string trimmed = line.Trim();
		string indent = Indent(line);
		if (Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3927, false, true, true))
		{
			modifier = Copyright_LorriVik_g4811._g4600._g2935 == TypeKind.DotNetStructType ? "Public" : "Private";
			line = indent + modifier + trimmed.Substring(_g3907._g3927.Length);
			return;
		}
		foreach (string keyword in new string[] { "Const", "Sub", "Function", "Property", "Event", "Operator", "ReadOnly", "WriteOnly", "Shared", "Overridable", "Overrides", "MustOverride", "NotOverridable", "Overloads", "Default", "Iterator", "Custom", "Delegate", "Declare" })
		{
			if (Copyright_LorriVik_g3781._g3812(trimmed, 0, keyword, false, true, true))
			{
				modifier = keyword == "Const" && Copyright_LorriVik_g4811._g4600._g2935 != TypeKind.DotNetStructType ? "Private" : "Public";
				line = indent + modifier + " " + trimmed;
				return;
			}
		}
	}

	/// <summary>
	/// With the option to write automatic properties as fields, "Property X As T" becomes the
	/// field "X As T".
	/// </summary>
	public static void _g4243(ref string line, ref DeclarationLineType lineKind)
	{
		line = Copyright_LorriVik_g3781._g3830(line, "Property", "", false, true).Replace("  ", " ");
		if (Indent(line).Length == 0 && line.StartsWith(" "))
			line = line.TrimStart();
		lineKind = DeclarationLineType.FieldDeclaration;
	}

	/// <summary>
	/// Expands an automatic property into a backing field and a full property, inserted as VB
	/// lines after the current one so that they are converted next:
	/// "Public Property Name As String = x" gives "Private _Name As String = x" and
	/// "Public Property Name() As String" with Get and Set.
	/// </summary>
	public static void _g4267(string line, List<string> lines, ref int insertIndex)
	{
		string indent = Indent(line);
		string inner = indent + Copyright_LorriVik_g3871._g3883;
		string trimmed = line.Trim();
		int propertyIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(trimmed, "Property", 0, true);
		if (propertyIndex == -1)
			return;
		string modifiers = trimmed.Substring(0, propertyIndex).Trim();
		string rest = trimmed.Substring(propertyIndex + "Property".Length).Trim();
		// An escaped name ("Property [Stop] As Integer") is read by its plain name.
		bool escaped = rest.StartsWith("[");
		string name = Copyright_LorriVik_g2486._g2495(rest, escaped ? 1 : 0);
		string afterName = rest.Substring(rest.IndexOf(name) + name.Length + (escaped ? 1 : 0)).Trim();
		if (afterName.StartsWith("()"))
			afterName = afterName.Substring(2).Trim();
		string initializer = "";
		int equalsIndex = Copyright_LorriVik_g3781._g3835(afterName, '=', 0);
		if (equalsIndex > -1)
		{
			initializer = " " + afterName.Substring(equalsIndex).Trim();
			afterName = afterName.Substring(0, equalsIndex).Trim();
		}
		string type = "Object";
		if (Copyright_LorriVik_g3781._g3812(afterName, 0, _g3907._g3912, false, true, true))
			type = afterName.Substring(_g3907._g3912.Length).Trim();
		bool readOnly = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(modifiers, "ReadOnly", 0, true) > -1;
		bool isShared = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(modifiers, "Shared", 0, true) > -1;
		string field = "_" + name;
		List<string> expanded = new List<string>();
		expanded.Add(indent + "Private " + (isShared ? "Shared " : "") + field + " " + _g3907._g3912 + " " + type + initializer);
		expanded.Add(indent + (modifiers.Length > 0 ? modifiers + " " : "") + "Property " + name + "() " + _g3907._g3912 + " " + type);
		expanded.Add(inner + "Get");
		expanded.Add(inner + Copyright_LorriVik_g3871._g3883 + "Return " + field);
		expanded.Add(inner + "End Get");
		if (!readOnly)
		{
			expanded.Add(inner + "Set(ByVal Value " + _g3907._g3912 + " " + type + ")");
			expanded.Add(inner + Copyright_LorriVik_g3871._g3883 + field + " = Value");
			expanded.Add(inner + "End Set");
		}
		expanded.Add(indent + "End Property");
		foreach (string expandedLine in expanded)
		{
			insertIndex++;
			lines.Insert(insertIndex, expandedLine);
		}
	}

	#endregion

	#region Final pass

	/// <summary>
	/// Java's System.exit needs a status: "System.exit()" becomes "System.exit(0)".
	/// </summary>
	public static void _g4182(ref string line)
	{
		if (line.IndexOf("System.exit()") > -1)
			line = ReplaceCode(line, "System.exit()", "System.exit(0)", null);
	}

	/// <summary>
	/// Generic type arguments still in VB form, "List(Of Integer)", become "List&lt;Integer&gt;".
	/// </summary>
	public static void _g4189(ref string line)
	{
		int index;
		while ((index = Copyright_LorriVik_g3781._g3835(line, "(Of ", 0, false, true)) > -1)
		{
			if (App._g62)
				break;
			int close = _g373.Copyright_LorriVik_g381(line, index);
			if (close == -1)
				break;
			string arguments = line.Substring(index + "(Of ".Length, close - index - "(Of ".Length).Trim();
			line = line.Substring(0, index) + "<" + arguments + ">" + line.Substring(close + 1);
		}
	}

	/// <summary>
	/// A doubled semicolon at the end of a statement is written once.
	/// </summary>
	public static void _g4194(ref string line)
	{
		string trimmed = line.TrimEnd();
		while (Copyright_LorriVik_g911._g919(trimmed, ";;") && Copyright_LorriVik_g3781._g3835(trimmed, ";;", trimmed.Length - 2, false, true) > -1)
			trimmed = trimmed.Substring(0, trimmed.Length - 1);
		if (trimmed.Length != line.TrimEnd().Length)
			line = trimmed;
	}

	/// <summary>
	/// Member declarations list "static" before "final", as Java code usually does; class
	/// headers keep their order.
	/// </summary>
	public static void _g4197(ref string line)
	{
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "class", 0, true) == -1)
			line = ReplaceCode(line, "final static ", "static final ", (text, i) => !IsIdentifierChar(CharAt(text, i - 1)));
	}

	/// <summary>
	/// Removes ByVal and ByRef left in parameter lists that no header conversion saw, such as
	/// those of lambdas.
	/// </summary>
	public static void _g4188(ref string line)
	{
		line = Copyright_LorriVik_g3781._g3830(line, "ByVal ", "", true, true);
		line = Copyright_LorriVik_g3781._g3830(line, "ByRef ", "", true, true);
	}

	/// <summary>
	/// VB modifiers still left on a line get their Java forms.
	/// </summary>
	public static void _g4187(ref string line)
	{
		foreach (string[] pair in new string[][] { new string[] { "Shared", "static" }, new string[] { "NotOverridable", "final" }, new string[] { "NotInheritable", "final" }, new string[] { "MustOverride", "abstract" }, new string[] { "MustInherit", "abstract" }, new string[] { "Overridable", "" }, new string[] { "Overloads", "" } })
		{
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, pair[0], 0, true) > -1)
				line = pair[1].Length > 0 ? Copyright_LorriVik_g3781._g3830(line, pair[0], pair[1], true, true) : Copyright_LorriVik_g3781._g3830(line, pair[0] + " ", "", true, true);
		}
	}

	/// <summary>
	/// VB keywords that lines inserted late (after the main pass converted them) may still hold:
	/// Nothing, Me, MyBase, New, True, False, Return. A header whose type parameters keep the VB New
	/// constraint ("&lt;T extends New&gt;", "&lt;T extends Base &amp; New&gt;") was written so by the
	/// main pass on purpose and stays.
	/// </summary>
	public static void Copyright_LorriVik_g4226(ref string line)
	{
		if (Copyright_LorriVik_g3781._g3835(line, "extends New", 0, true, true) > -1 || Copyright_LorriVik_g3781._g3835(line, "& New", 0, true, true) > -1)
			return;
		_g4650._g4687(ref line);
	}

	/// <summary>
	/// Removes trailing blanks.
	/// </summary>
	public static void _g4195(ref string line)
	{
		line = line.TrimEnd(' ', '\t');
	}

	/// <summary>
	/// Runs of spaces between the tokens of a code line (not inside literals or comments, and
	/// not the indentation) become one space.
	/// </summary>
	public static void _g4253(ref string line)
	{
		string indent = Indent(line);
		string code = line.Substring(indent.Length);
		int index = -1;
		while (index + 1 < code.Length && (index = Copyright_LorriVik_g3781._g3835(code, "  ", index + 1, false, true)) > -1)
			code = code.Substring(0, index) + code.Substring(index + 1);
		line = indent + code;
	}

	#endregion

	#region Declarations and expressions

	/// <summary>
	/// Rewrites "TypeOf x != T" (from TypeOf ... IsNot) as "!(TypeOf x == T)", so that the
	/// instanceof conversion can handle it like a positive test. The indices of the TypeOf
	/// keyword and of the operator follow the inserted text.
	/// </summary>
	public static void _g4198(ref string line, ref int typeOfIndex, ref int operatorIndex)
	{
		string right = _g3062.Copyright_LorriVik_g3126(line, operatorIndex + 1, OperatorPrecedence.UnaryOps);
		int rightEnd = operatorIndex + 2 + right.Length;
		if (rightEnd > line.Length)
			rightEnd = line.Length;
		line = line.Substring(0, rightEnd) + ")" + line.Substring(rightEnd);
		line = line.Substring(0, operatorIndex) + "==" + line.Substring(operatorIndex + 2);
		line = line.Substring(0, typeOfIndex) + "!(" + line.Substring(typeOfIndex);
		typeOfIndex += 2;
		operatorIndex += 2;
	}

	/// <summary>
	/// Turns the bracket group at openIndex, an array rank or index in VB's round brackets, into
	/// Java's square ones: "(,)" gives "[][]" and "(i, j)" gives "[i][j]". Directly following
	/// groups are converted too, unless groups limits the count. A generic "(Of T)" group is left
	/// alone.
	/// </summary>
	public static void _g4260(ref string line, int openIndex, int groups = 0)
	{
		int converted = 0;
		while (openIndex > -1 && openIndex < line.Length && line[openIndex] == '(' && (groups == 0 || converted < groups))
		{
			int close = _g373.Copyright_LorriVik_g381(line, openIndex);
			if (close == -1)
				return;
			string content = _g373._g379(line, openIndex, close);
			if (Copyright_LorriVik_g3781._g3812(content, 0, "Of", true, true, true))
				return;
			StringBuilder brackets = new StringBuilder();
			foreach (string dimension in Copyright_LorriVik_g3781._g3832(content, ',', false))
				brackets.Append("[" + dimension.Trim() + "]");
			line = line.Substring(0, openIndex) + brackets + line.Substring(close + 1);
			openIndex += brackets.Length;
			converted++;
		}
	}

	/// <summary>
	/// "As new T(args)" becomes "As T = new T(args)"; asIndex is at or just before "As".
	/// </summary>
	public static void _g4248(ref string line, int asIndex)
	{
		int index = Copyright_LorriVik_g3781._g3835(line, "As new ", asIndex > 0 ? asIndex - 1 : 0, false, false);
		if (index == -1)
			return;
		int typeStart = index + "As new ".Length;
		int typeEnd = typeStart;
		while (typeEnd < line.Length && (IsIdentifierChar(line[typeEnd]) || line[typeEnd] == '.'))
			typeEnd++;
		if (typeEnd == typeStart)
			return;
		// The type arguments belong to the type: "New List(Of Integer)(10)".
		if (typeEnd < line.Length && line[typeEnd] == '(' && Copyright_LorriVik_g3781._g3812(line, typeEnd + 1, "Of", true, true, true))
		{
			int close = _g373.Copyright_LorriVik_g381(line, typeEnd);
			if (close > -1)
				typeEnd = close + 1;
		}
		string type = line.Substring(typeStart, typeEnd - typeStart);
		line = line.Substring(0, index) + "As " + type + " = new " + line.Substring(typeStart);
	}

	/// <summary>
	/// Takes the array rank groups after a declared name, or after the first name with a bracket
	/// group when name is empty, out of the text: "Dim x(5, 2) As T" leaves "Dim x As T" and
	/// gives "[,]". Sizes are dropped, since Java declares arrays without them.
	/// </summary>
	public static void _g4269(ref string text, out string ranks, string name)
	{
		ranks = "";
		int open;
		if (name.Length > 0)
		{
			int nameIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(text, name, 0, true);
			open = nameIndex == -1 ? -1 : nameIndex + name.Length;
		}
		else
		{
			open = Copyright_LorriVik_g3781._g3835(text, '(', 0);
			while (open > -1 && !IsIdentifierChar(CharAt(text, open - 1)))
				open = Copyright_LorriVik_g3781._g3835(text, '(', open + 1);
		}
		if (open == -1)
			return;
		int start = open;
		while (open < text.Length && text[open] == '(')
		{
			int close = _g373.Copyright_LorriVik_g381(text, open);
			if (close == -1 || Copyright_LorriVik_g3781._g3812(text, open + 1, "Of", true, true, true))
				break;
			ranks += "[" + new string(',', Copyright_LorriVik_g3781._g3849(_g373._g379(text, open, close), ',')) + "]";
			open = close + 1;
		}
		text = text.Substring(0, start) + text.Substring(open);
	}

	/// <summary>
	/// The Java sizes of VB upper bounds: "5, n" gives "[6][n + 1]" and "n + 1" gives "[n + 2]";
	/// the further ranks of a jagged array, up to rankCount, are left unsized ("[]"). "" when a
	/// bound is missing.
	/// </summary>
	public static string ArraySizes(string boundsText, int rankCount)
	{
		if (boundsText.Trim().Length == 0)
			return "";
		string[] bounds = Copyright_LorriVik_g3781._g3832(boundsText, ',', false);
		StringBuilder sizes = new StringBuilder();
		foreach (string bound in bounds)
		{
			string upper = bound.Trim();
			if (upper.Length == 0)
				return "";
			int plus = upper.LastIndexOf(" + ");
			if (int.TryParse(upper, out int value))
				sizes.Append("[" + (value + 1) + "]");
			else if (plus > -1 && int.TryParse(upper.Substring(plus + 3), out value))
				sizes.Append("[" + upper.Substring(0, plus) + " + " + (value + 1) + "]");
			else
				sizes.Append("[" + Operand(upper) + " + 1]");
		}
		// Only the first dimension of a jagged array is created.
		for (int i = bounds.Length; i < rankCount; i++)
			sizes.Append("[]");
		return sizes.ToString();
	}

	/// <summary>
	/// For an array declared without initializer, gives the Java brackets of the declared type
	/// ("[,]" gives "[][]"). When the original declaration gave upper bounds (boundsText "5" of
	/// "Dim x(5) As Integer"), the creation " = new int[6]" is returned as the initializer to append;
	/// without bounds, an initializer the declaration already moved there is kept.
	/// </summary>
	public static void Copyright_LorriVik_g4246(string declaration, string typeParameters, string ranks, string boundsText, out string brackets, ref string deferredInitializer, ref bool hasDeferredInitializer, ref bool isArrayInitializer)
	{
		StringBuilder javaBrackets = new StringBuilder();
		foreach (char c in ranks)
		{
			if (c == '[' || c == ',')
				javaBrackets.Append("[]");
		}
		brackets = javaBrackets.ToString();
		string sizes = ArraySizes(boundsText, brackets.Length / 2);
		if (sizes.Length == 0)
			return;
		int asIndex = Copyright_LorriVik_g3781._g3835(declaration, " " + _g3907._g3912 + " ", 0, false, true);
		string type = asIndex > -1 ? declaration.Substring(asIndex + _g3907._g3912.Length + 2).Trim() : "Object";
		deferredInitializer = " = new " + TypeNameConversion.ConvertTypeName(type) + typeParameters + sizes;
		hasDeferredInitializer = true;
	}

	/// <summary>
	/// The initializer of a String variable: a character literal or another literal that is not
	/// a string gives its string form.
	/// </summary>
	public static void _g4208(ref string initializer)
	{
		string value = initializer.Trim();
		if (value.Length >= 4 && value[0] == '"' && value.EndsWith("\"c"))
			initializer = " " + value.Substring(0, value.Length - 1);
		else if (IsNumber(value) || value == "true" || value == "false")
			initializer = " \"" + value + "\"";
	}

	/// <summary>
	/// A numeric value given to a Boolean becomes a comparison with zero, since VB converts any
	/// nonzero number to True: "1" gives "1 != 0". True when the value was changed.
	/// </summary>
	public static bool _g4177(ref string value)
	{
		if (!_g3355._g3424(_g3355._g3439(value)))
			return false;
		value = _g2559.Parenthesize(value.Trim()) + " != 0";
		return true;
	}

	/// <summary>
	/// Converts the brace initializer between openIndex and closeIndex: a list's "From {a, b}"
	/// becomes a java.util.Arrays.asList(a, b) constructor argument, a dictionary's
	/// "From {{k, v}, ...}" becomes an initializer block of put calls, and character literals in
	/// an array initializer become Java ones. closeIndex follows the changed text.
	/// </summary>
	public static void _g4178(ref string line, string elementType, Copyright_LorriVik_g406 kind, int openIndex, ref int closeIndex)
	{
		if (openIndex < 0 || closeIndex <= openIndex)
			return;
		string content = _g373._g379(line, openIndex, closeIndex);
		string[] items = Copyright_LorriVik_g3781._g3832(content, ',', false);
		if (kind == Copyright_LorriVik_g406.ArrayType)
		{
			List<string> elements = new List<string>();
			foreach (string item in items)
			{
				string element = item.Trim();
				if (element.Length == 4 && element[0] == '"' && element.EndsWith("\"c"))
					element = "'" + (element[1] == '\'' ? "\\'" : element[1].ToString()) + "'";
				elements.Add(element);
			}
			string replacement = "{" + string.Join(", ", elements) + "}";
			line = line.Substring(0, openIndex) + replacement + line.Substring(closeIndex + 1);
			closeIndex = openIndex + replacement.Length - 1;
			return;
		}
		int fromIndex = line.LastIndexOf("From", openIndex);
		int constructorClose = fromIndex > 0 ? line.LastIndexOf(')', fromIndex) : -1;
		if (fromIndex == -1)
			return;
		if (kind == Copyright_LorriVik_g406.ListType)
		{
			string list = "java.util.Arrays.asList(" + string.Join(", ", Trimmed(items)) + ")";
			if (constructorClose > -1 && line.Substring(constructorClose + 1, fromIndex - constructorClose - 1).Trim().Length == 0 && CharAt(line, constructorClose - 1) == '(')
			{
				line = line.Substring(0, constructorClose) + list + ")" + line.Substring(closeIndex + 1);
				closeIndex = constructorClose + list.Length;
			}
			else
			{
				line = line.Substring(0, fromIndex).TrimEnd() + "(" + list + ")" + line.Substring(closeIndex + 1);
				closeIndex = fromIndex + list.Length;
			}
		}
		else
		{
			StringBuilder block = new StringBuilder("{{");
			foreach (string item in items)
			{
				string pair = item.Trim();
				if (pair.Length > 1 && pair[0] == '{' && pair[pair.Length - 1] == '}')
					pair = pair.Substring(1, pair.Length - 2);
				block.Append(" put(" + string.Join(", ", Trimmed(Copyright_LorriVik_g3781._g3832(pair, ',', false))) + ");");
			}
			block.Append(" }}");
			string prefix = line.Substring(0, fromIndex).TrimEnd();
			line = prefix + " " + block + line.Substring(closeIndex + 1);
			closeIndex = prefix.Length + block.Length;
		}
	}

	private static string[] Trimmed(string[] items)
	{
		string[] result = new string[items.Length];
		for (int i = 0; i < items.Length; i++)
			result[i] = items[i].Trim();
		return result;
	}

	/// <summary>
	/// An array creation with an initializer is written "new T[] {...}", with one space before
	/// the brace at openIndex.
	/// </summary>
	public static void _g4268(ref string line, int openIndex)
	{
		if (openIndex <= 0 || openIndex >= line.Length || line[openIndex] != '{')
			return;
		int start = openIndex;
		while (start > 0 && line[start - 1] == ' ')
			start--;
		if (CharAt(line, start - 1) == ']')
			line = line.Substring(0, start) + " " + line.Substring(openIndex);
	}

	/// <summary>
	/// A For Each variable declared in the header exists only inside the loop. When code after
	/// the loop still names it, that code meant another variable of the same name, which the
	/// header declaration leaves to be checked by hand; the header is reported.
	/// </summary>
	public static void _g4273(string line, List<string> lines, int index, string loopVariable, string elementType, string typeParameters, string arrayBrackets)
	{
		int end = LoopEnd(lines, index);
		if (end > -1 && IsUsedAfter(lines, end, loopVariable))
			_g2762._g2785(_g444.UnconvertedConstruct);
	}

	/// <summary>
	/// For Each over a loop variable declared before the loop: VB leaves the last element in it,
	/// while Java's header variable ends with the loop. When the code after the loop reads the
	/// variable, the header is reported for a check by hand.
	/// </summary>
	public static void _g4204(string header, List<string> lines, int index, int firstBodyIndex, StringBuilder output)
	{
		int start = header.IndexOf('(');
		int colon = Copyright_LorriVik_g3781._g3835(header, " : ", 0, false, true);
		if (start == -1 || colon < start)
			return;
		string declaration = header.Substring(start + 1, colon - start - 1).Trim();
		int space = declaration.LastIndexOf(' ');
		string loopVariable = space > -1 ? declaration.Substring(space + 1) : declaration;
		int end = LoopEnd(lines, firstBodyIndex - 1);
		if (end > -1 && IsUsedAfter(lines, end, loopVariable))
			_g2762._g2785(_g444.UnconvertedConstruct);
	}

	/// <summary>
	/// Index of the Next line that closes the For loop opened on line index, or -1.
	/// </summary>
	private static int LoopEnd(List<string> lines, int index)
	{
		int depth = 0;
		for (int i = index + 1; i < lines.Count; i++)
		{
			string trimmed = lines[i].Trim();
			if (Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3968, false, true, true))
				depth++;
			else if (Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3994, false, true, true))
			{
				if (depth == 0)
					return i;
				depth--;
			}
		}
		return -1;
	}

	/// <summary>
	/// True when a line after end, up to the end of the method, names the variable.
	/// </summary>
	private static bool IsUsedAfter(List<string> lines, int end, string variable)
	{
		for (int i = end + 1; i < lines.Count; i++)
		{
			string trimmed = lines[i].Trim();
			if (Copyright_LorriVik_g3781._g3812(trimmed, 0, "End Sub", false, true, true) || Copyright_LorriVik_g3781._g3812(trimmed, 0, "End Function", false, true, true) || Copyright_LorriVik_g3781._g3812(trimmed, 0, "End Property", false, true, true) || Copyright_LorriVik_g3781._g3812(trimmed, 0, "End Get", false, true, true) || Copyright_LorriVik_g3781._g3812(trimmed, 0, "End Set", false, true, true))
				return false;
			if (Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3968, false, true, true))
				continue;
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(lines[i], variable, 0, false) > -1)
				return true;
		}
		return false;
	}

	/// <summary>
	/// A type declared without an access modifier: a top-level one becomes public, as Java
	/// expects of the type a file is named after; a nested one keeps Java's package access,
	/// which is VB's Friend.
	/// </summary>
	public static void _g4192(ref string header, bool isTopLevel)
	{
		if (isTopLevel)
			header = Indent(header) + "public " + header.TrimStart();
	}

	/// <summary>
	/// An attribute that has no Java counterpart is written in annotation form: the Attribute
	/// suffix is dropped, empty arguments are removed and named arguments use "=".
	/// </summary>
	public static void _g4275(ref string attribute)
	{
		int open = attribute.IndexOf('(');
		string name = (open > -1 ? attribute.Substring(0, open) : attribute).Trim();
		string arguments = open > -1 ? attribute.Substring(open) : "";
		if (name.EndsWith("Attribute") && name.Length > "Attribute".Length)
			name = name.Substring(0, name.Length - "Attribute".Length);
		if (arguments.Replace(" ", "") == "()")
			arguments = "";
		arguments = ReplaceCode(arguments, ":=", " = ", null).Replace("  =  ", " = ");
		attribute = name + arguments;
	}

	#endregion
}
