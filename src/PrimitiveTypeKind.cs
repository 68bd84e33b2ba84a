/// <summary>
/// Primitive type kinds, including signed, unsigned, pointer-sized, date and object types; None is
/// the default value.
/// </summary>
public enum PrimitiveTypeKind
{
    None,
    Int,
    Long,
    Short,
    Byte,
    SByte,
    Double,
    Float,
    Decimal,
    Char,
    String,
    Boolean,
    UnsignedInt,
    UnsignedLong,
    UnsignedShort,
    IntPtr,
    UIntPtr,
    Date,
    Object
}
