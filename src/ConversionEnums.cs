/// <summary>
/// Enumerations shared by the conversion code: note and comment kinds, block and bracket kinds,
/// sample programs, naming conventions, type and primitive codes, operator precedence tiers,
/// resolution passes, declaration line shapes, VB keyword statements, helper classes and operator
/// methods. No member has an explicit value. Each member's underlying integer is therefore its
/// position from zero, and default(T) is the first member listed. Inserting a member anywhere but
/// at the end renumbers every member after it.
/// </summary>
public enum ConversionCommentType
{
    Note,
    Warning,
    Task
}

/// <summary>
/// NoBlock is first, so an unassigned field of this type reads as NoBlock (0).
/// </summary>
internal enum EnclosingBlockType
{
    NoBlock,
    IfBlock,
    ElseIfBlock,
    ForBlock,
    WhileBlock,
    DoWhileBlock,
    SwitchBlock,
    OtherBlock
}

/// <summary>
/// None is the zero value, so an unassigned VBBlockType is None; the block kinds run from DoBlock
/// (1) to SyncLockBlock (8).
/// </summary>
internal enum VBBlockType
{
    None,
    DoBlock,
    ForBlock,
    IfBlock,
    SelectBlock,
    TryBlock,
    WhileBlock,
    UsingBlock,
    SyncLockBlock
}

/// <summary>
/// None is last here (4), so default(BracketType) is Round, not None, and an unassigned variable
/// does not read as bracketless.
/// </summary>
internal enum BracketType
{
    Round,
    Square,
    Curly,
    Angle,
    None
}

/// <summary>
/// There is no None member, so the zero value and the default is ListType.
/// </summary>
internal enum CollectionKind
{
    ListType,
    DictionaryType,
    ArrayType
}

/// <summary>
/// None is last (3), so default(MemberKind) is Field rather than None.
/// </summary>
internal enum MemberKind
{
    Field,
    Method,
    Local,
    None
}

/// <summary>
/// The samples are listed alphabetically and numbered by position from Arrays (0) to WhileLoops
/// (27). EOF follows with value 28, which equals the number of samples before it. Adding a sample
/// in alphabetical order renumbers the samples after it and also shifts EOF.
/// </summary>
public enum Sample
{
    Arrays,
    AssignmentVsEquality,
    Collections,
    Enums,
    EventsAndDelegates,
    ForLoops,
    GarbageInput,
    GenericClasses,
    GenericMethods,
    IfElse,
    Inheritance,
    Interfaces,
    LegacyFunctionReturnStyle,
    LineContinuations,
    LocalStaticVariables,
    Modules,
    NamedArguments,
    OnErrorGoTo,
    OperatorOverloading,
    OptionalParameters,
    Properties,
    SelectCase,
    StringFunctions,
    StringLiterals,
    TryCatchFinally,
    TypeComparisonAndCasting,
    UnmanagedDLLAccess,
    WhileLoops,
    EOF
}

/// <summary>
/// The scopes are listed from Local (0) through ClassLevel (1) to Global (2), so comparing them as
/// integers follows that order.
/// </summary>
internal enum Scope
{
    Local,
    ClassLevel,
    Global
}

public enum SnippetColorItem
{
    KeywordItems,
    TypeItems,
    CommentItems,
    PreprocessorTermItems,
    StringLiteralItems,
    IncludeFilesOrModuleNames
}

internal enum DotNetInterfaceKind
{
    Comparable,
    Disposable,
    GenericEnumerable,
    NonGenericEnumerable,
    GenericComparer,
    NonGenericComparer,
    GenericDictionary,
    NonGenericDictionary,
    GenericList,
    NonGenericList,
    GenericCollection,
    NonGenericCollection
}

internal enum JavaStreamType
{
    InputStream,
    OutputStream,
    FileInputStream,
    FileOutputStream,
    ByteArrayInputStream,
    ByteArrayOutputStream,
    FileReader,
    FileWriter,
    InputStreamReader,
    OutputStreamWriter,
    None
}

internal enum InputLocation
{
    SampleLocation,
    TestLocation,
    FileLocation
}

public enum NamingConvention
{
    LowerCamelCase,
    UpperCamelCase,
    SnakeCase,
    AllCaps,
    None
}

internal enum UnsignedTypeKind
{
    NotApplicable,
    UnsignedByte,
    UnsignedShort,
    UnsignedInt,
    UnsignedLong
}

/// <summary>
/// The values rise from UnaryOps (0) to BitwiseAndLogicalOrHigher (8) in the listed order, so an
/// integer comparison between two tiers follows this list. None is last (9) and compares greater
/// than every tier.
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
    BitwiseAndLogicalOrHigher,
    None
}

internal enum IndexedObjectKind
{
    ArrayObjectType,
    GenericTypeWithIndexer,
    NonGenericTypeWithIndexer,
    None
}

internal enum CodeSide
{
    OriginalCode,
    ConvertedCode
}

/// <summary>
/// SameScope is first, so an unassigned ScopeRelation reads as SameScope.
/// </summary>
internal enum ScopeRelation
{
    SameScope,
    SecondIsOutsideOfFirst,
    SecondIsNestedWithinFirst
}

internal enum CodeOrigin
{
    UserCode,
    CustomAssemblyCode,
    SystemAssemblyCode
}

internal enum MemberCategory
{
    None,
    Fields,
    Methods,
    Properties
}

/// <summary>
/// None is 0, so default(PrimitiveTypeCode) is None; the other codes start at Int (1).
/// </summary>
public enum PrimitiveTypeCode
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

/// <summary>
/// None is last (5), so default(TypeKind) is ClassType.
/// </summary>
public enum TypeKind
{
    ClassType,
    DotNetStructType,
    InterfaceType,
    EnumType,
    DelegateType,
    None
}

public enum CodeLanguage
{
    VBCode,
    CPlusCode,
    JavaCode,
    CSharpCode,
    PythonCode,
    FooCode
}

/// <summary>
/// Four passes numbered 0 to 3 in the listed order. There is no None member, so the default is the
/// first pass.
/// </summary>
internal enum ResolutionPass
{
    TypesIndexersStaticsAndAssemblyBaseClassMembers,
    BaseClasses,
    Members,
    UserBaseClassMembers
}

/// <summary>
/// Other is first (0), so an unassigned DeclarationLineType reads as Other rather than as any
/// header or declaration shape.
/// </summary>
internal enum DeclarationLineType
{
    Other,
    AbstractMethodHeader,
    DelegateDeclaration,
    OlderStyleAPIDeclaration,
    MethodHeader,
    AutomaticProperty,
    ClassHeader,
    StructureHeader,
    ModuleHeader,
    InterfaceHeader,
    EnumHeader,
    CustomEvent,
    EventDeclaration,
    FieldDeclaration,
    ImportsStatement,
    NamespaceStatement
}

/// <summary>
/// None is the zero value and the default; every other member stands for one VB statement form.
/// </summary>
internal enum VBKeywordStatement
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
    Try
}

/// <summary>
/// InvalidSyntax is 0 and each later kind is one higher by position. Appending keeps the existing
/// values; inserting a kind shifts all that follow.
/// </summary>
public enum ConversionNoteKind
{
    InvalidSyntax,
    StringCompareNotConverted,
    UnconvertedConstruct,
    NoEquivalentToLINQQuerySyntax,
    CouldNotConfirmAliasAsNamespaceOrType,
    ListSortNotConverted,
    StackIndexing,
    OperatorOverloadNotConverted,
    InterfaceMethodsWillNeedAdjustment,
    PartialMethods,
    NoUserDefinedValueTypes,
    IteratorsOnlyConvertedWithinLoopContexts,
    NoJavaConcurrentHashMapMethodEquivalent,
    NoJavaTwoArgumentVersionOfRandomNextInt,
    ListEqualsNotIdenticalToSequenceEqual,
    ArrayEqualsNotIdenticalToSequenceEqual,
    StreamReaderConstructorNotIdentical,
    StreamWriterConstructorNotIdentical,
    StreamAmbiguous,
    FileStreamAmbiguous,
    FileModeAmbiguous,
    MemoryStreamAmbiguous,
    NoEquivalentToGetLowerBound,
    NoIgnoreCaseParameterForEnumValueOf,
    UpperBoundOrGetLengthMethodCanOnlyBeConvertedWhenArgumentIsIntegerLiteral,
    FormatSpecifierIsNotConverted,
    MainMethodReturnsInteger,
    ArithmeticOperationInvolvingNullableTypeInstances,
    BitwiseOperationInvolvingNullableTypeInstances,
    InstantiationOfArrayOfGenericTypeParamConverted,
    UnsignedTypeConversion,
    RightShiftReplaced,
    RightShiftNotReplaced,
    KeywordSoChangeName,
    NoPreprocessor,
    FollowingPackageShouldBeSavedToSeparateFile,
    OpExplicit,
    ConstructorButNoType,
    LikeOperator,
    CastOfBooleanToSignedIntegerOrFloatingPoint,
    CastOfBooleanToUnsignedInteger,
    StringLiteralCloseNotFound,
    CTypeTargetIsGenericTypeParameter,
    TargetLanguageDoesNotAllowImportingXMLNamespaces,
    CallToVBErrFunction,
    ExceptionVariablesOnlyDeclaredInCatch,
    AppConvertsFromVBDotNetNotVB6,
    StepIncrementNotConfirmedPositiveOrNegative,
    NoEquivalentToVBImplicitOnceOnlyVariableInitializationWithinLoops,
    ResumeStatementNotConverted,
    ResumeNextStatementNotConverted,
    OnErrorResumeNextStatementNotConverted,
    OnErrorGotoNegativeOneNotConverted,
    ReDimCouldNotBeResolved,
    ExitSelectMustBeManuallyConverted,
    InsertedReturnStatement,
    ForLoopEndingConditionTempVarCreated,
    MyClassKeyword,
    SelectCase,
    ForEachVariablesOnlyDeclaredInHeader,
    BlockReproducesReDimPreserve,
    MultiDimensionalReDimPreserve,
    ContinueStatementNotMatchingImmediatelyEnclosingBlock,
    ExitStatementNotMatchingImmediatelyEnclosingBlock,
    ExitTry,
    CatchFilter,
    NoGoto,
    NoEquivalentToShadows,
    ComparisonInvolvingNullableTypeInstances,
    VBNamespaceReplaceHasStartParameterGreaterThanOne,
    FormerlyVBStaticLocalVariables,
    LocalStaticVariableMovedToClassLevel,
    FollowingOnErrorGotoCannotBeConverted,
    NoEquivalentToXMLLiterals,
    TupleVariable,
    TupleField,
    TupleParameter,
    TupleReturningMethod,
    CouldNotResolveNamedParameters,
    NoEquivalentToAwait,
    NoEquivalentToAsync,
    EventsNotAvailable,
    OverloadedMethodsCreated,
    GenericNewConstraint,
    GenericStructureConstraint,
    GenericCovarianceContravariance,
    TypeAliases,
    NamespaceAliases,
    NoEquivalentToObjectInitializers,
    NoEquivalentToVB6Collection,
    NoEquivalentToAddHandler,
    NoEquivalentToRemoveHandler,
    NoEquivalentToYield,
    NoEquivalentToResume,
    NumericLabels,
    NoEquivalentToHandlesClause,
    DelegatesNotAvailable,
    /// <summary>Attributes that were not converted and are dropped from the line.</summary>
    _g362
}

/// <summary>
/// None is 0, so an unassigned HelperClassKind requests no helper class.
/// </summary>
internal enum HelperClassKind
{
    None,
    RefObject,
    ListHelper,
    IntegerLists,
    ByteLists,
    ShortLists,
    LongLists,
    FloatLists,
    DoubleLists,
    BooleanLists,
    CharacterLists,
    DateHelper,
    EnumHelper,
    StringHelper,
    FloatingPointToIntegerHelper
}

/// <summary>
/// Single member, so every default(ReservedKind) is None.
/// </summary>
internal enum ReservedKind
{
    None
}

/// <summary>
/// OpNotConverted is last, so default(OperatorMethod) is OpAddition, not OpNotConverted.
/// </summary>
internal enum OperatorMethod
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
