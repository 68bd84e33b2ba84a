/// <summary>
/// Operator overloads of the converted code: which Java-side operation a VB operator declaration
/// stands for.
/// </summary>
internal static class OperatorConversions
{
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
			case "mod": return OperatorOverloadKind.OpModulus;
			case "and": return OperatorOverloadKind.OpBitwiseAnd;
			case "or": return OperatorOverloadKind.OpBitwiseOr;
			case "xor": return OperatorOverloadKind.OpExclusiveOr;
			case "not": return OperatorOverloadKind.OpOnesComplement;
			case "=": return OperatorOverloadKind.OpEquality;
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
}
