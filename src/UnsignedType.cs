/*
 * Declares four unsigned widths plus NotApplicable, which is zero and so the default.
 */
using VBToJavaConverter;


internal enum UnsignedType
{
    NotApplicable,
    UnsignedByte,
    UnsignedShort,
    UnsignedInt,
    UnsignedLong,
}
