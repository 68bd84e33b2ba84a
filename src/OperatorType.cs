/*
 * Declares the operator kinds as one enum: arithmetic, bitwise, relational and unary operators, a
 * block of C++-to-Java forms, and OpNotConverted last.
 */
using VBToJavaConverter;
using Options;


/// <summary>
/// OpAddition is zero and so the default. The _CPlusToJava members sit between OpBitwiseOr and
/// OpDecrement, so adding one there shifts the value of every later member.
/// </summary>
internal enum OperatorType { OpAddition, OpBitwiseAnd, OpBitwiseOr, OpFunctorMethod_CPlusToJava, OpLogicalAnd_CPlusToJava, OpLogicalOr_CPlusToJava, OpIndirection_CPlusToJava, OpDereference_CPlusToJava, OpAdditionAssignment_CPlusToJava, OpSubtractionAssignment_CPlusToJava, OpMultiplyAssignment_CPlusToJava, OpDivisionAssignment_CPlusToJava, OpExclusiveOrAssignment_CPlusToJava, OpModulusAssignment_CPlusToJava, OpBitwiseAndAssignment_CPlusToJava, OpBitWiseOrAssignment_CPlusToJava, OpLeftShiftAssignment_CPlusToJava, OpRightShiftAssignment_CPlusToJava, OpDecrement, OpDivision, OpEquality, OpExclusiveOr, OpExplicitCast, OpGreaterThan, OpGreaterThanOrEqual, OpIncrement, OpInequality, OpLeftShift, OpLessThan, OpLessThanOrEqual, OpLogicalNot, OpModulus, OpMultiply, OpOnesComplement, OpRightShift, OpSubtraction, OpUnaryNegation, OpUnaryPlus, OpNotConverted }
