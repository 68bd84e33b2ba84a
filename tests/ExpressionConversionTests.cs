/*
 * Tests the line-by-line rewriting of Visual Basic expressions and statements into Java text. Each
 * helper is called on one line passed by reference and changes it in place, and some tests chain
 * two helpers in the order the conversion needs, for example type characters before suffixes.
 * Other helpers read the surrounding lines of a member, or static tables filled by earlier calls,
 * such as the symbol table that is cleared before the stream tests. The test data also fixes the
 * cases where text must stay as it is: string contents, qualified members of other objects, and
 * forms the helpers do not handle.
 */
using System.Collections.Generic;
using Xunit;

public class ExpressionConversionTests
{
	[Theory]
	[InlineData("y = LCase(y)", "y = y.toLowerCase()")]
	[InlineData("y = Left(y, 2)", "y = y.substring(0, 2)")]
	[InlineData("y = Mid(y, 3, 2)", "y = y.substring(2, 4)")]
	[InlineData("y = Mid(y, 3)", "y = y.substring(2)")]
	[InlineData("y = Mid(y, i, n)", "y = y.substring(i - 1, i - 1 + n)")]
	[InlineData("y = Replace(y, Replace(z1, z2, z3), z4)", "y = y.replace(z1.replace(z2, z3), z4)")]
	[InlineData("y = Right(y, 2)", "y = y.substring(y.length() - 2)")]
	[InlineData("y = Left(Right(LCase(y), 3), 2)", "y = y.toLowerCase().substring(y.toLowerCase().length() - 3).substring(0, 2)")]
	[InlineData("x = InStr(y, z1)", "x = y.indexOf(z1) + 1")]
	[InlineData("x = 2 * InStr(y, z1)", "x = 2 * (y.indexOf(z1) + 1)")]
	[InlineData("x = a.Left(y, 2)", "x = a.Left(y, 2)")]
	public void VbStringFunctionsBecomeStringMethods(string line, string expected)
	{
		// VB string positions are 1-based, so Mid(y, 3, 2) becomes substring(2, 4): the start is 3
		// - 1 = 2 and the end is 2 + 2 = 4. For a variable start the same offsets are written out
		// as expressions. InStr adds 1 to indexOf, so a missing substring gives 0, and the sum is
		// put in parentheses when it stands inside a product. Nested calls are converted from the
		// inside out, and a call on another object, such as a.Left, is left alone.
		_g1199._g1258(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("\tMid(s, 2, 3) = \"abc\"", "\ts = s.substring(0, 1) + \"abc\" + s.substring(4)")]
	[InlineData("Mid(s, i) = t", "s = s.substring(0, i - 1) + t + s.substring(i - 1 + t.length())")]
	[InlineData("x = Mid(s, 2, 3)", "x = Mid(s, 2, 3)")]
	public void TheMidStatementAssignsTheNewString(string line, string expected)
	{
		// The Mid statement becomes a rebuilt string. With start 2 and length 3, the part kept in
		// front is substring(0, 1) and the rest starts at 1 + 3 = 4. Without a length, the length
		// of the new text is used. Mid used as a function on the right-hand side is not touched
		// here.
		_g1199._g1318(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("d = #1/2/2003#", "d = java.time.LocalDateTime.of(2003, 1, 2, 0, 0, 0)")]
	[InlineData("d = #2003-01-02 10:30:05 PM#", "d = java.time.LocalDateTime.of(2003, 1, 2, 22, 30, 5)")]
	[InlineData("d = #12:15 AM#", "d = java.time.LocalDateTime.of(1, 1, 1, 0, 15, 0)")]
	[InlineData("s = \"#1/2/2003#\"", "s = \"#1/2/2003#\"")]
	public void DateLiteralsCreateTheDate(string line, string expected)
	{
		int insertIndex = 0;
		// Dates are read month first, so #1/2/2003# gives 2003, 1, 2. PM adds 12 hours (10 PM
		// gives 22), and 12 AM gives hour 0. A time with no date gets year, month and day 1. A
		// date inside a string is not touched.
		_g1199._g1255(ref line, new List<string>(), ref insertIndex);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("x = 5& + 3%", "x = 5L + 3")]
	[InlineData("y = 1.5! * 2# + 3@", "y = 1.5F * 2D + new java.math.BigDecimal(\"3\")")]
	[InlineData("z = 2.5E+3#", "z = 2.5E+3D")]
	[InlineData("a1% = \"5%\"", "a1% = \"5%\"")]
	[InlineData("if (5!=x && 3&&y)", "if (5!=x && 3&&y)")]
	public void LiteralTypeCharactersBecomeJavaSuffixes(string line, string expected)
	{
		// The two passes run in this order: the type characters are replaced first (& becomes L, !
		// becomes F, # becomes D, @ becomes a BigDecimal built from the digits, % is dropped), and
		// then the remaining literal suffixes are settled.
		_g1199.Copyright_LorriVik_g1326(ref line);
		_g2837._g2870(ref line);
		// A type character that ends an identifier or that sits inside a string is kept, and so is
		// a character that begins an operator, as in "5!=x" or "3&&y".
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("\t\tStop;", "//\t\tStop;")]
	[InlineData("\t\t[Stop] = 1;", "\t\t[Stop] = 1;")]
	public void TheStopStatementIsCommentedOut(string line, string expected)
	{
		// Only the bare Stop statement is commented out, with the comment mark placed before the
		// indentation; the escaped name [Stop] is an ordinary identifier.
		_g1199._g1307(ref line);
		Assert.Equal(expected, line);
	}

	[Fact]
	public void TypeNameIsTheSimpleNameOfTheClass()
	{
		string line = "s = TypeName(a + b)";
		// The argument is put in parentheses so that getClass applies to the whole expression
		// rather than only to its last operand.
		_g1199._g1314(ref line);
		Assert.Equal("s = (a + b).getClass().getSimpleName()", line);
	}

	[Theory]
	[InlineData("x = CBool(y)", "x = (boolean)y")]
	[InlineData("x = CInt(CDbl(z - 1))", "x = FloatingPointToInteger.ToInt32((double)(z - 1))")]
	[InlineData("x = CDec(34.3)", "x = (java.math.BigDecimal)34.3")]
	[InlineData("x = CShort(34) + CShort(43)", "x = (short)34 + (short)43")]
	[InlineData("x = CStr(y) & CStr(z)", "x = String.valueOf(y) & String.valueOf(z)")]
	[InlineData("x = CSByte(y)", "x = (byte)y")]
	[InlineData("x = CObj(y)", "x = (Object)y")]
	public void VbConversionFunctionsBecomeCasts(string line, string expected)
	{
		// Most conversion functions become a Java cast. CStr becomes String.valueOf, and CInt of a
		// floating-point value goes through FloatingPointToInteger.ToInt32, with the inner CDbl
		// converted as well. CSByte maps to Java's byte.
		_g1199.Copyright_LorriVik_g1321(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("n = int.Parse(s) + Double.Parse(t)", "n = Integer.parseInt(s) + Double.parseDouble(t)")]
	[InlineData("n = int.Parse(s, style)", "n = int.Parse(s, style)")]
	[InlineData("n = Foo.Parse(s)", "n = Foo.Parse(s)")]
	public void ParseOfABuiltInTypeIsItsWrapperClassMethod(string line, string expected)
	{
		// Only the one-argument Parse of a built-in type becomes the parse method of its wrapper
		// class. An overload with a style argument, or Parse on another type, is left as it is.
		_g2559._g2573(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("n = int.MAX_VALUE", "n = Integer.MAX_VALUE")]
	[InlineData("b = char.IsDigit(c)", "b = Character.IsDigit(c)")]
	[InlineData("t = int.class", "t = int.class")]
	public void APrimitiveKeywordQualifierIsItsWrapperClass(string line, string expected)
	{
		// A primitive keyword used as a qualifier becomes its wrapper class, but the member name
		// keeps its case, and int.class is left as it is.
		_g2559.Copyright_LorriVik_g2606(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("n = String.Compare(a, b)", "n = a.compareTo(b)")]
	[InlineData("n = String.Compare(a + b, c, true)", "n = (a + b).compareToIgnoreCase(c)")]
	[InlineData("n = String.Compare(a, b, StringComparison.Ordinal)", "n = a.compareTo(b)")]
	[InlineData("n = String.Compare(a, 0, b, 0, 2)", "n = String.Compare(a, 0, b, 0, 2)")]
	[InlineData("If String.IsNullOrEmpty(a) AndAlso b Then", "If (a == null || a.isEmpty()) AndAlso b Then")]
	public void StringCompareBecomesCompareTo(string line, string expected)
	{
		// A two-argument compare, or one with StringComparison.Ordinal, becomes compareTo on the
		// first argument, and true as the third argument selects compareToIgnoreCase. A first
		// argument with an operator is put in parentheses. The five-argument form is not
		// converted. IsNullOrEmpty becomes a null-or-empty test in parentheses.
		_g2559._g2578(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("if (d.TryGetValue(k, v))", "if (d.containsKey(k) ? (v = d.get(k)) == v : false)")]
	[InlineData("if (d.TryGetValue(k, v) && v > 1)", "if ((d.containsKey(k) ? (v = d.get(k)) == v : false) && v > 1)")]
	public void TryGetValueTestsTheKeyAndAssignsTheValue(string line, string expected)
	{
		// The call becomes a conditional that assigns the value only when the key is present and
		// compares the variable with itself, so the whole expression stays a boolean. It is put in
		// parentheses when other operands follow it.
		_g2559._g2592(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("i = (int)(a > b);", "i = (int)(a > b ? -1 : 0);")]
	[InlineData("d = (double)true;", "d = (double)(true ? -1 : 0);")]
	[InlineData("i = (int)!b;", "i = (int)(!b ? -1 : 0);")]
	[InlineData("u = (uint)false;", "u = (uint)(false ? -1 : 0);")]
	[InlineData("i = (int)(a + b);", "i = (int)(a + b);")]
	[InlineData("i = (int)(a == b ? x : y);", "i = (int)(a == b ? x : y);")]
	[InlineData("i = (int)(f(a == b));", "i = (int)(f(a == b));")]
	public void BooleanCastsGiveVbsNumberForTrue(string line, string expected)
	{
		_g2559.Copyright_LorriVik_g2581(ref line);
		// The boolean-cast rewrite runs after the other pass, and the order matters. A VB True
		// converts to -1, so a boolean operand becomes "? -1 : 0". Arithmetic, a conditional that
		// already exists and a comparison nested inside a call are left unchanged.
		_g2559._g2580(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("\t(sb.setLength(0));", "\tsb.setLength(0);")]
	[InlineData("\t(a).b();", "\t(a).b();")]
	public void AStatementLosesParenthesesAroundItAll(string line, string expected)
	{
		// The outer parentheses are removed only when one pair encloses the whole statement;
		// "(a).b()" is kept as it is.
		_g2559._g2585(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData(_g4069.DocCommentBody + " a */ b", _g4069.DocCommentBody + " a *&#47; b")]
	[InlineData(" x */ y", " x */ y")]
	public void ACommentEndInADocCommentIsEscaped(string comment, string expected)
	{
		string line = _g328._g330 + comment;
		_g2559._g2584(ref line);
		expected = _g328._g330 + expected;
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("(Of Integer, String)", "<Integer, String>", 2)]
	[InlineData("(Of List(Of Short))", "<java.util.ArrayList<Short>>", 1)]
	[InlineData("<T>", "<T>", 1)]
	[InlineData("", "", 0)]
	public void TypeArgumentListsBecomeJavasWithWrapperTypes(string vbList, string javaList, int count)
	{
		// Nested VB lists are converted too, so List(Of Short) becomes java.util.ArrayList<Short>.
		// A list already in Java form is returned unchanged, and an empty list gives an empty
		// string.
		Assert.Equal(javaList, _g2458._g2472(vbList));
		// Only top-level arguments are counted, so "(Of List(Of Short))" counts 1.
		Assert.Equal(count, _g2458._g2467(vbList));
	}

	[Fact]
	public void TypeParametersAndConstraintsAreReadFromATypeHeader()
	{
		// A constraint group in braces is split into its members. A parameter with no As clause
		// gets no entry in the constraint dictionary.
		_g2458.Copyright_LorriVik_g2481("Public Class C (Of T As {IBase, New}, U)", out List<string> names, out Dictionary<string, List<string>> constraints);
		Assert.Equal(new[] { "T", "U" }, names);
		Assert.Equal(new[] { "IBase", "New" }, constraints["T"]);
		Assert.False(constraints.ContainsKey("U"));
		Assert.Equal("<T, U>", _g2458._g2459(names));
	}

	[Theory]
	[InlineData("ByVal x As Integer", "", "x", "int", "", false, false, "Integer")]
	[InlineData("Optional ByRef y() As Single = Nothing", "ref", "y", "float", "[]", true, false, "Single")]
	[InlineData("ParamArray args() As Object", "", "args", "Object", "[]", false, true, "Object")]
	[InlineData("ByVal d As Dictionary(Of String, Integer)", "", "d", "java.util.HashMap", "", false, false, "Dictionary")]
	public void ParametersAreSplitIntoTheirParts(string parameter, string modifier, string name, string type, string brackets, bool isOptional, bool isVarArg, string vbType)
	{
		// ByRef gives the modifier ref, and array brackets written after the name are returned
		// separately. Optional and ParamArray set their own flags. The type is given in Java, with
		// wrapper-free primitives such as float and generic arguments removed, while the VB type
		// keeps its VB name.
		_g4725._g4728(parameter, out string m, out string n, out string t, out string b, out bool p, out bool v, out string typeArguments, "", out string vb);
		Assert.Equal(new object[] { modifier, name, type, brackets, isOptional, isVarArg, vbType }, new object[] { m, n, t, b, p, v, vb });
	}

	[Fact]
	public void AnOutAttributeMakesAByRefParameterOut()
	{
		// A ByRef parameter becomes out only when the attribute text passed in is an Out
		// attribute. Access maps Friend to internal, and an empty modifier to public.
		_g4725._g4728("ByRef x As Integer", out string modifier, out _, out _, out _, out _, out _, out _, "System.Runtime.InteropServices.Out()", out _);
		Assert.Equal("out", modifier);
		Assert.Equal("internal", _g4725._g4727("Friend"));
		Assert.Equal("public", _g4725._g4727(""));
	}

	[Theory]
	[InlineData("5", "Int")]
	[InlineData("5L", "Long")]
	[InlineData("2.5", "Double")]
	[InlineData("\"a\"c", "Char")]
	[InlineData("\"abc\"", "String")]
	[InlineData("True", "Boolean")]
	[InlineData("CStr(x)", "String")]
	[InlineData("New List(Of Integer)()", "None")]
	[InlineData("a & b", "String")]
	[InlineData("1 & 2L", "None")]
	[InlineData("\"abc\".Length", "Int")]
	[InlineData("x", "None")]
	public void TheTypeOfAnExpressionIsToldFromItsText(string expression, string type)
	{
		// The type is judged from the text alone: a literal, with its suffix or its c for a char;
		// a call whose result is known, such as CStr; or a .Length member. The & operator gives
		// String only when no operand is a numeric literal. An unknown variable or an object
		// creation gives None.
		Assert.Equal(type, _g3355._g3439(expression).ToString());
	}

	[Fact]
	public void ACreatedTypeIsGivenInVbOrJavaForm()
	{
		// With the Java flag false the VB type name and its "(Of ...)" arguments are returned.
		// With it true the Java primitive name and the array brackets are returned, and the
		// initializer is ignored.
		Assert.True(_g3355._g152("New List(Of Integer)()", out string name, out string arguments, out string brackets, false, false));
		Assert.Equal(new[] { "List", "(Of Integer)", "" }, new[] { name, arguments, brackets });
		Assert.True(_g3355._g152("New Integer() {1, 2}", out name, out arguments, out brackets, true, false));
		Assert.Equal(new[] { "int", "", "[]" }, new[] { name, arguments, brackets });
	}

	[Theory]
	[InlineData("Byte", "Int", true)]
	[InlineData("Int", "Long", true)]
	[InlineData("Long", "Int", false)]
	[InlineData("Char", "Int", true)]
	[InlineData("Short", "Char", false)]
	[InlineData("Double", "Float", false)]
	public void WideningFollowsJava(string from, string to, bool widens)
	{
		// Widening follows Java's primitive rules: Char widens to Int, but Short does not widen to
		// Char, and Long to Int and Double to Float are narrowings.
		Assert.Equal(widens, _g3355._g3462((PrimitiveTypeCode)System.Enum.Parse(typeof(PrimitiveTypeCode), from), (PrimitiveTypeCode)System.Enum.Parse(typeof(PrimitiveTypeCode), to)));
	}

	[Theory]
	[InlineData("Integer", "0")]
	[InlineData("boolean", "false")]
	[InlineData("String", "null")]
	[InlineData("Char", "'\\0'")]
	[InlineData("SomeClass", "null")]
	public void DefaultValuesFollowTheType(string type, string value)
	{
		// Numeric types default to 0, boolean to false and Char to the null character. A String or
		// any other class, in either VB or Java spelling, defaults to null.
		Assert.Equal(value, _g2559._g2608(type, "", false));
	}

	[Fact]
	public void TheSearchForAMemberEndStopsAtTheEndOfTheMember()
	{
		List<string> lines = new List<string> { "Sub A()", "\tx = 1", "End Sub", "Sub B()", "\tyield = 2", "End Sub" };
		Assert.False(_g4492._g458(lines, "yield", Scope.Local, 1, false, true, out int found, ""));
		Assert.True(_g4492._g458(lines, "yield", Scope.ClassLevel, 1, false, true, out found, ""));
		Assert.Equal(4, found);
		Assert.Equal(2, _g4492._g4508(lines, 0));
	}

	[Fact]
	public void BlockStartsAndEndsAreTold()
	{
		Assert.True(_g4492._g4523("If a Then", false));
		// A single-line If is not a block start because its statement follows Then.
		Assert.False(_g4492._g4523("If a Then b = 1", false));
		Assert.True(_g4492.ElvaLin_g4516("  End Select"));
		Assert.True(_g4492._g4517("End Get", false));
		// End Get counts as a block end only when the flag is false.
		Assert.False(_g4492._g4517("End Get", true));
	}

	[Theory]
	[InlineData("Dim d As New Dictionary(Of String, List(Of Integer))", "Dim d As New java.util.HashMap(Of String, java.util.ArrayList(Of Integer))")]
	[InlineData("Implements IComparable(Of T), IDisposable", "Implements java.lang.Comparable(Of T), java.io.Closeable")]
	[InlineData("Catch ex As System.FormatException : Throw New ArgumentNullException(\"s\")", "Catch ex As NumberFormatException : Throw New NullPointerException(\"s\")")]
	[InlineData("x = a.List + MyList(b)", "x = a.List + MyList(b)")]
	public void DotNetTypeNamesInCodeBecomeJavas(string code, string expected)
	{
		// .NET type names are replaced in declarations, creations, Implements lists and Catch
		// clauses, including nested type arguments, and an exception type loses its System
		// qualifier. A member named List, or a name that only contains it, is left unchanged.
		_g1199._g1219(ref code);
		Assert.Equal(expected, code);
	}

	[Fact]
	public void InterfaceKindsFollowTheTypeArgumentCount()
	{
		HashSet<DotNetInterfaceKind> kinds = new HashSet<DotNetInterfaceKind>();
		_g1199._g1317("System.Collections.Generic.IEnumerable", 1, kinds);
		_g1199._g1317("IComparer", 0, kinds);
		_g1199._g1317("IFoo", 0, kinds);
		// A kind is recorded only for a known interface with a matching number of type arguments,
		// so IFoo adds nothing and the set holds exactly two kinds.
		Assert.Equal(2, kinds.Count);
		Assert.Contains(DotNetInterfaceKind.GenericEnumerable, kinds);
		Assert.Contains(DotNetInterfaceKind.NonGenericComparer, kinds);
	}

	[Theory]
	[InlineData("s = x.ToString() + y.Equals(z).ToString()", "s = x.toString() + y.equals(z).toString()")]
	[InlineData("h = o.GetHashCode", "h = o.GetHashCode")]
	[InlineData("g = h.GetType() + Type.GetType(n)", "g = h.getClass() + Type.GetType(n)")]
	[InlineData("s = Len(t).ToString() + 2.5.ToString()", "s = String.valueOf(Len(t)) + String.valueOf(2.5)")]
	public void ObjectMethodsTakeJavasNames(string line, string expected)
	{
		// ToString, Equals and GetType get their Java names. On a call result or a numeric
		// literal, ToString becomes String.valueOf. GetHashCode without parentheses and the static
		// Type.GetType stay as they are.
		_g2559._g2583(ref line);
		Assert.Equal(expected, line);
	}

	[Fact]
	public void ByRefParametersAreReadThroughTheirValueField()
	{
		string line = "y = y + x.y + 1";
		_g2559._g2602(ref line, new List<string> { "y" });
		// Each whole use of a listed ByRef parameter is read through refArgValue, but the member
		// x.y is a different name and is not changed.
		Assert.Equal("y.refArgValue = y.refArgValue + x.y + 1", line);
		_g2559._g2602(ref line, new List<string> { "y" });
		// The second call does not wrap the name again, so the rewrite can be repeated without
		// doubling refArgValue.
		Assert.Equal("y.refArgValue = y.refArgValue + x.y + 1", line);
	}

	[Fact]
	public void ANativeLibraryIsLoadedOncePerType()
	{
		System.Text.StringBuilder output = new System.Text.StringBuilder();
		HashSet<string> loaded = new HashSet<string>();
		_g2559._g2607("	private static native int A();", "kernel32.dll", loaded, output);
		_g2559._g2607("	private static native int B();", "kernel32", loaded, output);
		// The ".dll" ending is removed before the name is compared. The second declaration names
		// the same library, so only one static block with loadLibrary is written.
		Assert.Equal("\r\n\tstatic\r\n\t{\r\n\t\tSystem.loadLibrary(\"kernel32\");\r\n\t}", output.ToString());
	}

	[Theory]
	[InlineData("private GenericClass2<Foo> Field2 = new GenericClass2(Of Foo)", "<Foo>", "private GenericClass2<Foo> Field2 = new GenericClass2<Foo>()")]
	[InlineData("java.util.ArrayList<Integer> l = new java.util.ArrayList<Integer>()", "<Integer>", "java.util.ArrayList<Integer> l = new java.util.ArrayList<Integer>()")]
	[InlineData("Foo f = new Foo", "", "Foo f = new Foo()")]
	public void ObjectCreationsOfDeclarationsAreCompleted(string declaration, string typeArguments, string expected)
	{
		// A VB "(Of Foo)" creation takes the Java type arguments and gets "()" added. A creation
		// already in Java form is unchanged, and a bare "new Foo" gets its empty argument list.
		_g2559.Copyright_LorriVik_g2616(ref declaration, typeArguments);
		Assert.Equal(expected, declaration);
	}

	[Theory]
	[InlineData("x = new int[UBound(x) + 1 + 1]", "x = new int[x.length - 1 + 1 + 1]")]
	[InlineData("n = 2 * UBound(a, 2)", "n = 2 * (a[0].length - 1)")]
	[InlineData("n = LBound(a)", "n = 0")]
	public void ArrayBoundFunctionsUseTheLength(string line, string expected)
	{
		// The VB upper bound is length - 1. For dimension 2 the length of the first row is used,
		// put in parentheses inside a product. LBound is always 0.
		_g1199._g1257(ref line);
		Assert.Equal(expected, line);
	}

	[Fact]
	public void TheErrObjectGoesThroughTheVbRuntime()
	{
		string line = "if (Err.Number == 10000)";
		_g1199._g1273(ref line);
		// Err is reached through the Information class of the VB runtime.
		Assert.Equal("if (Microsoft.VisualBasic.Information.Err().Number == 10000)", line);
	}

	[Theory]
	[InlineData("y = Strings.Left(y, 2) & Microsoft.VisualBasic.UBound(a)", "y = y.substring(0, 2) & (a.length - 1)")]
	[InlineData("y = x.Left(y, 2)", "y = x.Left(y, 2)")]
	public void QualifiedRuntimeCallsAreConvertedAsUnqualifiedOnes(string line, string expected)
	{
		// A call qualified with Strings or Microsoft.VisualBasic is converted as the plain runtime
		// function. The same name called on an object is kept.
		_g1199._g1220(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("Global.Acme.Tools.Run()", "Acme.Tools.Run()")]
	[InlineData("x = MyGlobal.Value", "x = MyGlobal.Value")]
	public void TheGlobalQualifierIsDropped(string line, string expected)
	{
		// Global is removed only as the leading qualifier, not where it is part of a longer name.
		_g1199._g1252(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("while (!(o1 == null))", "while (o1 != null)")]
	[InlineData("b = !(x != y) && z", "b = !(x != y) && z")]
	[InlineData("b = !(a == b || c)", "b = !(a == b || c)")]
	public void NegatedComparisonsBecomeTheOppositeComparison(string line, string expected)
	{
		// Only a negated single == comparison is turned around into !=. A negated != and a
		// negation over an || are left as written.
		_g2559._g2619(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("i = j \\ 2", "i = j / 2")]
	[InlineData("i \\= 2", "i /= 2")]
	[InlineData("s = \"a\\\\b\"", "s = \"a\\\\b\"")]
	public void IntegerDivisionBecomesJavasDivision(string line, string expected)
	{
		// The backslash becomes Java's "/", both as an operator and in compound assignment, but
		// not inside a string.
		_g2559._g2618(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("c = Chr(65)", "c = (char)65")]
	[InlineData("b = IsNothing(o)", "b = o == null")]
	[InlineData("d = Val(s) + 1", "d = Double.parseDouble(s) + 1")]
	public void MoreVbRuntimeFunctions(string line, string expected)
	{
		_g1199._g1303(ref line);
		// The two passes each convert their own functions: Chr becomes a char cast, IsNothing an
		// == null test and Val Double.parseDouble.
		_g1199._g1292(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("s = String.Empty & Environment.NewLine", "s = \"\" & System.lineSeparator()")]
	[InlineData("s = x.String.Empty", "s = x.String.Empty")]
	[InlineData("d = DateTime.Now : e = Now : Console.WriteLine()", "d = java.time.LocalDateTime.now() : e = java.time.LocalDateTime.now() : System.out.println()")]
	public void ConstantStringsOfDotNetAreWrittenInJava(string line, string expected)
	{
		// Members are replaced only when they stand alone, so x.String.Empty is kept. Now, with or
		// without DateTime, and Console.WriteLine get their Java forms.
		_g1199.Copyright_LorriVik_g1256(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("voidDelegateVar = New myVoidDelegate(AddressOf instanceMethod)", "voidDelegateVar = ::instanceMethod")]
	[InlineData("AddHandler(AddressOf o.Handle, x)", "AddHandler(o::Handle, x)")]
	public void AddressOfBecomesAMethodReference(string line, string expected)
	{
		// A delegate creation around AddressOf collapses to the method reference itself, and an
		// unqualified method gets a bare "::" in front.
		_g2559._g2570(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("voidDelegateVar = Sub(i) instanceMethod(i)", "voidDelegateVar = (i) -> instanceMethod(i)")]
	[InlineData("list.ForEach(Sub(ByVal x As Integer) Print(x), y)", "list.ForEach((x) -> Print(x), y)")]
	[InlineData("f = Function(a, b) a + b", "f = (a, b) -> a + b")]
	[InlineData("AddHandler x, Sub(s)", "AddHandler x, Sub(s)")]
	public void SingleLineLambdasBecomeJavaLambdas(string line, string expected)
	{
		// Parameter modifiers and types are dropped from the lambda's parameter list. A Sub with
		// no body on the same line is not converted.
		_g2559._g2617(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("Dim sr As New StreamReader(\"a.txt\")", "Dim sr As new java.io.FileReader(\"a.txt\")")]
	[InlineData("w = New System.IO.StreamWriter(s)", "w = new java.io.OutputStreamWriter(s)")]
	[InlineData("f = New FileStream(p, FileMode.Append)", "f = new java.io.FileOutputStream(p, true)")]
	[InlineData("m = New MemoryStream()", "m = new java.io.ByteArrayOutputStream()")]
	public void StreamCreationsBecomeJavaIoCreations(string line, string expected)
	{
		// The argument's type is looked up among the declared variables: none are left from other tests.
		MemberSymbolTable.Instance.Clear();
		// The Java stream class depends on the VB class and its arguments: FileMode.Append gives
		// FileOutputStream with true for appending, and a stream created from another stream
		// becomes a writer over it.
		Copyright_LorriVik_g1381._g1389(ref line);
		Assert.Equal(expected, line);
	}

	[Fact]
	public void AStreamTypeFollowsHowTheVariableIsUsed()
	{
		List<string> lines = new List<string> { "Sub A()", "\tDim f As FileStream = File.Open(p)", "\tf.Write(b, 0, 1)", "End Sub" };
		// A FileStream becomes an output stream here because the lines that follow call Write on
		// the variable. A non-stream type gives None.
		Assert.Equal(JavaStreamType.FileOutputStream, Copyright_LorriVik_g1381._g1383("System.IO.FileStream", "f", lines, 1));
		Assert.Equal(JavaStreamType.FileReader, Copyright_LorriVik_g1381._g1383("StreamReader", "r", new List<string> { "Dim r As New StreamReader(\"x\")" }, 0));
		Assert.Equal(JavaStreamType.None, Copyright_LorriVik_g1381._g1383("Integer", "i", lines, 1));
		Assert.Equal("java.io.FileReader", Copyright_LorriVik_g1381._g1382(JavaStreamType.FileReader));
	}

	[Theory]
	[InlineData("int? x = null", "Integer x = null")]
	[InlineData("public void F(Nullable(Of Boolean) b, double? d)", "public void F(Boolean b, Double d)")]
	[InlineData("x = a ? b : c", "x = a ? b : c")]
	public void NullableValueTypesTakeTheirWrapperClass(string line, string expected)
	{
		// A nullable value type, written with either "?" or Nullable(Of ...), becomes its wrapper
		// class. The "?" of a conditional operator is not a nullable marker and is kept.
		_g1199._g1290(ref line, true);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("private uint x = (uint)y;", "private int x = (int)y;")]
	[InlineData("sbyte b = (sbyte)c; ulong z;", "byte b = (byte)c; long z;")]
	[InlineData("String uintName = \"uint\";", "String uintName = \"uint\";")]
	public void UnsignedTypesBecomeSignedJavaTypes(string line, string expected)
	{
		// Unsigned types become the signed Java type of the same width, in both declarations and
		// casts. A name or a string that only contains "uint" is not changed.
		_g2559._g2605(ref line);
		Assert.Equal(expected, line);
	}

	[Fact]
	public void MethodsOfJavaInterfacesAndObjectTakeJavasNamesInHeadersAndCalls()
	{
		// The registered class name and its implemented Java interfaces are kept statically, so
		// the renames below depend on these two calls coming first.
		_g974.Copyright_LorriVik_g986("C", "");
		_g974._g988(new List<string> { "java.lang.Comparable<C>" });
		string header = "public int CompareTo(C other)";
		string name = "CompareTo";
		// CompareTo belongs to Comparable, which the class implements, so both the header and the
		// method name are renamed.
		_g974._g989(ref header, ref name, null);
		Assert.Equal("public int compareTo(C other)", header);
		Assert.Equal("compareTo", name);
		header = "public override String ToString()";
		name = "ToString";
		_g974._g989(ref header, ref name, null);
		Assert.Equal("public override String toString()", header);
		header = "public void Dispose()";
		name = "Dispose";
		_g974._g989(ref header, ref name, null);
		// Dispose is not renamed, because no Java interface method matches it here.
		Assert.Equal("Dispose", name);
		string line = "If a.CompareTo(b) > 0 AndAlso CompareTo(c) = 0 Then";
		_g974._g982(ref line, false);
		Assert.Equal("If a.compareTo(b) > 0 AndAlso compareTo(c) = 0 Then", line);
		line = "s = Convert.ToString(n) & n.ToString() & ToString()";
		_g974._g982(ref line, false);
		// A call to a renamed member is renamed when it is unqualified or when it is called on
		// another object, as with a.CompareTo. A ToString with an argument on Convert or on n is a
		// different method and is left alone.
		Assert.Equal("s = Convert.ToString(n) & n.ToString() & toString()", line);
	}

	[Theory]
	[InlineData("Throw New ArgumentException(NameOf(customer.Address))", "Throw New ArgumentException(\"Address\")")]
	[InlineData("s = NameOf(List(Of Integer))", "s = \"List\"")]
	public void NameOfGivesTheNameAsAString(string line, string expected)
	{
		// NameOf becomes the last member name as a string, and for a generic type the name without
		// its type arguments.
		_g2559._g2615(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("1 + 2.5", "Double")]
	[InlineData("\"a\" + 1", "String")]
	[InlineData("a == b", "Boolean")]
	[InlineData("2L * 3", "Long")]
	[InlineData("x + 1", "None")]
	[InlineData("(1 + 2) * 3", "Int")]
	public void OperatorExpressionsHaveTheTypeJavaGivesThem(string expression, string type)
	{
		// Mixed numeric operands take the wider type, so Int and Double give Double. A string
		// operand makes + a String, a comparison gives Boolean, and any unknown operand gives
		// None.
		Assert.Equal(type, _g3355._g3439(expression).ToString());
	}

	[Theory]
	[InlineData("s = LTrim(s)", "s = s.replaceAll(\"^\\\\s+\", \"\")")]
	[InlineData("s = StrReverse(t) & Space(2)", "s = new StringBuilder(t).reverse().toString() & \" \".repeat(2)")]
	[InlineData("i = InStrRev(s, \"/\")", "i = s.lastIndexOf(\"/\") + 1")]
	public void MoreStringFunctions(string line, string expected)
	{
		// LTrim becomes a regular-expression replace of leading whitespace. StrReverse goes
		// through StringBuilder, and Space(n) repeats a single space. InStrRev adds 1 to
		// lastIndexOf, just as InStr does with indexOf.
		_g1199._g1258(ref line);
		Assert.Equal(expected, line);
	}
}
