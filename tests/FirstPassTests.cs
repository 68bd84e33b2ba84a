/*
 * Drives the converter's first pass over VB source and checks the text it hands on to the main
 * pass. That text has continuations joined, colon statements split, single-line Ifs expanded,
 * comments turned to //, type characters turned into As clauses, keywords recased and preprocessor
 * directives rewritten. Run brackets each pass between _g328._g332 and _g328._g333, so the closing
 * call runs even when the pass throws. RunLines also requires that no line failed. Two further
 * theories test the helpers that split a declaration or statement naming several targets.
 */
using System.Collections.Generic;
using Xunit;

public class FirstPassTests
{
	/// <summary>
	/// failedCount receives the number of lines the pass counted as failed; the unterminated-string
	/// test expects 1.
	/// </summary>
	private static string Run(string source, out int failedCount)
	{
		_g328._g332();
		try
		{
			return _g4069.ElvaLin_g4091(source, out failedCount, true, "");
		}
		finally
		{
			_g328._g333();
		}
	}

	private static string[] RunLines(string source)
	{
		string text = Run(source, out int failedCount);
		Assert.Equal(0, failedCount);
		// Output is split on CRLF only, so a bare CR left in the output stays inside a line and
		// fails the comparisons.
		return text.Split(new[] {"\r\n"}, System.StringSplitOptions.None);
	}

	[Fact]
	public void LineContinuationsSampleIsJoined()
	{
		Samples.GetSourceAndTarget(Sample.LineContinuations, out string source, out string _);
		// The sample's continued lines are expected to be joined, with blank separator lines and
		// tab indentation kept.
		Assert.Equal(new[] {"Private x As Integer", "", "Friend Sub w()", "", "\tDim t, c As Boolean", "", "\tIf t AndAlso c Then", "\t\tfoo(\"t and c\")", "\tEnd If", "", "End Sub"}, RunLines(source));
	}

	[Fact]
	public void GarbageInputSampleIsNormalized()
	{
		Samples.GetSourceAndTarget(Sample.GarbageInput, out string source, out string _);
		// Legacy type-character declarations are expected as As clauses, and old-style comments as
		// //.
		Assert.Equal(new[] {"Function x(y) As Integer", "  Dim a,b As Object", "  Dim c As Boolean", "  // ancient VB1-era type specifiers:", "  Dim d As Integer", "  Dim e As String", "", "  // ancient VB comment format", "  If c Then", "    Exit Function", "  End If", "", "End Function"}, RunLines(source));
	}

	/// <summary>Each row: a sample and lines (separated by '|') that must follow each other in the pass's output.</summary>
	[Theory]
	[InlineData(Sample.IfElse, "\t\tIf d Then|\t\t\tx = 2|\t\tEnd If")]
	[InlineData(Sample.IfElse, "\t\tIf e Then|\t\t\tExit Function|\t\tEnd If")]
	[InlineData(Sample.IfElse, "\t\tIf True Then|\t\t\tx = 1|\t\tElseIf False Then|\t\t\tx = 2|\t\tElse|\t\t\tx = 3|\t\tEnd If|\tEnd If")]
	[InlineData(Sample.IfElse, "\t\t// VB allows omission of 'Then':|\t\tIf f|\t\t\t// ...")]
	[InlineData(Sample.StringLiterals, "sampleString = \"\\\"\\\"\"")]
	[InlineData(Sample.StringLiterals, "foo(\"\\\"a\\\" \\\"\\\" \" & \"\\\"\")")]
	[InlineData(Sample.StringLiterals, "sampleString = \"\\\\\"|sampleString = \"\\\\\\\\\"|sampleString = \"one\\\\two\\\\three\"")]
	[InlineData(Sample.OnErrorGoTo, "\tOn Error Resume Next // this won't be converted")]
	[InlineData(Sample.OnErrorGoTo, "CleanUp:|\t// ... <cleanup code>|\tExit Sub")]
	[InlineData(Sample.Inheritance, "Public NotInheritable Class B|Inherits A")]
	[InlineData(Sample.OptionalParameters, "Public Function SubThree(Optional ByRef x As Single = 5, Optional ByVal y() As Integer = Nothing) As Integer")]
	[InlineData(Sample.TypeComparisonAndCasting, "x = CInt(CDbl(z - 1))")]
	[InlineData(Sample.SelectCase, "Case Is > 3,Is < 5, Is = 6, Is <> 7")]
	public void SampleReachesTheMainPassNormalized(Sample sample, string expected)
	{
		Samples.GetSourceAndTarget(sample, out string source, out string _);
		string[] lines = RunLines(source);
		string[] expectedLines = expected.Split('|');
		// Finds the first output line exactly equal to the first expected line, then compares a
		// window of the same length.
		int start = System.Array.IndexOf(lines, expectedLines[0]);
		Assert.True(start > -1, expectedLines[0]);
		// Math.Min keeps GetRange inside the output when the match is near the end. For example,
		// with 10 output lines, a match at 8 and 3 expected lines, only 2 are taken, so the
		// assertion fails on length instead of throwing.
		Assert.Equal(expectedLines, new List<string>(lines).GetRange(start, System.Math.Min(expectedLines.Length, lines.Length - start)).ToArray());
	}

	/// <summary>Each row: VB source lines and the lines handed on, both separated by '|'.</summary>
	[Theory]
	[InlineData("x = 1 : y = \"a:b\" : Foo(a := 1)", "x = 1|y = \"a:b\"|Foo(a := 1)")]
	[InlineData("Retry: x = 1", "Retry:|x = 1")]
	[InlineData("Else: x = 1", "Else|x = 1")]
	[InlineData("If a Then b = 1 : c = 2 Else d = 3", "If a Then|\tb = 1|\tc = 2|Else|\td = 3|End If")]
	[InlineData("If a Then If b Then c = 1 Else c = 2", "If a Then|\tIf b Then|\t\tc = 1|\tElse|\t\tc = 2|\tEnd If|End If")]
	[InlineData("If a Then ' note|End If", "If a Then // note|End If")]
	[InlineData("x = If(a, b, c) : If(d, e, f).Go()", "x = If(a, b, c)|If(d, e, f).Go()")]
	[InlineData("Foo(a,|    b|)", "Foo(a, b)")]
	[InlineData("x = a +|b", "x = a + b")]
	[InlineData("x = <a>|y = 1", "x = <a>|y = 1")]
	[InlineData("<Serializable>|Class C", "<Serializable> Class C")]
	[InlineData("<Assembly: CLSCompliant(True)>|Class C", "<Assembly: CLSCompliant(True)>|Class C")]
	[InlineData("Sub S()|  If a Then b()|End Sub", "Sub S()|  If a Then|    b()|  End If|End Sub")]
	[InlineData("x = 1 _ ' why|+ 2", "// why|x = 1 + 2")]
	[InlineData("REM old : x = 1|x = 2 : REM end", "// old : x = 1|x = 2 // end")]
	[InlineData("''' <summary>|''' Text|''' </summary>|Sub S()", "//Tangible_doc_comment_start|//Tangible_doc_comment_body <summary>|//Tangible_doc_comment_body Text|//Tangible_doc_comment_body </summary>|//Tangible_doc_comment_end|Sub S()")]
	[InlineData("x = \"a|\"\"b\"\"|c\"", "x = \"TangibleTempMultilineOpenTagaTangibleTempMultilineStringLiteralLineJoinTangibleTempMultilineDoubleQuotebTangibleTempMultilineDoubleQuoteTangibleTempMultilineStringLiteralLineJoincTangibleTempMultilineCloseTag\"")]
	[InlineData("c = \"\"\"\"c : d = \"a\\n\"", "c = \"\\\"\"c|d = \"a\\\\n\"")]
	[InlineData("public shared function f#(byval a$, b%) : s = left$(a, 1) : end function", "Public Shared Function f(ByVal a As String, b As Integer) As Double|s = left(a, 1)|End Function")]
	[InlineData("private const a% = 1, b& = 2", "Private Const a As Integer = 1, b As Long = 2")]
	[InlineData("dim x%(10) : x%(1) = 2 : rs!name = 1", "Dim x(10) As Integer|x(1) = 2|rs!name = 1")]
	[InlineData("me.end() : x = y.Next : do until x : loop  while y : option strict on", "Me.end()|x = y.Next|Do Until x|Loop While y|Option Strict On")]
	[InlineData("redim preserve a(2) : d = #1/2/2000# : endif", "ReDim Preserve a(2)|d = #1/2/2000#|End If")]
	[InlineData("Else If a Then", "ElseIf a Then")]
	[InlineData("  #if  DEBUG then ' x|#region \"R\"|#end   region", "  #if DEBUG // x|#Region \"R\"|#End Region")]
	[InlineData("#If A And Not B Then|#ElseIf C = 1 Then|#Else|#End If", "#if A && !B|#elif C == 1|#else|#endif")]
	[InlineData("#Const X = True|#const y = false", "#define X|#undef y")]
	public void StatementsAreNormalized(string source, string expected)
	{
		// In the source, '|' is replaced by a bare CR, so the pass is fed CR line ends. For
		// example "Foo(a,|    b|)" goes in as three lines and must come back as the single line
		// "Foo(a, b)".
		Assert.Equal(expected.Split('|'), RunLines(source.Replace("|", "\r")));
	}

	[Fact]
	public void UnterminatedStringIsCountedAsFailed()
	{
		// The second line opens a string that is never closed, so exactly one failed line is
		// expected.
		Run("x = 1\ry = \"abc", out int failedCount);
		Assert.Equal(1, failedCount);
	}

	[Fact]
	public void StopFlagEndsThePass()
	{
		// Setting the static App._g62 before the run is expected to make the pass return an empty
		// string. The finally clears it because this process-wide flag would otherwise reach other
		// tests.
		App._g62 = true;
		try
		{
			Assert.Equal("", Run("x = 1", out int _));
		}
		finally
		{
			App._g62 = false;
		}
	}

	/// <summary>Each row: modifier, declaration, the line kept and the line split off ('' for none).</summary>
	[Theory]
	[InlineData("Dim", "\tDim t, c As Boolean", "\tDim t As Boolean", "\tDim c As Boolean")]
	[InlineData("Dim", "Dim a(5), b As Integer, c As String", "Dim a(5) As Integer", "Dim b As Integer, c As String")]
	[InlineData("Private", "Private Shared x As Integer = 1, y As New List(Of String)", "Private Shared x As Integer = 1", "Private Shared y As New List(Of String)")]
	[InlineData("Dim", "Dim a, b", "Dim a", "Dim b")]
	[InlineData("Private", "<NonSerialized> Private a, b As Integer", "<NonSerialized> Private a As Integer", "<NonSerialized> Private b As Integer")]
	[InlineData("Dim Static", "Dim Static a, b As Short", "Dim Static a As Short", "Dim Static b As Short")]
	[InlineData("Dim", "Dim d As New Dictionary(Of String, Integer)", "Dim d As New Dictionary(Of String, Integer)", "")]
	[InlineData("Dim", "Dim s As String = \"a\\\", b\", t", "Dim s As String = \"a\\\", b\"", "Dim t")]
	[InlineData("Dim", "Dim z() As Integer = {1, 2}", "Dim z() As Integer = {1, 2}", "")]
	public void DeclarationOfSeveralNamesIsSplit(string modifier, string line, string expectedLine, string expectedExtra)
	{
		// The line keeps its first declarator and extraLine gets the rest, with the modifier and
		// any attribute prefix repeated. A name without its own As clause takes the type of the
		// next name that has one, as "Dim a(5), b As Integer" shows. Commas inside generics,
		// strings or array initializers do not split the line.
		_g4069._g4088(modifier, ref line, out string extraLine);
		Assert.Equal(expectedLine, line);
		Assert.Equal(expectedExtra, extraLine);
	}

	/// <summary>Each row: statement, the line kept and the line inserted after it ('' for none).</summary>
	[Theory]
	[InlineData("\tReDim Preserve a(1), b(2, 3)", "\tReDim Preserve a(1)", "\tReDim Preserve b(2, 3)")]
	[InlineData("Erase a, b, c", "Erase a", "Erase b, c")]
	[InlineData("ReDim a(Foo(1, 2))", "ReDim a(Foo(1, 2))", "")]
	[InlineData("x = Foo(1, 2)", "x = Foo(1, 2)", "")]
	public void StatementOnSeveralTargetsIsSplit(string line, string expectedLine, string expectedInserted)
	{
		List<string> lines = new List<string> {"before", line, "after"};
		int insertIndex = 1;
		// On a split the remainder is expected at lines[2], with insertIndex moved from 1 to 2 and
		// "after" pushed to index 3.
		_g4069._g4089(ref line, lines, ref insertIndex);
		Assert.Equal(expectedLine, line);
		// With no split the list must still hold three entries; lines[1] is compared with itself,
		// so only the length and the neighbours are checked.
		if (expectedInserted.Length == 0)
			Assert.Equal(new[] {"before", lines[1], "after"}, lines);
		else
		{
			Assert.Equal(2, insertIndex);
			Assert.Equal(expectedInserted, lines[2]);
			Assert.Equal("after", lines[3]);
		}
	}
}
