/*
 * Declares several unrelated enums. Some put None or NoBlock first, so their zero default means
 * "no value", while StreamType puts None last.
 */
using VBToJavaConverter;

using System;


/// <summary>
/// default(StreamType) is InputStream, because None is the last of the eleven members.
/// </summary>
internal enum StreamType { InputStream, OutputStream, FileInputStream, FileOutputStream, ByteArrayInputStream, ByteArrayOutputStream, FileReader, FileWriter, InputStreamReader, OutputStreamWriter, None }

internal enum InputLocation { SampleLocation, FileLocation };

/// <summary>
/// NoBlock comes first, so an unset CodeBlockType reads as NoBlock.
/// </summary>
internal enum CodeBlockType { NoBlock, IfBlock, ElseIfBlock, ForBlock, WhileBlock, DoWhileBlock, SwitchBlock, OtherBlock }

#pragma warning disable RECS0154 // Parameter is never used

/// <summary>
/// Members take their values by position, from None at 0 through Object at 18, so inserting one
/// shifts every later value.
/// </summary>
internal enum BasicType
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

#pragma warning restore RECS0154 // Parameter is never used
/// <summary>
/// None is first and so is the zero default.
/// </summary>
internal enum SimpleStatementType
{
    None,
    ContinueFor,
    ContinueDo,
    ContinueWhile,
    Else,
    End,
    EndAddHandler,
    EndClass,
    EndCustomEvent,
    EndEnum,
    EndFunction,
    EndGet,
    EndIf,
    EndInterface,
    EndModule,
    EndNamespace,
    EndOperator,
    EndProperty,
    EndRemoveHandler,
    EndSelect,
    EndSet,
    EndStructure,
    EndSub,
    EndTry,
    EndUsing,
    EndWhile,
    EndWith,
    EndSyncLock,
    ExitDo,
    ExitFor,
    ExitFunction,
    ExitOperator,
    ExitProperty,
    ExitSelect,
    ExitSub,
    ExitTry,
    ExitWhile,
    Finally,
    Get,
    OnErrorGotoMinusOne,
    OnErrorResumeNext,
    Resume,
    ResumeNext,
    Return,
    Set,
    Stop,
    Try }

/// <summary>
/// DotNetFramework is first, so it is the value of an unset TargetFramework.
/// </summary>
internal enum TargetFramework
{
    DotNetFramework,
    DotNetCore
}

/// <summary>
/// Note is zero and so the default comment kind.
/// </summary>
internal enum ConversionCommentType
{
    Note,
    Warning,
    ToDo
}
