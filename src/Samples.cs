/*
 * Holds a fixed catalogue of paired code samples, each a Visual Basic snippet and the Java text it
 * is shown converting into, keyed by values of the Sample enum. DisplayedName turns a value into a
 * caption. GetSourceAndTarget fills both texts through a switch that calls one private Source
 * builder and one Target builder per topic. The two switches cover the same twenty-eight values,
 * so a caller can list captions and then load the matching pair; a value left out of a switch
 * yields empty strings rather than an error. Every sample separates its lines with a lone carriage
 * return, and no state is kept between calls.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// The class has no fields, so every call rebuilds its text from literals and concurrent callers
/// share nothing; it only groups the two lookup switches with their private builders.
/// </summary>
public static class Samples
{
    /// <summary>
    /// Returns the caption for one sample by a direct switch on the enum value. Nothing ties a
    /// caption to its builders, so GetSourceAndTarget has to be kept in step with this table by
    /// hand. A value with no case falls to the default and gives an empty string, never null.
    /// </summary>
    public static string DisplayedName(Sample sample)
    {
        // The cases are listed alphabetically by caption, but the order has no effect on matching:
        // a switch on an enum goes straight to the equal value.
        switch (sample)
        {
            case Sample.Arrays:                    return "Arrays";
            case Sample.AssignmentVsEquality:      return "Assignment vs Equality";
            case Sample.Collections:               return "Collections";
            case Sample.Enums:                     return "Enums";
            // The doubled ampersand is the Windows Forms escape for a literal '&'. With mnemonic
            // processing on, a label or menu showing this text reads 'Events & Delegates' and does
            // not underline the next letter.
            case Sample.EventsAndDelegates:        return "Events && Delegates";
            case Sample.ForLoops:                  return "For Loops";
            case Sample.GarbageInput:              return "Garbage Input";
            case Sample.GenericClasses:            return "Generic Classes";
            case Sample.GenericMethods:            return "Generic Methods";
            // Here too '&&' stands for one ampersand, so the text reads 'If/Else & If Operator' in
            // such a control; the slash needs no escape.
            case Sample.IfElse:                    return "If/Else && If Operator";
            case Sample.Inheritance:               return "Inheritance";
            case Sample.Interfaces:                return "Interfaces";
            case Sample.LegacyFunctionReturnStyle: return "Legacy Function Return Style";
            case Sample.LineContinuations:         return "Line Continuations";
            case Sample.LocalStaticVariables:      return "Local Static Variables";
            case Sample.Modules:                   return "Modules";
            case Sample.NamedArguments:            return "Named Arguments";
            case Sample.OnErrorGoTo:               return "On Error GoTo";
            case Sample.OperatorOverloading:       return "Operator Overloading";
            case Sample.OptionalParameters:        return "Optional Parameters";
            case Sample.Properties:                return "Properties";
            case Sample.SelectCase:                return "Select Case";
            case Sample.StringFunctions:           return "String Functions";
            case Sample.StringLiterals:            return "String Literals";
            case Sample.TryCatchFinally:           return "Try-Catch-Finally";
            // Same escape as above: the caption reads 'Type Comparison & Casting' once it is
            // shown.
            case Sample.TypeComparisonAndCasting:  return "Type Comparison && Casting";
            case Sample.UnmanagedDLLAccess:        return "Unmanaged DLL Access";
            case Sample.WhileLoops:                return "While Loops";
            // Any other value returns an empty string, not null, so the result can be bound to a
            // text property without a null check.
            default:                               return "";
        }
    }

    /// <summary>
    /// Fills both texts for one sample through out parameters, so the caller gets the Visual Basic
    /// input and the Java output in a single call. Each case calls the matching private pair of
    /// builders. Both strings separate lines with a lone carriage return, so a consumer that splits
    /// only on line feeds sees each sample as one line.
    /// </summary>
    public static void GetSourceAndTarget(Sample sample, out string source, out string target)
    {
        // The case set matches DisplayedName's twenty-eight values one to one. A value added to
        // Sample needs a case both here and there, or its caption and texts come back empty.
        switch (sample)
        {
            // Source and target are assigned together on the same line, so a caller never receives
            // a pair built for two different topics.
            case Sample.Arrays:                    source = ArraysSource();                    target = ArraysTarget();                    break;
            case Sample.AssignmentVsEquality:      source = AssignmentVsEqualitySource();      target = AssignmentVsEqualityTarget();      break;
            case Sample.Enums:                     source = EnumsSource();                     target = EnumsTarget();                     break;
            case Sample.EventsAndDelegates:        source = EventsAndDelegatesSource();        target = EventsAndDelegatesTarget();        break;
            case Sample.ForLoops:                  source = ForLoopsSource();                  target = ForLoopsTarget();                  break;
            case Sample.GarbageInput:              source = GarbageInputSource();              target = GarbageInputTarget();              break;
            case Sample.GenericClasses:            source = GenericClassesSource();            target = GenericClassesTarget();            break;
            case Sample.GenericMethods:            source = GenericMethodsSource();            target = GenericMethodsTarget();            break;
            case Sample.IfElse:                    source = IfElseSource();                    target = IfElseTarget();                    break;
            // The Inheritance value maps to the builders named InheritanceKeywords; this is the
            // one case where the enum name and the method names differ.
            case Sample.Inheritance:               source = InheritanceKeywordsSource();       target = InheritanceKeywordsTarget();       break;
            case Sample.Interfaces:                source = InterfacesSource();                target = InterfacesTarget();                break;
            case Sample.LegacyFunctionReturnStyle: source = LegacyFunctionReturnStyleSource(); target = LegacyFunctionReturnStyleTarget(); break;
            case Sample.LineContinuations:         source = LineContinuationsSource();         target = LineContinuationsTarget();         break;
            case Sample.LocalStaticVariables:      source = LocalStaticVariablesSource();      target = LocalStaticVariablesTarget();      break;
            case Sample.Modules:                   source = ModulesSource();                   target = ModulesTarget();                   break;
            // Collections sits out of alphabetical order here, but the switch matches by value, so
            // moving this line changes nothing.
            case Sample.Collections:               source = CollectionsSource();               target = CollectionsTarget();               break;
            case Sample.NamedArguments:            source = NamedArgumentsSource();            target = NamedArgumentsTarget();            break;
            case Sample.OnErrorGoTo:               source = OnErrorGoToSource();               target = OnErrorGoToTarget();               break;
            case Sample.OperatorOverloading:       source = OperatorOverloadingSource();       target = OperatorOverloadingTarget();       break;
            case Sample.OptionalParameters:        source = OptionalParametersSource();        target = OptionalParametersTarget();        break;
            case Sample.Properties:                source = PropertiesSource();                target = PropertiesTarget();                break;
            case Sample.SelectCase:                source = SelectCaseSource();                target = SelectCaseTarget();                break;
            case Sample.StringFunctions:           source = StringFunctionsSource();           target = StringFunctionsTarget();           break;
            case Sample.StringLiterals:            source = StringLiteralsSource();            target = StringLiteralsTarget();            break;
            case Sample.TryCatchFinally:           source = TryCatchFinallySource();           target = TryCatchFinallyTarget();           break;
            case Sample.TypeComparisonAndCasting:  source = TypeComparisonAndCastingSource();  target = TypeComparisonAndCastingTarget();  break;
            case Sample.UnmanagedDLLAccess:        source = UnmanagedDLLAccessSource();        target = UnmanagedDLLAccessTarget();        break;
            case Sample.WhileLoops:                source = WhileLoopsSource();                target = WhileLoopsTarget();                break;
            // C# requires every out parameter to be assigned on every path before return, so the
            // default branch sets both to empty strings; the caller then gets two blank texts
            // instead of an exception.
            default:
                source = "";
                target = "";
                break;
        }
    }


    /// <summary>
    /// Builds Visual Basic text for two procedures that use unstructured error handling. The first
    /// arms one handler, runs an On Error Resume Next, switches handling off with On Error GoTo 0,
    /// and has a CleanUp label left through Exit Sub. The second picks one of two handlers by a
    /// condition, tests Err.Number in one handler and uses Resume Next in the other. Comments
    /// inside the text mark the two statements the target leaves unconverted.
    /// </summary>
    private static string OnErrorGoToSource()
    {
        // A pair of carriage returns gives one blank line between statements. The single-quote
        // comments inside the strings belong to the sample text, not to this C# file.
        return 
            "Public Sub UnstructuredErrorHandlingExampleOne()" + "\r" + "\r" +
            "	On Error GoTo ErrorHandler" + "\r" + "\r" +
            "	' ... <main logic>" + "\r" + "\r" +
            "	On Error Resume Next ' this won't be converted" + "\r" + "\r" +
            "	' ... <more main logic>" + "\r" + "\r" +
            "	' turn off error handling:" + "\r" +
            "	On Error GoTo 0" + "\r" + "\r" +
            "	' ... <more main logic>" + "\r" + "\r" +
            "CleanUp:" + "\r" +
            "	' ... <cleanup code>" + "\r" +
            "	Exit Sub" + "\r" + "\r" +
            "ErrorHandler:" + "\r" +
            "	' ... <error handling code>" + "\r" +
            "	Exit Sub" + "\r" +
            "End Sub" + "\r" + "\r" +

            "Public Sub UnstructuredErrorHandlingExampleTwo()" + "\r" + "\r" +
            "	' alternate error handlers case:" + "\r" +
            "	If SomeCondition Then" + "\r" +
            "		On Error GoTo ErrorHandlerOne" + "\r" +
            "	Else" + "\r" +
            "		On Error GoTo ErrorHandlerTwo" + "\r" +
            "	End If" + "\r" + "\r" +
            "	' ... <main logic>" + "\r" + "\r" +
            "	Exit Sub" + "\r" + "\r" +
            "ErrorHandlerOne:" + "\r" +
            "	If Err.Number = 10000 Then" + "\r" +
            "	End If" + "\r" +
            "	Exit Sub" + "\r" + "\r" +
            "ErrorHandlerTwo:" + "\r" +
            "	Resume Next ' this won't be converted" + "\r" + "\r" +
            "End Sub";
    }


    /// <summary>
    /// Builds the Java text matching OnErrorGoToSource. Each procedure becomes a try block with a
    /// String variable that records which handler is armed: On Error GoTo Label assigns the label
    /// name, and On Error GoTo 0 assigns null. The catch block switches on that name and jumps to
    /// the handler label; a name with no case, null included, rethrows. On Error Resume Next,
    /// Resume Next and the Err call have no counterpart and stay in the text behind note lines.
    /// </summary>
    private static string OnErrorGoToTarget()
    {
        // Trace for the first procedure: an exception in the first main-logic block finds
        // ActiveErrorHandler equal to "ErrorHandler" and lands at that label. An exception after
        // the 'turn off error handling' line finds null, hits the default case and rethrows.
        return 
            "public final void UnstructuredErrorHandlingExampleOne()" + "\r" +
            "{" + "\r" +
            "	String ActiveErrorHandler = null;" + "\r" + "\r" +

            "	try" + "\r" +
            "	{" + "\r" +
            "		ActiveErrorHandler = \"ErrorHandler\";" + "\r" + "\r" +

            "		// ... <main logic>" + "\r" + "\r" +
            "// VB TO JAVA CONVERTER TASK: The 'On Error Resume Next' statement is not converted by VB to Java Converter:" + "\r" +
            "		On Error Resume Next // this won't be converted" + "\r" + "\r" +

            "		// ... <more main logic>" + "\r" + "\r" +

            "		// turn off error handling:" + "\r" +
            "		ActiveErrorHandler = null;" + "\r" + "\r" +

            "		// ... <more main logic>" + "\r" + "\r" +

            "	CleanUp:" + "\r" +
            "		// ... <cleanup code>" + "\r" +
            "		return;" + "\r" + "\r" +

            "	}" + "\r" +
            "	catch" + "\r" +
            "	{" + "\r" +
            "		switch (ActiveErrorHandler)" + "\r" +
            "		{" + "\r" +
            "			case \"ErrorHandler\":" + "\r" +
            "				break ErrorHandler;" + "\r" +
            "			default:" + "\r" +
            "				throw;" + "\r" +
            "		}" + "\r" +
            "	}" + "\r" +
            "ErrorHandler:" + "\r" +
            "	// ... <error handling code>" + "\r" +
            "	return;" + "\r" +
            "}" + "\r" + "\r" +

            "public final void UnstructuredErrorHandlingExampleTwo()" + "\r" +
            "{" + "\r" +
            "	String ActiveErrorHandler = null;" + "\r" + "\r" +

            "	try" + "\r" +
            "	{" + "\r" +
            "		// alternate error handlers case:" + "\r" +
            "		if (SomeCondition)" + "\r" +
            "		{" + "\r" +
            "			ActiveErrorHandler = \"ErrorHandlerOne\";" + "\r" +
            "		}" + "\r" +
            "		else" + "\r" +
            "		{" + "\r" +
            "			ActiveErrorHandler = \"ErrorHandlerTwo\";" + "\r" +
            "		}" + "\r" + "\r" +

            "		// ... <main logic>" + "\r" + "\r" +

            "		return;" + "\r" + "\r" +

            "	}" + "\r" +
            "	catch" + "\r" +
            "	{" + "\r" +
            "		switch (ActiveErrorHandler)" + "\r" +
            "		{" + "\r" +
            "			case \"ErrorHandlerOne\":" + "\r" +
            "				break ErrorHandlerOne;" + "\r" +
            "			case \"ErrorHandlerTwo\":" + "\r" +
            "				break ErrorHandlerTwo;" + "\r" +
            "			default:" + "\r" +
            "				throw;" + "\r" +
            "		}" + "\r" +
            "	}" + "\r" +
            "ErrorHandlerOne:" + "\r" +
            "// VB TO JAVA CONVERTER TASK: Calls to the VB 'Err' function are not converted by VB to Java Converter:" + "\r" +
            "	if (Microsoft.VisualBasic.Information.Err().Number == 10000)" + "\r" +
            "	{" + "\r" +
            "	}" + "\r" +
            "	return;" + "\r" + "\r" +
            "ErrorHandlerTwo:" + "\r" +
            "// VB TO JAVA CONVERTER TASK: The 'Resume Next' statement is not converted by VB to Java Converter:" + "\r" +
            "	Resume Next // this won't be converted" + "\r" +
            "" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text for a class with two overloads of a shared generic Compare, one
    /// with a single type parameter and one with two. Each returns 0, -1 or 1 by comparing an
    /// Ordinal member. A second class calls both with explicit type arguments, so the target has to
    /// carry type lists both at the declarations and at the call sites.
    /// </summary>
    private static string GenericMethodsSource()
    {
        // The 'Of T' list sits between the method name and the value parameters. The second
        // parameter of each overload has no ByVal marker, and the Java text drops the marker from
        // both parameters alike.
        return 
            "Public Class Comparer" + "\r" +
            "	Shared Function Compare(Of T)(ByVal Arg1 As T, Arg2 As T) As Short" + "\r" +
            "		If Arg1.Ordinal = Arg2.Ordinal Then" + "\r" +
            "			Return 0" + "\r" +
            "		ElseIf Arg1.Ordinal < Arg2.Ordinal Then" + "\r" +
            "			Return -1" + "\r" +
            "		Else" + "\r" +
            "			Return 1" + "\r" +
            "		End If" + "\r" +
            "	End Function" + "\r" +
            "	Shared Function Compare(Of T1, T2)(ByVal Arg1 As T1, Arg2 As T2) As Short" + "\r" +
            "		If Arg1.Ordinal = Arg2.Ordinal Then" + "\r" +
            "			Return 0" + "\r" +
            "		ElseIf Arg1.Ordinal < Arg2.Ordinal Then" + "\r" +
            "			Return -1" + "\r" +
            "		Else" + "\r" +
            "			Return 1" + "\r" +
            "		End If" + "\r" +
            "	End Function" + "\r" +
            "End Class" + "\r" + "\r" +

            "Public Class TestCompare" + "\r" +
            "	Sub Test()" + "\r" +
            "		Dim X As Short" + "\r" +
            "		X = Comparer.Compare(Of Integer)(10, 20)" + "\r" +
            "		X = Comparer.Compare(Of Integer, FooType)(10, FooValue)" + "\r" +
            "	End Sub" + "\r" +
            "End Class";
    }


    /// <summary>
    /// Builds the Java text for the generic comparer. Each 'Shared Function Name(Of T)' becomes
    /// 'public static &lt;T&gt; short Name', with the type list moved before the return type, and
    /// If/ElseIf/Else becomes braced if/else if/else. The two overloads stay distinct because their
    /// type-parameter counts and parameter types differ.
    /// </summary>
    private static string GenericMethodsTarget()
    {
        // Call-site type arguments move in front of the method name, so Compare(Of Integer,
        // FooType)(10, FooValue) reads Comparer.<Integer, FooType>Compare(10, FooValue). Dim X As
        // Short becomes 'short X;' with no initializer.
        return 
            "public class Comparer" + "\r" +
            "{" + "\r" +
            "	public static <T> short Compare(T Arg1, T Arg2)" + "\r" +
            "	{" + "\r" +
            "		if (Arg1.Ordinal == Arg2.Ordinal)" + "\r" +
            "		{" + "\r" +
            "			return 0;" + "\r" +
            "		}" + "\r" +
            "		else if (Arg1.Ordinal < Arg2.Ordinal)" + "\r" +
            "		{" + "\r" +
            "			return -1;" + "\r" +
            "		}" + "\r" +
            "		else" + "\r" +
            "		{" + "\r" +
            "			return 1;" + "\r" +
            "		}" + "\r" +
            "	}" + "\r" +
            "	public static <T1, T2> short Compare(T1 Arg1, T2 Arg2)" + "\r" +
            "	{" + "\r" +
            "		if (Arg1.Ordinal == Arg2.Ordinal)" + "\r" +
            "		{" + "\r" +
            "			return 0;" + "\r" +
            "		}" + "\r" +
            "		else if (Arg1.Ordinal < Arg2.Ordinal)" + "\r" +
            "		{" + "\r" +
            "			return -1;" + "\r" +
            "		}" + "\r" +
            "		else" + "\r" +
            "		{" + "\r" +
            "			return 1;" + "\r" +
            "		}" + "\r" +
            "	}" + "\r" +
            "}" + "\r" + "\r" +

            "public class TestCompare" + "\r" +
            "{" + "\r" +
            "	public final void Test()" + "\r" +
            "	{" + "\r" +
            "		short X;" + "\r" +
            "		X = Comparer.<Integer>Compare(10, 20);" + "\r" +
            "		X = Comparer.<Integer, FooType>Compare(10, FooValue);" + "\r" +
            "	}" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text for eight empty generic classes covering different constraint
    /// shapes: no constraint, one base type, a base plus an unconstrained parameter, the New
    /// constraint, a brace list of two bases, and mixes of these across two parameters. A final
    /// class declares fields of three of those types, including the 'As New' shortcut that declares
    /// and constructs in one step.
    /// </summary>
    private static string GenericClassesSource()
    {
        // Each class name is separated from its '(Of ...)' list by a space, which Visual Basic
        // accepts; the target joins them, as in GenericClass1<SomeType>.
        return 
            "Public Class GenericClass1 (Of SomeType)" + "\r" +
            "End Class" + "\r" +
            "Public Class GenericClass2 (Of SomeType As SomeBase)" + "\r" +
            "End Class" + "\r" +
            "Public Class GenericClass3 (Of SomeType As SomeBase, SomeOtherType)" + "\r" +
            "End Class" + "\r" +
            "Public Class GenericClass4 (Of SomeType As New)" + "\r" +
            "End Class" + "\r" +
            "Public Class GenericClass5 (Of SomeType As {Base1, Base2})" + "\r" +
            "End Class" + "\r" +
            "Public Class GenericClass6 (Of SomeType As {Base1, Base2}, SomeOtherType As New)" + "\r" +
            "End Class" + "\r" +
            "Public Class GenericClass7 (Of SomeType, SomeOtherType)" + "\r" +
            "End Class" + "\r" +
            "Public Class GenericClass8 (Of SomeType As {Base1, Base2}, SomeOtherType As {Base3, New})" + "\r" +
            "End Class" + "\r" +
            "" + "\r" +
            "Public Class GenericInstantiator" + "\r" +
            "  Private Field1 As GenericClass1(Of Short) = New GenericClass1(Of Short)" + "\r" +
            "  Private Field2 As New GenericClass2(Of TypeInheritingSomeBase)" + "\r" +
            "  Private Field3 As GenericClass3(Of TypeInheritingSomeBase, Short)" + "\r" +
            "End Class";
    }


    /// <summary>
    /// Builds the matching Java. '(Of T As Base)' becomes '&lt;T extends Base&gt;', and a brace
    /// list {Base1, Base2} becomes 'extends Base1 &amp; Base2'. The New constraint is still written
    /// as 'extends New', with a note above each of the three classes that use it (GenericClass4, 6
    /// and 8), since Java has no constructor constraint.
    /// </summary>
    private static string GenericClassesTarget()
    {
        // Field2 shows the 'As New' expansion: the short Visual Basic form becomes an explicit
        // type plus 'new GenericClass2<TypeInheritingSomeBase>()'. Field3 was declared without New
        // and gets no initializer.
        return 
            "public class GenericClass1<SomeType>" + "\r" +
            "{" + "\r" +
            "}" + "\r" +
            "public class GenericClass2<SomeType extends SomeBase>" + "\r" +
            "{" + "\r" +
            "}" + "\r" +
            "public class GenericClass3<SomeType extends SomeBase, SomeOtherType>" + "\r" +
            "{" + "\r" +
            "}" + "\r" +
            "// VB TO JAVA CONVERTER TASK: The VB 'New' constraint has no equivalent in Java:" + "\r" +
            "public class GenericClass4<SomeType extends New>" + "\r" +
            "{" + "\r" +
            "}" + "\r" +
            "public class GenericClass5<SomeType extends Base1 & Base2>" + "\r" +
            "{" + "\r" +
            "}" + "\r" +
            "// VB TO JAVA CONVERTER TASK: The VB 'New' constraint has no equivalent in Java:" + "\r" +
            "public class GenericClass6<SomeType extends Base1 & Base2, SomeOtherType extends New>" + "\r" +
            "{" + "\r" +
            "}" + "\r" +
            "public class GenericClass7<SomeType, SomeOtherType>" + "\r" +
            "{" + "\r" +
            "}" + "\r" +
            "// VB TO JAVA CONVERTER TASK: The VB 'New' constraint has no equivalent in Java:" + "\r" +
            "public class GenericClass8<SomeType extends Base1 & Base2, SomeOtherType extends Base3 & New>" + "\r" +
            "{" + "\r" +
            "}" + "\r" + "\r" +

            "public class GenericInstantiator" + "\r" +
            "{" + "\r" +
            "  private GenericClass1<Short> Field1 = new GenericClass1<Short>();" + "\r" +
            "  private GenericClass2<TypeInheritingSomeBase> Field2 = new GenericClass2<TypeInheritingSomeBase>();" + "\r" +
            "  private GenericClass3<TypeInheritingSomeBase, Short> Field3;" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic assignments whose string literals embed quotes by doubling them, plus
    /// three literals with backslashes, which Visual Basic treats as ordinary characters. A comment
    /// before each assignment states the intended value, so the Java target can be checked against
    /// it.
    /// </summary>
    private static string StringLiteralsSource()
    {
        // Three levels of quoting meet here. Each escaped quote in this C# code yields one quote
        // character in the sample, so the first assignment's literal is six quote characters long
        // in Visual Basic. The outer two delimit it, and the four inside pair up into two quotes,
        // which is the value its comment names.
        return 
            "Dim sampleString As String" + "\r" + "\r" +

            "' assign \"\" to sampleString:" + "\r" +
            "sampleString = \"\"\"\"\"\"" + "\r" + "\r" +

            "' assign \"f\" to sampleString:" + "\r" +
            "sampleString = \"\"\"f\"\"\"" + "\r" + "\r" +

            "' assign b \"a\" to sampleString:" + "\r" +
            "sampleString = \"b \"\"a\"\"\"" + "\r" + "\r" +

            "' assign \"a\" b to sampleString:" + "\r" +
            "sampleString = \"\"\"a\"\" b\"" + "\r" + "\r" +

            "' try literals within method calls:" + "\r" +
            "foo(\"\"\"a\"\" \"\"\"\" \" & \"\"\"\")" + "\r" +
            "foo(\"\"\"a\"\"\" & \"\"\"\")" + "\r" + "\r" +

            "' Java literals:" + "\r" +
            "sampleString = \"\\\"" + "\r" +
            "sampleString = \"\\\\\"" + "\r" +
            "sampleString = \"one\\two\\three\"";
    }

    /// <summary>
    /// Builds the Java equivalents. Each doubled Visual Basic quote becomes a backslash-quote
    /// escape, '&amp;' concatenation becomes '+', and statements gain semicolons. Backslashes are
    /// plain characters in Visual Basic but escape characters in Java, so every single backslash in
    /// the Visual Basic text appears as two in the Java text.
    /// </summary>
    private static string StringLiteralsTarget()
    {
        // For the first backslash line, the Visual Basic sample holds one backslash between quotes
        // and the Java sample holds two; both denote the same one-character string. This C# source
        // doubles each of those again, which is why the escapes here look twice as long.
        return 
            "String sampleString;" + "\r" + "\r" +

            "// assign \"\" to sampleString:" + "\r" +
            "sampleString = \"\\\"\\\"\";" + "\r" + "\r" +

            "// assign \"f\" to sampleString:" + "\r" +
            "sampleString = \"\\\"f\\\"\";" + "\r" + "\r" +

            "// assign b \"a\" to sampleString:" + "\r" +
            "sampleString = \"b \\\"a\\\"\";" + "\r" + "\r" +

            "// assign \"a\" b to sampleString:" + "\r" +
            "sampleString = \"\\\"a\\\" b\";" + "\r" + "\r" +

            "// try literals within method calls:" + "\r" +
            "foo(\"\\\"a\\\" \\\"\\\" \" + \"\\\"\");" + "\r" +
            "foo(\"\\\"a\\\"\" + \"\\\"\");" + "\r" + "\r" +

            "// Java literals:" + "\r" +
            "sampleString = \"\\\\\";" + "\r" +
            "sampleString = \"\\\\\\\\\";" + "\r" +
            "sampleString = \"one\\\\two\\\\three\";";
    }


    /// <summary>
    /// Builds Visual Basic text that uses each conversion function once: CBool, CInt over CDbl,
    /// CDec, CShort, CLng, CSng, CChar, CStr, CSByte and CObj. It then contrasts 'TypeOf x Is T'
    /// tests with GetType applied to a type name and to an instance.
    /// </summary>
    private static string TypeComparisonAndCastingSource()
    {
        // CInt over CDbl is nested and spaced irregularly; the target still renders it as one call
        // to the rounding helper on a double cast.
        return 
            "x = CBool(y)" + "\r" +
            "x = CInt ( CDbl ( z - 1 ) )" + "\r" +
            "x = CDec(34.3)" + "\r" +
            "x = CShort(34) + CShort(43)" + "\r" +
            "x = CLng(344)" + "\r" +
            "x = CSng(34.44)" + "\r" +
            "x = CChar(y)" + "\r" +
            "x = CStr(y) & CStr(z)" + "\r" +
            "x = CSByte(y)" + "\r" +
            "x = CObj(y)" + "\r" + "\r" +

            "' TypeOf vs GetType:" + "\r" +
            "If TypeOf a Is b OrElse TypeOf (c(1)) Is d Then" + "\r" +
            "	e = GetType(f)" + "\r" +
            "	g = h.GetType()" + "\r" +
            "End If";
    }


    /// <summary>
    /// Builds the Java output. Most conversions become plain casts. CDec becomes a BigDecimal cast
    /// with java.math imported, CStr becomes String.valueOf with '&amp;' turned into '+',
    /// TypeOf...Is becomes instanceof, GetType(f) becomes f.class and h.GetType() becomes
    /// h.getClass(). CInt cannot be a cast, because Java's (int) truncates toward zero while CInt
    /// rounds half to even, so it calls a helper class appended after the code with its own package
    /// line.
    /// </summary>
    private static string TypeComparisonAndCastingTarget()
    {
        // The helper methods round half to even. Trace ToInt32: 2.5 has floor 2, the distance is
        // exactly 0.5 and 2 is even, so the result is 2. For 3.5 the floor 3 is odd, so ceil gives
        // 4. 2.7 is more than 0.5 above 2, giving 3. For -2.5 the floor is -3 and Java's -3 % 2 is
        // -1, not 0, so ceil gives -2, the even neighbour.
        return 
            "import java.math.*;" + "\r" + "\r" +

            "x = (boolean)y;" + "\r" +
            "x = FloatingPointToInteger.ToInt32((double)(z - 1));" + "\r" +
            "x = (BigDecimal)34.3;" + "\r" +
            "x = (short)34 + (short)43;" + "\r" +
            "x = (long)344;" + "\r" +
            "x = (float)34.44;" + "\r" +
            "x = (char)y;" + "\r" +
            "x = String.valueOf(y) + String.valueOf(z);" + "\r" +
            "x = (byte)y;" + "\r" +
            "x = (Object)y;" + "\r" + "\r" +

            "// TypeOf vs GetType:" + "\r" +
            "if (a instanceof b || (c(1)) instanceof d)" + "\r" +
            "{" + "\r" +
            "	e = f.class;" + "\r" +
            "	g = h.getClass();" + "\r" +
            "}" + "\r" + "\r" +

            "// Helper class added by VB to Java Converter:" + "\r" + "\r" +

            "package examplesoft;" + "\r" + "\r" +

            "// ----------------------------------------------------------------------------------------" + "\r" +
            "// Copyright © 2007 - 2024 Examplesoft Ltd." + "\r" +
            "// This class can be used by anyone provided that the copyright notice remains intact." + "\r" +
            "//" + "\r" +
            "// This class is used to convert System.Convert methods which convert from" + "\r" +
            "// floating point types to integral types." + "\r" +
            "// ----------------------------------------------------------------------------------------" + "\r" +
            "public final class FloatingPointToInteger" + "\r" +
            "{" + "\r" +
            "	public static byte ToSByte(double source)" + "\r" +
            "	{" + "\r" +
            "		byte floor = (byte)Math.floor(source);" + "\r" +
            "		if (Math.abs(source - floor) == 0.5)" + "\r" +
            "		{" + "\r" +
            "			if (floor % 2 == 0)" + "\r" +
            "				return floor;" + "\r" +
            "			else" + "\r" +
            "				return (byte)Math.ceil(source);" + "\r" +
            "		}" + "\r" +
            "		else if (Math.abs(source - floor) < 0.5)" + "\r" +
            "			return floor;" + "\r" +
            "		else" + "\r" +
            "			return (byte)Math.ceil(source);" + "\r" +
            "	}" + "\r" + "\r" +

            "	public static short ToInt16(double source)" + "\r" +
            "	{" + "\r" +
            "		short floor = (short)Math.floor(source);" + "\r" +
            "		if (Math.abs(source - floor) == 0.5)" + "\r" +
            "		{" + "\r" +
            "			if (floor % 2 == 0)" + "\r" +
            "				return floor;" + "\r" +
            "			else" + "\r" +
            "				return (short)Math.ceil(source);" + "\r" +
            "		}" + "\r" +
            "		else if (Math.abs(source - floor) < 0.5)" + "\r" +
            "			return floor;" + "\r" +
            "		else" + "\r" +
            "			return (short)Math.ceil(source);" + "\r" +
            "	}" + "\r" + "\r" +

            "	public static int ToInt32(double source)" + "\r" +
            "	{" + "\r" +
            "		int floor = (int)Math.floor(source);" + "\r" +
            "		if (Math.abs(source - floor) == 0.5)" + "\r" +
            "		{" + "\r" +
            "			if (floor % 2 == 0)" + "\r" +
            "				return floor;" + "\r" +
            "			else" + "\r" +
            "				return (int)Math.ceil(source);" + "\r" +
            "		}" + "\r" +
            "		else if (Math.abs(source - floor) < 0.5)" + "\r" +
            "			return floor;" + "\r" +
            "		else" + "\r" +
            "			return (int)Math.ceil(source);" + "\r" +
            "	}" + "\r" + "\r" +

            "	public static long ToInt64(double source)" + "\r" +
            "	{" + "\r" +
            "		long floor = (long)Math.floor(source);" + "\r" +
            "		if (Math.abs(source - floor) == 0.5)" + "\r" +
            "		{" + "\r" +
            "			if (floor % 2 == 0)" + "\r" +
            "				return floor;" + "\r" +
            "			else" + "\r" +
            "				return (long)Math.ceil(source);" + "\r" +
            "		}" + "\r" +
            "		else if (Math.abs(source - floor) < 0.5)" + "\r" +
            "			return floor;" + "\r" +
            "		else" + "\r" +
            "			return (long)Math.ceil(source);" + "\r" +
            "	}" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text for a procedure with two required Integer parameters and an
    /// Optional Long defaulting to 0. Thirteen calls follow, passing arguments positionally, partly
    /// named with ':=', fully named, and in every order.
    /// </summary>
    private static string NamedArgumentsSource()
    {
        // The named forms let arguments appear out of declaration order, such as 'b := 2, a := 1',
        // so the target has to put them back by parameter name.
        return 
            "Private Sub xx(a As Integer, b As Integer, Optional c As Long = 0)" + "\r" +
            "End Sub" + "\r" + "\r" +

            "Private Sub yy()" + "\r" +
            "	xx (1, 2)" + "\r" +
            "	xx (1, b := 2)" + "\r" +
            "	xx (a := 1, b := 2)" + "\r" +
            "	xx (b := 2, a := 1)" + "\r" + "\r" +

            "	xx (1, 2, 3)" + "\r" +
            "	xx (1, 2, c := 3)" + "\r" +
            "	xx (1, b := 2, c := 3)" + "\r" +
            "	xx (a := 1, b := 2, c := 3)" + "\r" +
            "	xx (a := 1, c := 3, b := 2)" + "\r" +
            "	xx (b := 2, a := 1, c := 3)" + "\r" +
            "	xx (b := 2, c := 3, a := 1)" + "\r" +
            "	xx (c := 3, a := 1, b := 2)" + "\r" +
            "	xx (c := 3, b := 2, a := 1)" + "\r" +
            "End Sub";
    }

    /// <summary>
    /// Builds the Java text. Java has no optional parameters, so the procedure is emitted twice: a
    /// two-argument overload that forwards to the three-argument one with the default 0, and the
    /// full method under a note. Each call in yy is rewritten to positional order by parameter
    /// name, so 'c := 3, b := 2, a := 1' becomes xx(1, 2, 3).
    /// </summary>
    private static string NamedArgumentsTarget()
    {
        // The second through fourth calls in the first group gain the default 0 in third position
        // and call the three-argument overload directly. The first call keeps two arguments and
        // goes through the forwarding overload, which supplies the same 0.
        return 
            "private void xx(int a, int b)" + "\r" +
            "{" + "\r" +
            "	xx(a, b, 0);" + "\r" +
            "}" + "\r" + "\r" +
            "// VB TO JAVA CONVERTER NOTE: Java does not support optional parameters. Overloaded method(s) are created above:" + "\r" +
            "// ORIGINAL LINE: Private Sub xx(a As Integer, b As Integer, Optional c As Long = 0)" + "\r" +
            "private void xx(int a, int b, long c)" + "\r" +
            "{" + "\r" +
            "}" + "\r" + "\r" +

            "private void yy()" + "\r" +
            "{" + "\r" +
            "	xx(1, 2);" + "\r" +
            "	xx(1, 2, 0);" + "\r" +
            "	xx(1, 2, 0);" + "\r" +
            "	xx(1, 2, 0);" + "\r" + "\r" +

            "	xx(1, 2, 3);" + "\r" +
            "	xx(1, 2, 3);" + "\r" +
            "	xx(1, 2, 3);" + "\r" +
            "	xx(1, 2, 3);" + "\r" +
            "	xx(1, 2, 3);" + "\r" +
            "	xx(1, 2, 3);" + "\r" +
            "	xx(1, 2, 3);" + "\r" +
            "	xx(1, 2, 3);" + "\r" +
            "	xx(1, 2, 3);" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text for four property shapes. These are an explicit Get/Set property
    /// whose setter parameter is named var, and auto-implemented properties with and without
    /// initializers, one of them ReadOnly. There is also a property taking an index argument, used
    /// for both reading and writing, and a Default ReadOnly Item indexer used both implicitly as
    /// y(3) and explicitly as y.item(3).
    /// </summary>
    private static string PropertiesSource()
    {
        // The setter 'Set (ByVal var As Integer)' names its parameter, while the parameterized
        // property's bare 'Set' relies on the implicit parameter called value; the target keeps
        // whichever name the body uses.
        return 
            "Public Class StandardProperties" + "\r" +
            "	Property Prop() As Integer" + "\r" +
            "		Get" + "\r" +
            "			Return 2" + "\r" +
            "		End Get" + "\r" +
            "		Set (ByVal var As Integer)" + "\r" +
            "			z = var" + "\r" +
            "		End Set" + "\r" +
            "	End Property" + "\r" +
            "End Class" + "\r" + "\r" +

            "Public Class AutoImplementedProperties" + "\r" +
            "	Public Property Foo1 As Integer" + "\r" +
            "	Public Property Foo2 As Integer = 1" + "\r" +
            "	Public ReadOnly Property Foo3 As Integer = 1" + "\r" +
            "End Class" + "\r" + "\r" +

            "Public Class ParameterizedProperties" + "\r" +
            "	Public Property ParameterizedProperty(ByVal i As Integer) As Integer" + "\r" +
            "		Get" + "\r" +
            "			Return y" + "\r" +
            "		End Get" + "\r" +
            "		Set" + "\r" +
            "			y = value" + "\r" +
            "		End Set" + "\r" +
            "	End Property" + "\r" + "\r" +

            "	Public Sub CallParameterizedProperty()" + "\r" +
            "		x = ParameterizedProperty(1)" + "\r" +
            "		ParameterizedProperty(1) = x" + "\r" +
            "	End Sub" + "\r" +
            "End Class" + "\r" + "\r" +

            "Public Class ClassWithIndexer" + "\r" +
            "	Private x() As Integer" + "\r" +
            "	Public Default ReadOnly Property Item(ByVal index As Integer) As Integer" + "\r" +
            "		Get" + "\r" +
            "			Return x(index)" + "\r" +
            "		End Get" + "\r" +
            "	End Property" + "\r" +
            "End Class" + "\r" + "\r" +

            "Public Class UsingIndexerClass" + "\r" +
            "	Public Sub UsingItem()" + "\r" +
            "		Dim y As New ClassWithIndexer" + "\r" +
            "		Dim z As Integer = y(3)" + "\r" +
            "		Dim w As Integer = y.item(3)" + "\r" +
            "	End sub" + "\r" +
            "End Class";
    }

    /// <summary>
    /// Builds the Java text, where each property becomes getX and setX methods. The setter
    /// parameter var is renamed var_Keyword in both the signature and the body, since var is
    /// reserved as a type name in Java. Auto-properties gain a private underscore-prefixed backing
    /// field that carries any initializer, and the ReadOnly one gets only a getter. The index
    /// argument of a parameterized property becomes the first parameter of both accessors, with the
    /// assigned value last.
    /// </summary>
    private static string PropertiesTarget()
    {
        // Worked cases: 'ParameterizedProperty(1) = x' becomes setParameterizedProperty(1, x),
        // index first and value second. The Default Item property becomes a method named get, so
        // both y(3) and y.item(3) turn into y.get(3).
        return 
            "public class StandardProperties" + "\r" +
            "{" + "\r" +
            "	public final int getProp()" + "\r" +
            "	{" + "\r" +
            "		return 2;" + "\r" +
            "	}" + "\r" +
            "	public final void setProp(int var_Keyword)" + "\r" +
            "	{" + "\r" +
            "		z = var_Keyword;" + "\r" +
            "	}" + "\r" +
            "}" + "\r" + "\r" +

            "public class AutoImplementedProperties" + "\r" +
            "{" + "\r" +
            "	private int _Foo1;" + "\r" +
            "	public final int getFoo1()" + "\r" +
            "	{" + "\r" +
            "		return _Foo1;" + "\r" +
            "	}" + "\r" +
            "	public final void setFoo1(int Value)" + "\r" +
            "	{" + "\r" +
            "		_Foo1 = Value;" + "\r" +
            "	}" + "\r" +
            "	private int _Foo2 = 1;" + "\r" +
            "	public final int getFoo2()" + "\r" +
            "	{" + "\r" +
            "		return _Foo2;" + "\r" +
            "	}" + "\r" +
            "	public final void setFoo2(int Value)" + "\r" +
            "	{" + "\r" +
            "		_Foo2 = Value;" + "\r" +
            "	}" + "\r" +
            "	private int _Foo3 = 1;" + "\r" +
            "	public final int getFoo3()" + "\r" +
            "	{" + "\r" +
            "		return _Foo3;" + "\r" +
            "	}" + "\r" +
            "}" + "\r" + "\r" +

            "public class ParameterizedProperties" + "\r" +
            "{" + "\r" +
            "	public final int getParameterizedProperty(int i)" + "\r" +
            "	{" + "\r" +
            "		return y;" + "\r" +
            "	}" + "\r" +
            "	public final void setParameterizedProperty(int i, int value)" + "\r" +
            "	{" + "\r" +
            "		y = value;" + "\r" +
            "	}" + "\r" + "\r" +

            "	public final void CallParameterizedProperty()" + "\r" +
            "	{" + "\r" +
            "		x = getParameterizedProperty(1);" + "\r" +
            "		setParameterizedProperty(1, x);" + "\r" +
            "	}" + "\r" +
            "}" + "\r" + "\r" +

            "public class ClassWithIndexer" + "\r" +
            "{" + "\r" +
            "	private int[] x;" + "\r" +
            "	public final int get(int index)" + "\r" +
            "	{" + "\r" +
            "		return x[index];" + "\r" +
            "	}" + "\r" +
            "}" + "\r" + "\r" +

            "public class UsingIndexerClass" + "\r" +
            "{" + "\r" +
            "	public final void UsingItem()" + "\r" +
            "	{" + "\r" +
            "		ClassWithIndexer y = new ClassWithIndexer();" + "\r" +
            "		int z = y.get(3);" + "\r" +
            "		int w = y.get(3);" + "\r" +
            "	}" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds messy Visual Basic: random casing, extra spaces, two declarations joined by a colon,
    /// type-suffix characters on the function name and on two variables, a REM comment, and a line
    /// continuation that splits 'iF c' from its THEN. The target shows the same code normalized.
    /// </summary>
    private static string GarbageInputSource()
    {
        // Suffix characters carry types: '%' marks Integer and '$' marks String. So x% returns
        // int, Dim d% becomes int and Dim e$ becomes String, while the untyped parameter y becomes
        // Object.
        return 
            "function   x%  (  y)" + "\r" +
            "  diM  a,b  as  oBjEcT : dim   c  as   boolean" + "\r" +
            "  ' ancient VB1-era type specifiers:" + "\r" +
            "  Dim d%" + "\r" +
            "  Dim e$" + "\r" + "\r" +

            "  REM ancient VB comment format" + "\r" +
            "  iF  c _" + "\r" +
            "         THEN" + "\r" +

            "    exit function" + "\r" +

            "  END  if" + "\r" + "\r" +

            "end    FUNCTION";
    }

    /// <summary>
    /// Builds the normalized Java: keywords in standard case, 'diM a,b as oBjEcT' split into two
    /// Object locals, REM turned into '//', and the continued If joined into one condition. Exit
    /// Function in an Integer function becomes 'return 0', the type's default. Java needs a value
    /// on every path, so a second 'return 0' is appended under a note.
    /// </summary>
    private static string GarbageInputTarget()
    {
        // Each local gets an explicit initializer in the target (null, false or 0), matching the
        // value Visual Basic gives a declared but unassigned variable.
        return 
            "public final int x(Object y)" + "\r" +
            "{" + "\r" +
            "  Object a = null;" + "\r" +
            "  Object b = null;" + "\r" +
            "  boolean c = false;" + "\r" +
            "  // ancient VB1-era type specifiers:" + "\r" +
            "  int d = 0;" + "\r" +
            "  String e = null;" + "\r" + "\r" +

            "  // ancient VB comment format" + "\r" +
            "  if (c)" + "\r" +
            "  {" + "\r" +
            "	return 0;" + "\r" +
            "  }" + "\r" +
            "" + "\r" +
            "// VB TO JAVA CONVERTER NOTE: Inserted the following 'return' since all code paths must return a value in Java:" + "\r" +
            "	return 0;" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text for an abstract base with a MustOverride Sub and a MustOverride
    /// ReadOnly Property. One subclass is NotInheritable and inherits the base on the same line
    /// after a colon. A second subclass inherits on its own line and seals its method override with
    /// NotOverridable.
    /// </summary>
    private static string InheritanceKeywordsSource()
    {
        // Both 'End Get ' lines carry a trailing space inside the literal; the target's closing
        // braces carry none of it.
        return
            "Public MustInherit Class A" + "\r" +
            "  Protected MustOverride Sub method()" + "\r" +
            "  Public MustOverride ReadOnly Property Prop() As Integer" + "\r" +
            "End Class" + "\r" + "\r" +

            "Public NotInheritable Class B : Inherits A" + "\r" +
            "  Protected Overrides Sub method()" + "\r" +
            "  End Sub" + "\r" +
            "  Public Overrides ReadOnly Property Prop() As Integer" + "\r" +
            "    Get" + "\r" +
            "      Return 1" + "\r" +
            "    End Get " + "\r" +
            "  End Property" + "\r" +
            "End Class" + "\r" + "\r" +

            "Public Class C" + "\r" +
            "  Inherits A" + "\r" + "\r" +

            "  Protected Overrides NotOverridable Sub method()" + "\r" +
            "  End Sub" + "\r" +
            "  Public Overrides ReadOnly Property Prop() As Integer" + "\r" +
            "    Get" + "\r" +
            "      Return 2" + "\r" +
            "    End Get " + "\r" +
            "  End Property" + "\r" +
            "End Class";
    }

    private static string InheritanceKeywordsTarget()
    {
        // Class B's colon-joined 'Inherits A' and class C's separate Inherits line both end up in
        // the class header as 'extends A'.
        return
            "public abstract class A" + "\r" +
            "{" + "\r" +
            "  protected abstract void method();" + "\r" +
            "  public abstract int getProp();" + "\r" +
            "}" + "\r" + "\r" +

            "public final class B extends A" + "\r" +
            "{" + "\r" +
            "  @Override" + "\r" +
            "  protected void method()" + "\r" +
            "  {" + "\r" +
            "  }" + "\r" +
            "  @Override" + "\r" +
            "  public int getProp()" + "\r" +
            "  {" + "\r" +
            "	return 1;" + "\r" +
            "  }" + "\r" +
            "}" + "\r" + "\r" +

            "public class C extends A" + "\r" +
            "{" + "\r" +
            "  @Override" + "\r" +
            "  protected final void method()" + "\r" +
            "  {" + "\r" +
            "  }" + "\r" +
            "  @Override" + "\r" +
            "  public int getProp()" + "\r" +
            "  {" + "\r" +
            "	return 2;" + "\r" +
            "  }" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text covering array declarations in parameter and local form, with the
    /// rank written after the name or after the type. It includes rectangular '(,)' and jagged
    /// '()()' shapes, sized declarations, element reads and writes, and array literals. A second
    /// procedure resizes with ReDim, ReDim Preserve and an UBound-based ReDim before Erase.
    /// </summary>
    private static string ArraysSource()
    {
        // Visual Basic sizes arrays by upper bound, not length: Dim z8(1) declares indexes 0 and
        // 1, Dim z9(1, 2) declares a 2 by 3 block, and ReDim x(3) gives four elements.
        return 
            "Private Sub ArraySample(ByVal p1() As Integer, _" + "\r" +
            "			ByVal p2(,) As Integer, _" + "\r" +
            "			ByVal p3()() As Integer)" + "\r" + "\r" +

            "	Dim i1 As Integer = 0" + "\r" +
            "	Dim z1() As Integer" + "\r" +
            "	Dim z2(,) As Integer" + "\r" +
            "	Dim z3()() As Integer" + "\r" +
            "	Dim z4() As Integer = {1, 2, 3}" + "\r" +
            "	Dim z5 As Integer()" + "\r" +
            "	Dim z6 As Integer(,)" + "\r" +
            "	Dim z7 As Integer()()" + "\r" +
            "	Dim z8(1) As Integer" + "\r" +
            "	Dim z9(1, 2) As Integer" + "\r" +
            "	Dim z10(1)() As Integer" + "\r" + "\r" +

            "	z1(1) = 1" + "\r" +
            "	z2(1, 2) = i1" + "\r" +
            "	z3(1)(2) = i1" + "\r" +
            "	i1 = z1(1)" + "\r" +
            "	i1 = z2(1, 2)" + "\r" +
            "	i1 = z3(1)(2)" + "\r" +
            "	Dim s1() As String" + "\r" +
            "	Dim s2()() As String" + "\r" +
            "	s1 = New String() {\"a\", \"b\"}" + "\r" +
            "	s2 = New String(1)() {}" + "\r" + "\r" +

            "	p1(1) = i1" + "\r" +
            "	p2(1, 2) = i1" + "\r" +
            "	p3(1)(2) = i1" + "\r" +
            "	i1 = p1(1)" + "\r" +
            "	i1 = p2(1, 2)" + "\r" +
            "	i1 = p3(1)(2)" + "\r" + "\r" +

            "End Sub" + "\r" + "\r" +

            "Private Sub ArrayReDim()" + "\r" +
            "	Dim x() As Integer" + "\r" +
            "	ReDim x(3)" + "\r" +
            "	ReDim Preserve x(3)" + "\r" +
            "	ReDim x(UBound(x) + 1)" + "\r" +
            "	Erase x" + "\r" +
            "End Sub";
    }

    /// <summary>
    /// Builds the Java text. Rectangular and jagged arrays both become int[][], so z2(1, 2) and
    /// z3(1)(2) read z2[1][2] and z3[1][2]. Sizes are upper bounds plus one, giving new int[2] and
    /// new int[2][3]. ReDim Preserve becomes a new array of the new size, a System.arraycopy of the
    /// shorter length guarded by a null check, and a reassignment. Erase becomes an assignment of
    /// null.
    /// </summary>
    private static string ArraysTarget()
    {
        // Trace for 'ReDim x(UBound(x) + 1)': if x has length 4, UBound is 3, the new upper bound
        // is 4 and the new length is 5, which the target writes as x.length - 1 + 2. In the
        // Preserve block, copying Math.min of both lengths keeps the copy inside whichever array
        // is shorter.
        return
            "private void ArraySample(int[] p1, int[][] p2, int[][] p3)" + "\r" +
            "{" + "\r" + "\r" +

            "	int i1 = 0;" + "\r" +
            "	int[] z1 = null;" + "\r" +
            "	int[][] z2 = null;" + "\r" +
            "	int[][] z3 = null;" + "\r" +
            "	int[] z4 = {1, 2, 3};" + "\r" +
            "	int[] z5 = null;" + "\r" +
            "	int[][] z6 = null;" + "\r" +
            "	int[][] z7 = null;" + "\r" +
            "	int[] z8 = new int[2];" + "\r" +
            "	int[][] z9 = new int[2][3];" + "\r" +
            "	int[][] z10 = new int[2][];" + "\r" + "\r" +

            "	z1[1] = 1;" + "\r" +
            "	z2[1][2] = i1;" + "\r" +
            "	z3[1][2] = i1;" + "\r" +
            "	i1 = z1[1];" + "\r" +
            "	i1 = z2[1][2];" + "\r" +
            "	i1 = z3[1][2];" + "\r" +
            "	String[] s1 = null;" + "\r" +
            "	String[][] s2 = null;" + "\r" +
            "	s1 = new String[] {\"a\", \"b\"};" + "\r" +
            "	s2 = new String[2][];" + "\r" + "\r" +

            "	p1[1] = i1;" + "\r" +
            "	p2[1][2] = i1;" + "\r" +
            "	p3[1][2] = i1;" + "\r" +
            "	i1 = p1[1];" + "\r" +
            "	i1 = p2[1][2];" + "\r" +
            "	i1 = p3[1][2];" + "\r" + "\r" +

            "}" + "\r" + "\r" +

            "private void ArrayReDim()" + "\r" +
            "{" + "\r" +
            "	int[] x = null;" + "\r" +
            "	x = new int[4];" + "\r" +
            "// VB TO JAVA CONVERTER NOTE: The following block reproduces what 'ReDim Preserve' does behind the scenes in VB:" + "\r" +
            "// ORIGINAL LINE: ReDim Preserve x(3)" + "\r" +
            "	int[] tempVar = new int[4];" + "\r" +
            "	if (x != null)" + "\r" +
            "	{" + "\r" +
            "		System.arraycopy(x, 0, tempVar, 0, Math.min(x.length, tempVar.length));" + "\r" +
            "	}" + "\r" +
            "	x = tempVar;" + "\r" +
            "	x = new int[x.length - 1 + 2];" + "\r" +
            "	x = null;" + "\r" +
            "}";

    }


    /// <summary>
    /// Builds Visual Basic text that uses a generic List(Of Integer) through Add, Insert and
    /// indexer reads and writes. It then uses a Dictionary(Of String, Integer) through Add, indexer
    /// assignment, indexer read, Count, a comparison of Count with 0, and Remove.
    /// </summary>
    private static string CollectionsSource()
    {
        // In 'Dim b As Boolean = myDictionary.Count = 0' the second '=' is a comparison, so b
        // receives whether the dictionary is empty.
        return
            "Sub Collections()" + "\r" +
            "	Dim myList As New List(Of Integer)()" + "\r" +
            "	myList.Add(1)" + "\r" +
            "	myList.Insert(1, 2)" + "\r" +
            "	Dim i As Integer = 1" + "\r" +
            "	myList(0) = i" + "\r" +
            "	i = myList(0)" + "\r" + "\r" +

            "	Dim myDictionary As New Dictionary(Of String, Integer)()" + "\r" +
            "	Dim s As String = \"test\";" + "\r" +
            "	myDictionary.Add(s, 1)" + "\r" +
            "	myDictionary(s) = 2" + "\r" +
            "	Dim j As Integer = myDictionary(s)" + "\r" +
            "	j = myDictionary.Count" + "\r" +
            "	Dim b As Boolean = myDictionary.Count = 0" + "\r" +
            "	myDictionary.Remove(s)" + "\r" +
            "End Sub";
    }

    /// <summary>
    /// Builds the Java text using java.util: List maps to ArrayList and Dictionary to HashMap.
    /// Insert becomes the two-argument add(index, value), and the list indexer becomes set and get.
    /// Both Dictionary.Add and indexer assignment become put, Count becomes size(), and the special
    /// case Count = 0 is written as isEmpty().
    /// </summary>
    private static string CollectionsTarget()
    {
        // Dictionary.Add and HashMap.put differ on a duplicate key: Add throws, while put
        // replaces. Here the first put adds the key and the second overwrites its value with 2.
        return
            "import java.util.*;" + "\r" + "\r" +

            "public final void Collections()" + "\r" +
            "{" + "\r" +
            "	ArrayList<Integer> myList = new ArrayList<Integer>();" + "\r" +
            "	myList.add(1);" + "\r" +
            "	myList.add(1, 2);" + "\r" +
            "	int i = 1;" + "\r" +
            "	myList.set(0, i);" + "\r" +
            "	i = myList.get(0);" + "\r" + "\r" +

            "	HashMap<String, Integer> myDictionary = new HashMap<String, Integer>();" + "\r" +
            "	String s = \"test\";" + "\r" +
            "	myDictionary.put(s, 1);" + "\r" +
            "	myDictionary.put(s, 2);" + "\r" +
            "	int j = myDictionary.get(s);" + "\r" +
            "	j = myDictionary.size();" + "\r" +
            "	boolean b = myDictionary.isEmpty();" + "\r" +
            "	myDictionary.remove(s);" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text for each loop form that tests a condition: While...End While with
    /// Continue and Exit, Do While ... Loop, Do ... Loop While, Do ... Loop Until, and Do Until ...
    /// Loop. The bodies are placeholders, so only the control shape matters.
    /// </summary>
    private static string WhileLoopsSource()
    {
        // In 'Dim x, y As Integer' the As clause covers every name in the list, so both variables
        // are Integer.
        return 
            "Private Sub LoopSample()" + "\r" +
            "  Dim o1 As Object" + "\r" +
            "  While Not (o1 Is Nothing)" + "\r" +
            "    Continue While" + "\r" +
            "    ' ..." + "\r" +
            "    Exit While" + "\r" +
            "  End While" + "\r" + "\r" +

            "  Dim x, y As Integer" + "\r" +
            "  Do While x < y" + "\r" +
            "    ' ..." + "\r" +
            "    Exit Do" + "\r" +
            "  Loop" + "\r" + "\r" +

            "  Do" + "\r" +
            "    ' ..." + "\r" +
            "  Loop While x < y" + "\r" + "\r" +

            "  Do" + "\r" +
            "    ' ..." + "\r" +
            "    Exit Do" + "\r" +
            "  Loop Until x > y" + "\r" + "\r" +

            "  Do Until x = y" + "\r" +
            "    ' ..." + "\r" +
            "  Loop" + "\r" +
            "End Sub";
    }

    /// <summary>
    /// Builds the Java text. Pre-tested loops become while and post-tested loops become do...while.
    /// Until conditions are negated, so 'Loop Until x &gt; y' becomes 'while (!(x &gt; y))' and 'Do
    /// Until x = y' becomes 'while (!(x == y))'. 'Not (o1 Is Nothing)' folds into 'o1 != null'.
    /// Continue While becomes continue, and Exit While and Exit Do both become break, since each
    /// leaves only its own loop.
    /// </summary>
    private static string WhileLoopsTarget()
    {
        // Each local gets an initializer in the target (null for the Object, 0 for the Integers),
        // so x and y are declared on separate lines.
        return
            "private void LoopSample()" + "\r" +
            "{" + "\r" +
            "  Object o1 = null;" + "\r" +
            "  while (o1 != null)" + "\r" +
            "  {" + "\r" +
            "	continue;" + "\r" +
            "	// ..." + "\r" +
            "	break;" + "\r" +
            "  }" + "\r" + "\r" +

            "  int x = 0;" + "\r" +
            "  int y = 0;" + "\r" +
            "  while (x < y)" + "\r" +
            "  {" + "\r" +
            "	// ..." + "\r" +
            "	break;" + "\r" +
            "  }" + "\r" + "\r" +

            "  do" + "\r" +
            "  {" + "\r" +
            "	// ..." + "\r" +
            "  } while (x < y);" + "\r" + "\r" +

            "  do" + "\r" +
            "  {" + "\r" +
            "	// ..." + "\r" +
            "	break;" + "\r" +
            "  } while (!(x > y));" + "\r" + "\r" +

            "  while (!(x == y))" + "\r" +
            "  {" + "\r" +
            "	// ..." + "\r" +
            "  }" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text for counted For loops: one with an existing variable, one with an
    /// inline 'As Short' variable, and one with a negative Step and an Exit For. For Each loops
    /// follow over previously declared Object variables, nested, plus one declaring its String
    /// variable in the header with a Continue For.
    /// </summary>
    private static string ForLoopsSource()
    {
        // Whether Next names its variable makes no difference to the Java text, which closes each
        // loop with a brace.
        return 
            "Friend Sub LoopSample()" + "\r" +
            "  Dim i As Integer" + "\r" +
            "  For i = 1 To 9" + "\r" +
            "  Next i" + "\r" + "\r" +

            "  For j As Short = 1 To 9" + "\r" +
            "  Next j" + "\r" + "\r" +

            "  Dim a, b As Integer" + "\r" +
            "  For i = (a + b) To 0 Step -1" + "\r" +
            "    ' ..." + "\r" +
            "    Exit For" + "\r" +
            "  Next" + "\r" + "\r" +

            "  Dim x As Object" + "\r" +
            "  Dim z As Object" + "\r" +
            "  Dim y, w As ArrayList" + "\r" +
            "  For Each x In y" + "\r" +
            "    For Each z In w" + "\r" +
            "      ' ..." + "\r" +
            "    Next z" + "\r" +
            "  Next x" + "\r" +
            "  " + "\r" +
            "  For Each aa As String In bb" + "\r" +
            "    ' ..." + "\r" +
            "    Continue For" + "\r" +
            "  Next aa" + "\r" + "\r" +

            "End Sub";
    }

    /// <summary>
    /// Builds the Java text. 'For i = 1 To 9' becomes 'i &lt;= 9; i++' because the upper bound is
    /// inclusive, and Step -1 flips the test and step to 'i &gt;= 0; i--'. For Each loops become
    /// the enhanced for with the element type in the header. Java declares that variable there, so
    /// the earlier 'Dim x As Object' and 'Dim z As Object' are commented out with notes. ArrayList
    /// needs the java.util import added at the top.
    /// </summary>
    private static string ForLoopsTarget()
    {
        // Trace of 'For i = (a + b) To 0 Step -1' with a + b equal to 2: the body runs for i equal
        // to 2, 1 and 0. The decrement then gives -1, the test -1 >= 0 fails, and the loop ends
        // after three passes, matching the inclusive Visual Basic range.
        return 
            "import java.util.*;" + "\r" + "\r" +

            "public final void LoopSample()" + "\r" +
            "{" + "\r" +
            "  int i = 0;" + "\r" +
            "  for (i = 1; i <= 9; i++)" + "\r" +
            "  {" + "\r" +
            "  }" + "\r" + "\r" +

            "  for (short j = 1; j <= 9; j++)" + "\r" +
            "  {" + "\r" +
            "  }" + "\r" + "\r" +

            "  int a = 0;" + "\r" +
            "  int b = 0;" + "\r" +
            "  for (i = (a + b); i >= 0; i--)" + "\r" +
            "  {" + "\r" +
            "	// ..." + "\r" +
            "	break;" + "\r" +
            "  }" + "\r" + "\r" +

            "// VB TO JAVA CONVERTER NOTE: Commented this declaration since looping variables in 'foreach' loops are declared in the 'foreach' header in Java:" + "\r" +
            "//  Dim x As Object" + "\r" +
            "// VB TO JAVA CONVERTER NOTE: Commented this declaration since looping variables in 'foreach' loops are declared in the 'foreach' header in Java:" + "\r" +
            "//  Dim z As Object" + "\r" +
            "  ArrayList y = null;" + "\r" +
            "  ArrayList w = null;" + "\r" +
            "  for (Object x : y)" + "\r" +
            "  {" + "\r" +
            "	for (Object z : w)" + "\r" +
            "	{" + "\r" +
            "	  // ..." + "\r" +
            "	}" + "\r" +
            "  }" + "\r" + "\r" +

            "  for (String aa : bb)" + "\r" +
            "  {" + "\r" +
            "	// ..." + "\r" +
            "	continue;" + "\r" +
            "  }" + "\r" + "\r" +

            "}";
    }


    /// <summary>
    /// Builds Visual Basic text for Static locals, which keep their value between calls: two in an
    /// instance Sub, and one in a Shared Sub. Two more are declared with the alternative 'Dim
    /// Static' and 'Static Dim' spellings and then assigned.
    /// </summary>
    private static string LocalStaticVariablesSource()
    {
        // The names x and y appear in A and again in LongWindedVersions, so the target has to tell
        // the resulting fields apart by method.
        return 
            "Public Class X" + "\r" +
            "	Private Sub A()" + "\r" +
            "		Static x As Integer" + "\r" +
            "		Static y As Integer" + "\r" +
            "	End Sub" + "\r" + "\r" +

            "	' Static local variables in Shared methods should convert to Java static variables:" + "\r" +
            "	Private Shared Sub B()" + "\r" +
            "		Static z As Integer" + "\r" +
            "	End Sub" + "\r" + "\r" +

            "	Sub LongWindedVersions()" + "\r" +
            "		Dim Static x As Short" + "\r" +
            "		Static Dim y As Short" + "\r" +
            "		x = 1" + "\r" +
            "		y = 2" + "\r" +
            "	End Sub" + "\r" +
            "End Class";
    }

    /// <summary>
    /// Builds the Java text, since Java has no static locals. Each one becomes a private field
    /// named method_variable, gathered at the top of the class under one note, and its declaration
    /// stays behind as a commented line. The field from the Shared method B is declared static.
    /// Uses inside the method are rewritten to the field name, so 'x = 1' becomes
    /// 'LongWindedVersions_x = 1'.
    /// </summary>
    private static string LocalStaticVariablesTarget()
    {
        // Prefixing with the method name keeps A_x and LongWindedVersions_x apart even though both
        // sources use x; without the prefix the two would be one field name declared twice in the
        // class.
        return 
            "public class X" + "\r" +
            "{" + "\r" +
            "// VB TO JAVA CONVERTER NOTE: These were formerly VB static local variables:" + "\r" +
            "	private int A_x;" + "\r" +
            "	private int A_y;" + "\r" +
            "	private static int B_z;" + "\r" +
            "	private short LongWindedVersions_x;" + "\r" +
            "	private short LongWindedVersions_y;" + "\r" + "\r" +

            "	private void A()" + "\r" +
            "	{" + "\r" +
            "// VB TO JAVA CONVERTER NOTE: VB local static variable moved to class level:" + "\r" +
            "//		Static x As Integer" + "\r" +
            "// VB TO JAVA CONVERTER NOTE: VB local static variable moved to class level:" + "\r" +
            "//		Static y As Integer" + "\r" +
            "	}" + "\r" + "\r" +

            "	// Static local variables in Shared methods should convert to Java static variables:" + "\r" +
            "	private static void B()" + "\r" +
            "	{" + "\r" +
            "// VB TO JAVA CONVERTER NOTE: VB local static variable moved to class level:" + "\r" +
            "//		Static z As Integer" + "\r" +
            "	}" + "\r" + "\r" +

            "	public final void LongWindedVersions()" + "\r" +
            "	{" + "\r" +
            "// VB TO JAVA CONVERTER NOTE: VB local static variable moved to class level:" + "\r" +
            "//		Static x As Short" + "\r" +
            "// VB TO JAVA CONVERTER NOTE: VB local static variable moved to class level:" + "\r" +
            "//		Static y As Short" + "\r" +
            "		LongWindedVersions_x = 1;" + "\r" +
            "		LongWindedVersions_y = 2;" + "\r" +
            "	}" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text for a Try block containing Exit Try, a typed Catch, and a second
    /// Catch with a When filter. The filter accepts two exception types through TypeOf tests joined
    /// by OrElse. A Finally block closes it.
    /// </summary>
    private static string TryCatchFinallySource()
    {
        // The When filter is a boolean expression checked before the handler runs, so only
        // exceptions that pass it enter that Catch.
        return
            "Private Sub aa()" + "\r" +
            "	Try" + "\r" +
            "		' ..." + "\r" +
            "		Exit Try" + "\r" +
            "	Catch ex1 As someexception" + "\r" +
            "		' ..." + "\r" +
            "	Catch ex2 As Exception When TypeOf ex2 Is FooException OrElse TypeOf ex2 Is BarException" + "\r" +
            "		' ..." + "\r" +
            "	Finally" + "\r" +
            "		' ..." + "\r" +
            "	End Try" + "\r" +
            "End Sub";
    }

    /// <summary>
    /// Builds the Java text. Exit Try becomes 'break ExitLabel1;' with a warning note; it targets
    /// an empty labelled statement placed after the whole try statement, so control runs the
    /// finally and continues after it. The When filter of two TypeOf tests becomes a Java
    /// multi-catch on FooException | BarException. The first catch moves to Java's type-then-name
    /// order.
    /// </summary>
    private static string TryCatchFinallyTarget()
    {
        // The label follows the closing brace of finally, so it lies outside the try, every catch
        // and the finally block.
        return 
            "private void aa()" + "\r" +
            "{" + "\r" +
            "	try" + "\r" +
            "	{" + "\r" +
            "		// ..." + "\r" +
            "// VB TO JAVA CONVERTER WARNING: 'Exit Try' statements have no equivalent in Java, so it has been replaced with a labelled break statement:" + "\r" +
            "// ORIGINAL LINE: Exit Try" + "\r" +
            "		break ExitLabel1;" + "\r" +
            "	}" + "\r" +
            "	catch (someexception ex1)" + "\r" +
            "	{" + "\r" +
            "		// ..." + "\r" +
            "	}" + "\r" +
            "	catch (FooException | BarException ex2)" + "\r" +
            "	{" + "\r" +
            "		// ..." + "\r" +
            "	}" + "\r" +
            "	finally" + "\r" +
            "	{" + "\r" +
            "		// ..." + "\r" +
            "	}" + "\r" +
            "	ExitLabel1: ;" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text for the legacy style of returning a value by assigning to the
    /// function or property name. The cases are an assignment as the last statement, an assignment
    /// followed by more code, an assignment followed by Exit, a plain Return, and an Exit Function
    /// with no value set. The case labels in its comments let each be matched to its Java form.
    /// </summary>
    private static string LegacyFunctionReturnStyleSource()
    {
        // An assignment to the function's name does not leave the function; it sets the value
        // returned whenever the function ends.
        return
            "' Common VB6-style case (assigning to method name at end of method code):" + "\r" +
            "Function Typical() As Short" + "\r" +
            "	Typical = 2" + "\r" +
            "End Function" + "\r" + "\r" +

            "' Another common VB6-style case (assigning to method name before end of method code):" + "\r" +
            "Function Typical() As Short" + "\r" +
            "	Typical = 2" + "\r" +
            "	OtherCode()" + "\r" +
            "End Function" + "\r" + "\r" +

            "ReadOnly Property PropertyReturningString() As String" + "\r" +
            "	Get" + "\r" +
            "		Dim expression As String" + "\r" + "\r" +

            "		' Case A - using method name as a temp variable:" + "\r" +
            "		PropertyReturningString = expression" + "\r" + "\r" +

            "		' Case B - using method name as a temp variable but exiting immediately:" + "\r" +
            "		PropertyReturningString = expression" + "\r" +
            "		Exit Property" + "\r" + "\r" +

            "		' Case C - good programming practice:" + "\r" +
            "		Return expression" + "\r" + "\r" +

            "		' Case D - using method name as a temp variable but ending immediately:" + "\r" +
            "		PropertyReturningString = expression" + "\r" + "\r" +

            "	End Get" + "\r" +
            "End Property" + "\r" + "\r" +

            "Function FunctionReturningString() As String" + "\r" + "\r" +

            "	Dim expression As String" + "\r" + "\r" +

            "	' bad practice - returning without specifying the return value:" + "\r" +
            "	Exit Function" + "\r" + "\r" +

            "	' Case A - good programming practice:" + "\r" +
            "	Return expression" + "\r" + "\r" +

            "	' Case B - using method name as a temp variable:" + "\r" +
            "	FunctionReturningString = expression" + "\r" + "\r" +

            "	' Case C - using method name as a temp variable but exiting immediately:" + "\r" +
            "	FunctionReturningString=expression" + "\r" +
            "	Exit Function" + "\r" + "\r" +

            "End Function";
    }


    /// <summary>
    /// Builds the Java text. An assignment to the name as the last statement becomes a direct
    /// return. When code follows such an assignment, a local named 'temp' plus the method name is
    /// declared with the type's default; the assignment targets it and it is returned at the end.
    /// Assignment followed by Exit becomes a return of the assigned expression. A bare Exit
    /// Function returns the temporary, which holds null if nothing was assigned.
    /// </summary>
    private static string LegacyFunctionReturnStyleTarget() 
    {
        // Trace of the second Typical: tempTypical starts at 0 and takes 2, then OtherCode runs
        // and 2 is returned, so OtherCode still runs before the method exits, as in the source.
        return
            "// Common VB6-style case (assigning to method name at end of method code):" + "\r" +
            "public final short Typical()" + "\r" +
            "{" + "\r" +
            "	return 2;" + "\r" +
            "}" + "\r" + "\r" +

            "// Another common VB6-style case (assigning to method name before end of method code):" + "\r" +
            "public final short Typical()" + "\r" +
            "{" + "\r" +
            "	short tempTypical = 0;" + "\r" +
            "	tempTypical = 2;" + "\r" +
            "	OtherCode();" + "\r" +
            "	return tempTypical;" + "\r" +
            "}" + "\r" + "\r" +

            "public final String getPropertyReturningString()" + "\r" +
            "{" + "\r" +
            "	String tempPropertyReturningString = null;" + "\r" +
            "	String expression = null;" + "\r" + "\r" +

            "	// Case A - using method name as a temp variable:" + "\r" +
            "	tempPropertyReturningString = expression;" + "\r" + "\r" +

            "	// Case B - using method name as a temp variable but exiting immediately:" + "\r" +
            "	return expression;" + "\r" + "\r" +

            "	// Case C - good programming practice:" + "\r" +
            "	return expression;" + "\r" + "\r" +

            "	// Case D - using method name as a temp variable but ending immediately:" + "\r" +
            "	return expression;" + "\r" + "\r" +

            "}" + "\r" + "\r" +

            "public final String FunctionReturningString()" + "\r" +
            "{" + "\r" +
            "	String tempFunctionReturningString = null;" + "\r" + "\r" +

            "	String expression = null;" + "\r" + "\r" +

            "	// bad practice - returning without specifying the return value:" + "\r" +
            "	return tempFunctionReturningString;" + "\r" + "\r" +

            "	// Case A - good programming practice:" + "\r" +
            "	return expression;" + "\r" + "\r" +

            "	// Case B - using method name as a temp variable:" + "\r" +
            "	tempFunctionReturningString = expression;" + "\r" + "\r" +

            "	// Case C - using method name as a temp variable but exiting immediately:" + "\r" +
            "	return expression;" + "\r" + "\r" +

            "}";
    }


    /// <summary>
    /// Builds Visual Basic text in which ' _' splits statements across lines: a field declaration,
    /// a Dim list, an If condition together with its Then, and even the End If keywords.
    /// </summary>
    private static string LineContinuationsSource()
    {
        // Each continuation is a space and underscore ending the line, and the next line is read
        // as part of the same statement.
        return
            "Private x _" + "\r" +
            "	As Integer" + "\r" + "\r" +

            "Friend Sub w()" + "\r" + "\r" +

            "	Dim t, c _" + "\r" +
            "		As Boolean" + "\r" + "\r" +

            "	If t AndAlso _" + "\r" +
            "		c _" + "\r" +
            "		Then" + "\r" +
            "		foo(\"t and c\")" + "\r" +
            "	End _" + "\r" +
            "		If" + "\r" + "\r" +

            "End Sub";
    }

    /// <summary>
    /// Builds the Java text with every continued statement rejoined. 'Private x _ As Integer'
    /// becomes 'private int x;', and 'Dim t, c _ As Boolean' becomes two boolean locals. The split
    /// If becomes 'if (t &amp;&amp; c)', with AndAlso mapped to the short-circuit '&amp;&amp;'.
    /// Friend becomes public.
    /// </summary>
    private static string LineContinuationsTarget()
    {
        // Java statements end at semicolons and need no continuation marker, so the target drops
        // every ' _'.
        return 
            "private int x;" + "\r" + "\r" +

            "public final void w()" + "\r" +
            "{" + "\r" + "\r" +

            "	boolean t = false;" + "\r" +
            "	boolean c = false;" + "\r" + "\r" +

            "	if (t && c)" + "\r" +
            "	{" + "\r" +
            "		foo(\"t and c\");" + "\r" +
            "	}" + "\r" + "\r" +

            "}";
    }


    /// <summary>
    /// Builds Visual Basic text that applies LCase, Left, Mid with and without a length, Replace
    /// (including a nested Replace), Right, a chain of Left over Right over LCase, UCase and InStr
    /// to String variables.
    /// </summary>
    private static string StringFunctionsSource()
    {
        // The Visual Basic string functions count positions from 1, while the Java methods in the
        // target count from 0.
        return 
            "Friend Sub StringFunctions()" + "\r" +
            "	Dim x As Integer" + "\r" +
            "	Dim y, z1, z2, z3, z4 As String" + "\r" +
            "	y = LCase(y)" + "\r" +
            "	y = Left(y, 2)" + "\r" +
            "	y = Mid(y, 3, 2)" + "\r" +
            "	y = Mid(y, 3)" + "\r" +
            "	y = Replace(y, z1, z2)" + "\r" +
            "	y = Replace(y, Replace(z1, z2, z3), z4)" + "\r" +
            "	y = Right(y, 2)" + "\r" +
            "	y = Left(Right(LCase(y), 3), 2)" + "\r" +
            "	y = UCase(y)" + "\r" +
            "	x = InStr(y, z1)" + "\r" +
            "End Sub";
    }

    /// <summary>
    /// Builds the Java text, turning each function into a String method call on its first argument.
    /// Positions shift by one: Mid(y, 3, 2) starts at index 2 and ends before 2 + 2, giving
    /// substring(2, 4), and Right(y, 2) becomes substring(y.length() - 2). The chained call repeats
    /// y.toLowerCase() inside the length computation, because Right needs the length of the lowered
    /// string.
    /// </summary>
    private static string StringFunctionsTarget()
    {
        // InStr returns a 1-based position or 0 when absent, and indexOf returns a 0-based index
        // or -1, so adding 1 maps both cases. A match at index 4 gives 5, and no match gives -1 +
        // 1 = 0.
        return
            "public final void StringFunctions()" + "\r" +
            "{" + "\r" +
            "	int x = 0;" + "\r" +
            "	String y = null;" + "\r" +
            "	String z1 = null;" + "\r" +
            "	String z2 = null;" + "\r" +
            "	String z3 = null;" + "\r" +
            "	String z4 = null;" + "\r" +
            "	y = y.toLowerCase();" + "\r" +
            "	y = y.substring(0, 2);" + "\r" +
            "	y = y.substring(2, 4);" + "\r" +
            "	y = y.substring(2);" + "\r" +
            "	y = y.replace(z1, z2);" + "\r" +
            "	y = y.replace(z1.replace(z2, z3), z4);" + "\r" +
            "	y = y.substring(y.length() - 2);" + "\r" +
            "	y = y.toLowerCase().substring(y.toLowerCase().length() - 3).substring(0, 2);" + "\r" +
            "	y = y.toUpperCase();" + "\r" +
            "	x = y.indexOf(z1) + 1;" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text for three Select Case blocks. The first, on z, uses single values,
    /// a value list and 'Is = 5'. The second, on x, uses a range, relational 'Is' tests, value
    /// lists, and a Case mixing all three. The third, on x, nests a Select Case on y inside its
    /// second Case.
    /// </summary>
    private static string SelectCaseSource()
    {
        // Visual Basic runs only the first Case whose test matches, checking in text order, and
        // never falls through into the next Case.
        return
            "Select Case z" + "\r" +
            "Case 1" + "\r" +
            "	CaseOneLogic()" + "\r" +
            "Case 2" + "\r" +
            "	CaseTwoLogic()" + "\r" +
            "Case 3, 4" + "\r" +
            "	CaseThreeAndFourLogic()" + "\r" +
            "Case Is = 5" + "\r" +
            "	CaseFiveLogic()" + "\r" +
            "Case Else" + "\r" +
            "	DefaultLogic()" + "\r" +
            "End Select" + "\r" + "\r" +

            "Select Case x" + "\r" +
            "Case 1 To 2" + "\r" +
            "	' ..." + "\r" +
            "Case Is > 3,Is < 5, Is = 6, Is <> 7" + "\r" +
            "	' ..." + "\r" +
            "Case 8, 9, 10" + "\r" +
            "	' ..." + "\r" +
            "Case 11" + "\r" +
            "	' ..." + "\r" +
            "Case 12, 13 To 14, Is >= 15, 16" + "\r" +
            "	' ..." + "\r" +
            "Case Else" + "\r" +
            "	' ..." + "\r" +
            "End Select" + "\r" + "\r" +

            "Select Case x" + "\r" +
            "Case 1" + "\r" +
            "	caseonelogic()" + "\r" +
            "Case 2" + "\r" +
            "	Select Case y" + "\r" +
            "	Case y1" + "\r" +
            "		y1logic()" + "\r" +
            "	Case y2" + "\r" +
            "		y2logic()" + "\r" +
            "	Case Else" + "\r" +
            "		defaultlogic()" + "\r" +
            "	End Select" + "\r" +
            "Case 3" + "\r" +
            "	casethreelogic()" + "\r" +
            "End Select";
    }

    /// <summary>
    /// Builds the Java text. Blocks made only of constant values become switch statements with a
    /// break after each body, and a Case list such as 3, 4 becomes stacked case labels. The block
    /// with a range and relational tests cannot be a switch, so it becomes an if/else-if chain with
    /// the Select line kept as a comment. There, '13 To 14' becomes 'x &gt;= 13 &amp;&amp; x &lt;=
    /// 14' and 'Is &lt;&gt; 7' becomes 'x != 7'. Case Else maps to default or a final else.
    /// </summary>
    private static string SelectCaseTarget()
    {
        // In the nested block the inner switch ends with its own break and the outer case 2 adds
        // another, because a Java break leaves only the innermost switch; without the outer break,
        // control would fall into case 3.
        return 
            "switch (z)" + "\r" +
            "{" + "\r" +
            "case 1:" + "\r" +
            "	CaseOneLogic();" + "\r" +
            "	break;" + "\r" +
            "case 2:" + "\r" +
            "	CaseTwoLogic();" + "\r" +
            "	break;" + "\r" +
            "case 3:" + "\r" +
            "case 4:" + "\r" +
            "	CaseThreeAndFourLogic();" + "\r" +
            "	break;" + "\r" +
            "case 5:" + "\r" +
            "	CaseFiveLogic();" + "\r" +
            "	break;" + "\r" +
            "default:" + "\r" +
            "	DefaultLogic();" + "\r" +
            "	break;" + "\r" +
            "}" + "\r" + "\r" +

            "// VB TO JAVA CONVERTER NOTE: The following VB 'Select Case' included either a non-ordinal switch expression or non-ordinal, range-type, or non-constant 'Case' expressions and was converted to Java 'if-else' logic:" + "\r" +
            "//Select Case x" + "\r" +
            "// ORIGINAL LINE: Case 1 To 2" + "\r" +
            "if (x >= 1 && x <= 2)" + "\r" +
            "{" + "\r" +
            "	// ..." + "\r" +
            "}" + "\r" +
            "// ORIGINAL LINE: Case Is > 3,Is < 5, Is = 6, Is <> 7" + "\r" +
            "else if ((x > 3) || (x < 5) || (x == 6) || (x != 7))" + "\r" +
            "{" + "\r" +
            "	// ..." + "\r" +
            "}" + "\r" +
            "// ORIGINAL LINE: Case 8, 9, 10" + "\r" +
            "else if ((x == 8) || (x == 9) || (x == 10))" + "\r" +
            "{" + "\r" +
            "	// ..." + "\r" +
            "}" + "\r" +
            "// ORIGINAL LINE: Case 11" + "\r" +
            "else if (x == 11)" + "\r" +
            "{" + "\r" +
            "	// ..." + "\r" +
            "}" + "\r" +
            "// ORIGINAL LINE: Case 12, 13 To 14, Is >= 15, 16" + "\r" +
            "else if ((x == 12) || (x >= 13 && x <= 14) || (x >= 15) || (x == 16))" + "\r" +
            "{" + "\r" +
            "	// ..." + "\r" +
            "}" + "\r" +
            "// ORIGINAL LINE: Case Else" + "\r" +
            "else" + "\r" +
            "{" + "\r" +
            "	// ..." + "\r" +
            "}" + "\r" + "\r" +

            "switch (x)" + "\r" +
            "{" + "\r" +
            "case 1:" + "\r" +
            "	caseonelogic();" + "\r" +
            "	break;" + "\r" +
            "case 2:" + "\r" +
            "	switch (y)" + "\r" +
            "	{" + "\r" +
            "	case y1:" + "\r" +
            "		y1logic();" + "\r" +
            "		break;" + "\r" +
            "	case y2:" + "\r" +
            "		y2logic();" + "\r" +
            "		break;" + "\r" +
            "	default:" + "\r" +
            "		defaultlogic();" + "\r" +
            "		break;" + "\r" +
            "	}" + "\r" +
            "	break;" + "\r" +
            "case 3:" + "\r" +
            "	casethreelogic();" + "\r" +
            "	break;" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text declaring an Event, a Delegate Sub with an Integer parameter, and a
    /// field of that delegate type. A method then assigns the field from AddressOf, reassigns it
    /// from a Sub lambda, and invokes it with 0.
    /// </summary>
    private static string EventsAndDelegatesSource()
    {
        // The delegate is invoked with call syntax on the field itself, voidDelegateVar(0), with
        // no Invoke member named.
        return 
            "Public Class Sample" + "\r" +
            "	Public Event DoubleClick(ByVal member As MemberNode)" + "\r" + "\r" +

            "	Public Delegate Sub myVoidDelegate(ByVal i As Integer)" + "\r" +
            "	Public voidDelegateVar As myVoidDelegate" + "\r" + "\r" +
            
            "	Private Sub Method()" + "\r" +
            "		voidDelegateVar = New myVoidDelegate(AddressOf instanceMethod)" + "\r" + "\r" +

            "		voidDelegateVar = Sub(i) instanceMethod(i)" + "\r" + "\r" +

            "		' invoke the delegate:" + "\r" +
            "		voidDelegateVar(0)" + "\r" +
            "	End Sub" + "\r" +
            "End Class";
    }

    private static string EventsAndDelegatesTarget()
    {
        // A functional interface has exactly one abstract method, so both the method reference and
        // the lambda can be assigned to the same myVoidDelegate field.
        return
            "public class Sample" + "\r" +
            "{" + "\r" +
            "// VB TO JAVA CONVERTER TASK: Events are not available in Java:" + "\r" +
            "//	Public Event DoubleClick(ByVal member As MemberNode);" + "\r" + "\r" +
            
            "	@FunctionalInterface" + "\r" +
            "	public interface myVoidDelegate" + "\r" +
            "	{" + "\r" +
            "		void invoke(int i);" + "\r" +
            "	}" + "\r" +
            "	public myVoidDelegate voidDelegateVar;" + "\r" + "\r" +

            "	private void Method()" + "\r" +
            "	{" + "\r" +
            "		voidDelegateVar = ::instanceMethod;" + "\r" + "\r" +
            
            "		voidDelegateVar = (i) -> instanceMethod(i);" + "\r" + "\r" +
            
            "		// invoke the delegate:" + "\r" +
            "		voidDelegateVar.invoke(0);" + "\r" +
            "	}" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text for calling native library functions in two styles. The first uses
    /// Declare statements with Alias and optional Auto or Unicode modifiers, one of them passing
    /// strings ByRef. The second uses Shared functions carrying a DllImport attribute with
    /// EntryPoint, ExactSpelling, CharSet and SetLastError.
    /// </summary>
    private static string UnmanagedDLLAccessSource()
    {
        // Alias names the exported entry point separately from the Visual Basic name, so A is
        // bound to AA and B to BB.
        return 
            "Public Class VBOlderStyle" + "\r" +
            "	Private Declare Function A Lib \"kernel32\" Alias \"AA\"(ByRef x As String, ByRef y As String, ByRef z As String) As Integer" + "\r" +
            "	Private Declare Auto Function B Lib \"kernel32\" Alias \"BB\"(ByVal lpApplicationName As String, ByVal lpKeyName As String, ByVal lpString As String, ByVal lpFileName As String) As Integer" + "\r" +
            "	Private Declare Sub C Lib \"kernel32\" Alias \"CC\"(ByVal lpApplicationName As String, ByVal lpKeyName As String, ByVal lpString As String, ByVal lpFileName As String)" + "\r" +
            "	Private Declare Unicode Sub D Lib \"kernel32\" Alias \"DD\"(ByVal lpApplicationName As String, ByVal lpKeyName As String, ByVal lpString As String, ByVal lpFileName As String)" + "\r" +
            "End Class" + "\r" + "\r" +

            "Public Class VBNewerStyle" + "\r" +
            "	<System.Runtime.InteropServices.DllImport(\"kernel32\", EntryPoint:=\"AA\", ExactSpelling:=False, CharSet:=System.Runtime.InteropServices.CharSet.Ansi, SetLastError:=True)> _" + "\r" +
            "	Private Shared Function AA(ByVal x As String, ByVal y As String, ByVal z As String) As Integer" + "\r" +
            "	End Function" + "\r" +
            "	<System.Runtime.InteropServices.DllImport(\"kernel32\", EntryPoint:=\"AA\", ExactSpelling:=False, CharSet:=System.Runtime.InteropServices.CharSet.Ansi, SetLastError:=True)> _" + "\r" +
            "	Private Shared Function BB(ByVal lpApplicationName As String, ByVal lpKeyName As String, ByVal lpString As String, ByVal lpFileName As String) As Integer" + "\r" +
            "	End Function" + "\r" +
            "End Class";
    }

    /// <summary>
    /// Builds the Java text. Every declaration becomes a 'private static native' method, and each
    /// class gains one static initializer that calls System.loadLibrary with the library name so
    /// its natives can be resolved. Alias names, character-set modifiers and attribute arguments do
    /// not appear in the Java. ByRef String parameters become wrappers of the RefObject helper
    /// class, whose source is appended after a package line.
    /// </summary>
    private static string UnmanagedDLLAccessTarget()
    {
        // RefObject holds one public field, refArgValue, set by its constructor. The caller passes
        // the wrapper, the callee may replace the field, and the caller reads it back; this is how
        // a by-reference argument is modelled.
        return 
            "public class VBOlderStyle" + "\r" +
            "{" + "\r" +
            "	private static native int A(examplesoft.RefObject<String> x, examplesoft.RefObject<String> y, examplesoft.RefObject<String> z);" + "\r" +
            "	static" + "\r" +
            "	{" + "\r" +
            "		System.loadLibrary(\"kernel32\");" + "\r" +
            "	}" + "\r" +
            "	private static native int B(String lpApplicationName, String lpKeyName, String lpString, String lpFileName);" + "\r" +
            "	private static native void C(String lpApplicationName, String lpKeyName, String lpString, String lpFileName);" + "\r" +
            "	private static native void D(String lpApplicationName, String lpKeyName, String lpString, String lpFileName);" + "\r" +
            "}" + "\r" + "\r" +

            "public class VBNewerStyle" + "\r" +
            "{" + "\r" +
            "	private static native int AA(String x, String y, String z);" + "\r" +
            "	static" + "\r" +
            "	{" + "\r" +
            "		System.loadLibrary(\"kernel32\");" + "\r" +
            "	}" + "\r" +
            "	private static native int BB(String lpApplicationName, String lpKeyName, String lpString, String lpFileName);" + "\r" +
            "}" + "\r" + "\r" +

            "// Helper class added by VB to Java Converter:" + "\r" + "\r" +

            "package examplesoft;" + "\r" + "\r" +

            "// ----------------------------------------------------------------------------------------" + "\r" +
            "// Copyright © 2007 - 2024 Examplesoft Ltd." + "\r" +
            "// This class can be used by anyone provided that the copyright notice remains intact." + "\r" +
            "//" + "\r" +
            "// This class is used to replicate the ability to pass arguments by reference in Java." + "\r" +
            "// ----------------------------------------------------------------------------------------" + "\r" +
            "public final class RefObject<T>" + "\r" +
            "{" + "\r" +
            "	public T refArgValue;" + "\r" +
            "	public RefObject(T refArg)" + "\r" +
            "	{" + "\r" +
            "		refArgValue = refArg;" + "\r" +
            "	}" + "\r" +
            "}";

    }


    /// <summary>
    /// Builds Visual Basic text covering block If/ElseIf/Else with a nested If, and single-line If
    /// statements with an assignment and with Exit Function. It also has a block If without Then
    /// and a single-line If with an Else If chain. The If operator and the IIf function follow,
    /// each nested and with an OrElse condition.
    /// </summary>
    private static string IfElseSource()
    {
        // The single-line form needs no End If: everything after Then on that line, including an
        // Else part, belongs to the If.
        return 
            "Public Sub IfElse()" + "\r" +
            "	If a Then" + "\r" +
            "		' ..." + "\r" +
            "	ElseIf b Then" + "\r" +
            "		' ..." + "\r" +
            "	Else" + "\r" +
            "		If c Then" + "\r" +
            "			' ..." + "\r" +
            "		End If" + "\r" + "\r" +

            "		If d Then x = 2" + "\r" + "\r" +

            "		If e Then Exit Function" + "\r" + "\r" +

            "		' VB allows omission of 'Then':" + "\r" +
            "		If f" + "\r" +
            "			' ..." + "\r" +
            "		End If" + "\r" + "\r" +

            "		' bad style:" + "\r" +
            "		Dim x As Integer" + "\r" +
            "		If True Then x = 1 Else If False Then x = 2 Else x = 3" + "\r" +
            "	End If" + "\r" +
            "End Sub" + "\r" + "\r" +

            "Public Sub IfOperator()" + "\r" +
            "	Dim s1, s2, s3, s4 As String" + "\r" +
            "	Dim b1, b2 As Boolean" + "\r" +
            "	s1 = If(b1, s2, s3)" + "\r" +
            "	s1 = If(b1, IIf(b2, s2, s3), s4)" + "\r" +
            "	s1 = If( b1 OrElse b2, s2, s3 )" + "\r" +
            "End Sub" + "\r" + "\r" +

            "Public Sub IIfFunction()" + "\r" +
            "	Dim s1, s2, s3, s4 As String" + "\r" +
            "	Dim b1, b2 As Boolean" + "\r" +
            "	s1 = IIf(b1, s2, s3)" + "\r" +
            "	s1 = IIf(b1, IIf(b2, s2, s3), s4)" + "\r" +
            "	s1 = IIf( b1 OrElse b2, s2, s3 )" + "\r" +
            "End Sub";

    }

    /// <summary>
    /// Builds the Java text, where every If branch gets braces, single-line forms included, so 'If
    /// d Then x = 2' becomes a braced block. Exit Function inside a Sub becomes a plain 'return;'.
    /// The If operator and IIf both become the ?: operator. Nested ones are parenthesized as 'b1 ?
    /// (b2 ? s2 : s3) : s4', and an OrElse condition becomes '(b1 || b2)'.
    /// </summary>
    private static string IfElseTarget()
    {
        // IIf evaluates all three arguments before choosing, while ?: evaluates only the chosen
        // branch; with the plain variables used here both give the same result.
        return 
            "public final void IfElse()" + "\r" +
            "{" + "\r" +
            "	if (a)" + "\r" +
            "	{" + "\r" +
            "		// ..." + "\r" +
            "	}" + "\r" +
            "	else if (b)" + "\r" +
            "	{" + "\r" +
            "		// ..." + "\r" +
            "	}" + "\r" +
            "	else" + "\r" +
            "	{" + "\r" +
            "		if (c)" + "\r" +
            "		{" + "\r" +
            "			// ..." + "\r" +
            "		}" + "\r" + "\r" +

            "		if (d)" + "\r" +
            "		{" + "\r" +
            "			x = 2;" + "\r" +
            "		}" + "\r" + "\r" +

            "		if (e)" + "\r" +
            "		{" + "\r" +
            "			return;" + "\r" +
            "		}" + "\r" + "\r" +

            "		// VB allows omission of 'Then':" + "\r" +
            "		if (f)" + "\r" +
            "		{" + "\r" +
            "			// ..." + "\r" +
            "		}" + "\r" + "\r" +

            "		// bad style:" + "\r" +
            "		int x = 0;" + "\r" +
            "		if (true)" + "\r" +
            "		{" + "\r" +
            "			x = 1;" + "\r" +
            "		}" + "\r" +
            "		else if (false)" + "\r" +
            "		{" + "\r" +
            "			x = 2;" + "\r" +
            "		}" + "\r" +
            "		else" + "\r" +
            "		{" + "\r" +
            "			x = 3;" + "\r" +
            "		}" + "\r" +
            "	}" + "\r" +
            "}" + "\r" + "\r" +

            "public final void IfOperator()" + "\r" +
            "{" + "\r" +
            "	String s1 = null;" + "\r" +
            "	String s2 = null;" + "\r" +
            "	String s3 = null;" + "\r" +
            "	String s4 = null;" + "\r" +
            "	boolean b1 = false;" + "\r" +
            "	boolean b2 = false;" + "\r" +
            "	s1 = b1 ? s2 : s3;" + "\r" +
            "	s1 = b1 ? (b2 ? s2 : s3) : s4;" + "\r" +
            "	s1 = (b1 || b2) ? s2 : s3;" + "\r" +
            "}" + "\r" + "\r" +

            "public final void IIfFunction()" + "\r" +
            "{" + "\r" +
            "	String s1 = null;" + "\r" +
            "	String s2 = null;" + "\r" +
            "	String s3 = null;" + "\r" +
            "	String s4 = null;" + "\r" +
            "	boolean b1 = false;" + "\r" +
            "	boolean b2 = false;" + "\r" +
            "	s1 = b1 ? s2 : s3;" + "\r" +
            "	s1 = b1 ? (b2 ? s2 : s3) : s4;" + "\r" +
            "	s1 = (b1 || b2) ? s2 : s3;" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text for an interface with an event, a Sub, a Function and a ReadOnly
    /// property. A class implements each member through an explicit 'Implements
    /// SampleInterface.Member' clause.
    /// </summary>
    private static string InterfacesSource()
    {
        // Each Implements clause ties a class member to an interface member by name, which would
        // allow the two names to differ; here all names match.
        return 
            "Public Interface SampleInterface" + "\r" +
            "	Event InterfaceEvent As EventHandler" + "\r" +
            "	Sub InterfaceSub()" + "\r" +
            "	Function InterfaceFunction() As Short" + "\r" +
            "	ReadOnly Property InterfaceProperty() As Integer" + "\r" +
            "End Interface" + "\r" + "\r" +

            "Public Class UseInterface" + "\r" +
            "	Implements SampleInterface" + "\r" + "\r" +
            "	Public Event InterfaceEvent As EventHandler Implements SampleInterface.InterfaceEvent" + "\r" + "\r" +

            "	Public Sub InterfaceSub() Implements SampleInterface.InterfaceSub" + "\r" +
            "	End Sub" + "\r" + "\r" +

            "	Public Function InterfaceFunction() As Short Implements SampleInterface.InterfaceFunction" + "\r" +
            "		Return 1" + "\r" +
            "	End Function" + "\r" + "\r" +

            "	Public ReadOnly Property InterfaceProperty() As Integer Implements SampleInterface.InterfaceProperty" + "\r" +
            "		Get" + "\r" +
            "			Return 2" + "\r" +
            "		End Get" + "\r" +
            "	End Property" + "\r" +
            "End Class";
    }

    /// <summary>
    /// Builds the Java text. The interface event is commented out under a note in both the
    /// interface and the class, and the property becomes getInterfaceProperty. The class header
    /// gets 'implements SampleInterface', and the per-member clauses are dropped because Java
    /// matches members by name and signature. Class methods are emitted as public final.
    /// </summary>
    private static string InterfacesTarget()
    {
        // Java matches by signature, so getInterfaceProperty must keep the same name in both
        // places; renaming one side breaks the implementation.
        return 
            "public interface SampleInterface" + "\r" +
            "{" + "\r" +
            "// VB TO JAVA CONVERTER TASK: Events are not available in Java:" + "\r" +
            "//	Event InterfaceEvent As EventHandler;" + "\r" +
            "	void InterfaceSub();" + "\r" +
            "	short InterfaceFunction();" + "\r" +
            "	int getInterfaceProperty();" + "\r" +
            "}" + "\r" + "\r" +

            "public class UseInterface implements SampleInterface" + "\r" +
            "{" + "\r" +
            "// VB TO JAVA CONVERTER TASK: Events are not available in Java:" + "\r" +
            "//	Public Event InterfaceEvent As EventHandler Implements SampleInterface.InterfaceEvent;" + "\r" + "\r" +

            "	public final void InterfaceSub()" + "\r" +
            "	{" + "\r" +
            "	}" + "\r" + "\r" +

            "	public final short InterfaceFunction()" + "\r" +
            "	{" + "\r" +
            "		return 1;" + "\r" +
            "	}" + "\r" + "\r" +

            "	public final int getInterfaceProperty()" + "\r" +
            "	{" + "\r" +
            "		return 2;" + "\r" +
            "	}" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text in which '=' is assignment at the start of a statement but
    /// comparison inside an expression. It shows 'a = (b = c)', an If condition, and an argument
    /// passed to MethodOne inside a For loop.
    /// </summary>
    private static string AssignmentVsEqualitySource()
    {
        // 'a = (b = c)' assigns to a the result of comparing b with c.
        return
            "Private Sub MethodOne(ByVal x As Boolean, ByVal i As Integer)" + "\r" +
            "End Sub" + "\r" + "\r" +

            "Private Sub MethodTwo()" + "\r" +
            "	Dim a, b, c As Boolean" + "\r" +
            "	Dim i As Integer" + "\r" + "\r" +
            
            "	a = (b = c)" + "\r" + "\r" +

            "	If a = b Then" + "\r" +
            "		For i = 1 To 10" + "\r" +
            "			MethodOne(b = c, i)" + "\r" +
            "		Next" + "\r" +
            "	End If" + "\r" +
            "End Sub";
    }
    /// <summary>
    /// Builds the Java text, where only the statement-level '=' stays as assignment and each
    /// comparison becomes '==': 'a = (b == c);', 'if (a == b)' and 'MethodOne(b == c, i)'. The For
    /// loop becomes 'for (i = 1; i &lt;= 10; i++)', and the loop's own '=' stays an assignment.
    /// </summary>
    private static string AssignmentVsEqualityTarget()
    {
        // 'Dim a, b, c As Boolean' yields three boolean locals initialized to false, and i starts
        // at 0.
        return
            "private void MethodOne(boolean x, int i)" + "\r" +
            "{" + "\r" +
            "}" + "\r" + "\r" +

            "private void MethodTwo()" + "\r" +
            "{" + "\r" +
            "	boolean a = false;" + "\r" +
            "	boolean b = false;" + "\r" +
            "	boolean c = false;" + "\r" +
            "	int i = 0;" + "\r" + "\r" +
            "	a = (b == c);" + "\r" + "\r" +

            "	if (a == b)" + "\r" +
            "	{" + "\r" +
            "		for (i = 1; i <= 10; i++)" + "\r" +
            "		{" + "\r" +
            "			MethodOne(b == c, i);" + "\r" +
            "		}" + "\r" +
            "	}" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text for an enum with Short as its underlying type, where only the first
    /// member has an explicit value and the rest count up from it.
    /// </summary>
    private static string EnumsSource()
    {
        // Here each line ends with '\r' inside its literal rather than as a separate piece, which
        // gives the same separators as the other samples.
        return 
            "Public Enum TabSequence As Short\r" +
            "	ATab = 0\r" +
            "	BTab\r" +
            "	CTab\r" +
            "	DTab\r" +
            "	ETab\r" +
            "End Enum";
    }
    /// <summary>
    /// Builds the Java text. Each constant carries its value as a constructor argument, counted on
    /// from ATab = 0, so BTab is 1 and ETab is 4. The constructor stores the value and registers
    /// the constant in a static HashMap from Short to constant, which forValue reads and getValue
    /// reverses. The map is created lazily because enum constants are constructed before any static
    /// field initializer of the enum would run.
    /// </summary>
    private static string EnumsTarget()
    {
        // getMappings checks for null, locks the class object and checks again, so two threads
        // racing on first use do not each create a map. forValue((short)3) returns DTab; a value
        // with no constant, such as 9, gets null from HashMap.get.
        return 
            "public enum TabSequence\r" +
            "{\r" +
            "	ATab(0),\r" +
            "	BTab(1),\r" +
            "	CTab(2),\r" +
            "	DTab(3),\r" +
            "	ETab(4);\r" +
            "\r" +
            "	private short shortValue;\r" +
            "	private static java.util.HashMap<Short, TabSequence> mappings;\r" +
            "	private static java.util.HashMap<Short, TabSequence> getMappings()\r" +
            "	{\r" +
            "		if (mappings == null)\r" +
            "		{\r" +
            "			synchronized (TabSequence.class)\r" +
            "			{\r" +
            "				if (mappings == null)\r" +
            "				{\r" +
            "					mappings = new java.util.HashMap<Short, TabSequence>();\r" +
            "				}\r" +
            "			}\r" +
            "		}\r" +
            "		return mappings;\r" +
            "	}\r" +
            "\r" +
            "	private TabSequence(short value)\r" +
            "	{\r" +
            "		shortValue = value;\r" +
            "		getMappings().put(value, this);\r" +
            "	}\r" +
            "\r" +
            "	public short getValue()\r" +
            "	{\r" +
            "		return shortValue;\r" +
            "	}\r" +
            "\r" +
            "	public static TabSequence forValue(short value)\r" +
            "	{\r" +
            "		return getMappings().get(value);\r" +
            "	}\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text for a Module holding an enum with implicit values, a Structure with
    /// one public field, a constant, a variable and a Sub.
    /// </summary>
    private static string ModulesSource()
    {
        // Module members are shared without being marked Shared, which is why the target adds
        // static to each.
        return 
            "Module ModuleSample\r" +
            "	Public Enum ModuleEnum\r" +
            "		ValueOne\r" +
            "		ValueTwo\r" +
            "	End Enum\r" + "\r" +

            "	Public Structure ModuleStructure\r" +
            "		Public x As Integer\r" +
            "	End Structure\r" + "\r" +

            "	Public Const ModuleConstant As Long = 100\r" +
            "	Public ModuleVariable As Short" + "\r" +
            "	\r" +
            "	Public Sub ModuleMethod()\r" +
            "	End Sub\r" +
            "End Module";
    }
    /// <summary>
    /// Builds the Java text. The Module becomes a final class with every member static. The enum
    /// has only default values, so it uses ordinal() for getValue and values()[value] for forValue;
    /// forValue(1) is ValueTwo, and an index outside 0 to 1 throws. The Structure becomes a static
    /// nested class with a warning and a clone method that copies each field into a new instance,
    /// standing in for value-type copying.
    /// </summary>
    private static string ModulesTarget()
    {
        // clone copies field by field, so x is duplicated, and a copy made this way does not
        // change when the source instance later changes.
        return 
            "public final class ModuleSample\r" +
            "{\r" +
            "	public enum ModuleEnum\r" +
            "	{\r" +
            "		ValueOne,\r" +
            "		ValueTwo;\r" +
            "\r" +
            "		public int getValue()\r" +
            "		{\r" +
            "			return this.ordinal();\r" +
            "		}\r" +
            "\r" +
            "		public static ModuleEnum forValue(int value)\r" +
            "		{\r" +
            "			return values()[value];\r" +
            "		}\r" +
            "	}\r" +
            "\r" +
            "// VB TO JAVA CONVERTER WARNING: Java does not allow user-defined value types. The behavior of this class may differ from the original:\r" +
            "// ORIGINAL LINE: Public Structure ModuleStructure\r" +
            "	public final static class ModuleStructure\r" +
            "	{\r" +
            "		public int x;\r" +
            "\r" +
            "		public ModuleStructure clone()\r" +
            "		{\r" +
            "			ModuleStructure varCopy = new ModuleStructure();\r" +
            "\r" +
            "			varCopy.x = this.x;\r" +
            "\r" +
            "			return varCopy;\r" +
            "		}\r" +
            "	}\r" +
            "\r" +
            "	public static final long ModuleConstant = 100;\r" +
            "	public static short ModuleVariable;\r" +
            "\r" +
            "	public static void ModuleMethod()\r" +
            "	{\r" +
            "	}\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text for three procedures with trailing Optional parameters, some passed
    /// ByRef and one an array defaulting to Nothing. A caller then supplies all, some or none of
    /// them, including empty comma slots such as SubTwo(, b) and SubTwo(,).
    /// </summary>
    private static string OptionalParametersSource()
    {
        // An empty slot before a comma means the parameter takes its default, so SubTwo(, b)
        // passes 3 for x and b for y.
        return
            "Public Sub SubOne(ByVal x As Single, _" + "\r" +
            "	Optional ByRef y As Integer = 1, _" + "\r" +
            "	Optional ByVal z As Long = 2)" + "\r" +
            "End Sub" + "\r" + "\r" +

            "Public Sub SubTwo(Optional ByRef x As Single = 3, _" + "\r" +
            "	Optional ByVal y As Integer = 4)" + "\r" +
            "End Sub" + "\r" + "\r" +

            "Public Function SubThree(Optional ByRef x As Single = 5, _" + "\r" +
            "	Optional ByVal y() As Integer = Nothing) As Integer" + "\r" +
            "End Function" + "\r" + "\r" +

            "Private Sub SubFour()" + "\r" + "\r" +

            "	Dim a As Single = 1" + "\r" +
            "	Dim b As Integer = 2" + "\r" +
            "	Dim c As Long = 3" + "\r" + "\r" +

            "	SubOne(a, b, c)" + "\r" +
            "	SubOne(a, b)" + "\r" +
            "	SubOne(a)" + "\r" + "\r" +

            "	SubTwo(a, b)" + "\r" +
            "	SubTwo(, b)" + "\r" +
            "	SubTwo(a)" + "\r" +
            "	SubTwo(,)" + "\r" + "\r" +

            "	Dim i As Integer" + "\r" +
            "	Dim d() As Integer" + "\r" +
            "	i = SubThree(a, d)" + "\r" +
            "	i = SubThree(, d)" + "\r" +
            "	i = SubThree(a)" + "\r" +
            "	i = SubThree(,)" + "\r" + "\r" +

            "End Sub";
    }

    /// <summary>
    /// Builds the Java text. Each procedure with optional parameters becomes overloads that drop
    /// trailing parameters one at a time and forward to the full method with the defaults; the full
    /// method follows under a note. ByRef parameters become RefObject wrappers: the caller wraps
    /// its variable, calls, then copies refArgValue back. An omitted ByRef argument gets a wrapper
    /// built from its default, as in 'new RefObject&lt;Float&gt;(3)', and nothing is copied back.
    /// </summary>
    private static string OptionalParametersTarget()
    {
        // Trace for SubTwo(, b): x is omitted, so a wrapper holding 3 is passed, with b for y. For
        // SubTwo(a), the caller wraps a and calls the one-argument overload, which adds y = 4,
        // then copies the wrapper's value back into a. Each call gets its own numbered temporary,
        // such as tempRef_a2, so names do not clash within the method.
        return 
            "public final void SubOne(float x, examplesoft.RefObject<Integer> y)" + "\r" +
            "{" + "\r" +
            "	SubOne(x, y, 2);" + "\r" +
            "}" + "\r" + "\r" +

            "public final void SubOne(float x)" + "\r" +
            "{" + "\r" +
            "	examplesoft.RefObject<Integer> tempVar = 1;" + "\r" +
            "	SubOne(x, tempVar, 2);" + "\r" +
            "}" + "\r" + "\r" +

            "// VB TO JAVA CONVERTER NOTE: Java does not support optional parameters. Overloaded method(s) are created above:" + "\r" +
            "// ORIGINAL LINE: Public Sub SubOne(ByVal x As Single, Optional ByRef y As Integer = 1, Optional ByVal z As Long = 2)" + "\r" +
            "public final void SubOne(float x, examplesoft.RefObject<Integer> y, long z)" + "\r" +
            "{" + "\r" +
            "}" + "\r" + "\r" +

            "public final void SubTwo(examplesoft.RefObject<Float> x)" + "\r" +
            "{" + "\r" +
            "	SubTwo(x, 4);" + "\r" +
            "}" + "\r" + "\r" +

            "public final void SubTwo()" + "\r" +
            "{" + "\r" +
            "	examplesoft.RefObject<Float> tempVar = 3;" + "\r" +
            "	SubTwo(tempVar, 4);" + "\r" +
            "}" + "\r" + "\r" +

            "// VB TO JAVA CONVERTER NOTE: Java does not support optional parameters. Overloaded method(s) are created above:" + "\r" +
            "// ORIGINAL LINE: Public Sub SubTwo(Optional ByRef x As Single = 3, Optional ByVal y As Integer = 4)" + "\r" +
            "public final void SubTwo(examplesoft.RefObject<Float> x, int y)" + "\r" +
            "{" + "\r" +
            "}" + "\r" + "\r" +

            "public final int SubThree(examplesoft.RefObject<Float> x)" + "\r" +
            "{" + "\r" +
            "	return SubThree(x, null);" + "\r" +
            "}" + "\r" + "\r" +

            "public final int SubThree()" + "\r" +
            "{" + "\r" +
            "	examplesoft.RefObject<Float> tempVar = 5;" + "\r" +
            "	return SubThree(tempVar, null);" + "\r" +
            "}" + "\r" + "\r" +

            "// VB TO JAVA CONVERTER NOTE: Java does not support optional parameters. Overloaded method(s) are created above:" + "\r" +
            "// ORIGINAL LINE: Public Function SubThree(Optional ByRef x As Single = 5, Optional ByVal y() As Integer = Nothing) As Integer" + "\r" +
            "public final int SubThree(examplesoft.RefObject<Float> x, int[] y)" + "\r" +
            "{" + "\r" +
            "// VB TO JAVA CONVERTER NOTE: Inserted the following 'return' since all code paths must return a value in Java:" + "\r" +
            "	return 0;" + "\r" +
            "}" + "\r" + "\r" +

            "private void SubFour()" + "\r" +
            "{" + "\r" +
            "\r" +
            "	float a = 1;" + "\r" +
            "	int b = 2;" + "\r" +
            "	long c = 3;" + "\r" + "\r" +

            "	examplesoft.RefObject<Integer> tempRef_b = new examplesoft.RefObject<Integer>(b);" + "\r" +
            "	SubOne(a, tempRef_b, c);" + "\r" +
            "	b = tempRef_b.refArgValue;" + "\r" +
            "	examplesoft.RefObject<Integer> tempRef_b2 = new examplesoft.RefObject<Integer>(b);" + "\r" +
            "	SubOne(a, tempRef_b2);" + "\r" +
            "	b = tempRef_b2.refArgValue;" + "\r" +
            "	SubOne(a);" + "\r" + "\r" +

            "	examplesoft.RefObject<Float> tempRef_a = new examplesoft.RefObject<Float>(a);" + "\r" +
            "	SubTwo(tempRef_a, b);" + "\r" +
            "	a = tempRef_a.refArgValue;" + "\r" +
            "	examplesoft.RefObject<Float> tempRef_Object = new examplesoft.RefObject<Float>(3);" + "\r" +
            "	SubTwo(tempRef_Object, b);" + "\r" +
            "	examplesoft.RefObject<Float> tempRef_a2 = new examplesoft.RefObject<Float>(a);" + "\r" +
            "	SubTwo(tempRef_a2);" + "\r" +
            "	a = tempRef_a2.refArgValue;" + "\r" +
            "	examplesoft.RefObject<Float> tempRef_Object2 = new examplesoft.RefObject<Float>(3);" + "\r" +
            "	SubTwo(tempRef_Object2, 4);" + "\r" + "\r" +

            "	int i = 0;" + "\r" +
            "	int[] d = null;" + "\r" +
            "	examplesoft.RefObject<Float> tempRef_a3 = new examplesoft.RefObject<Float>(a);" + "\r" +
            "	i = SubThree(tempRef_a3, d);" + "\r" +
            "	a = tempRef_a3.refArgValue;" + "\r" +
            "	examplesoft.RefObject<Float> tempRef_Object3 = new examplesoft.RefObject<Float>(5);" + "\r" +
            "	i = SubThree(tempRef_Object3, d);" + "\r" +
            "	examplesoft.RefObject<Float> tempRef_a4 = new examplesoft.RefObject<Float>(a);" + "\r" +
            "	i = SubThree(tempRef_a4);" + "\r" +
            "	a = tempRef_a4.refArgValue;" + "\r" +
            "	examplesoft.RefObject<Float> tempRef_Object4 = new examplesoft.RefObject<Float>(5);" + "\r" +
            "	i = SubThree(tempRef_Object4, null);" + "\r" + "\r" +

            "}" + "\r" + "\r" +

            "// Helper class added by VB to Java Converter:" + "\r" + "\r" +

            "package examplesoft;" + "\r" + "\r" +

            "// ----------------------------------------------------------------------------------------" + "\r" +
            "// Copyright © 2007 - 2024 Examplesoft Ltd." + "\r" +
            "// This class can be used by anyone provided that the copyright notice remains intact." + "\r" +
            "//" + "\r" +
            "// This class is used to replicate the ability to pass arguments by reference in Java." + "\r" +
            "// ----------------------------------------------------------------------------------------" + "\r" +
            "public final class RefObject<T>" + "\r" +
            "{" + "\r" +
            "	public T refArgValue;" + "\r" +
            "	public RefObject(T refArg)" + "\r" +
            "	{" + "\r" +
            "		refArgValue = refArg;" + "\r" +
            "	}" + "\r" +
            "}";
    }


    /// <summary>
    /// Builds Visual Basic text for a class that overloads unary Not, + and -, binary Mod, And, Or,
    /// Xor, +, -, * and /, the six comparisons, and both shifts. A method then applies every one of
    /// them to instances of the class.
    /// </summary>
    private static string OperatorOverloadingSource()
    {
        // The comparison operators are declared in pairs, = with <>, < with >, and <= with >=, as
        // Visual Basic requires when overloading them.
        return 
            "Public Class SomeType\r" +
            "	Private IntValue As Integer\r" +
            "	Private BoolValue As Boolean\r" + "\r" +

            "	Public Shared Operator Not(ByVal X As SomeType) As SomeType\r" +
            "		Return Nothing\r" +
            "	End Operator\r" + "\r" +

            "	Public Shared Operator Mod(ByVal X As SomeType, ByVal Y As Integer) As Integer\r" +
            "		Return X.IntValue Mod Y\r" +
            "	End Operator\r" + "\r" +

            "	Public Shared Operator And (ByVal X As SomeType, ByVal Y As SomeType) As Integer\r" +
            "		Return X.IntValue And Y.IntValue\r" +
            "	End Operator\r" + "\r" +

            "	Public Shared Operator Or (ByVal X As SomeType, ByVal Y As SomeType) As Integer\r" +
            "		Return X.IntValue Or Y.IntValue\r" +
            "	End Operator\r" + "\r" +

            "	Public Shared Operator Xor (ByVal X As SomeType, ByVal Y As SomeType) As Integer\r" +
            "		Return X.IntValue Xor Y.IntValue\r" +
            "	End Operator\r" + "\r" +

            "	Public Shared Operator +(ByVal X As SomeType, ByVal Y As SomeType) As Integer\r" +
            "		Return X.IntValue + Y.IntValue\r" +
            "	End Operator\r" + "\r" +

            "	Public Shared Operator +(ByVal X As SomeType) As SomeType\r" +
            "		Return Nothing\r" +
            "	End Operator\r" + "\r" +

            "	Public Shared Operator -(ByVal X As SomeType, ByVal Y As SomeType) As Integer\r" +
            "		Return X.IntValue - Y.IntValue\r" +
            "	End Operator\r" + "\r" +

            "	Public Shared Operator -(ByVal X As SomeType) As SomeType\r" +
            "		Return Nothing\r" +
            "	End Operator\r" + "\r" +

            "	Public Shared Operator *(ByVal X As SomeType, ByVal Y As SomeType) As Integer\r" +
            "		Return X.IntValue * Y.IntValue\r" +
            "	End Operator\r" + "\r" +

            "	Public Shared Operator /(ByVal X As SomeType, ByVal Y As SomeType) As Double\r" +
            "		Return X.IntValue / Y.IntValue\r" +
            "	End Operator\r" + "\r" +
            
            "	Public Shared Operator =(ByVal X As SomeType, ByVal Y As SomeType) As Boolean\r" +
            "		Return X.IntValue = Y.IntValue\r" +
            "	End Operator\r" + "\r" +

            "	Public Shared Operator <>(ByVal X As SomeType, ByVal Y As SomeType) As Boolean\r" +
            "		Return X.IntValue <> Y.IntValue\r" +
            "	End Operator\r" + "\r" +

            "	Public Shared Operator <(ByVal X As SomeType, ByVal Y As SomeType) As Boolean\r" +
            "		Return X.IntValue < Y.IntValue\r" +
            "	End Operator\r" + "\r" +

            "	Public Shared Operator <=(ByVal X As SomeType, ByVal Y As SomeType) As Boolean\r" +
            "		Return X.IntValue <= Y.IntValue\r" +
            "	End Operator\r" + "\r" +

            "	Public Shared Operator >(ByVal X As SomeType, ByVal Y As SomeType) As Boolean\r" +
            "		Return X.IntValue > Y.IntValue\r" +
            "	End Operator\r" + "\r" +

            "	Public Shared Operator >=(ByVal X As SomeType, ByVal Y As SomeType) As Boolean\r" +
            "		Return X.IntValue >= Y.IntValue\r" +
            "	End Operator\r" + "\r" +

            "	Public Shared Operator <<(ByVal X As SomeType, ByVal Y As Integer) As SomeType\r" +
            "		Return Nothing\r" +
            "	End Operator\r" + "\r" +

            "	Public Shared Operator >>(ByVal X As SomeType, ByVal Y As Integer) As SomeType\r" +
            "		Return Nothing\r" +
            "	End Operator\r" + "\r" +

            "	Public Sub CallOperators()\r" +
            "		Dim o As SomeType = Nothing\r" + "\r" +

            "		' binary operators:\r" +
            "		Dim i As Integer\r" +
            "		i = o + o\r" +
            "		i = o - o\r" +
            "		i = o * o\r" +
            "		i = o / o\r" +
            "		i = o Mod 2\r" +
            "		b = o And o\r" +
            "		b = o Or o\r" +
            "		o = o << 2\r" +
            "		o = o >> 2\r" +
            "		b = o Xor o\r" + "\r" +

            "		' unary operators:\r" +
            "		o = +o\r" +
            "		o = -o\r" +
            "		o = Not o\r" + "\r" +

            "		' relational operators:\r" +
            "		Dim u As SomeType = Nothing\r" +
            "		b = o = u\r" +
            "		b = o <> u\r" +
            "		b = o < u\r" +
            "		b = o <= u\r" +
            "		b = o > u\r" +
            "		b = o >= u\r" +
            "	End Sub\r" +
            "End Class";
    }

    /// <summary>
    /// Builds the Java text. Java has no operator overloading, so each operator becomes a public
    /// static method named after it, such as opAdd, opBitwiseAnd or opLogicalNot, and each use
    /// becomes an explicit call such as 'i = SomeType.opAdd(o, o)'. Inside the bodies, Mod becomes
    /// %, And becomes &amp;, Or becomes |, Xor becomes ^, and = becomes ==.
    /// </summary>
    private static string OperatorOverloadingTarget()
    {
        // The divide method casts the right operand to double because Visual Basic '/' always
        // gives a floating result while Java int/int truncates. With IntValue 7 and 2 it returns 7
        // / 2.0 = 3.5 instead of 3.
        return 
            "public class SomeType\r" +
            "{\r" +
            "	private int IntValue;\r" +
            "	private boolean BoolValue;\r" + "\r" +
            
            "	public static SomeType opLogicalNot(SomeType X)\r" +
            "	{\r" +
            "		return null;\r" +
            "	}\r" + "\r" +

            "	public static int opMod(SomeType X, int Y)\r" +
            "	{\r" +
            "		return X.IntValue % Y;\r" +
            "	}\r" + "\r" +
            
            "	public static int opBitwiseAnd(SomeType X, SomeType Y)\r" +
            "	{\r" +
            "		return X.IntValue & Y.IntValue;\r" +
            "	}\r" + "\r" +

            "	public static int opBitwiseOr(SomeType X, SomeType Y)\r" +
            "	{\r" +
            "		return X.IntValue | Y.IntValue;\r" +
            "	}\r" + "\r" +
            
            "	public static int opXOr(SomeType X, SomeType Y)\r" +
            "	{\r" +
            "		return X.IntValue ^ Y.IntValue;\r" +
            "	}\r" + "\r" +
            
            "	public static int opAdd(SomeType X, SomeType Y)\r" +
            "	{\r" +
            "		return X.IntValue + Y.IntValue;\r" +
            "	}\r" + "\r" +

            "	public static SomeType opUnaryPlus(SomeType X)\r" +
            "	{\r" +
            "		return null;\r" +
            "	}\r" + "\r" +

            "	public static int opSubtract(SomeType X, SomeType Y)\r" +
            "	{\r" +
            "		return X.IntValue - Y.IntValue;\r" +
            "	}\r" + "\r" +

            "	public static SomeType opUnaryNegation(SomeType X)\r" +
            "	{\r" +
            "		return null;\r" +
            "	}\r" + "\r" +
            
            "	public static int opMultiply(SomeType X, SomeType Y)\r" +
            "	{\r" +
            "		return X.IntValue * Y.IntValue;\r" +
            "	}\r" + "\r" +
            
            "	public static double opDivide(SomeType X, SomeType Y)\r" +
            "	{\r" +
            "		return X.IntValue / (double)Y.IntValue;\r" +
            "	}\r" + "\r" +
            
            "	public static boolean opEquals (SomeType X, SomeType Y)\r" +
            "	{\r" +
            "		return X.IntValue == Y.IntValue;\r" +
            "	}\r" + "\r" +

            "	public static boolean opNotEquals(SomeType X, SomeType Y)\r" +
            "	{\r" +
            "		return X.IntValue != Y.IntValue;\r" +
            "	}\r" + "\r" +
            
            "	public static boolean opLessThan(SomeType X, SomeType Y)\r" +
            "	{\r" +
            "		return X.IntValue < Y.IntValue;\r" +
            "	}\r" + "\r" +
            
            "	public static boolean opLessThanOrEquals (SomeType X, SomeType Y)\r" +
            "	{\r" +
            "		return X.IntValue <= Y.IntValue;\r" +
            "	}\r" + "\r" +
            
            "	public static boolean opGreaterThan(SomeType X, SomeType Y)\r" +
            "	{\r" +
            "		return X.IntValue > Y.IntValue;\r" +
            "	}\r" + "\r" +

            "	public static boolean opGreaterThanOrEquals (SomeType X, SomeType Y)\r" +
            "	{\r" +
            "		return X.IntValue >= Y.IntValue;\r" +
            "	}\r" + "\r" +

            "	public static SomeType opLeftShift(SomeType X, int Y)\r" +
            "	{\r" +
            "		return null;\r" +
            "	}\r" + "\r" +

            "	public static SomeType opRightShift(SomeType X, int Y)\r" +
            "	{\r" +
            "		return null;\r" +
            "	}\r" + "\r" +
            
            "	public final void CallOperators()\r" +
            "	{\r" +
            "		SomeType o = null;\r" + "\r" +

            "		// binary operators:\r" +
            "		int i;\r" +
            "		i = SomeType.opAdd(o, o);\r" +
            "		i = SomeType.opSubtract(o, o);\r" +
            "		i = SomeType.opMultiply(o, o);\r" +
            "		i = SomeType.opDivide(o, o);\r" +
            "		i = SomeType.opMod(o, 2);\r" +
            "		b = SomeType.opBitwiseAnd(o, o);\r" +
            "		b = SomeType.opBitwiseOr(o, o);\r" +
            "		o = SomeType.opLeftShift(o, 2);\r" +
            "		o = SomeType.opRightShift(o, 2);\r" +
            "		b = SomeType.opXOr(o, o);\r" + "\r" +

            "		// unary operators:\r" +
            "		o = SomeType.opUnaryPlus(o);\r" +
            "		o = SomeType.opUnaryNegation(o);\r" +
            "		o = SomeType.opLogicalNot(o);\r" + "\r" +

            "		// relational operators:\r" +
            "		SomeType u = null;\r" +
            "		b = SomeType.opEquals(o, u);\r" +
            "		b = SomeType.opNotEquals(o, u);\r" +
            "		b = SomeType.opLessThan(o, u);\r" +
            "		b = SomeType.opLessThanOrEquals(o, u);\r" +
            "		b = SomeType.opGreaterThan(o, u);\r" +
            "		b = SomeType.opGreaterThanOrEquals(o, u);\r" +
            "	}\r" +
            "}";
    }
}
