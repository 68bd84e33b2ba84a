/*
 * Declares two enums in this namespace: Sample, which lists named sample inputs and ends with EOF,
 * and HelperClass, which lists helper kinds with None first.
 */
namespace VBToJavaConverter
{
    /// <summary>
    /// With no modifier this enum is internal. EOF is last, so its value, 39, equals the number of
    /// members before it.
    /// </summary>
    enum Sample
    {
        ArrayBasic, ArrayBoundQueries, ArrayReDim, AssignmentVsEquality, AttributesSample, ClassLevelDeclarations, Collections, Enums, EventsAndDelegates, ForLoops, FunctionReturnStatements, GarbageInput, GenericClasses, GenericMethods, IfElse, IIf, InheritanceKeywords, Interfaces, LineContinuations, ListsAndDictionaries, LocalDeclarations, LogicalExpressions, ModulePrefixing, MultiDeclarationLines, MultiStatementLines, NamedArguments, OnErrorGoTo, OperatorOverloading, OptionalParameters, ParameterizedPropertiesSample, Properties, SelectCaseSample, StaticVariables, StringFunctions, StringLiterals, TryCatchFinally, TypeComparisonAndCasting, UnmanagedDLLAccess, WhileLoops, EOF
    }

    /// <summary>
    /// The trailing comma after FloatingPointToIntegerHelper adds no member; None is zero and so
    /// the default.
    /// </summary>
    internal enum HelperClass
    {
        None, RefObject, ListHelper, IntegerLists, ByteLists, ShortLists, LongLists, FloatLists, DoubleLists, BooleanLists, CharacterLists, DateHelper, EnumHelper, StringHelper, FloatingPointToIntegerHelper,
    }
}
