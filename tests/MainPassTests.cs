/*
 * Tests the steps that rewrite converted code line by line, plus the whole pipeline those steps
 * belong to. Most tests hand one step a line by ref and compare the rewritten text. Others build a
 * step's state first, such as a reachability tracker, a stack of open Select entries or a list of
 * open blocks, and then check what the step reports and writes. The last group sends VB source
 * through ConvertThroughFinalPass and compares trimmed Java statements. Some steps read static
 * settings (the comment mode, the member symbol table), so those tests set them first.
 */
using System.Text;
using System.Collections.Generic;
using Xunit;

public class MainPassTests
{
	/// <summary>
	/// Plays a block sequence on the return-path tracker: "If" and "Try" open a block (If needs
	/// an Else to be exhaustive), "ElseIf", "Else" and "Catch" start a branch, "End" closes, and
	/// "Return" ends the current path.
	/// </summary>
	[Theory]
	[InlineData("If Return End", true)]
	[InlineData("If Return Else Return End", false)]
	[InlineData("If Return ElseIf Return Else Return End", false)]
	[InlineData("If Return ElseIf Else Return End", true)]
	[InlineData("Try Return Catch Return End", false)]
	[InlineData("Try Return Catch End", true)]
	[InlineData("If If Return Else Return End Else Return End", false)]
	[InlineData("Return If End", false)]
	public void EndOfMethodIsReachableUnlessEveryPathReturns(string blocks, bool reachable)
	{
		// Each word of the sequence becomes one tracker call. For "If Return End": If opens a
		// block with no Else yet, Return ends that branch's path, and End closes the block. The If
		// had no Else, so a path falls through and the end stays reachable.
		Copyright_LorriVik_g4121 tracker = new Copyright_LorriVik_g4121();
		foreach (string block in blocks.Split(' '))
		{
			switch (block)
			{
				// If passes true because it covers every path only once an Else arrives; Try
				// passes false. In "Try Return Catch Return End" both branches return, so the end
				// is unreachable.
				case "If": tracker._g3727(true); break;
				case "Try": tracker._g3727(false); break;
				// ElseIf and Catch start a branch that makes no block exhaustive; only Else (true)
				// does. In "If Return ElseIf Else Return End" the ElseIf branch has no Return, so
				// the end stays reachable.
				case "ElseIf": tracker._g4127(false); break;
				case "Catch": tracker._g4127(false); break;
				case "Else": tracker._g4127(true); break;
				case "End": tracker._g4128(); break;
				// A Return clears the flag for the current path. "Return If End" shows that
				// opening and closing an empty block after a Return does not make the end
				// reachable again.
				case "Return": tracker.Copyright_LorriVik_g4126 = false; break;
			}
		}
		Assert.Equal(reachable, tracker.Copyright_LorriVik_g4126);
	}

	[Fact]
	public void TrackerCopyKeepsItsOwnOpenBlocks()
	{
		Copyright_LorriVik_g4121 tracker = new Copyright_LorriVik_g4121();
		tracker._g3727(true);
		tracker.Copyright_LorriVik_g4126 = false;
		// The copy is taken while the If is still open and before any Else.
		Copyright_LorriVik_g4121 copy = tracker.Copyright_LorriVik_g791;
		tracker._g4127(true);
		tracker.Copyright_LorriVik_g4126 = false;
		// The original gets an Else whose path also returns, so closing the If leaves the end
		// unreachable. The copy closes the same If with no Else, so its fall-through path keeps
		// the end reachable. This shows the two do not share their block stack.
		tracker._g4128();
		copy._g4128();
		Assert.False(tracker.Copyright_LorriVik_g4126);
		Assert.True(copy.Copyright_LorriVik_g4126);
	}

	[Theory]
	[InlineData(new string[] { "static", "{", "  x = 1;", "}", "y();" }, 1, 3)]
	[InlineData(new string[] { "{", "  if (a) { b(); }", "  s = \"}\"; // }", "}" }, 0, 3)]
	[InlineData(new string[] { "{", "  {", "  }" }, 0, -1)]
	public void MatchingBraceLineSkipsLiteralsAndComments(string[] lines, int openLine, int expected)
	{
		// The main pass reads Java text: the comment mode is Java's.
		_g328._g333();
		Assert.Equal(expected, Copyright_LorriVik_g451._g457(new List<string>(lines), openLine));
	}

	[Fact]
	public void StackCopyKeepsOrderAndCopiesItems()
	{
		Stack<List<int>> stack = new Stack<List<int>>();
		stack.Push(new List<int> { 1 });
		stack.Push(new List<int> { 2 });
		// The copy keeps the stack's order, with 2 still on top, and builds each item through the
		// given delegate. That is why the copied top list is a different object from the
		// original's.
		Stack<List<int>> copy = _g997.Copyright_LorriVik_g791<List<int>>(stack, item => new List<int>(item));
		Assert.Equal(2, copy.Pop()[0]);
		Assert.NotSame(stack.Peek(), copy.Peek());
		Assert.Equal(1, copy.Peek()[0]);
	}

	/// <summary>
	/// Enter reaches the protected type stack of the base class, so nested types can be opened
	/// without converting their headers; the call after the push then runs with the new type on
	/// top.
	/// </summary>
	private sealed class TypeScopes : _g855
	{
		public void Enter(_g858 type)
		{
			_g2915.Push(type);
			Copyright_LorriVik_g2946();
		}
	}

	[Fact]
	public void TypeScopesNameTheTypeBeingConverted()
	{
		TypeScopes scopes = new TypeScopes();
		// The namespace is set before any type is entered; the flag asserted next is true once it
		// is set.
		scopes._g2939("Company.Product");
		Assert.True(scopes._g2954);
		scopes.Enter(new _g855._g858("Outer", null, TypeKind.ClassType, false));
		scopes.Enter(new _g855._g858("Inner", new List<string> { "T" }, TypeKind.DotNetStructType, false));
		// The generic list of a method header adds U and V as type parameters; the "As
		// IComparable" constraint does not become part of the name V. The Inner type's own T stays
		// visible as well.
		scopes.Copyright_LorriVik_g881("Public Sub Swap(Of U, V As IComparable)(ByRef a As U)");
		Assert.Equal("Company.Product", scopes._g2948);
		Assert.Equal(TypeKind.DotNetStructType, scopes._g2935);
		Assert.True(scopes.IsTypeParameter("T"));
		Assert.True(scopes.IsTypeParameter("V"));
		// Leaving the method scope drops V while the types stay open. The next call pops Inner, so
		// the qualified name becomes the namespace plus ".Outer".
		scopes._g868();
		Assert.False(scopes.IsTypeParameter("V"));
		scopes._g2937();
		Assert.Equal("Company.Product.Outer", scopes.Copyright_LorriVik_g2951);
		Assert.Equal("Outer", scopes._g875);
	}

	/// <summary>
	/// Each row gives a line, the line with its Java names shortened, and the expected import
	/// header. Packages are listed in first-use order and joined by CRLF. java.lang needs no
	/// import, and a name inside a string literal is left alone. A nested name such as Map.Entry
	/// keeps its outer type and imports only the package. A package outside java.* stays fully
	/// qualified.
	/// </summary>
	[Theory]
	[InlineData("java.util.ArrayList<java.math.BigDecimal> x;", "ArrayList<BigDecimal> x;", "import java.util.*;\r\nimport java.math.*;")]
	[InlineData("java.lang.String s = \"java.util.List\";", "String s = \"java.util.List\";", "")]
	[InlineData("java.util.Map.Entry e;", "Map.Entry e;", "import java.util.*;")]
	[InlineData("examplesoft.RefObject<String> r;", "examplesoft.RefObject<String> r;", "")]
	public void ImportsShortenJavaNamesAndCollectTheirPackages(string line, string shortened, string header)
	{
		_g810 imports = new _g810();
		// The step rewrites the line in place and records the packages; the next call builds the
		// header from what was recorded.
		imports._g814(ref line);
		Assert.Equal(shortened, line);
		Assert.Equal(header, imports.Copyright_LorriVik_g816(null));
	}

	[Fact]
	public void ImportsKeepASimpleNameOfTwoPackagesQualified()
	{
		_g810 imports = new _g810();
		string first = "java.util.List a;";
		string second = "java.awt.List b;";
		// The first use claims the simple name List for java.util. java.awt.List therefore stays
		// qualified, and its package is not imported, because two imports would make List
		// ambiguous.
		imports._g814(ref first);
		imports._g814(ref second);
		Assert.Equal("java.awt.List b;", second);
		Assert.Equal("import java.util.*;", imports.Copyright_LorriVik_g816(null));
	}

	/// <summary>
	/// In "a {x} b {{c}} 5%" the hole {x} becomes %1$s and x is appended as the first argument. The
	/// doubled braces become one, and the lone % is doubled so that String.format does not read it.
	/// The second row shows that a '}' inside a string literal within a hole does not close the
	/// hole.
	/// </summary>
	[Theory]
	[InlineData("s = $\"a {x} b {{c}} 5%\"", "s = String.format(\"a %1$s b {c} 5%%\", x)")]
	[InlineData("s = $\"{f(1, \"}\")}\"", "s = String.format(\"%1$s\", f(1, \"}\"))")]
	public void InterpolatedStringsBecomeStringFormat(string line, string expected)
	{
		Copyright_LorriVik_g2746.Copyright_LorriVik_g2756(ref line, null, 0);
		Assert.Equal(expected, line);
	}

	/// <summary>
	/// Placeholder {n} becomes %(n+1)$s, so "{1} of {0}" turns into "%2$s of %1$s" with the
	/// arguments kept in order. When the format is not a literal, the whole call is left untouched,
	/// including the capital F of Format.
	/// </summary>
	[Theory]
	[InlineData("s = String.Format(\"{1} of {0}\", a, b)", "s = String.format(\"%2$s of %1$s\", a, b)")]
	[InlineData("s = String.Format(fmt, a)", "s = String.Format(fmt, a)")]
	public void StringFormatPlaceholdersBecomePositional(string line, string expected)
	{
		Copyright_LorriVik_g2746._g2755(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("   <param name=\"x\">the x</param>", "   @param x the x")]
	[InlineData(" <summary>Adds.</summary>", " Adds.")]
	[InlineData(" <returns>The <c>sum</c>, see <see cref=\"Total\"/></returns>", " @return The {@code sum}, see {@link Total}")]
	public void DocCommentTagsBecomeJavadoc(string line, string expected)
	{
		string comment = "";
		_g2955._g2960(ref line, ref comment);
		Assert.Equal(expected, line);
	}

	[Fact]
	public void BlankLineRunsShrinkToOne()
	{
		// The run of two empty lines and one whitespace-only line between a and b shrinks to a
		// single blank line; the single blank line between b and c stays.
		string text = "a;\r\n\r\n  \r\n\r\nb;\r\n\r\nc;";
		_g3257._g3777(ref text);
		Assert.Equal("a;\r\n\r\nb;\r\n\r\nc;", text);
	}

	/// <summary>
	/// Only a line whose first non-blank character is an apostrophe becomes a comment; the
	/// apostrophes of the character literal in the second row stay.
	/// </summary>
	[Theory]
	[InlineData("\t' note", "\t// note")]
	[InlineData("\tx = 'a'", "\tx = 'a'")]
	public void VbCommentLinesLeftInTheTextBecomeJavaComments(string line, string expected)
	{
		_g3339._g3342(ref line);
		Assert.Equal(expected, line);
	}

	[Fact]
	public void MyClassNamesTheCurrentClassInstance()
	{
		string line = "x = MyClass.Size() + MyClassName";
		// "MyClass." becomes "Shape.this.", which reaches the current instance's own member.
		// MyClassName is a longer identifier, so it does not match.
		Copyright_LorriVik_g466._g467(ref line, "Shape");
		Assert.Equal("x = Shape.this.Size() + MyClassName", line);
	}

	/// <summary>
	/// This delegate type lets steps with a single ref string parameter be passed as method groups;
	/// Apply returns the rewritten copy.
	/// </summary>
	private delegate void LineStep(ref string line);

	private static string Apply(LineStep step, string line)
	{
		step(ref line);
		return line;
	}

	[Theory]
	[InlineData("  If a = b Then", "  if (a = b)")]
	[InlineData("If (x) Then", "if (x)")]
	[InlineData("  ElseIf c Then", "  else if (c)")]
	[InlineData("  Loop Until x > y", "  } while (!(x > y))")]
	[InlineData("  Loop While x < y", "  } while (x < y)")]
	public void BlockHeadersGetJavaConditions(string vb, string java)
	{
		string line = vb;
		// Each row is sent to the step for its keyword. "ElseIf" does not start with "If", so the
		// order of these checks keeps the rows apart, and Loop While falls through to the last
		// step.
		if (vb.Trim().StartsWith("If"))
			Copyright_LorriVik_g4171._g4199(ref line);
		else if (vb.Trim().StartsWith("ElseIf"))
			Copyright_LorriVik_g4171._g4200(ref line);
		else if (vb.Trim().StartsWith("Loop Until"))
			Copyright_LorriVik_g4171.Copyright_LorriVik_g4201(ref line);
		else
			Copyright_LorriVik_g4171._g4202(ref line);
		Assert.Equal(java, line);
	}

	/// <summary>
	/// Do Until negates its condition and Do While keeps it. Not and Is are left as they are,
	/// because the logical and Is steps rewrite them later.
	/// </summary>
	[Theory]
	[InlineData("  Do Until x = y", "  while (!(x = y))")]
	[InlineData("  Do While x < y", "  while (x < y)")]
	[InlineData("  While Not (o1 Is null)", "  while (Not (o1 Is null))")]
	public void WhileAndDoHeadersBecomeWhile(string vb, string java)
	{
		string line = vb;
		Copyright_LorriVik_g4171._g4203(ref line, new List<string> { vb }, 0, new StringBuilder());
		Assert.Equal(java, line);
	}

	/// <summary>
	/// With no Step, the reported step is empty and the loop uses &lt;= and ++. "Step -1" gives
	/// &gt;= and --, and "Step 2" gives "+= 2". "As Short" declares the counter with Java's short
	/// type.
	/// </summary>
	[Theory]
	[InlineData("  For i = 1 To 9", "", "  for (i = 1; i <= 9; i++)")]
	[InlineData("  For i = (a + b) To 0 Step -1", "-1", "  for (i = (a + b); i >= 0; i--)")]
	[InlineData("For i = 0 To 10 Step 2", "2", "for (i = 0; i <= 10; i += 2)")]
	[InlineData("For j As Short = 1 To 9", "", "for (short j = 1; j <= 9; j++)")]
	public void ForLoopsCountWithTheirStep(string vb, string step, string java)
	{
		string line = vb;
		List<string> lines = new List<string> { vb, "Next" };
		// The first call writes the header and reports the counter and step expression. The second
		// call runs only for a non-empty step and chooses the comparison and increment from it:
		// for "-1" the bound test turns to >= and the increment to i--.
		Copyright_LorriVik_g4171.Copyright_LorriVik_g4221(ref line, 0, lines, 0, new StringBuilder(), out string counter, out string stepExpression);
		Assert.Equal(step, stepExpression);
		if (stepExpression.Length > 0)
			Copyright_LorriVik_g4171._g4249(ref line, stepExpression, ref counter, lines, 0, new StringBuilder());
		Assert.Equal(java, line);
	}

	/// <summary>
	/// Only an '=' that compares becomes "==". The first '=' of "x = a = b" is the assignment and
	/// stays single, and a declaration's initializer keeps its '='. The ':=' of a named argument,
	/// '&lt;=', and the for header stay as they are.
	/// </summary>
	[Theory]
	[InlineData("x = a = b", "x = a == b")]
	[InlineData("if (a = b)", "if (a == b)")]
	[InlineData("while (!(x = y))", "while (!(x == y))")]
	[InlineData("int x = 5", "int x = 5")]
	[InlineData("Foo(a := 1, b <= c)", "Foo(a := 1, b <= c)")]
	[InlineData("for (i = 1; i <= 9; i++)", "for (i = 1; i <= 9; i++)")]
	public void OnlyComparingEqualsSignsBecomeDouble(string line, string expected)
	{
		Assert.Equal(expected, Apply(Copyright_LorriVik_g4171._g4238, line));
	}

	/// <summary>
	/// VB's '/' always divides in floating point. A literal numerator becomes 1.0, and a cast
	/// result such as CLng(b) gets "(double)". a / b is left alone because the types of a and b are
	/// not known here.
	/// </summary>
	[Theory]
	[InlineData("x = 1 / 2", "x = 1.0 / 2")]
	[InlineData("x = CInt(a) * 2 / CLng(b) + 1", "x = CInt(a) * 2 / (double)CLng(b) + 1")]
	[InlineData("x = a / b", "x = a / b")]
	public void VbDivisionOfIntegersDividesInFloatingPoint(string line, string expected)
	{
		Copyright_LorriVik_g4171._g4185(ref line, false);
		Assert.Equal(expected, line);
	}

	/// <summary>
	/// '&amp;' joins strings and becomes '+', but the '&amp;' of a hex literal (&amp;H1F) and of a
	/// type suffix (5&amp;) stays. Mod becomes %, '&lt;&gt;' becomes '!=', '^' becomes Math.pow,
	/// and the Java diamond "&lt;&gt;" is not taken for VB's not-equal.
	/// </summary>
	[Theory]
	[InlineData("s = a & b & \"&\"", "s = a + b + \"&\"")]
	[InlineData("s &= t", "s += t")]
	[InlineData("x = a Mod 3", "x = a % 3")]
	[InlineData("if (a <> b)", "if (a != b)")]
	[InlineData("y = 2 ^ 3", "y = Math.pow(2, 3)")]
	[InlineData("x = &H1F", "x = &H1F")]
	[InlineData("x = 5& & s", "x = 5& + s")]
	[InlineData("z = new ArrayList<>()", "z = new ArrayList<>()")]
	public void ArithmeticAndStringOperatorsConvert(string line, string expected)
	{
		// The variables of an earlier conversion are not known here, as in a new job.
		MemberSymbolTable.Instance.Clear();
		Assert.Equal(expected, Apply(Copyright_LorriVik_g4171._g4224, line));
	}

	/// <summary>
	/// AndAlso and OrElse become the short-circuit operators &amp;&amp; and ||, while And and Or
	/// become the bitwise &amp; and |. Not becomes '!' in both.
	/// </summary>
	[Theory]
	[InlineData("if (a AndAlso Not b OrElse c)", "if (a && !b || c)")]
	[InlineData("x = a And b Or Not (c)", "x = a & b | !(c)")]
	public void LogicalOperatorsConvert(string line, string expected)
	{
		Assert.Equal(expected, Apply(Copyright_LorriVik_g4171._g4225, line));
	}

	[Theory]
	[InlineData("x = a Is null", "x = a == null")]
	[InlineData("x = a IsNot b", "x = a != b")]
	[InlineData("while (!(o1 Is null))", "while (o1 != null)")]
	[InlineData("if (!o Is null && o Is p)", "if (o != null && o == p)")]
	[InlineData("if (TypeOf x Is Foo)", "if (TypeOf x == Foo)")]
	public void IsComparesReferences(string line, string expected)
	{
		Assert.Equal(expected, Apply(Copyright_LorriVik_g4171._g4193, line));
	}

	/// <summary>
	/// If(c, a, b) and IIf become "c ? a : b". A nested conditional, a condition with operators,
	/// and a conditional followed by a member are parenthesized. The two-argument If becomes "a !=
	/// null ? a : b".
	/// </summary>
	[Theory]
	[InlineData("s1 = If(b1, s2, s3)", "s1 = b1 ? s2 : s3")]
	[InlineData("s1 = If(b1, IIf(b2, s2, s3), s4)", "s1 = b1 ? (b2 ? s2 : s3) : s4")]
	[InlineData("s1 = If( b1 || b2, s2, s3 )", "s1 = (b1 || b2) ? s2 : s3")]
	[InlineData("s = If(a, b)", "s = a != null ? a : b")]
	[InlineData("s = IIf(b1, s2, s3).ToString()", "s = (b1 ? s2 : s3).ToString()")]
	public void IfOperatorAndIIfBecomeConditionals(string line, string expected)
	{
		// The two steps run in this order, and the expected text is the result of both.
		line = Apply(Copyright_LorriVik_g4171._g4215, line);
		Assert.Equal(expected, Apply(Copyright_LorriVik_g4171.Copyright_LorriVik_g4216, line));
	}

	/// <summary>
	/// &amp;H becomes 0x, &amp;O becomes a leading 0, and &amp;B becomes 0b.
	/// </summary>
	[Theory]
	[InlineData("x = &H1F + &O17 + &B101", "x = 0x1F + 017 + 0b101")]
	public void HexOctalAndBinaryLiteralsConvert(string line, string expected)
	{
		Assert.Equal(expected, Apply(Copyright_LorriVik_g4171._g4222, line));
	}

	/// <summary>
	/// 007 loses its leading zeros. 0.5, the hex 0x1F and a lone 0 keep theirs.
	/// </summary>
	[Theory]
	[InlineData("x = 007 + 0.5 + 0x1F + 10 + 0", "x = 7 + 0.5 + 0x1F + 10 + 0")]
	public void DecimalLiteralsLoseLeadingZeros(string line, string expected)
	{
		Assert.Equal(expected, Apply(Copyright_LorriVik_g4171._g4252, line));
	}

	[Theory]
	[InlineData("v = Sub(i) Work(i)", "v = (i) -> Work(i)")]
	[InlineData("f = Function(ByVal x As Integer) x * 2", "f = (x) -> x * 2")]
	[InlineData("v = Sub(i)", "v = Sub(i)")]
	public void SingleLineLambdasBecomeArrows(string line, string expected)
	{
		Assert.Equal(expected, Apply(Copyright_LorriVik_g4171._g4235, line));
	}

	[Fact]
	public void WithTargetPrefixesLeadingDots()
	{
		string line = "  .Name = .Other + x.y + \".z\"";
		// Only a dot that begins a member access gets the With target. The dots in x.y and in the
		// ".z" literal stay.
		Copyright_LorriVik_g4171._g4259(ref line, "obj");
		Assert.Equal("  obj.Name = obj.Other + x.y + \".z\"", line);
	}

	/// <summary>
	/// "Case 3, 4" gives one label per value, joined by CRLF, and "Case Is = 5" gives "case 5:".
	/// Case Else becomes "default:" and sets the out flag.
	/// </summary>
	[Theory]
	[InlineData("Case 1", "case 1:", false)]
	[InlineData("Case 3, 4", "case 3:\r\ncase 4:", false)]
	[InlineData("Case Is = 5", "case 5:", false)]
	[InlineData("Case Else", "default:", true)]
	public void SwitchCasesGetLabels(string vb, string java, bool isDefault)
	{
		// The stack holds the Select being converted; each label step reads its top entry.
		Stack<_g3738> selects = new Stack<_g3738>();
		selects.Push(new _g3738("z", "", false, false, ""));
		string line = vb;
		Copyright_LorriVik_g4171.Copyright_LorriVik_g4206(ref line, selects, out bool wasDefault);
		Assert.Equal(java, line);
		Assert.Equal(isDefault, wasDefault);
		Assert.False(selects.Peek().Copyright_LorriVik_g3746);
	}

	/// <summary>
	/// The first case of an if-chain starts with "if" and later ones with "else if". "13 To 14"
	/// becomes "&gt;= 13 &amp;&amp; &lt;= 14". Several conditions are each parenthesized and joined
	/// by ||. Case Else becomes "else", or an empty line when it is the first case.
	/// </summary>
	[Theory]
	[InlineData("Case 1 To 2", true, "if (x >= 1 && x <= 2)")]
	[InlineData("Case Is > 3,Is < 5, Is = 6, Is <> 7", false, "else if ((x > 3) || (x < 5) || (x == 6) || (x != 7))")]
	[InlineData("Case 12, 13 To 14", false, "else if ((x == 12) || (x >= 13 && x <= 14))")]
	[InlineData("Case Else", false, "else")]
	[InlineData("Case Else", true, "")]
	public void IfChainCasesTestTheSelectExpression(string vb, bool isFirst, string java)
	{
		string line = vb;
		Copyright_LorriVik_g4171._g4237(ref line, new _g3738("x", "", true, false, ""), isFirst, out bool _);
		Assert.Equal(java, line);
	}

	/// <summary>
	/// A Select becomes a switch, with its brace opened, only when every label is a constant. A
	/// range, an Is comparison or a call such as f(1) turns it into an if-chain, and the Select
	/// line is left for that chain.
	/// </summary>
	[Theory]
	[InlineData(new string[] { "Select Case z", "Case 1", "Case 3, 4", "Case Is = 5", "Case Else", "End Select" }, false, "switch (z)")]
	[InlineData(new string[] { "Select Case x", "Case 1 To 2", "Case Else", "End Select" }, true, "Select Case x")]
	[InlineData(new string[] { "Select Case x", "Case Is > 3", "End Select" }, true, "Select Case x")]
	[InlineData(new string[] { "Select Case x", "Case f(1)", "End Select" }, true, "Select Case x")]
	public void SelectIsASwitchOnlyForConstantLabels(string[] vb, bool asIfChain, string java)
	{
		Command1__Converter.ConversionState state = new Command1__Converter.ConversionState();
		string line = vb[0];
		bool openBrace = false;
		// The step looks ahead through the following lines to decide between a switch and an
		// if-chain.
		Copyright_LorriVik_g4171.Copyright_LorriVik_g4233(ref line, new List<string>(vb), 0, state, ref openBrace, out bool chain);
		Assert.Equal(asIfChain, chain);
		Assert.Equal(java, line);
		Assert.Equal(!asIfChain, openBrace);
	}

	[Fact]
	public void EnumSwitchLabelsShareTheirQualifier()
	{
		Command1__Converter.ConversionState state = new Command1__Converter.ConversionState();
		string line = "Select Case c";
		bool openBrace = false;
		Copyright_LorriVik_g4171.Copyright_LorriVik_g4233(ref line, new List<string> { line, "Case Color.Red", "Case Color.Green", "End Select" }, 0, state, ref openBrace, out bool _);
		Assert.Equal("Color", state._g4764.Peek()._g3739);
	}

	[Theory]
	[InlineData("\tFoo();", "\r\n\tbreak;")]
	[InlineData("\treturn x;", "")]
	public void CasesEndWithBreakUnlessTheyJump(string lastLine, string expected)
	{
		StringBuilder output = new StringBuilder();
		// "\r\n\tbreak;" is appended after a case body unless its last line already leaves the
		// case, as a return does.
		Copyright_LorriVik_g4171.Copyright_LorriVik_g4266(output, lastLine);
		Assert.Equal(expected, output.ToString());
	}

	/// <summary>
	/// A plain break ends the innermost loop, switch or Try block. When that block is not the
	/// target, the exit gets a label and the method returns true. "Exit For" inside a switch-form
	/// Select needs a label, because break would only leave the switch. An if-chain Select catches
	/// no break, so the plain form stays.
	/// </summary>
	[Theory]
	[InlineData(new string[] { "Try" }, "TryBlock", "Exit Try", true, "break ExitLabel1")]
	[InlineData(new string[] { "For" }, "ForBlock", "Exit For", false, "Exit For")]
	[InlineData(new string[] { "Do", "For" }, "DoBlock", "Exit Do", true, "break ExitLabel1")]
	[InlineData(new string[] { "For", "Select" }, "ForBlock", "Exit For", true, "break ExitLabel1")]
	[InlineData(new string[] { "For", "SelectIfChain" }, "ForBlock", "Exit For", false, "Exit For")]
	public void ExitsAreLabelledWhenAPlainBreakLeavesTheWrongBlock(string[] blocks, string target, string vb, bool labelled, string java)
	{
		Command1__Converter.ConversionState state = new Command1__Converter.ConversionState();
		foreach (string block in blocks)
		{
			if (block == "SelectIfChain")
				state._g4765.Add(new _g3697(VBBlockType.SelectBlock, true));
			else
				state._g4765.Add(new _g3697((VBBlockType)System.Enum.Parse(typeof(VBBlockType), block + "Block")));
		}
		string line = vb;
		Assert.Equal(labelled, Copyright_LorriVik_g4171._g4278(ref line, state, (VBBlockType)System.Enum.Parse(typeof(VBBlockType), target), vb));
		Assert.Equal(java, line);
		if (labelled)
		{
			StringBuilder output = new StringBuilder();
			// When the labelled target block closes with "}", the label is written after it on a
			// new line.
			state._g4765[0].Copyright_LorriVik_g3711("}", output, state._g4765[0].Copyright_LorriVik_g3701);
			Assert.Equal("\r\nExitLabel1:", output.ToString());
		}
	}

	[Fact]
	public void ContinueOfAnOuterLoopIsLabelled()
	{
		Command1__Converter.ConversionState state = new Command1__Converter.ConversionState();
		state._g4765.Add(new _g3697(VBBlockType.ForBlock));
		state._g4765.Add(new _g3697(VBBlockType.WhileBlock));
		string line = "  Continue For";
		// Continue For from inside an inner While targets the outer loop, so it gets a label.
		// Continue While already targets the innermost loop and is left for the plain continue.
		Assert.True(Copyright_LorriVik_g4171._g4279(ref line, state, VBBlockType.ForBlock, "Continue For"));
		Assert.Equal("  continue ContinueLabel1", line);
		line = "  Continue While";
		Assert.False(Copyright_LorriVik_g4171._g4279(ref line, state, VBBlockType.WhileBlock, "Continue While"));
	}

	[Fact]
	public void ArrayRanksMoveToTheTypeAndBoundsBecomeSizes()
	{
		string declaration = "Dim x(5, n) As Integer";
		// The bounds move out of the name: "x(5, n)" leaves "[,]" and the declaration "Dim x As
		// Integer".
		Copyright_LorriVik_g4171._g4269(ref declaration, out string ranks, "");
		Assert.Equal("Dim x As Integer", declaration);
		string initializer = "";
		bool hasInitializer = false, isArrayInitializer = false;
		Assert.Equal("[,]", ranks);
		// VB bounds are the last index, so each size is bound + 1: 5 gives 6 and n gives "n + 1".
		// Each rank adds one "[]", and the initializer is created from them.
		Copyright_LorriVik_g4171.Copyright_LorriVik_g4246(declaration, "", ranks, _g4380._g4407("Dim x(5, n) As Integer"), out string brackets, ref initializer, ref hasInitializer, ref isArrayInitializer);
		Assert.Equal("[][]", brackets);
		Assert.True(hasInitializer);
		Assert.Equal(" = new int[6][n + 1]", initializer);
		// Without bounds ("Dim t() As Integer = New Integer() {4}") the moved initializer stays.
		initializer = " = new Integer() {4}";
		Copyright_LorriVik_g4171.Copyright_LorriVik_g4246("Dim t As Integer", "", "[]", "", out brackets, ref initializer, ref hasInitializer, ref isArrayInitializer);
		Assert.Equal(" = new Integer() {4}", initializer);
	}

	/// <summary>
	/// asIndex is where "As" starts; "Dim x " is six characters long. The type after "As New" is
	/// written both as the declared type and in the creation.
	/// </summary>
	[Theory]
	[InlineData("Dim x As new List(Of Integer)(10)", 6, "Dim x As List(Of Integer) = new List(Of Integer)(10)")]
	[InlineData("Dim t As new Foo", 6, "Dim t As Foo = new Foo")]
	public void AsNewDeclaresTheTypeAndCreatesIt(string line, int asIndex, string expected)
	{
		Copyright_LorriVik_g4171._g4248(ref line, asIndex);
		Assert.Equal(expected, line);
	}

	/// <summary>
	/// A line that is only ';' is dropped. Its trailing comment moves to the next code line,
	/// skipping the comment line between them, so lines[3] gains " // two". A line that is not a
	/// lone ';' returns false and leaves the next line unchanged.
	/// </summary>
	[Theory]
	[InlineData("\t\t;", "", true, "\t\tx = 2;")]
	[InlineData("\t\t;", " two", true, "\t\tx = 2; // two")]
	[InlineData("\t\tx = 1;", "", false, "\t\tx = 2;")]
	public void ALoneEmptyStatementIsTakenOverWithItsComment(string line, string comment, bool takenOver, string next)
	{
		List<string> lines = new List<string> { "\t\tx = 0;", line, "\t\t// note", "\t\tx = 2;" };
		int lookupIndex = 1;
		Assert.Equal(takenOver, _g3062._g3105(line, lines, ref lookupIndex, comment));
		Assert.Equal(next, lines[3]);
	}

	[Fact]
	public void AnEmptyStatementAfterALabelIsKept()
	{
		// A label needs a statement after it, so the ';' that follows "Again:" stays.
		List<string> lines = new List<string> { "\tAgain:", "\t;", "}" };
		int lookupIndex = 1;
		Assert.False(_g3062._g3105("\t;", lines, ref lookupIndex, ""));
	}

	[Theory]
	[InlineData("List(Of Dictionary(Of String, Integer)) x", "List<Dictionary<String, Integer>> x")]
	public void GenericArgumentsGetAngleBrackets(string line, string expected)
	{
		// Each "(Of ...)" becomes angle brackets, nested ones included.
		Assert.Equal(expected, Apply(Copyright_LorriVik_g4171._g4189, line));
	}

	/// <summary>
	/// Runs a sample's VB through the first pass, the member passes, the main pass and the final
	/// pass, as the snippet conversion does without its helper-class post-pass.
	/// </summary>
	private static string ConvertThroughFinalPass(string vb)
	{
		// The mode set here holds only while the first pass reads the VB text. The finally
		// restores the Java comment mode that the later passes and other tests read, even when
		// that pass throws.
		_g328._g332();
		string code;
		try
		{
			code = _g4069.ElvaLin_g4091(vb, out int _, true, "");
		}
		finally
		{
			_g328._g333();
		}
		// The result of checking whether the code is inside a method is passed to each resolution
		// pass and to the main pass.
		bool insideMethod = _g4380._g4385(code);
		// The four resolution passes run in this fixed order before the main pass.
		foreach (ResolutionPass pass in new ResolutionPass[] { ResolutionPass.TypesIndexersStaticsAndAssemblyBaseClassMembers, ResolutionPass.BaseClasses, ResolutionPass.Members, ResolutionPass.UserBaseClassMembers })
			_g4380._g4387(code, pass, insideMethod, "", "");
		// The main pass runs, and then the final pass, over the resolved code.
		code = Command1__Converter._g4787(code, false, false, insideMethod, "");
		return Command1__Converter._g4788(code, "", true);
	}

	/// <summary>
	/// The code lines of Java text, trimmed: blank lines, comment lines and imports are left out.
	/// </summary>
	private static List<string> Statements(string java)
	{
		List<string> statements = new List<string>();
		// Line breaks are made uniform first, so CRLF, CR and LF inputs split alike.
		foreach (string line in java.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
		{
			string trimmed = line.Trim();
			if (trimmed.Length > 0 && !trimmed.StartsWith("//") && !trimmed.StartsWith("import "))
				statements.Add(trimmed);
		}
		return statements;
	}

	/// <summary>
	/// A lambda whose body spans lines gets its body in braces after the arrow, and the statement
	/// around it goes on after the closing brace.
	/// </summary>
	[Theory]
	[InlineData("l.ForEach(Sub(x)\r\nShow(x)\r\nEnd Sub)", new[] { "l.ForEach((x) ->", "{", "Show(x);", "});" })]
	[InlineData("Dim g As Func(Of Integer, Integer) = Function(a)\r\nReturn a + 1\r\nEnd Function", new[] { "Func<Integer, Integer> g = (a) ->", "{", "return a + 1;", "};" })]
	public void MultiLineLambdasGetBracedBodies(string vb, string[] java)
	{
		// Each sample is wrapped in "Sub F". GetRange(2, ...) skips the method header and its
		// opening brace.
		List<string> statements = Statements(ConvertThroughFinalPass("Sub F(l As List(Of Integer))\r\n" + vb + "\r\nEnd Sub"));
		Assert.Equal(java, statements.GetRange(2, java.Length));
	}

	/// <summary>
	/// A While loop on an enumerator's MoveNext reads the elements with hasNext() and next(); two
	/// reads of Current in the body share one local, since each next() moves on; an inner Do loop's
	/// Loop does not end the body.
	/// </summary>
	[Theory]
	[InlineData("Show(e.Current)", new[] { "while (e.hasNext())", "{", "Show(e.next());", "}" })]
	[InlineData("Show(e.Current)\r\nShow(e.Current)", new[] { "while (e.hasNext())", "{", "String current = e.next();", "Show(current);", "Show(current);", "}" })]
	[InlineData("Do\r\nExit Do\r\nLoop\r\nShow(e.Current)\r\nShow(e.Current)", new[] { "while (e.hasNext())", "{", "String current = e.next();", "do", "{", "break;", "} while (true);", "Show(current);", "Show(current);", "}" })]
	public void EnumeratorLoopsBecomeIteratorCalls(string body, string[] loop)
	{
		// Index 3 skips the method header, its brace and the enumerator's declaration, so the
		// comparison starts at the while loop.
		List<string> java = Statements(ConvertThroughFinalPass("Sub F(l As List(Of String))\r\nDim e As IEnumerator(Of String) = l.GetEnumerator()\r\nWhile e.MoveNext()\r\n" + body + "\r\nEnd While\r\nEnd Sub"));
		Assert.Equal(loop, java.GetRange(3, loop.Length));
	}

	/// <summary>
	/// Steps that read the converted code around a line: the labels of an enum switch name the
	/// constants alone, and a member that uses .NET streams declares java.io's IOException.
	/// </summary>
	[Theory]
	[InlineData("Enum Color\r\nRed\r\nGreen\r\nEnd Enum\r\nSub F(c As Color)\r\nSelect Case c\r\nCase Color.Red\r\nF(c)\r\nCase Global.Color.Green\r\nF(c)\r\nEnd Select\r\nEnd Sub", "case Green:")]
	[InlineData("Function F(p As String) As String\r\nDim r As New StreamReader(p)\r\nReturn r.ReadLine()\r\nEnd Function", "public final String F(String p) throws IOException")]
	public void StepsReadTheCodeAroundTheLine(string vb, string statement)
	{
		// The statement only has to appear among the trimmed statements, wherever it falls.
		Assert.Contains(statement, Statements(ConvertThroughFinalPass(vb)));
	}

	[Theory]
	[InlineData(Sample.ForLoops)]
	[InlineData(Sample.WhileLoops)]
	[InlineData(Sample.SelectCase)]
	[InlineData(Sample.IfElse)]
	[InlineData(Sample.TryCatchFinally)]
	[InlineData(Sample.OnErrorGoTo)]
	[InlineData(Sample.StringFunctions)]
	[InlineData(Sample.LineContinuations)]
	[InlineData(Sample.Enums)]
	public void SamplesConvertToTheirJavaStatements(Sample sample)
	{
		Samples.GetSourceAndTarget(sample, out string source, out string target);
		// Comparing statement lists ignores indentation, blank lines, comments and imports.
		Assert.Equal(Statements(target), Statements(ConvertThroughFinalPass(source)));
	}

	/// <summary>
	/// Java reads unicode escapes inside comments too, so a backslash before "u" in a comment
	/// ("C:\users") is doubled; a backslash already doubled is left as it is.
	/// </summary>
	[Theory]
	[InlineData("// see C:\\users", "// see C:\\\\users")]
	[InlineData("x = 1; // in C:\\units", "x = 1; // in C:\\\\units")]
	[InlineData("// C:\\\\users and C:\\temp", "// C:\\\\users and C:\\temp")]
	public void CommentsDoNotStartJavaUnicodeEscapes(string java, string expected)
	{
		// Only the final pass runs, on Java text already. TrimEnd lets the result be compared
		// without trailing line breaks.
		Assert.Equal(expected, Command1__Converter._g4788(java, "", true).TrimEnd());
	}
}
