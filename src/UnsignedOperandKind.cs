/// <summary>
/// Used to declare whether a number is Signed or Unsigned in VB.NET's Mod operator
/// </summary>
internal enum UnsignedOperandKind
{
    /// <summary>
    /// NotApplicable marks signed operands.
    /// </summary>
    NotApplicable,
    UnsignedByte,
    UnsignedShort,
    UnsignedInt,
    UnsignedLong
}
