/// <summary>
/// Precedence levels ordered from UnaryOps to LogicalOrHigher, with None last; UnaryOps is the
/// default value.
/// </summary>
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
    None
}
