/// <summary>
/// Identifies which operator an overload defines, covering arithmetic, bitwise, shift, comparison,
/// cast, increment and unary operators, plus OpNotConverted last; OpAddition is the default value.
/// </summary>
internal enum OperatorOverloadKind
{
    OpAddition,
    OpBitwiseAnd,
    OpBitwiseOr,
    OpDecrement,
    OpDivision,
    OpEquality,
    OpExclusiveOr,
    OpExplicitCast,
    OpGreaterThan,
    OpGreaterThanOrEqual,
    OpIncrement,
    OpInequality,
    OpLeftShift,
    OpLessThan,
    OpLessThanOrEqual,
    OpLogicalNot,
    OpModulus,
    OpMultiply,
    OpOnesComplement,
    OpRightShift,
    OpSubtraction,
    OpUnaryNegation,
    OpUnaryPlus,
    OpNotConverted
}
