using System.Collections.Generic;

/// <summary>
/// Operator overloads of the converted code. Java has none, so each overloaded VB operator becomes
/// a static opXxx method of its type, and each use of the operator an explicit call: "o + u"
/// becomes "SomeType.opAdd(o, u)". Library types that VB compares with = are compared with equals.
/// </summary>
internal static class OperatorConversions
{
	private static readonly Dictionary<OperatorOverloadKind, string> MethodNames = new Dictionary<OperatorOverloadKind, string>()
	{
		{ OperatorOverloadKind.OpAddition, "opAdd" }, { OperatorOverloadKind.OpSubtraction, "opSubtract" }, { OperatorOverloadKind.OpMultiply, "opMultiply" },
		{ OperatorOverloadKind.OpDivision, "opDivide" }, { OperatorOverloadKind.OpModulus, "opMod" }, { OperatorOverloadKind.OpBitwiseAnd, "opBitwiseAnd" },
		{ OperatorOverloadKind.OpBitwiseOr, "opBitwiseOr" }, { OperatorOverloadKind.OpExclusiveOr, "opXOr" }, { OperatorOverloadKind.OpLeftShift, "opLeftShift" },
		{ OperatorOverloadKind.OpRightShift, "opRightShift" }, { OperatorOverloadKind.OpUnaryPlus, "opUnaryPlus" }, { OperatorOverloadKind.OpUnaryNegation, "opUnaryNegation" },
		{ OperatorOverloadKind.OpLogicalNot, "opLogicalNot" }, { OperatorOverloadKind.OpEquality, "opEquals" }, { OperatorOverloadKind.OpInequality, "opNotEquals" },
		{ OperatorOverloadKind.OpLessThan, "opLessThan" }, { OperatorOverloadKind.OpLessThanOrEqual, "opLessThanOrEquals" }, { OperatorOverloadKind.OpGreaterThan, "opGreaterThan" },
		{ OperatorOverloadKind.OpGreaterThanOrEqual, "opGreaterThanOrEquals" }, { OperatorOverloadKind.OpIncrement, "opIncrement" }, { OperatorOverloadKind.OpDecrement, "opDecrement" },
		{ OperatorOverloadKind.OpOnesComplement, "opOnesComplement" }
	};

	/// <summary>
	/// The binary operators as the main pass writes them in Java, longest first so that "<=" is not
	/// read as "<".
	/// </summary>
	private static readonly string[] BinaryOperators = { "<<", ">>", "<=", ">=", "==", "!=", "+", "-", "*", "/", "%", "&", "|", "^", "<", ">" };

	/// <summary>
	/// The kind of "Operator op(parameters) As T": binary or unary by the number of parameters.
	/// Narrowing CType is an explicit cast; operators without a counterpart (^, &amp;, Like, IsTrue,
	/// IsFalse, Widening CType) give OpNotConverted.
	/// </summary>
	public static OperatorOverloadKind FromDeclaration(string declaration)
	{
		int keywordIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(declaration, "Operator", 0, false);
		int open = keywordIndex == -1 ? -1 : Copyright_LorriVik_g3781._g3835(declaration, '(', keywordIndex);
		if (open == -1)
			return OperatorOverloadKind.OpNotConverted;
		string symbol = declaration.Substring(keywordIndex + "Operator".Length, open - keywordIndex - "Operator".Length).Trim();
		string parameters = _g373._g378(declaration, open);
		bool isUnary = parameters.Trim().Length > 0 && Copyright_LorriVik_g3781._g3832(parameters, ',', false).Length == 1;
		switch (symbol.ToLowerInvariant())
		{
			case "+": return isUnary ? OperatorOverloadKind.OpUnaryPlus : OperatorOverloadKind.OpAddition;
			case "-": return isUnary ? OperatorOverloadKind.OpUnaryNegation : OperatorOverloadKind.OpSubtraction;
			case "*": return OperatorOverloadKind.OpMultiply;
			case "/":
			case "\\": return OperatorOverloadKind.OpDivision;
			case "mod":
			case "%": return OperatorOverloadKind.OpModulus;
			case "and": return OperatorOverloadKind.OpBitwiseAnd;
			case "or": return OperatorOverloadKind.OpBitwiseOr;
			case "xor": return OperatorOverloadKind.OpExclusiveOr;
			case "not": return OperatorOverloadKind.OpLogicalNot;
			case "=":
			case "==": return OperatorOverloadKind.OpEquality;
			case "<>": return OperatorOverloadKind.OpInequality;
			case "<": return OperatorOverloadKind.OpLessThan;
			case ">": return OperatorOverloadKind.OpGreaterThan;
			case "<=": return OperatorOverloadKind.OpLessThanOrEqual;
			case ">=": return OperatorOverloadKind.OpGreaterThanOrEqual;
			case "<<": return OperatorOverloadKind.OpLeftShift;
			case ">>": return OperatorOverloadKind.OpRightShift;
			case "ctype": return Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(declaration, "Narrowing", 0, false) > -1 ? OperatorOverloadKind.OpExplicitCast : OperatorOverloadKind.OpNotConverted;
			default: return OperatorOverloadKind.OpNotConverted;
		}
	}

	/// <summary>
	/// The static method an operator becomes ("opAdd" for +), or "" when it has none.
	/// </summary>
	public static string GetMethodName(OperatorOverloadKind kind)
	{
		string name;
		return MethodNames.TryGetValue(kind, out name) ? name : "";
	}

	/// <summary>
	/// Rewrites the use of an overloaded operator next to the expression between start and end:
	/// as the left operand of a binary operator, or as the operand of a unary one. position is
	/// left after the rewritten call. A type compared by value (a library type with an equality
	/// operator) is compared with equals instead.
	/// </summary>
	public static void Convert(ref string line, string expression, string javaTypeName, List<OperatorInfo> overloads, string rightOperandType, ref int position, ref int start, ref int end)
	{
		if (ConvertUnary(ref line, javaTypeName, overloads, ref position, ref start, ref end))
		{
			return;
		}
		int operatorStart = end;
		while (operatorStart < line.Length && line[operatorStart] == ' ')
		{
			operatorStart++;
		}
		foreach (string symbol in BinaryOperators)
		{
			if (!Copyright_LorriVik_g3781._g3812(line, operatorStart, symbol, false, false, true) || IsLongerOperator(line, operatorStart, symbol))
			{
				continue;
			}
			OperatorOverloadKind kind = BinaryKind(symbol);
			if (!Has(overloads, kind))
			{
				return;
			}
			int operandStart = operatorStart + symbol.Length;
			int operandEnd = FindOperandEnd(line, operandStart);
			string operand = line.Substring(operandStart, operandEnd - operandStart).Trim();
			if (operand.Length == 0)
			{
				return;
			}
			string call;
			if (IsComparedByValue(javaTypeName) && (kind == OperatorOverloadKind.OpEquality || kind == OperatorOverloadKind.OpInequality))
			{
				call = (kind == OperatorOverloadKind.OpInequality ? "!" : "") + expression + ".equals(" + operand + ")";
			}
			else
			{
				call = javaTypeName + "." + GetMethodName(kind) + "(" + expression + ", " + operand + ")";
			}
			line = line.Substring(0, start) + call + line.Substring(operandEnd);
			end = start + call.Length;
			position = end;
			return;
		}
	}

	/// <summary>
	/// "+o", "-o" and "!o" where the sign stands after an operator, a bracket or the start.
	/// </summary>
	private static bool ConvertUnary(ref string line, string javaTypeName, List<OperatorInfo> overloads, ref int position, ref int start, ref int end)
	{
		int signPos = start - 1;
		while (signPos >= 0 && line[signPos] == ' ')
		{
			signPos--;
		}
		if (signPos < 0)
		{
			return false;
		}
		OperatorOverloadKind kind;
		switch (line[signPos])
		{
			case '+':
				kind = OperatorOverloadKind.OpUnaryPlus;
				break;
			case '-':
				kind = OperatorOverloadKind.OpUnaryNegation;
				break;
			case '!':
				kind = OperatorOverloadKind.OpLogicalNot;
				break;
			default:
				return false;
		}
		char before = Copyright_LorriVik_g3781._g3853(line, signPos - 1);
		if (before != '\0' && before != '=' && before != '(' && before != ',' && before != '?' && before != ':')
		{
			return false;
		}
		if (!Has(overloads, kind))
		{
			return false;
		}
		string call = javaTypeName + "." + GetMethodName(kind) + "(" + line.Substring(start, end - start) + ")";
		line = line.Substring(0, signPos) + call + line.Substring(end);
		start = signPos;
		end = signPos + call.Length;
		position = end;
		return true;
	}

	private static bool IsLongerOperator(string line, int operatorStart, string symbol)
	{
		int next = operatorStart + symbol.Length;
		if (next >= line.Length)
		{
			return false;
		}
		// "=" after a single-character operator makes a compound assignment ("+="), and "&&" and
		// "||" are logical operators.
		return symbol.Length == 1 && (line[next] == '=' || line[next] == symbol[0]) || symbol == "<<" && line[next] == '=' || symbol == ">>" && line[next] == '=';
	}

	private static OperatorOverloadKind BinaryKind(string symbol)
	{
		switch (symbol)
		{
			case "+":
				return OperatorOverloadKind.OpAddition;
			case "-":
				return OperatorOverloadKind.OpSubtraction;
			case "*":
				return OperatorOverloadKind.OpMultiply;
			case "/":
				return OperatorOverloadKind.OpDivision;
			case "%":
				return OperatorOverloadKind.OpModulus;
			case "&":
				return OperatorOverloadKind.OpBitwiseAnd;
			case "|":
				return OperatorOverloadKind.OpBitwiseOr;
			case "^":
				return OperatorOverloadKind.OpExclusiveOr;
			case "<<":
				return OperatorOverloadKind.OpLeftShift;
			case ">>":
				return OperatorOverloadKind.OpRightShift;
			case "==":
				return OperatorOverloadKind.OpEquality;
			case "!=":
				return OperatorOverloadKind.OpInequality;
			case "<":
				return OperatorOverloadKind.OpLessThan;
			case "<=":
				return OperatorOverloadKind.OpLessThanOrEqual;
			case ">":
				return OperatorOverloadKind.OpGreaterThan;
			default:
				return OperatorOverloadKind.OpGreaterThanOrEqual;
		}
	}

	private static bool Has(List<OperatorInfo> overloads, OperatorOverloadKind kind)
	{
		foreach (OperatorInfo overload in overloads)
		{
			if (overload.Kind == kind)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Library types (named with their package) and the Java types that VB compares by value.
	/// </summary>
	private static bool IsComparedByValue(string javaTypeName)
	{
		return javaTypeName.IndexOf('.') > -1 || javaTypeName == "String";
	}

	/// <summary>
	/// The right operand ends at the end of the statement, a closing bracket of an enclosing
	/// group, a comma, or a logical operator.
	/// </summary>
	private static int FindOperandEnd(string line, int operandStart)
	{
		int depth = 0;
		int index = operandStart;
		while (index < line.Length)
		{
			int skipped = _g328.SkipNonCode(line, index);
			if (skipped != index)
			{
				index = skipped;
				continue;
			}
			char c = line[index];
			if (c == '(' || c == '[')
			{
				depth++;
			}
			else if (c == ')' || c == ']')
			{
				if (depth == 0)
				{
					break;
				}
				depth--;
			}
			else if (depth == 0 && (c == ';' || c == ',' || c == '?' || c == ':' || (c == '&' || c == '|') && index + 1 < line.Length && line[index + 1] == c))
			{
				break;
			}
			index++;
		}
		while (index > operandStart && line[index - 1] == ' ')
		{
			index--;
		}
		return index;
	}
}
