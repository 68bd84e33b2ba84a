/*
 * Metadata attribute and kind enumerations in the Mono.Cecil namespace, backed by uint or ushort
 * so that each member carries its stated hex value. Some members are single bits. Others share a
 * bit field that has to be read through a mask, and a few have value zero, meaning no bits are
 * set. A zero member such as SideBySideCompatible, CompilerControlled or NonVariant is detected by
 * comparing a masked value with it, not by testing a bit.
 */
using System;

namespace Mono.Cecil
{
    [Flags]
    public enum AssemblyAttributes : uint
    {
        PublicKey = 0x0001,
        SideBySideCompatible = 0x0000,
        Retargetable = 0x0100,
        WindowsRuntime = 0x0200,
        DisableJITCompileOptimizer = 0x4000,
        EnableJITCompileTracking = 0x8000
    }

    public enum AssemblyHashAlgorithm : uint
    {
        None = 0x0000,
        Reserved = 0x8003,
        SHA1 = 0x8004
    }

    internal enum CustomAttributeValueTreatment
    {
        None,
        AllowSingle,
        AllowMultiple,
        VersionAttribute,
        DeprecatedAttribute
    }

    [Flags]
    public enum EventAttributes : ushort
    {
        None = 0x0000,
        SpecialName = 0x0200,
        RTSpecialName = 0x0400
    }

    [Flags]
    public enum FieldAttributes : ushort
    {
        /// <summary>
        /// The access level is a 3-bit number, not a set of independent flags: mask with
        /// FieldAccessMask, then compare. For example, Public|Static is 0x0016, and 0x0016 &amp;
        /// 0x0007 gives 0x0006, which is Public.
        /// </summary>
        FieldAccessMask = 0x0007,
        CompilerControlled = 0x0000,
        Private = 0x0001,
        FamANDAssem = 0x0002,
        Assembly = 0x0003,
        Family = 0x0004,
        FamORAssem = 0x0005,
        Public = 0x0006,
        Static = 0x0010,
        InitOnly = 0x0020,
        Literal = 0x0040,
        NotSerialized = 0x0080,
        SpecialName = 0x0200,
        PInvokeImpl = 0x2000,
        RTSpecialName = 0x0400,
        HasFieldMarshal = 0x1000,
        HasDefault = 0x8000,
        HasFieldRVA = 0x0100
    }

    internal enum FieldDefinitionTreatment
    {
        None,
        Public
    }

    internal enum FileAttributes : uint
    {
        ContainsMetaData = 0x0000,
        ContainsNoMetaData = 0x0001
    }

    [Flags]
    public enum GenericParameterAttributes : ushort
    {
        /// <summary>
        /// VarianceMask (0x0003) holds one of the three variance values. SpecialConstraintMask
        /// (0x001c) covers the three constraint bits 0x04, 0x08 and 0x10, which can be combined.
        /// </summary>
        VarianceMask = 0x0003,
        NonVariant = 0x0000,
        Covariant = 0x0001,
        Contravariant = 0x0002,
        SpecialConstraintMask = 0x001c,
        ReferenceTypeConstraint = 0x0004,
        NotNullableValueTypeConstraint = 0x0008,
        DefaultConstructorConstraint = 0x0010
    }

    public enum GenericParameterType
    {
        Type,
        Method
    }
}
