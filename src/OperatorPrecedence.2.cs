/*
 * Declares precedence levels whose values rise by position, from UnaryOps at 0 through
 * LogicalOrHigher at 9, with None at 10.
 */
using VBToJavaConverter;


internal enum OperatorPrecedence
{
    UnaryOps,
    MultiplicativeOrHigher,
    VBIntegerDivisionOrHigher,
    VBModulusOrHigher,
    AdditiveOrHigher,
    BitShiftsOrHigher,
    RelationalOrHigher,
    EqualityOrHigher,
    BitwiseOrHigher,
    LogicalOrHigher,
    None,
}
