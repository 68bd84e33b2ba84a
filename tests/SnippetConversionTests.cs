/*
 * Tests whole snippet conversions through the public Convert entry, always with the same two extra
 * arguments. They compare the output line by line or look for single lines. Lines makes outputs
 * comparable by splitting on CR, dropping blank lines, and cutting each note comment and
 * helper-class header down to a fixed form. Several tests touch static state between jobs (helper
 * flags, a stop flag, method renames, saved options) to check that one job does not leak into the
 * next, and they reset what they change.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class SnippetConversionTests
{
	/// <summary>The lines of a text, with a note comment's kind kept and its text (which names the product) left out.</summary>
	private static string[] Lines(string text)
	{
		// CRLF is folded to CR first, so CR-only inputs split alike. "  // x NOTE: text" becomes "
		// // NOTE", keeping the indent and the kind. A helper-class line keeps only its opening
		// words.
		return text.Replace("\r\n", "\r").Split('\r')
			.Select(line => Regex.Replace(line, "^(\\s*// ).*\\b(NOTE|TASK|WARNING):.*$", "$1$2"))
			.Select(line => Regex.Replace(line, "^(// Helper class added by ).*:$", "$1"))
			.Where(line => line.Trim().Length > 0).ToArray();
	}

	[Theory]
	[InlineData(Sample.StringFunctions)]
	[InlineData(Sample.AssignmentVsEquality)]
	[InlineData(Sample.Modules)]
	[InlineData(Sample.ForLoops)]
	[InlineData(Sample.IfElse)]
	[InlineData(Sample.SelectCase)]
	[InlineData(Sample.Enums)]
	[InlineData(Sample.TryCatchFinally)]
	[InlineData(Sample.Inheritance)]
	[InlineData(Sample.GarbageInput)]
	[InlineData(Sample.LegacyFunctionReturnStyle)]
	[InlineData(Sample.LocalStaticVariables)]
	[InlineData(Sample.GenericClasses)]
	[InlineData(Sample.GenericMethods)]
	[InlineData(Sample.Interfaces)]
	[InlineData(Sample.Properties)]
	[InlineData(Sample.StringLiterals)]
	[InlineData(Sample.EventsAndDelegates)]
	[InlineData(Sample.TypeComparisonAndCasting)]
	[InlineData(Sample.UnmanagedDLLAccess)]
	[InlineData(Sample.NamedArguments)]
	[InlineData(Sample.OptionalParameters)]
	[InlineData(Sample.Arrays)]
	[InlineData(Sample.Collections)]
	[InlineData(Sample.OperatorOverloading)]
	public void SamplesConvertToTheirExpectedJava(Sample sample)
	{
		Samples.GetSourceAndTarget(sample, out string source, out string expected);
		// Indentation counts here, unlike the main-pass sample test.
		Assert.Equal(Lines(expected), Lines(VBToJavaConverter.Conversion.Convert(source, true, "")));
	}

	[Fact]
	public void TheSnippetJobRunsThroughConversionConvert()
	{
		// The source uses bare CR breaks. A single-line If becomes a braced block, and the string
		// comparison becomes equals.
		string java = VBToJavaConverter.Conversion.Convert("Dim s As String = \"a\"\rIf s = \"a\" Then s = \"b\"", true, "");
		Assert.Equal(new[] { "String s = \"a\";", "if (s.equals(\"a\"))", "{", "\ts = \"b\";", "}" }, Lines(java));
		// The asserted static flag is still false after a snippet job.
		Assert.False(App._g74);
	}

	[Fact]
	public void AFieldOfAConvertedTypeHasItsDeclaredType()
	{
		string java = VBToJavaConverter.Conversion.Convert("Class C\r\tPrivate n As Integer\r\tFunction F(ByVal c As C) As Double\r\t\tReturn c.n + 1 / c.n\r\tEnd Function\rEnd Class", true, "");
		Assert.Contains("\t\treturn c.n + 1 / (double)c.n;", Lines(java));
	}

	[Fact]
	public void HelpersFlaggedByAnEarlierJobAreNotAppended()
	{
		// The helper flag is set before the job starts. The job begins from fresh flags, so
		// RefObject does not appear in output that needs no helper.
		ExtensionMethods.HelperClasses.SetNeeded(ExtensionMethods.HelperClassType.RefObject);
		Assert.DoesNotContain("RefObject", VBToJavaConverter.Conversion.Convert("Dim i As Integer = 1", true, ""));
	}

	[Theory]
	[InlineData("")]
	[InlineData("\r\r")]
	public void EmptyInputGivesNoJava(string source)
	{
		// Empty input and input of line breaks alone both give output that is blank after Trim.
		Assert.Equal("", VBToJavaConverter.Conversion.Convert(source, true, "").Trim());
	}

	[Fact]
	public void AnUnqualifiedGenericCallGetsTheQualifierJavaNeedsBeforeItsTypeArguments()
	{
		// Java needs a qualifier before explicit type arguments. The instance method F gets
		// "this.", and the Shared function G gets its class name C.
		string source = "Class C\r\tFunction F(Of T)(a As T) As T\r\t\tReturn a\r\tEnd Function\r\tShared Function G(Of T)(a As T) As T\r\t\tReturn a\r\tEnd Function\r"
			+ "\tSub S()\r\t\tDim i As Integer\r\t\ti = F(Of Integer)(1)\r\t\ti = G(Of Integer)(2)\r\tEnd Sub\rEnd Class";
		string[] java = Lines(VBToJavaConverter.Conversion.Convert(source, true, ""));
		Assert.Contains("\t\ti = this.<Integer>F(1);", java);
		Assert.Contains("\t\ti = C.<Integer>G(2);", java);
	}

	[Fact]
	public void ADelegateCreationAroundALambdaIsLeftOut()
	{
		// Both the single-line lambda and the one spanning lines lose the "New Work(...)" around
		// them; the lambda alone is assigned.
		string source = "Delegate Sub Work(i As Integer)\rSub S()\r\tDim a As New Work(Sub(i As Integer) Console.WriteLine(i))\r\tDim b As Work = New Work(Sub(i)\r\t\tConsole.WriteLine(i)\r\tEnd Sub)\rEnd Sub";
		string java = VBToJavaConverter.Conversion.Convert(source, true, "");
		Assert.Contains("Work a = (i) -> System.out.println(i);", java);
		Assert.Contains("Work b = (i) ->", java);
		Assert.DoesNotContain("new Work", java);
	}

	[Fact]
	public void ADefaultPropertyIsWrittenThroughItsSetterCalledSet()
	{
		// Writing the default property "c.Item(1) = 2" calls the setter as "set(index, value)".
		string source = "Class C\r\tDefault Public Property Item(i As Integer) As Integer\r\t\tGet\r\t\t\tReturn i\r\t\tEnd Get\r\t\tSet\r\t\tEnd Set\r\tEnd Property\rEnd Class\r"
			+ "Class D\r\tSub S()\r\t\tDim c As New C\r\t\tc.Item(1) = 2\r\tEnd Sub\rEnd Class";
		Assert.Contains("\t\tc.set(1, 2);", Lines(VBToJavaConverter.Conversion.Convert(source, true, "")));
	}

	[Fact]
	public void ADeclarationsInitializerIndexesFieldsOfItsTypeButALocalHidesAField()
	{
		// In S, the array field vals is indexed with brackets and the List field with get. In U,
		// the local vals hides the field, so "vals + 1" is plain arithmetic.
		string source = "Class C\r\tPrivate vals() As Integer = New Integer(3) {}\r\tPrivate names As New List(Of String)\r\tSub S(ByVal i As Integer)\r"
			+ "\t\tDim t As Integer = vals(i) + 1\r\t\tDim n As String = names(i)\r\tEnd Sub\r\tSub U()\r\t\tDim vals As Integer = 5\r\t\tDim k As Integer = vals + 1\r\tEnd Sub\rEnd Class";
		string[] lines = Lines(VBToJavaConverter.Conversion.Convert(source, true, ""));
		Assert.Contains("\t\tint t = vals[i] + 1;", lines);
		Assert.Contains("\t\tString n = names.get(i);", lines);
		Assert.Contains("\t\tint vals = 5;", lines);
		Assert.Contains("\t\tint k = vals + 1;", lines);
	}

	[Fact]
	public void ADeclarationsInitializerReadsAPropertyOfItsTypeThroughTheGetter()
	{
		// A bare property read inside its own class becomes a call to the getter.
		string source = "Class C\r\tReadOnly Property P() As Integer\r\t\tGet\r\t\t\tReturn 1\r\t\tEnd Get\r\tEnd Property\r\tSub S()\r\t\tDim z As Integer = P\r\tEnd Sub\rEnd Class";
		Assert.Contains("\t\tint z = getP();", Lines(VBToJavaConverter.Conversion.Convert(source, true, "")));
	}

	[Fact]
	public void AMemberImplementingOneOfAnotherNameGetsAWrapperAndLosesItsImplementsClause()
	{
		// Foo implements I.Bar under another name, so a Bar method is added that calls
		// "this.Foo()". Foo keeps its own header, without the Implements clause.
		string source = "Interface I\r\tSub Bar()\rEnd Interface\rClass C\r\tImplements I\r\tPublic Sub Foo() Implements I.Bar\r\tEnd Sub\rEnd Class";
		string[] java = Lines(VBToJavaConverter.Conversion.Convert(source, true, ""));
		Assert.Contains("\tpublic final void Bar()", java);
		Assert.Contains("\t\tthis.Foo();", java);
		Assert.Contains("\tpublic final void Foo()", java);
	}

	/// <summary>
	/// Each row gives a source and one header line its output must contain. Sub New becomes a
	/// constructor named after the class; Friend Enum becomes public; ParamArray, with or without
	/// ByVal, becomes varargs. An Iterator returning IEnumerable becomes Iterable, and a List
	/// property becomes an ArrayList getter.
	/// </summary>
	[Theory]
	[InlineData("Class Account\r\tPrivate owner As String\r\tSub New(ByVal o As String)\r\t\towner = o\r\tEnd Sub\rEnd Class", "\tpublic Account(String o)")]
	[InlineData("Friend Enum E\r\tA\rEnd Enum", "public enum E")]
	[InlineData("Class C\r\tSub S(ParamArray xs() As Integer)\r\tEnd Sub\rEnd Class", "\tpublic final void S(int... xs)")]
	[InlineData("Class C\r\tSub S(ByVal ParamArray xs() As Integer)\r\tEnd Sub\rEnd Class", "\tpublic final void S(int... xs)")]
	[InlineData("Class C\r\tIterator Function F() As IEnumerable(Of Integer)\r\t\tYield 1\r\tEnd Function\rEnd Class", "\tpublic final Iterable<Integer> F()")]
	[InlineData("Class C\r\tReadOnly Property P As List(Of Integer)\r\t\tGet\r\t\t\tReturn Nothing\r\t\tEnd Get\r\tEnd Property\rEnd Class", "\tpublic final ArrayList<Integer> getP()")]
	public void ATypeOrMemberHeaderIsValidJava(string source, string header)
	{
		Assert.Contains(header, Lines(VBToJavaConverter.Conversion.Convert(source, true, "")));
	}

	[Fact]
	public void AByRefParameterPassedToAByRefParameterIsPassedAsItsRefObject()
	{
		// p and q are already RefObjects in Order, so comparisons read their refArgValue and Swap
		// receives them directly, with no temporaries.
		string source = "Class C\r\tSub Swap(ByRef p As Integer, ByRef q As Integer)\r\tEnd Sub\r\tSub Order(ByRef p As Integer, ByRef q As Integer)\r\t\tIf p > q Then Swap(p, q)\r\tEnd Sub\rEnd Class";
		string[] java = Lines(VBToJavaConverter.Conversion.Convert(source, true, ""));
		Assert.Contains("\t\tif (p.refArgValue > q.refArgValue)", java);
		Assert.Contains("\t\t\tSwap(p, q);", java);
	}

	[Fact]
	public void AGenericSubsByRefArgumentsAreRefObjectsOfTheInferredType()
	{
		// The temporaries take Integer, the type inferred from m and n, rather than T.
		string source = "Module M\r\tSub Swap(Of T)(ByRef x As T, ByRef y As T)\r\tEnd Sub\r\tSub S()\r\t\tDim m As Integer = 1\r\t\tDim n As Integer = 2\r\t\tSwap(m, n)\r\tEnd Sub\rEnd Module";
		string[] java = Lines(VBToJavaConverter.Conversion.Convert(source, true, ""));
		Assert.Contains("\t\texamplesoft.RefObject<Integer> tempRef_m = new examplesoft.RefObject<Integer>(m);", java);
		Assert.Contains("\t\tSwap(tempRef_m, tempRef_n);", java);
	}

	[Fact]
	public void ABaseConstructorsByRefArgumentIsARefObjectToo()
	{
		// The base constructor's ByRef argument also goes through a RefObject temporary named
		// after q.
		string source = "Class B\r\tSub New(ByRef x As Integer)\r\tEnd Sub\rEnd Class\rClass D\r\tInherits B\r\tSub New(ByVal q As Integer)\r\t\tMyBase.New(q)\r\tEnd Sub\rEnd Class";
		string[] java = Lines(VBToJavaConverter.Conversion.Convert(source, true, ""));
		Assert.Contains("\t\tsuper(tempRef_q);", java);
	}

	[Fact]
	public void NamesThatAreJavaKeywordsAreRenamedWhereTheyStandForTheVariableOnly()
	{
		// Renaming reaches each use of the variable, the escaped [long] included. Integer still
		// becomes the type int, which shows the rename touches only variable names.
		string[] java = Lines(VBToJavaConverter.Conversion.Convert("Sub S(ByVal int As Integer)\r\tDim [long] As Long = int\r\tDim a As Integer = int\rEnd Sub", true, ""));
		Assert.Equal(new[] { "public final void S(int int_Keyword)", "{", "\tlong long_Keyword = int_Keyword;", "\tint a = int_Keyword;", "}" }, java);
	}

	[Theory]
	[InlineData("s = i & j", "s = String.valueOf(i) + j;")]
	[InlineData("s = \"t\" & i & j", "s = \"t\" + i + j;")]
	[InlineData("s = \"t\" & i + j", "s = \"t\" + (i + j);")]
	public void VBsJoinOfNumbersJoinsTheirTextInJava(string statement, string expected)
	{
		// Index 3 is the statement after the three declarations. In "i & j" both operands are
		// numbers, so String.valueOf(i) makes '+' join text rather than add. With "t" & i + j, VB
		// adds before joining, so "i + j" is parenthesized.
		string java = VBToJavaConverter.Conversion.Convert("Dim i As Integer = 1\rDim j As Integer = 2\rDim s As String\r" + statement, true, "");
		Assert.Equal(expected, Lines(java)[3]);
	}

	[Theory]
	[InlineData("num = CType(boxed, Integer)", "num = (int)boxed;")]
	[InlineData("num = CType(dbl, Integer)", "num = FloatingPointToInteger.ToInt32(dbl);")]
	[InlineData("str = DirectCast(boxed, String)", "str = (String)boxed;")]
	[InlineData("num = DirectCast(boxed, Integer()).Length", "num = ((int[])boxed).length;")]
	[InlineData("num = Convert.ToInt32(text)", "num = Integer.parseInt(text);")]
	[InlineData("ch = Convert.ToChar(text)", "ch = text.charAt(0);")]
	[InlineData("num = System.Convert.ToInt32(dbl)", "num = FloatingPointToInteger.ToInt32(dbl);")]
	[InlineData("num = Convert.ToString(dbl).Length", "num = (String.valueOf(dbl)).length();")]
	[InlineData("str = Integer.Parse(text).ToString()", "str = String.valueOf(Integer.parseInt(text));")]
	public void CastsAndConvertCallsBecomeJavaCastsOrTheConversionOfTheirType(string statement, string expected)
	{
		// Index 5 skips the header, the brace and the three declarations. A boxed value gets a
		// plain cast, but a Double converted to Integer goes through the FloatingPointToInteger
		// call. DirectCast followed by a member is parenthesized whole. Convert.ToChar reads the
		// first character, and Convert.ToString and ToString become String.valueOf.
		string java = VBToJavaConverter.Conversion.Convert("Sub S(ByVal boxed As Object, ByVal text As String, ByVal dbl As Double)\r\tDim num As Integer\r\tDim str As String\r\tDim ch As Char\r\t" + statement + "\rEnd Sub", true, "");
		Assert.Equal("\t" + expected, Lines(java)[5]);
	}

	[Fact]
	public void AParameterNamedLikeAPropertyInAnotherCaseHidesIt()
	{
		// The parameter balance differs from the property Balance only in case. Inside the
		// constructor the parameter wins, so no getter call appears.
		string source = "Class Account\r\tPrivate total As Integer\r\tSub New(ByVal balance As Integer)\r\t\ttotal = balance\r\tEnd Sub\r\tReadOnly Property Balance() As Integer\r\t\tGet\r\t\t\tReturn total\r\t\tEnd Get\r\tEnd Property\rEnd Class";
		Assert.Contains("\t\ttotal = balance;", Lines(VBToJavaConverter.Conversion.Convert(source, true, "")));
	}

	[Fact]
	public void ANegatedTypeOfTestIsANegatedInstanceofOfTheTypeAlone()
	{
		// Both the IsNot form and the Not ... Is form become "!(o instanceof String)", naming the
		// type alone.
		string[] java = Lines(VBToJavaConverter.Conversion.Convert("Sub S(ByVal o As Object, ByVal n As Integer)\r\tIf TypeOf o IsNot String Then n = 1\r\tIf Not TypeOf o Is String AndAlso n = 1 Then n = 2\rEnd Sub", true, ""));
		Assert.Equal(new[] { "\tif (!(o instanceof String))", "\tif (!(o instanceof String) && n == 1)" }, java.Where(line => line.Contains("instanceof")).ToArray());
	}

	[Fact]
	public void TheMethodRenamesOfOneConversionDoNotReachTheNext()
	{
		// The first job overrides ToString. The second job must still turn ToString into
		// String.valueOf, so renames from the first job have not carried over.
		VBToJavaConverter.Conversion.Convert("Class C\r\tPublic Overrides Function ToString() As String\r\t\tReturn \"C\"\r\tEnd Function\rEnd Class", true, "");
		string java = VBToJavaConverter.Conversion.Convert("Sub S(ByVal text As String)\r\tDim str As String = Integer.Parse(text).ToString()\rEnd Sub", true, "");
		Assert.Contains("\tString str = String.valueOf(Integer.parseInt(text));", Lines(java));
	}

	[Fact]
	public void ATypeSpelledLikeAParameterInAnotherCaseKeepsItsCaseInThatMethodAndTheNext()
	{
		// The parameter item differs from the type Item only in case. In Add and in the next
		// method, Clear, the type keeps its capital and the parameter its own spelling.
		string source = "Class Item\rEnd Class\rClass Shelf\r\tSub Add(ByVal item As Item)\r\t\tDim y As Item = item\r\tEnd Sub\r\tSub Clear()\r\t\tDim x As Item = Nothing\r\tEnd Sub\rEnd Class";
		string[] java = Lines(VBToJavaConverter.Conversion.Convert(source, true, ""));
		Assert.Equal(new[] { "\t\tItem y = item;", "\t\tItem x = null;" }, java.Where(line => line.Contains(" = ")).ToArray());
	}

	[Fact]
	public void ALibraryCallCompletedWithDefaultArgumentsClosesNoBlock()
	{
		string[] java = Lines(VBToJavaConverter.Conversion.Convert("Sub S(ByVal name As String)\r\tDim parts() As String = name.Split(\",\")\rEnd Sub", true, ""));
		// The line before the declaration is the method's own "{". Filling in Split's default
		// arguments closes no block and adds no brace.
		Assert.Equal("{", java[System.Array.FindIndex(java, line => line.Contains("parts")) - 1]);
	}

	[Fact]
	public void SharedFrameworkMethodsThatJavaNamesOtherwiseTakeTheirJavaNames()
	{
		// Five of the six calls take their Java names; Round with a digit count, and WriteLine
		// with a format string, stay as written. Take(5) reads the first five body lines after the
		// method's brace.
		string[] java = Lines(VBToJavaConverter.Conversion.Convert("Sub S(ByVal a As Double, ByVal s As String, ByVal arr() As Integer, ByVal c As Char)\r\ta = Math.Max(a, 1) + Math.Sqrt(a) + Math.Round(a) + Math.Round(a, 2)\r\tConsole.WriteLine(s)\r\tConsole.WriteLine(\"{0}\", s)\r\tArray.Sort(arr)\r\tc = Char.ToUpper(c)\rEnd Sub", true, ""));
		Assert.Equal(new[] { "\ta = Math.max(a, 1) + Math.sqrt(a) + Math.rint(a) + Math.Round(a, 2);", "\tSystem.out.println(s);", "\tConsole.WriteLine(\"{0}\", s);", "\tArrays.sort(arr);", "\tc = Character.toUpperCase(c);" }, java.SkipWhile(line => line != "{").Skip(1).Take(5).ToArray());
	}

	[Fact]
	public void ASelectWrittenAsAnIfChainIsIndentedAsTheSelectAndItsStatementsOneLevelBelow()
	{
		string source = "Function Grade(ByVal score As Integer) As String\r\tSelect Case score\r\t\tCase Is >= 90\r\t\t\tReturn \"A\"\r\t\tCase Else\r\t\t\tReturn \"C\"\r\tEnd Select\rEnd Function";
		string[] java = Lines(VBToJavaConverter.Conversion.Convert(source, true, ""));
		// The if-chain sits at the Select's level and the returns one level deeper. Skip(2) passes
		// over the header and its brace once comment lines are filtered out.
		Assert.Equal(new[] { "\tif (score >= 90)", "\t{", "\t\treturn \"A\";", "\t}", "\telse", "\t{", "\t\treturn \"C\";", "\t}" }, java.Where(line => !line.StartsWith("//")).Skip(2).Take(8).ToArray());
	}

	[Fact]
	public void TheMemberAfterACallOfAFunctionIsTheMemberOfTheTypeItReturns()
	{
		// Each member after a call is converted for the call's return type. A String's Length
		// becomes length(); a Double's ToString becomes String.valueOf. A List result's index
		// becomes get(0) and its Count becomes size().
		string source = "Class C\r\tFunction GetName() As String\r\t\tReturn \"a\"\r\tEnd Function\r\tFunction Area() As Double\r\t\tReturn 2\r\tEnd Function\r\tFunction Names() As List(Of String)\r\t\tReturn Nothing\r\tEnd Function\r\tFunction M() As String\r\t\tReturn GetName().Length & Area().ToString() & Names()(0) & Names().Count\r\tEnd Function\rEnd Class";
		Assert.Contains("\t\treturn GetName().length() + String.valueOf(Area()) + Names().get(0) + Names().size();", Lines(VBToJavaConverter.Conversion.Convert(source, true, "")));
	}

	/// <summary>
	/// Members of values that Java spells otherwise: the members of a String result follow it, an
	/// index of a String reads a character, a character argument of StartsWith is a string, a Split
	/// character is the regular expression that matches it, a standard numeric format a Java
	/// format, and the member after a call that takes a variable is the call result's.
	/// </summary>
	[Theory]
	[InlineData("n = text.Trim().Length", "\tn = text.strip().length();")]
	[InlineData("ch = text(0)", "\tch = text.charAt(0);")]
	[InlineData("b = text.StartsWith(ch) And text.EndsWith(\"x\"c)", "\tb = text.startsWith(String.valueOf(ch)) & text.endsWith(\"x\");")]
	[InlineData("Dim s() As String = text.Split(\".\"c)", "\tString[] s = text.split(\"\\\\.\"")]
	[InlineData("Dim s As String = d.ToString(\"F2\") & n.ToString(\"D3\") & n.ToString(\"N1\")", "\tString s = String.format(\"%.2f\", d) + String.format(\"%03d\", n) + String.format(\"%,.1f\", (double)n);")]
	[InlineData("Dim s As String = Len(text).ToString()", "\tString s = String.valueOf(text.length());")]
	public void MembersOfValuesTakeTheirJavaForms(string statement, string expectedStart)
	{
		string[] java = Lines(VBToJavaConverter.Conversion.Convert("Sub S(ByVal text As String, ByVal d As Double, ByVal n As Integer, ByVal ch As Char, ByVal b As Boolean)\r\t" + statement + "\rEnd Sub", true, ""));
		// java[2] is the first body line, after the header and the brace; StartsWith lets the
		// Split row stop before the rest of its arguments.
		Assert.StartsWith(expectedStart, java[2]);
	}

	[Fact]
	public void AStringIsIteratedThroughItsCharacters()
	{
		string[] java = Lines(VBToJavaConverter.Conversion.Convert("Sub S(ByVal text As String)\r\tFor Each c As Char In text\r\tNext\rEnd Sub", true, ""));
		// For Each over a String iterates its toCharArray().
		Assert.Contains("\tfor (char c : text.toCharArray())", java);
	}

	[Fact]
	public void ARightShiftOfAnUnsignedOperandIsJavasLogicalShift()
	{
		string[] java = Lines(VBToJavaConverter.Conversion.Convert("Sub S(ByVal n As Integer, ByVal u As UInteger)\r\tn = n >> 1\r\tu = u >> n\rEnd Sub", true, ""));
		// Only the UInteger operand's shift becomes Java's logical ">>>"; the signed Integer shift
		// stays ">>".
		Assert.Equal(new[] { "\tn = n >> 1;", "\tu = u >>> n;" }, java.Where(line => line.Contains(">>") && !line.StartsWith("//")).ToArray());
	}

	[Fact]
	public void TheTemporaryOfAByRefArgumentInAnElseIfIsDeclaredAheadOfTheChain()
	{
		string source = "Function Check(ByRef x As Integer) As Boolean\r\tReturn x > 0\rEnd Function\rSub S(ByVal k As Integer)\r\tDim v As Integer\r\tIf k > 5 Then\r\t\tv = 1\r\tElseIf Check(v) Then\r\t\tv = 2\r\tEnd If\rEnd Sub";
		string[] java = Lines(VBToJavaConverter.Conversion.Convert(source, true, ""));
		// Java cannot place a declaration between "if" and "else if", so the temporary for the
		// ElseIf call is declared ahead of the whole chain.
		Assert.Equal(new[] { "\texamplesoft.RefObject<Integer> tempRef_v = new examplesoft.RefObject<Integer>(v);", "\tif (k > 5)" }, java.SkipWhile(line => !line.Contains("int v")).Skip(1).Take(2).ToArray());
	}

	[Fact]
	public void TwoByRefCallsOfOneFunctionInAConditionEachPassTheirOwnTemporary()
	{
		string source = "Function Check(ByRef x As Integer) As Boolean\r\tReturn x > 0\rEnd Function\rSub S(ByVal a As Integer, ByVal b As Integer)\r\tIf Check(a) AndAlso Check(b) Then\r\t\ta = 3\r\tEnd If\rEnd Sub";
		string[] java = Lines(VBToJavaConverter.Conversion.Convert(source, true, ""));
		// Each of the two calls gets its own temporary, and each value is written back after the
		// If.
		Assert.Contains("\tif (Check(tempRef_a) && Check(tempRef_b))", java);
		Assert.Contains("\t\tb = tempRef_b.refArgValue;", java);
	}

	[Fact]
	public void AnArrayElementPassedByRefIsWrittenBackAndAnExpressionIsPassedAsACopy()
	{
		string source = "Sub Inc(ByRef x As Integer)\r\tx += 1\rEnd Sub\rSub S(ByVal k As Integer)\r\tDim arr(3) As Integer\r\tInc(arr(0))\r\tInc(k + 1)\rEnd Sub";
		string[] java = Lines(VBToJavaConverter.Conversion.Convert(source, true, ""));
		// arr(0) is written back from its temporary after the call. "k + 1" has nowhere to be
		// written, so it gets a temporary with no write-back. The temporaries are numbered:
		// tempRef_Object, then tempRef_Object2.
		Assert.Equal(new[] { "\texamplesoft.RefObject<Integer> tempRef_Object = new examplesoft.RefObject<Integer>(arr[0]);", "\tInc(tempRef_Object);", "\tarr[0] = tempRef_Object.refArgValue;",
			"\texamplesoft.RefObject<Integer> tempRef_Object2 = new examplesoft.RefObject<Integer>(k + 1);", "\tInc(tempRef_Object2);" }, java.SkipWhile(line => !line.Contains("arr = ")).Skip(1).TakeWhile(line => line != "}").ToArray());
	}

	[Fact]
	public void ASetStopFlagEndsTheConversionWithNoResult()
	{
		ElvaLin.VB_to_Java_Converter.SnippetConverter converter = new ElvaLin.VB_to_Java_Converter.SnippetConverter("Dim i As Integer = 1", true, "");
		// The flag is set after construction and cleared in finally, so later tests are not
		// stopped by it.
		App._g62 = true;
		try
		{
			converter.Convert();
		}
		finally
		{
			App._g62 = false;
		}
		Assert.Equal("", converter.ConvertedCode);
	}

	[Fact]
	public void IsComparesReferencesWhereEqualsComparesObjectValues()
	{
		string[] java = Lines(VBToJavaConverter.Conversion.Convert("Sub S(o As Object, o2 As Object)\r\tDim b As Boolean = o Is o2\r\tb = o IsNot o2 OrElse o = o2\rEnd Sub", true, ""));
		// Is compares references with ==, while '=' on Object operands becomes equals.
		Assert.Contains("\tboolean b = o == o2;", java);
		Assert.Contains("\tb = o != o2 || o.equals(o2);", java);
	}

	[Fact]
	public void AddressOfAMethodOfTheTypeGivesAQualifiedMethodReference()
	{
		string[] java = Lines(VBToJavaConverter.Conversion.Convert("Class C\r\tSub A()\r\tEnd Sub\r\tShared Function B() As Integer\r\t\tReturn 1\r\tEnd Function\r\tSub S()\r\t\tDim x As Action = AddressOf A\r\t\tDim y As Func(Of Integer) = AddressOf B\r\tEnd Sub\rEnd Class", true, ""));
		// AddressOf an instance method gives "this::A", and AddressOf a Shared function gives
		// "C::B".
		Assert.Contains("\t\tAction x = this::A;", java);
		Assert.Contains("\t\tFunc<Integer> y = C::B;", java);
	}

	[Fact]
	public void ALocalWithoutAsTakesTheTypeOfTheArrayItsInitializerCreates()
	{
		string[] java = Lines(VBToJavaConverter.Conversion.Convert("Sub S()\r\tDim arr = New Integer() {1, 2}\r\tConsole.WriteLine(arr.Length)\rEnd Sub", true, ""));
		// The local declared without As takes the array type of its initializer, and its Length
		// becomes Java's length field.
		Assert.Contains("\tint[] arr = new int[] {1, 2};", java);
		Assert.Contains("\tSystem.out.println(arr.length);", java);
	}

	[Fact]
	public void ALocalDelegateIsCalledThroughInvokeAndItsCreationIsLeftOut()
	{
		string[] java = Lines(VBToJavaConverter.Conversion.Convert("Class C\r\tFunction G() As Integer\r\t\tReturn 1\r\tEnd Function\r\tSub S()\r\t\tDim f As Func(Of Integer) = New Func(Of Integer)(AddressOf G)\r\t\tDim i As Integer = f()\r\t\tDim g As Func(Of Integer) = f\r\tEnd Sub\rEnd Class", true, ""));
		// The creation "New Func(...)(AddressOf G)" is dropped in favour of the method reference.
		// Calling f becomes f.invoke(), and assigning f to another local stays plain.
		Assert.Contains("\t\tFunc<Integer> f = this::G;", java);
		Assert.Contains("\t\tint i = f.invoke();", java);
		Assert.Contains("\t\tFunc<Integer> g = f;", java);
	}

	[Fact]
	public void AnAutomaticPropertyWithAnEscapedNameIsExpandedAndCalledByItsPlainName()
	{
		string[] java = Lines(VBToJavaConverter.Conversion.Convert("Class P\r\tPublic Property [Stop] As Integer\r\tFunction F(a() As Integer) As Integer\r\t\t[Stop] = a([Stop])\r\t\tReturn [Stop]\r\tEnd Function\rEnd Class", true, ""));
		// The escaped automatic property gets the backing field _Stop and accessors without
		// brackets; reads become getStop() and the write becomes setStop(...).
		Assert.Contains("\tprivate int _Stop;", java);
		Assert.Contains("\tpublic final int getStop()", java);
		Assert.Contains("\t\tsetStop(a[getStop()]);", java);
		Assert.Contains("\t\treturn getStop();", java);
	}

	[Fact]
	public void ANullableBooleanConditionIsFalseWithoutAValue()
	{
		string[] java = Lines(VBToJavaConverter.Conversion.Convert("Class C\r\tPrivate b As Nullable(Of Boolean)\r\tSub F()\r\t\tIf b Then b = False\r\tEnd Sub\rEnd Class", true, ""));
		// The null test comes first, so a Nullable(Of Boolean) without a value makes the condition
		// false.
		Assert.Contains("\t\tif (b != null && b)", java);
	}

	[Fact]
	public void AMultiLineStringFollowedByAMemberIsParenthesizedWholeWithoutTextBlocks()
	{
		// The option changes the saved settings for every later test, so the finally deletes the
		// settings file and reloads the defaults.
		Options.JavaConversion.UseTextBlocks = false;
		try
		{
			string[] java = Lines(VBToJavaConverter.Conversion.Convert("Dim n As Integer = \"first\rsecond\".Length", true, ""));
			// Without text blocks, the string's lines are joined with "\r\n" and the whole
			// concatenation is parenthesized, so the member after it applies to the whole string.
			Assert.Equal(new[] { "int n = (\"first\" + \"\\r\\n\" + ", "\"second\").Length;" }, java);
		}
		finally
		{
			System.IO.File.Delete(Framework.User.FilePath);
			Framework.User.Load();
		}
	}
}
