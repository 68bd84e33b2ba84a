/*
 * Supplies fixed VB source snippets that exercise the constructs a VB-to-Java converter must
 * handle, selected by a sample name string. GetSourceAndTarget parses the name into the Sample
 * enumeration and dispatches through a switch to one private expression-bodied method per sample,
 * each returning a constant multi-line VB string. The snippets share no state and need no call
 * order. Every snippet uses \r\n line breaks and mixes tabs, spaces and sloppy casing, so
 * line-ending and whitespace handling are exercised alongside the language features. A name that
 * does not parse leaves both outputs as empty strings.
 */
#nullable disable
using System;

namespace VBToJavaConverter;

/// <summary>
/// Has no fields, so nothing needs initialising before a call and repeated calls always give the
/// same text for the same name.
/// </summary>
internal static class Samples
{
  /// <summary>
  /// Resolves a sample name in two steps, enum parse then switch, writing the chosen VB text to
  /// source; callers can test source for an empty string to tell that nothing was found.
  /// </summary>
  public static void GetSourceAndTarget(string sampleStringValue, out string source, out string target)
  {
    // Both out parameters get a value before the early return below, which C# requires for every
    // exit path; the empty strings are also the result callers see for any unknown name.
    source = "";
    target = "";
    // The generic Enum.TryParse overload used here matches member names case-sensitively, so
    // "arraybasic" fails while "ArrayBasic" succeeds; null or empty input also fails and returns
    // with both outputs empty. A numeric string such as "999" parses even when no member has that
    // value, and then falls through the switch below with source still empty.
    if (!Enum.TryParse(sampleStringValue, out Sample parsed))
      return;
    // There is no default branch, so any parsed value without a case leaves source as the empty
    // string set above. The mapping from enum member to source method is written out case by case,
    // so adding a sample means adding both an enum member and a case here.
    switch (parsed)
    {
      case Sample.ArrayBasic:
        source = Samples.ArrayBasicSource();
        break;
      case Sample.ArrayBoundQueries:
        source = Samples.ArrayBoundQueriesSource();
        break;
      case Sample.ArrayReDim:
        source = Samples.ArrayReDimSource();
        break;
      case Sample.AssignmentVsEquality:
        source = Samples.AssignmentVsEqualitySource();
        break;
      // The enum member and the method name differ here, and also in the
      // ParameterizedPropertiesSample and SelectCaseSample cases, so the dispatch cannot be
      // derived from names.
      case Sample.AttributesSample:
        source = Samples.AttributesSource();
        break;
      case Sample.Enums:
        source = Samples.EnumsSource();
        break;
      case Sample.EventsAndDelegates:
        source = Samples.EventsAndDelegatesSource();
        break;
      case Sample.ForLoops:
        source = Samples.ForLoopsSource();
        break;
      case Sample.FunctionReturnStatements:
        source = Samples.FunctionReturnStatementsSource();
        break;
      case Sample.GarbageInput:
        source = Samples.GarbageInputSource();
        break;
      case Sample.GenericClasses:
        source = Samples.GenericClassesSource();
        break;
      case Sample.GenericMethods:
        source = Samples.GenericMethodsSource();
        break;
      case Sample.IfElse:
        source = Samples.IfElseSource();
        break;
      case Sample.IIf:
        source = Samples.IIfSource();
        break;
      case Sample.InheritanceKeywords:
        source = Samples.InheritanceKeywordsSource();
        break;
      case Sample.Interfaces:
        source = Samples.InterfacesSource();
        break;
      case Sample.LineContinuations:
        source = Samples.LineContinuationsSource();
        break;
      case Sample.ListsAndDictionaries:
        source = Samples.ListsAndDictionariesSource();
        break;
      case Sample.LocalDeclarations:
        source = Samples.LocalDeclarationsSource();
        break;
      case Sample.LogicalExpressions:
        source = Samples.LogicalExpressionsSource();
        break;
      case Sample.ModulePrefixing:
        source = Samples.ModulePrefixingSource();
        break;
      case Sample.ClassLevelDeclarations:
        source = Samples.ClassLevelDeclarationsSource();
        break;
      case Sample.Collections:
        source = Samples.CollectionsSource();
        break;
      case Sample.MultiDeclarationLines:
        source = Samples.MultiDeclarationLinesSource();
        break;
      case Sample.MultiStatementLines:
        source = Samples.MultiStatementLinesSource();
        break;
      case Sample.NamedArguments:
        source = Samples.NamedArgumentsSource();
        break;
      case Sample.OnErrorGoTo:
        source = Samples.OnErrorGoToSource();
        break;
      case Sample.OperatorOverloading:
        source = Samples.OperatorOverloadingSource();
        break;
      case Sample.OptionalParameters:
        source = Samples.OptionalParametersSource();
        break;
      case Sample.ParameterizedPropertiesSample:
        source = Samples.ParameterizedVBPropertiesSource();
        break;
      case Sample.Properties:
        source = Samples.PropertiesSource();
        break;
      case Sample.SelectCaseSample:
        source = Samples.SelectCaseSource();
        break;
      case Sample.StaticVariables:
        source = Samples.StaticVariablesSource();
        break;
      case Sample.StringFunctions:
        source = Samples.StringFunctionsSource();
        break;
      case Sample.StringLiterals:
        source = Samples.StringLiteralsSource();
        break;
      case Sample.TryCatchFinally:
        source = Samples.TryCatchFinallySource();
        break;
      case Sample.TypeComparisonAndCasting:
        source = Samples.TypeComparisonAndCastingSource();
        break;
      case Sample.UnmanagedDLLAccess:
        source = Samples.UnmanagedDLLAccessSource();
        break;
      case Sample.WhileLoops:
        source = Samples.WhileLoopsSource();
        break;
    }
  }

  /// <summary>
  /// Covers unstructured error handling: On Error GoTo a label, On Error GoTo 0 to turn handling
  /// off, labelled CleanUp and ErrorHandler blocks ending in Exit Sub, handlers chosen inside an If
  /// branch, an Err.Number test, and Resume Next lines that the snippet marks as unconvertible.
  /// </summary>
  private static string OnErrorGoToSource() => "Public Sub UnstructuredErrorHandlingExampleOne()\r\n\r\n\tOn Error GoTo ErrorHandler\r\n\r\n\t'... <main logic>\r\n\r\n\tOn Error Resume Next 'this won't be converted\r\n\r\n\t'... <more main logic>\r\n\r\n\t'turn off error handling:\r\n\tOn Error GoTo 0\r\n\r\n\t'... <more main logic>\r\n\r\nCleanUp:\r\n\t'... <cleanup code>\r\n\tExit Sub\r\n\r\nErrorHandler:\r\n\t'... <error handling code>\r\n\tExit Sub\r\nEnd Sub\r\n\r\nPublic Sub UnstructuredErrorHandlingExampleTwo()\r\n\r\n\t'alternate error handlers case:\r\n\tIf SomeSwitch Then\r\n\t\tOn Error GoTo ErrorHandlerOne\r\n\tElse\r\n\t\tOn Error GoTo ErrorHandlerTwo\r\n\tEnd If\r\n\r\n\t'... <main logic>\r\n\r\n\tExit Sub\r\n\r\nErrorHandlerOne:\r\n\tIf Err.Number = 10000 Then\r\n\tEnd If\r\n\tExit Sub\r\n\r\nErrorHandlerTwo:\r\n\tResume Next 'this won't be converted\r\n\r\nEnd Sub";

  /// <summary>
  /// Covers generic methods with one and two type parameters, overloaded by type-parameter count,
  /// and call sites that pass explicit type arguments before the value arguments, as in Compare(Of
  /// Integer)(10, 20).
  /// </summary>
  private static string GenericMethodsSource() => "Public Class Comparer\r\n  Shared Function Compare(Of T)(ByVal Arg1 As T, Arg2 As T) As Short\r\n    If Arg1.Ordinal = Arg2.Ordinal Then\r\n      Return 0\r\n    ElseIf Arg1.Ordinal < Arg2.Ordinal Then\r\n      Return -1\r\n    Else\r\n      Return 1\r\n    End If\r\n  End Function\r\n  Shared Function Compare(Of T1, T2)(ByVal Arg1 As T1, Arg2 As T2) As Short\r\n    If Arg1.Ordinal = Arg2.Ordinal Then\r\n      Return 0\r\n    ElseIf Arg1.Ordinal < Arg2.Ordinal Then\r\n      Return -1\r\n    Else\r\n      Return 1\r\n    End If\r\n  End Function\r\nEnd Class\r\n\r\nPublic Class TestCompare\r\n  Sub Test()\r\n    Dim X As Short\r\n    X = Comparer.Compare(Of Integer)(10, 20)\r\n    X = Comparer.Compare(Of Integer, FooType)(10, FooValue)\r\n  End Sub\r\nEnd Class";

  /// <summary>
  /// Covers generic class declarations with every constraint form: none, a single base type, New, a
  /// brace list such as {Base1, Base2}, and mixed per-parameter constraints. It also covers three
  /// field forms: explicit type with New initialiser, As New shorthand, and type only.
  /// </summary>
  private static string GenericClassesSource() => "Public Class GenericServer1 (Of SomeType)\r\nEnd Class\r\nPublic Class GenericServer2 (Of SomeType As SomeBase)\r\nEnd Class\r\nPublic Class GenericServer3 (Of SomeType As SomeBase, SomeOtherType)\r\nEnd Class\r\nPublic Class GenericServer4 (Of SomeType As New)\r\nEnd Class\r\nPublic Class GenericServer5 (Of SomeType As {Base1, Base2})\r\nEnd Class\r\nPublic Class GenericServer6 (Of SomeType As {Base1, Base2}, SomeOtherType As New)\r\nEnd Class\r\nPublic Class GenericServer7 (Of SomeType, SomeOtherType)\r\nEnd Class\r\nPublic Class GenericServer8 (Of SomeType As {Base1, Base2}, SomeOtherType As {Base3, New})\r\nEnd Class\r\n\r\nPublic Class GenericInstantiator\r\n  Private GenericVariable1 As GenericServer1(Of Short) = New GenericServer1(Of Short)\r\n  Private GenericVariable2 As New GenericServer2(Of TypeInheritingSomeBase)\r\n  Private GenericVariable3 As GenericServer3(Of TypeInheritingSomeBase, Short)\r\nEnd Class";

  /// <summary>
  /// Covers properties that take a parameter: read-write, ReadOnly and WriteOnly. The WriteOnly
  /// setter names its own parameter ThisValue, while the read-write setter uses the implicit value.
  /// CallProperties reads and assigns them with call syntax, as in ParameterizedPropertyOne(1) = x.
  /// </summary>
  private static string ParameterizedVBPropertiesSource() => "Public Property ParameterizedPropertyOne(ByVal i As Integer) As Integer\r\n  Get\r\n    Return y\r\n  End Get\r\n  Set\r\n    y = value\r\n  End Set\r\nEnd Property\r\nPublic ReadOnly Property ParameterizedPropertyTwo(ByVal i As Integer) As Integer\r\n  Get\r\n    Return y\r\n  End Get\r\nEnd Property\r\nPublic WriteOnly Property ParameterizedPropertyThree(ByVal i As Integer) As Integer\r\n  Set (ByVal ThisValue As Integer)\r\n    y = ThisValue\r\n  End Set\r\nEnd Property\r\n\r\nPublic Sub CallProperties()\r\n  x = ParameterizedPropertyOne(1)\r\n  ParameterizedPropertyOne(1) = x\r\n  x = ParameterizedPropertyTwo(1)\r\n  ParameterizedPropertyThree(1) = x\r\nEnd Sub";

  /// <summary>
  /// Each \" in the C# literal is one quote character in the VB text. For example, the C# run
  /// \"\"\"\"\"\" becomes VB """""", which is a doubled-quote literal holding "", as the snippet's
  /// own comment says. The last lines put backslashes inside VB strings: VB treats them as plain
  /// characters, but Java would read them as escapes.
  /// </summary>
  private static string StringLiteralsSource() => "Dim sTest As String\r\n\r\n'assign \"\" to sTest:\r\nsTest = \"\"\"\"\"\"\r\n\r\n'assign \"f\" to sTest:\r\nsTest = \"\"\"f\"\"\"\r\n\r\n'assign b \"a\" to sTest:\r\nsTest = \"b \"\"a\"\"\"\r\n\r\n'assign \"a\" b to sTest:\r\nsTest = \"\"\"a\"\" b\"\r\n\r\n'try literals within method calls:\r\nfoo(\"\"\"a\"\" \"\"\"\" \" & \"\"\"\")\r\nfoo(\"\"\"a\"\"\" & \"\"\"\")\r\n\r\n'Java literals:\r\nsTest = \"\\\"\r\nsTest = \"\\\\\"\r\nsTest = \"one\\two\\three\"";

  /// <summary>
  /// Covers the VB conversion functions CBool, CInt, CDbl, CDec, CShort, CLng, CSng, CChar, CStr,
  /// CSByte and CObj, including nested calls with odd spacing and a concatenation of two
  /// conversions. It ends by contrasting TypeOf ... Is, applied to a parenthesised indexed
  /// expression, with GetType.
  /// </summary>
  private static string TypeComparisonAndCastingSource() => "x = CBool(y)\r\nx = CInt ( CDbl ( z - 1 ) )\r\nx = CDec(34.3)\r\nx = CShort(34) + CShort(43)\r\nx = CLng(344)\r\nx = CSng(34.44)\r\nx = CChar(y)\r\nx = CStr(y) & CStr(z)\r\nx = CSByte(y)\r\nx = CObj(y)\r\n\r\n'TypeOf vs GetType:\r\nIf TypeOf a Is b OrElse TypeOf (c(1)) Is d Then\r\n\te = GetType(f)\r\nEnd If";

  /// <summary>
  /// Calls a three-parameter sub, whose third parameter is Optional, with every mix of positional
  /// and := named arguments. This covers all six orderings of a, b and c, plus named arguments that
  /// follow a positional one.
  /// </summary>
  private static string NamedArgumentsSource() => "Private Sub xx(a As Integer, b As Integer, Optional c As Long = 0)\r\nEnd Sub\r\n\r\nPrivate Sub yy()\r\n\txx (1, 2)\r\n\txx (1, b := 2)\r\n\txx (a := 1, b := 2)\r\n\txx (b := 2, a := 1)\r\n\r\n\txx (1, 2, 3)\r\n\txx (1, 2, c := 3)\r\n\txx (1, b := 2, c := 3)\r\n\txx (a := 1, b := 2, c := 3)\r\n\txx (a := 1, c := 3, b := 2)\r\n\txx (b := 2, a := 1, c := 3)\r\n\txx (b := 2, c := 3, a := 1)\r\n\txx (c := 3, a := 1, b := 2)\r\n\txx (c := 3, b := 2, a := 1)\r\nEnd Sub";

  /// <summary>
  /// Covers an unparameterised property whose setter names its parameter var, and a Default
  /// ReadOnly Item property. That property is then read both through the shorthand y(3) and through
  /// the explicit y.Item(3), so both forms should reach the same indexer.
  /// </summary>
  private static string PropertiesSource() => "Property Prop() As Integer\r\n  Get\r\n    Return 2\r\n  End Get\r\n  Set (ByVal var As Integer)\r\n    z = var\r\n  End Set\r\nEnd Property\r\n\r\nPublic Class ClassWithIndexer\r\n  Private x() As Integer\r\n  Public Default ReadOnly Property Item(ByVal index As Integer) As Integer\r\n    Get\r\n      Return x(index)\r\n    End Get\r\n  End Property\r\nEnd Class\r\nPublic Class UsingIndexerClass\r\n  Public Sub UsingItem()\r\n    Dim y As New ClassWithIndexer\r\n    Dim z As Integer = y(3)\r\n    Dim w As Integer = y.Item(3)\r\n  End sub\r\nEnd Class";

  /// <summary>
  /// Stress input: mixed-case keywords, runs of extra spaces, the % and $ type-suffix characters on
  /// a function name and on locals, a REM comment, two Dim statements joined by a colon, and an If
  /// whose Then sits on the next line after a _ continuation.
  /// </summary>
  private static string GarbageInputSource() => "function   x%  (  y)\r\n  diM  a,b  as  oBjEcT : dim   c  as   boolean\r\n  'ancient VB1-era type specifiers:\r\n  Dim d%\r\n  Dim e$\r\n\r\n  REM ancient VB comment format\r\n  iF  c _\r\n         THEN\r\n    exit function\r\n  END  if\r\n\r\nend    FUNCTION";

  /// <summary>
  /// Covers abstract and sealed class modifiers (MustInherit, NotInheritable), abstract members
  /// (MustOverride), Overrides and Overrides NotOverridable. Inherits appears once on the class
  /// line after a colon and once as its own statement.
  /// </summary>
  private static string InheritanceKeywordsSource() => "Public MustInherit Class A\r\n  Protected MustOverride Sub method()\r\n  Public MustOverride ReadOnly Property prop() As Integer\r\nEnd Class\r\n\r\nPublic NotInheritable Class B : Inherits A\r\n  Protected Overrides Sub method()\r\n  End Sub\r\n  Public Overrides ReadOnly Property prop() As Integer\r\n    Get\r\n      Return 1\r\n    End Get \r\n  End Property\r\nEnd Class\r\n\r\nPublic Class C\r\n  Inherits A\r\n\r\n  Protected Overrides NotOverridable Sub method()\r\n  End Sub\r\n  Public Overrides ReadOnly Property prop() As Integer\r\n    Get\r\n      Return 2\r\n    End Get \r\n  End Property\r\nEnd Class";

  /// <summary>
  /// A Module holding an enum, a structure, a constant, a variable and a sub, so that references to
  /// module members can be checked for the module-name prefix they need once the members move into
  /// a class.
  /// </summary>
  private static string ModulePrefixingSource() => "Module ModuleTest\r\n\tPublic Enum ModuleEnum\r\n\t\tValueOne\r\n\t\tValueTwo\r\n\tEnd Enum\r\n\r\n\tPublic Structure ModuleStructure\r\n\t\tPublic x As Integer\r\n\tEnd Structure\r\n\r\n\tPublic Const ModuleConstant As Long = 100\r\n\tPublic ModuleVariable As Short\r\n\t\r\n\tPublic Sub ModuleMethod()\r\n\tEnd Sub\r\nEnd Module";

  /// <summary>
  /// Optional parameters with defaults, both ByVal and ByRef, split over lines with _
  /// continuations. Calls leave trailing arguments out, as in SubOne(a), and leave leading or all
  /// arguments empty with bare commas, as in SubTwo(, b) and SubTwo(,). One Optional parameter is
  /// an array defaulting to Nothing.
  /// </summary>
  private static string OptionalParametersSource() => "Public Sub SubOne(ByVal x As Single, _\r\n\tOptional ByRef y As Integer = 1, _\r\n\tOptional ByVal z As Long = 2)\r\nEnd Sub\r\n\r\nPublic Sub SubTwo(Optional ByRef x As Single = 3, _\r\n\tOptional ByVal y As Integer = 4)\r\nEnd Sub\r\n\r\nPublic Function SubThree(Optional ByRef x As Single = 5, _\r\n\tOptional ByVal y() As Integer = Nothing) As Integer\r\nEnd Function\r\n\r\nPrivate Sub SubFour()\r\n\r\n\tDim a As Single = 1\r\n\tDim b As Integer = 2\r\n\tDim c As Long = 3\r\n\r\n\tSubOne(a, b, c)\r\n\tSubOne(a, b)\r\n\tSubOne(a)\r\n\r\n\tSubTwo(a, b)\r\n\tSubTwo(, b)\r\n\tSubTwo(a)\r\n\tSubTwo(,)\r\n\r\n\tDim i As Integer\r\n\tDim d() As Integer\r\n\ti = SubThree(a, d)\r\n\ti = SubThree(, d)\r\n\ti = SubThree(a)\r\n\ti = SubThree(,)\r\n\r\nEnd Sub";

  /// <summary>
  /// In VB, Dim c, d As Integer makes both c and d Integer, and Dim e, f As Short, g As Boolean
  /// makes e and f Short but g Boolean. The As clause applies to every name to its left back to the
  /// previous As, including at class level.
  /// </summary>
  private static string MultiDeclarationLinesSource() => "Public Shared x, y As Double\r\n\r\nPrivate Sub aa()\r\n  Dim a As Integer, b As Integer\r\n  Dim c, d As Integer\r\n  Dim e, f As Short, g As Boolean\r\nEnd Sub";

  /// <summary>
  /// Two statements per line separated by colons, once for declarations and once for assignments,
  /// so the splitter must keep each statement's order: i = i + y runs before y = i + y.
  /// </summary>
  private static string MultiStatementLinesSource() => "Public Sub MultiStatements()\r\n  Dim i As Integer : Dim y As Integer\r\n  i = i + y : y = i + y\r\nEnd Sub";

  /// <summary>
  /// VB writes both assignment and comparison with =. Here a = (b = c) assigns a comparison result,
  /// If a = b compares, For i = 1 assigns the loop start, and w(b = c, i) passes a comparison as an
  /// argument.
  /// </summary>
  private static string AssignmentVsEqualitySource() => "Private Sub w(ByVal x As Boolean, ByVal i As Integer)\r\nEnd Sub\r\n\r\nPrivate Sub Test()\r\n  Dim a, b, c As Boolean\r\n  Dim i As Integer\r\n\r\n  a = (b = c)\r\n\r\n  If a = b Then\r\n    For i = 1 To 10\r\n      w(b = c, i)\r\n    Next\r\n  End If\r\nEnd Sub";

  /// <summary>
  /// Covers Try with Exit Try, a typed Catch, a Catch filtered by a When clause combining two
  /// TypeOf tests with OrElse, and a Finally block.
  /// </summary>
  private static string TryCatchFinallySource() => "Private Sub aa()\r\n\tTry\r\n\t\t'...\r\n\t\tExit Try\r\n\tCatch ex1 As someexception\r\n\t\t'...\r\n\tCatch ex2 As Exception When TypeOf ex2 Is FooException OrElse TypeOf ex2 Is BarException\r\n\t\t'...\r\n\tFinally\r\n\t\t'...\r\n\tEnd Try\r\nEnd Sub";

  /// <summary>
  /// Uses List and Dictionary through VB indexer syntax, myList(0) and myDictionary(s), for both
  /// reading and writing, alongside Add, Insert, Remove and Count. A Count comparison is assigned
  /// straight to a Boolean. Declarations use the explicit As T = New T() form.
  /// </summary>
  private static string ListsAndDictionariesSource() => "Private Sub ListsAndDictionaries()\r\n\tDim myList As List(Of Integer) = New List(Of Integer)()\r\n\tmyList.Add(1)\r\n\tmyList.Insert(1, 2)\r\n\tDim i As Integer = 1\r\n\tmyList(0) = i\r\n\ti = myList(0)\r\n\r\n\tDim myDictionary As Dictionary(Of String, Integer) = New Dictionary(Of String, Integer)()\r\n\tDim s As String = \"test\"\r\n\tmyDictionary.Add(s, 1)\r\n\tmyDictionary(s) = 2\r\n\tDim j As Integer = myDictionary(s)\r\n\tj = myDictionary.Count\r\n\tDim b As Boolean = myDictionary.Count = 0\r\n\tmyDictionary.Remove(s)\r\nEnd Sub";

  /// <summary>
  /// Covers returning by assigning to the function or property name: at the end, before more code,
  /// followed by Exit Property or Exit Function, and mixed with Return. There is also an Exit
  /// Function with no value assigned. The function Typical is declared twice on purpose, once per
  /// style.
  /// </summary>
  private static string FunctionReturnStatementsSource() => "'Common VB6-style case (assigning to method name at end of method code):\r\nFunction Typical() As Short\r\n\tTypical = 2\r\nEnd Function\r\n\r\n'Another common VB6-style case (assigning to method name before end of method code):\r\nFunction Typical() As Short\r\n\tTypical = 2\r\n\tOtherCode()\r\nEnd Function\r\n\r\nReadOnly Property PropertyReturningString() As String\r\n\tGet\r\n\t\tDim expression As String\r\n\r\n\t\t'Case A - using method name as a temp variable:\r\n\t\tPropertyReturningString = expression\r\n\r\n\t\t'Case B - using method name as a temp variable\r\n\t\t'but exiting immediately:\r\n\t\tPropertyReturningString = expression\r\n\t\tExit Property\r\n\r\n\t\t'Case C - good programming practice:\r\n\t\tReturn expression\r\n\r\n\t\t'Case D - using method name as a temp variable\r\n\t\t'but ending immediately:\r\n\t\tPropertyReturningString = expression\r\n\r\n\tEnd Get\r\nEnd Property\r\n\r\nFunction FunctionReturningString() As String\r\n\r\n\tDim expression As String\r\n\r\n\t'bad practice - returning without specifying the return value:\r\n\tExit Function\r\n\r\n\t'Case A - good programming practice:\r\n\tReturn expression\r\n\r\n\t'Case B - using method name as a temp variable:\r\n\tFunctionReturningString = expression\r\n\r\n\t'Case C - using method name as a temp variable\r\n\t'but exiting immediately:\r\n\tFunctionReturningString=expression\r\n\tExit Function\r\n\r\nEnd Function";

  /// <summary>
  /// Spreads declarations and an If statement over lines with _ continuations, down to splitting
  /// End and If across two lines, so joining must happen before keywords are recognised.
  /// </summary>
  private static string LineContinuationsSource() => "Private x _\r\n\tAs Integer\r\n\r\nFriend Sub w()\r\n\r\n\tDim t, c _\r\n\t\tAs Boolean\r\n\r\n\tIf t AndAlso _\r\n\t\tc _\r\n\t\tThen\r\n\t\tfoo(\"t and c\")\r\n\tEnd _\r\n\t\tIf\r\n\r\nEnd Sub";

  /// <summary>
  /// ReDim with spacing inside the parentheses, ReDim Preserve, a ReDim whose size is UBound(x) +
  /// 1, and Erase. A VB bound is the top index, not the length: ReDim x(3) gives four elements, 0
  /// through 3.
  /// </summary>
  private static string ArrayReDimSource() => "Private Sub aa()\r\n  Dim x() As Integer\r\n  Dim e As Integer = 3\r\n\r\n  ReDim  x ( e)\r\n\r\n  ReDim Preserve x(3)\r\n\r\n  ReDim x(UBound(x) + 1)\r\n\r\n  Erase x\r\n\r\nEnd Sub";

  /// <summary>
  /// Covers the VB string functions LCase, UCase, Left, Right, the two- and three-argument Mid,
  /// Replace, and InStr, including Replace nested in an argument and Left(Right(LCase(y), 3), 2)
  /// chaining three calls.
  /// </summary>
  private static string StringFunctionsSource() => "Friend Sub TestSub()\r\n\tDim x As Integer\r\n\tDim y, z1, z2, z3, z4 As String\r\n\ty = LCase(y)\r\n\ty = Left(y, 2)\r\n\ty = Mid(y, 3, 2)\r\n\ty = Mid(y, 3)\r\n\ty = Replace(y, z1, z2)\r\n\ty = Replace(y, Replace(z1, z2, z3), z4)\r\n\ty = Right(y, 2)\r\n\ty = Left(Right(LCase(y), 3), 2)\r\n\ty = UCase(y)\r\n\tx = InStr(y, z1)\r\nEnd Sub";

  /// <summary>
  /// Java text matching StringFunctionsSource line for line. VB positions start at 1, so Mid(y, 3,
  /// 2) becomes substring(2, 4): start 3 - 1 = 2, end 2 + 2 = 4. Right(y, 2) becomes
  /// substring(y.length() - 2). InStr returns a 1-based position, so indexOf gets + 1, which maps
  /// not-found -1 to VB's 0. Each local gets a Java default, 0 or null.
  /// </summary>
  private static string StringFunctionsTarget() => "public final void TestSub()\r\n{\r\n\tint x = 0;\r\n\tString y = null;\r\n\tString z1 = null;\r\n\tString z2 = null;\r\n\tString z3 = null;\r\n\tString z4 = null;\r\n\ty = y.toLowerCase();\r\n\ty = y.substring(0, 2);\r\n\ty = y.substring(2, 4);\r\n\ty = y.substring(2);\r\n\ty = y.replace(z1, z2);\r\n\ty = y.replace(z1.replace(z2, z3), z4);\r\n\ty = y.substring(y.length() - 2);\r\n\ty = y.toLowerCase().substring(y.toLowerCase().length() - 3).substring(0, 2);\r\n\ty = y.toUpperCase();\r\n\tx = y.indexOf(z1) + 1;\r\n}";

  /// <summary>
  /// Covers Select Case with single values, comma lists, ranges such as 1 To 2, relational Is
  /// clauses including &lt;&gt;, a list that mixes all three forms, Case Else, and a Select nested
  /// inside a Case branch.
  /// </summary>
  private static string SelectCaseSource() => "Select Case z\r\nCase 1\r\n\tCaseOneLogic()\r\nCase 2\r\n\tCaseTwoLogic()\r\nCase 3, 4\r\n\tCaseThreeAndFourLogic()\r\nCase Is = 5\r\n\tCaseFiveLogic()\r\nCase Else\r\n\tDefaultLogic()\r\nEnd Select\r\n\r\nSelect Case x\r\nCase 1 To 2\r\n\t'...\r\nCase Is > 3,Is < 5, Is = 6, Is <> 7\r\n\t'...\r\nCase 8, 9, 10\r\n\t'...\r\nCase 11\r\n\t'...\r\nCase 12, 13 To 14, Is >= 15, 16\r\n\t'...\r\nCase Else\r\n\t'...\r\nEnd Select\r\n\r\nSelect Case x\r\nCase 1\r\n\tcaseonelogic()\r\nCase 2\r\n\tSelect Case y\r\n\tCase y1\r\n\t\ty1logic()\r\n\tCase y2\r\n\t\ty2logic()\r\n\tCase Else\r\n\t\tdefaultlogic()\r\n\tEnd Select\r\nCase 3\r\n\tcasethreelogic()\r\nEnd Select";

  /// <summary>
  /// Attributes placed on a class and a sub with a _ continuation, on the same line as a sub, on a
  /// function's return type after As, and on a parameter.
  /// </summary>
  private static string AttributesSource() => "<Serializable()> _\r\nPublic Class CoreObject\r\n  <Obsolete()> _\r\n  Public Sub Sub1()\r\n  End Sub\r\n\r\n  <DebuggerHidden()> Public Sub Sub2()\r\n  End Sub\r\n\r\n  Public Function TestReturnValueAttribute() As <ReturnAttribute> Integer\r\n  End Function\r\n\r\n  Public Sub TestParameterAttribute(<xyz> ByVal x As Integer)\r\n  End Sub\r\n\r\nEnd Class";

  /// <summary>
  /// Declares an event, a delegate type and a delegate field, then assigns the field from New ...
  /// (AddressOf method) and from a single-line Sub lambda. It is invoked as voidDelegateVar(0),
  /// which looks the same as an array index or a method call.
  /// </summary>
  private static string EventsAndDelegatesSource() => "Public Class Test\r\n\tPublic Event DoubleClick(ByVal member As MemberNode)\r\n\r\n\tPublic Delegate Sub myVoidDelegate(ByVal i As Integer)\r\n\tPublic voidDelegateVar As myVoidDelegate\r\n\r\n\tPrivate Sub Method()\r\n\t\tvoidDelegateVar = New myVoidDelegate(AddressOf instanceMethod)\r\n\r\n\t\tvoidDelegateVar = Sub(i) instanceMethod(i)\r\n\r\n\t\t'invoke the delegate:\r\n\t\tvoidDelegateVar(0)\r\n\tEnd Sub\r\nEnd Class";

  /// <summary>
  /// Contrasts the older Declare statement, with and without the Auto and Unicode charset modifiers
  /// and with Alias naming the entry point, against DllImport attributes on Shared functions. Those
  /// attributes set EntryPoint, ExactSpelling, CharSet and SetLastError through := named arguments.
  /// </summary>
  private static string UnmanagedDLLAccessSource() => "Public Class VBOlderStyleAPITest\r\n\tPrivate Declare Function A Lib \"kernel32\" Alias \"AA\"(ByRef x As String, ByRef y As String, ByRef z As String) As Integer\r\n\tPrivate Declare Auto Function B Lib \"kernel32\" Alias \"BB\"(ByVal lpApplicationName As String, ByVal lpKeyName As String, ByVal lpString As String, ByVal lpFileName As String) As Integer\r\n\tPrivate Declare Sub C Lib \"kernel32\" Alias \"CC\"(ByVal lpApplicationName As String, ByVal lpKeyName As String, ByVal lpString As String, ByVal lpFileName As String)\r\n\tPrivate Declare Unicode Sub D Lib \"kernel32\" Alias \"DD\"(ByVal lpApplicationName As String, ByVal lpKeyName As String, ByVal lpString As String, ByVal lpFileName As String)\r\nEnd Class\r\n\r\nPublic Class VBNewerStyleAPITest\r\n\t<System.Runtime.InteropServices.DllImport(\"kernel32\", EntryPoint:=\"AA\", ExactSpelling:=False, CharSet:=System.Runtime.InteropServices.CharSet.Ansi, SetLastError:=True)> _\r\n\tPrivate Shared Function AA(ByVal x As String, ByVal y As String, ByVal z As String) As Integer\r\n\tEnd Function\r\n\t<System.Runtime.InteropServices.DllImport(\"kernel32\", EntryPoint:=\"AA\", ExactSpelling:=False, CharSet:=System.Runtime.InteropServices.CharSet.Ansi, SetLastError:=True)> _\r\n\tPrivate Shared Function BB(ByVal lpApplicationName As String, ByVal lpKeyName As String, ByVal lpString As String, ByVal lpFileName As String) As Integer\r\n\tEnd Function\r\nEnd Class";

  /// <summary>
  /// IIf calls, plain, nested in the second argument, and with a compound condition and irregular
  /// spacing, so argument splitting has to respect nested parentheses and commas.
  /// </summary>
  private static string IIfSource() => "Public Sub IIfTest()\r\n  Dim s1, s2, s3, s4 As String\r\n  Dim b1, b2 As Boolean\r\n  s1 = IIf(b1, s2, s3)\r\n  s1 = IIf(b1, IIf(b2, s2, s3), s4)\r\n  s1 =  IIf ( b1 OrElse b2 ,  s2 ,  s3 )\r\nEnd Sub";

  /// <summary>
  /// Covers If, ElseIf and Else with nesting, single-line If with a statement or Exit Function
  /// after Then, a block If that leaves out Then, and a single-line If ... Else If ... Else chain
  /// written entirely on one line.
  /// </summary>
  private static string IfElseSource() => "If a Then\r\n\t'...\r\nElseIf b Then\r\n\t'...\r\nElse\r\n\tIf c Then\r\n\t\t'...\r\n\tEnd If\r\n\r\n\tIf d Then x = 2\r\n\r\n\tIf e Then Exit Function\r\n\r\n\t'VB allows omission of 'Then':\r\n\tIf f\r\n\t\t'...\r\n\tEnd If\r\n\r\n\t'sloppy coding case:\r\n\tDim x As Integer\r\n\tIf True Then x = 1 Else If False Then x = 2 Else x = 3\r\nEnd If";

  /// <summary>
  /// An interface declaring an event, a sub, a function and a ReadOnly property, and a class that
  /// implements it with an Implements clause on the class and one on each member.
  /// </summary>
  private static string InterfacesSource() => "Public Interface TestInterface\r\n\tEvent InterfaceEvent As EventHandler\r\n\tSub InterfaceSub()\r\n\tFunction InterfaceFunction() As Short\r\n\tReadOnly Property InterfaceProperty() As Integer\r\nEnd Interface\r\n\r\nPublic Class UseInterface\r\n\tImplements TestInterface\r\n\r\n\tPublic Event InterfaceEvent As EventHandler Implements TestInterface.InterfaceEvent\r\n\r\n\tPublic Sub InterfaceSub() Implements TestInterface.InterfaceSub\r\n\tEnd Sub\r\n\r\n\tPublic Function InterfaceFunction() As Short Implements TestInterface.InterfaceFunction\r\n\t\tReturn 1\r\n\tEnd Function\r\n\r\n\tPublic ReadOnly Property InterfaceProperty() As Integer Implements TestInterface.InterfaceProperty\r\n\t\tGet\r\n\t\t\tReturn 2\r\n\t\tEnd Get\r\n\tEnd Property\r\nEnd Class";

  /// <summary>
  /// Focuses on Not with Is: Not o1 Is Nothing negates the whole Is test, because Is binds tighter
  /// than Not. Also covers IsNot, XOR, Not applied to calls and parenthesised expressions, and Not
  /// before = or +, as in Not i1 = 2 + 3. Not-expressions appear as first, middle and last call
  /// arguments.
  /// </summary>
  private static string LogicalExpressionsSource() => "Private Function M1(ByVal b1 As Boolean, ByVal b2 As Boolean, ByVal b3 As Boolean) As Boolean\r\n  Return True\r\nEnd Function\r\nPrivate Function M2(ByVal b1 As Boolean) As Boolean\r\n  Return True\r\nEnd Function\r\n\r\nPrivate Sub Testing()\r\n  Dim b1, b2, b3 As Boolean\r\n  Dim o1, o2 As Object\r\n  Dim i1 As Integer\r\n\r\n  If b1 OrElse b2 Then\r\n  End If\r\n  If b1 AndAlso b2 Then\r\n  End If\r\n\r\n  If Not o1 Is Nothing Then\r\n  End If\r\n  If (o1 Is Nothing OrElse Not (True AndAlso False) XOR b1) Then\r\n  End If\r\n  If Not o1 Is Nothing OrElse Not o2 Is Nothing Then\r\n  End If\r\n  If o1 IsNot Nothing Then\r\n  End If\r\n\r\n  b1 = M1(b1, b2, Not o1 Is Nothing)\r\n  b1 = M1(b1, Not o1 Is Nothing, b2)\r\n  b1 = M1(Not o1 Is Nothing, b1, b2)\r\n  b1 = Not M1(b1, b2, b3)\r\n  b1 = Not M1(b1, b2, b3) OrElse Not M1(b1, Not b2, b3)\r\n  If Not i1 = 2 Then\r\n  End If\r\n  If Not i1 = 2 + 3 Then\r\n  End If\r\n  b1 = Not b2\r\n  b1 = Not (b2)\r\n  b1 = M1(b1, b2, Not b3)\r\n  b1 = M1(b1, Not b2, b3)\r\n  b1 = M1(Not b1, b2, b3)\r\n  b1 = M2(Not b1)\r\n  b1 = M2(Not M1(b1, b2, o1 Is o2 OrElse Not b1 And b2))\r\n  If o1 Is o2 Then\r\n  End If\r\nEnd Sub";

  /// <summary>
  /// Enums with leading tabs, an As Short base type, an explicit ATab = 0 followed by implicitly
  /// numbered members, so BTab is 1 and ETab is 4, and blank lines and extra spaces inside the
  /// declaration.
  /// </summary>
  private static string EnumsSource() => "\tPublic Enum TabSequence As Short\r\n\t\tATab = 0\r\n\t\tBTab\r\n\t\tCTab\r\n\t\tDTab\r\n\t\tETab\r\n\tEnd Enum\r\n\r\n\tPublic   Enum  FormMode\r\n\r\n\t\tEditMode\r\n\t\tNewMode\r\n\r\n\t\tCopyMode\r\n\r\n\tEnd Enum";

  /// <summary>
  /// UBound with and without inner spaces, and UBound(z, 2) next to z.GetUpperBound(1). UBound
  /// counts dimensions from 1 while GetUpperBound counts from 0, so those two ask for the same
  /// dimension.
  /// </summary>
  private static string ArrayBoundQueriesSource() => "Private Sub z()\r\n  Dim x() As Integer = {1,2}\r\n  Dim y As Integer\r\n  y = UBound(x)\r\n  y = UBound ( x )\r\n\r\n  Dim z(2)(3) As Integer\r\n  y = UBound(z, 2)\r\n  y = z.GetUpperBound(1)\r\n  y = z.GetUpperBound(2)\r\nEnd Sub";

  /// <summary>
  /// Class-level fields with ReadOnly before and after Shared, a two-name Shared declaration,
  /// Friend, Protected Friend, Const, and an initialiser that creates an ArrayList.
  /// </summary>
  private static string ClassLevelDeclarationsSource() => "Public Readonly A1 As Short = 1\r\nPublic Shared A2 As Short\r\nPublic Shared Readonly A3 As Short = 1\r\nPublic Readonly Shared A4 As Short = 1\r\nPublic Shared A5, A6 As Short\r\nPrivate A7 As ArrayList = New ArrayList()\r\nFriend A8 As Integer = 4\r\nPublic Const A10 As Integer = 1\r\nProtected Friend A11 As Double";

  /// <summary>
  /// Same operations as ListsAndDictionariesSource, but the collections are declared with the As
  /// New T() shorthand.
  /// </summary>
  private static string CollectionsSource() => "Sub Collections()\r\n\tDim myList As New List(Of Integer)()\r\n\tmyList.Add(1)\r\n\tmyList.Insert(1, 2)\r\n\tDim i As Integer = 1\r\n\tmyList(0) = i\r\n\ti = myList(0)\r\n\r\n\tDim myDictionary As New Dictionary(Of String, Integer)()\r\n\tDim s As String = \"test\";\r\n\tmyDictionary.Add(s, 1)\r\n\tmyDictionary(s) = 2\r\n\tDim j As Integer = myDictionary(s)\r\n\tj = myDictionary.Count\r\n\tDim b As Boolean = myDictionary.Count = 0\r\n\tmyDictionary.Remove(s)\r\nEnd Sub";

  /// <summary>
  /// Local Dim with and without initialisers, a local Const, and uneven spacing after Dim.
  /// </summary>
  private static string LocalDeclarationsSource() => "Private Sub AA()\r\n  Dim A As Short\r\n  Dim  B As ArrayList = New ArrayList()\r\n  Dim C As Integer = 4\r\n  Const D As Integer = 1\r\n  Dim E As Double\r\nEnd Sub";

  /// <summary>
  /// Covers While ... End While with Continue While and Exit While, Do While and Do Until with the
  /// test at the top, and Loop While and Loop Until with the test at the bottom, where the body
  /// runs at least once.
  /// </summary>
  private static string WhileLoopsSource() => "Private Sub LoopTest()\r\n  Dim o1 As Object\r\n  While Not (o1 Is Nothing)\r\n    Continue While\r\n    '...\r\n    Exit While\r\n  End While\r\n\r\n  Dim x, y As Integer\r\n  Do While x < y\r\n    '...\r\n    Exit Do\r\n  Loop\r\n\r\n  Do\r\n    '...\r\n  Loop While x < y\r\n\r\n  Do\r\n    '...\r\n    Exit Do\r\n  Loop Until x > y\r\n\r\n  Do Until x = y\r\n    '...\r\n  Loop\r\nEnd Sub";

  /// <summary>
  /// For loops with Next naming the counter, a counter declared in the loop header As Short, a
  /// negative Step from a computed start, Exit For, nested For Each with named Next, and For Each
  /// declaring its variable inline with Continue For.
  /// </summary>
  private static string ForLoopsSource() => "Friend Sub LoopTest()\r\n  Dim i As Integer\r\n  For i = 1 To 9\r\n  Next i\r\n\r\n  For j As Short = 1 To 9\r\n  Next j\r\n\r\n  Dim a, b As Integer\r\n  For i = (a + b) To 0 Step -1\r\n    '...\r\n    Exit For\r\n  Next\r\n\r\n  Dim x As Object\r\n  Dim z As Object\r\n  Dim y, w As ArrayList\r\n  For Each x In y\r\n    For Each z In w\r\n      '...\r\n    Next z\r\n  Next x\r\n  \r\n  For Each aa As String In bb\r\n    '...\r\n    Continue For\r\n  Next aa\r\n\r\nEnd Sub";

  /// <summary>
  /// Static locals in an instance sub, in a Shared sub (which the snippet says should become Java
  /// static variables), and the same name x in two different classes. Each becomes state that
  /// persists across calls, so the names must not clash once they move out of their methods.
  /// </summary>
  private static string StaticVariablesSource() => "Public Class X\r\n\tPrivate Sub A()\r\n\t\tStatic x As Integer\r\n\t\tStatic y As Integer\r\n\tEnd Sub\r\n\r\n\t'Static local variables in Shared methods should convert to Java static variables:\r\n\tPrivate Shared Sub B()\r\n\t\tStatic z As Integer\r\n\tEnd Sub\r\nEnd Class\r\n\r\nFriend Class Y\r\n\tPrivate Sub C()\r\n\t\tStatic x As Integer\r\n\tEnd Sub\r\nEnd Class";

  /// <summary>
  /// Covers one-dimensional, rectangular (,) and jagged ()() arrays as fields, parameters and
  /// locals, with the size written on the name or on the type. Includes sized declarations,
  /// initialiser braces, New String(1)() {}, and reads and writes through each kind. Dim z8(1)
  /// gives two elements, since 1 is the top index.
  /// </summary>
  private static string ArrayBasicSource() => "Friend x1() As Integer\r\nPublic x2(,) As Integer\r\nPrivate x3()() As Integer\r\n\r\nPrivate Function ReturnsIntegerArray() As Integer()\r\n  Return New Integer() {1, 2, 3}\r\nEnd Function\r\n\r\nPrivate Sub A(ByVal p1() As Integer, _\r\n\t\t\tByVal p2(,) As Integer, _\r\n\t\t\tByVal p3()() As Integer)\r\n\r\n  Dim i1 As Integer = 0\r\n  Dim z1() As Integer\r\n  Dim z2(,) As Integer\r\n  Dim z3()() As Integer\r\n  Dim z4() As Integer = {1, 2, 3}\r\n  Dim z5 As Integer()\r\n  Dim z6 As Integer(,)\r\n  Dim z7 As Integer()()\r\n  Dim z8(1) As Integer\r\n  Dim z9(1, 2) As Integer\r\n  Dim z10(1)() As Integer\r\n\r\n  'play with local arrays:\r\n  z1(1) = 1\r\n  z2(1, 2) = i1\r\n  z3(1)(2) = i1\r\n  i1 = z1(1)\r\n  i1 = z2(1, 2)\r\n  i1 = z3(1)(2)\r\n  Dim s1() As String\r\n  Dim s2()() As String\r\n  s1 = New String() {\"a\", \"b\"}\r\n  s2 = New String(1)() {}\r\n\r\n  'play with class-level arrays:\r\n  x1(1) = i1\r\n  x2(1, 2) = i1\r\n  x3(1)(2) = i1\r\n  i1 = x1(1)\r\n  i1 = x2(1, 2)\r\n  i1 = x3(1)(2)\r\n\r\n  'play with array parameters:\r\n  p1(1) = i1\r\n  p2(1, 2) = i1\r\n  p3(1)(2) = i1\r\n  i1 = p1(1)\r\n  i1 = p2(1, 2)\r\n  i1 = p3(1)(2)\r\n\r\nEnd Sub";

  /// <summary>
  /// Overloads every VB operator on one class: Not, Mod, And, Or, Xor, binary and unary + and -, *,
  /// /, the six comparisons, &lt;&lt; and &gt;&gt;. OperatorTest then uses each one, including b =
  /// o = u, where the first = assigns and the second compares.
  /// </summary>
  private static string OperatorOverloadingSource() => "Public Class SomeType\r\n\tPrivate IntValue As Integer\r\n\tPrivate BoolValue As Boolean\r\n\r\n\tPublic Shared Operator Not(ByVal X As SomeType) As SomeType\r\n\t\tReturn Nothing\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator Mod(ByVal X As SomeType, ByVal Y As Integer) As Integer\r\n\t\tReturn X.IntValue Mod Y\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator And (ByVal X As SomeType, ByVal Y As SomeType) As Integer\r\n\t\tReturn X.IntValue And Y.IntValue\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator Or (ByVal X As SomeType, ByVal Y As SomeType) As Integer\r\n\t\tReturn X.IntValue Or Y.IntValue\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator Xor (ByVal X As SomeType, ByVal Y As SomeType) As Integer\r\n\t\tReturn X.IntValue Xor Y.IntValue\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator +(ByVal X As SomeType, ByVal Y As SomeType) As Integer\r\n\t\tReturn X.IntValue + Y.IntValue\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator +(ByVal X As SomeType) As SomeType\r\n\t\tReturn Nothing\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator -(ByVal X As SomeType, ByVal Y As SomeType) As Integer\r\n\t\tReturn X.IntValue - Y.IntValue\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator -(ByVal X As SomeType) As SomeType\r\n\t\tReturn Nothing\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator *(ByVal X As SomeType, ByVal Y As SomeType) As Integer\r\n\t\tReturn X.IntValue * Y.IntValue\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator /(ByVal X As SomeType, ByVal Y As SomeType) As Double\r\n\t\tReturn X.IntValue / Y.IntValue\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator =(ByVal X As SomeType, ByVal Y As SomeType) As Boolean\r\n\t\tReturn X.IntValue = Y.IntValue\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator <>(ByVal X As SomeType, ByVal Y As SomeType) As Boolean\r\n\t\tReturn X.IntValue <> Y.IntValue\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator <(ByVal X As SomeType, ByVal Y As SomeType) As Boolean\r\n\t\tReturn X.IntValue < Y.IntValue\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator <=(ByVal X As SomeType, ByVal Y As SomeType) As Boolean\r\n\t\tReturn X.IntValue <= Y.IntValue\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator >(ByVal X As SomeType, ByVal Y As SomeType) As Boolean\r\n\t\tReturn X.IntValue > Y.IntValue\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator >=(ByVal X As SomeType, ByVal Y As SomeType) As Boolean\r\n\t\tReturn X.IntValue >= Y.IntValue\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator <<(ByVal X As SomeType, ByVal Y As Integer) As SomeType\r\n\t\tReturn Nothing\r\n\tEnd Operator\r\n\r\n\tPublic Shared Operator >>(ByVal X As SomeType, ByVal Y As Integer) As SomeType\r\n\t\tReturn Nothing\r\n\tEnd Operator\r\n\r\n\tPublic Sub OperatorTest()\r\n\t\tDim o As SomeType = Nothing\r\n\r\n\t\t'binary operators:\r\n\t\tDim i As Integer\r\n\t\ti = o + o\r\n\t\ti = o - o\r\n\t\ti = o * o\r\n\t\ti = o / o\r\n\t\ti = o Mod 2\r\n\t\tb = o And o\r\n\t\tb = o Or o\r\n\t\to = o << 2\r\n\t\to = o >> 2\r\n\t\tb = o Xor o\r\n\r\n\t\t'unary operators:\r\n\t\to = +o\r\n\t\to = -o\r\n\t\to = Not o\r\n\r\n\t\t'relational operators:\r\n\t\tDim u As SomeType = Nothing\r\n\t\tb = o = u\r\n\t\tb = o <> u\r\n\t\tb = o < u\r\n\t\tb = o <= u\r\n\t\tb = o > u\r\n\t\tb = o >= u\r\n\tEnd Sub\r\nEnd Class";
}
