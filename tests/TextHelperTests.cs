/*
 * Tests the line-level text and expression helpers. These cover word matching at either end,
 * searches that skip literals and comments, whole-word replacement, splitting, bracket matching,
 * literal checks, and expression bounds by operator precedence. By default, // comments, 'x' char
 * literals and backslash escapes are honoured. _g328._g332 switches to VB rules and _g328._g333
 * switches back. InVbMode does both around a call inside try/finally, so a failing call cannot
 * leave VB rules on for later tests.
 */
using Xunit;

public class TextHelperTests
{
	private static T InVbMode<T>(System.Func<T> action)
	{
		_g328._g332();
		try
		{
			return action();
		}
		finally
		{
			_g328._g333();
		}
	}

	/// <summary>
	/// Row by row: leading blanks match only with skipBlanks; "#IF" matches "#If" only when case is
	/// ignored; "get" starts "getX" but is not a whole word there.
	/// </summary>
	[Theory]
	[InlineData("  End If", "End If", true, false, true, true)]
	[InlineData("  End If", "End If", false, false, true, false)]
	[InlineData("#If X", "#IF", true, true, false, true)]
	[InlineData("#If X", "#IF", true, true, true, false)]
	[InlineData("getX", "get", false, false, true, true)]
	[InlineData("getX", "get", false, true, true, false)]
	public void StartsWithWordHonoursItsFlags(string text, string word, bool skipBlanks, bool wholeWord, bool caseSensitive, bool expected)
	{
		Assert.Equal(expected, Copyright_LorriVik_g3781._g3812(text, 0, word, skipBlanks, wholeWord, caseSensitive));
	}

	/// <summary>
	/// With endIndex 8 in "New With {", the blank at 8 is skipped and "With" ends at 7. NotTrue
	/// does not end with the whole word True.
	/// </summary>
	[Theory]
	[InlineData("#Const D = True  ", -1, "= TRUE", true, true, false, true)]
	[InlineData("#Const D = True  ", -1, "= TRUE", false, true, false, false)]
	[InlineData("x = NotTrue", -1, "True", false, true, true, false)]
	[InlineData("New With {", 8, "With", true, false, true, true)]
	public void EndsWithWordHonoursItsFlags(string text, int endIndex, string word, bool skipBlanks, bool wholeWord, bool caseSensitive, bool expected)
	{
		Assert.Equal(expected, Copyright_LorriVik_g3781._g3813(text, endIndex, word, skipBlanks, wholeWord, caseSensitive));
	}

	/// <summary>
	/// In the first row, the := inside the string literal is skipped, and the search finds the one
	/// at index 10 after x. In VB mode, a doubled quote stays inside the literal and ' starts a
	/// comment.
	/// </summary>
	[Theory]
	[InlineData("f(\"a:=\", x:=1)", ":=", false, 10)]
	[InlineData("x = 1 // y := 2", ":=", false, -1)]
	[InlineData("c = 'x' + x", "x", false, 10)]
	[InlineData("s = \"a\\\"x\" + x", "x", false, 13)]
	[InlineData("x = \"it\"\"s\" ' Like", "Like", true, -1)]
	[InlineData("If a Like \"\"\"Like\" Then", "Like", true, 5)]
	public void SearchesSkipLiteralsAndCommentsOfTheMode(string text, string word, bool vb, int expected)
	{
		int index = vb ? InVbMode(() => Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(text, word, 0, true)) : Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(text, word, 0, true);
		Assert.Equal(expected, index);
	}

	/// <summary>
	/// ValueX is never touched because only whole words change. Ignoring case also replaces value.
	/// The quoted "b" is kept. A replacement that contains the word is not replaced again.
	/// </summary>
	[Theory]
	[InlineData("x = Value + ValueX + value", "Value", "v", true, true, "x = v + ValueX + value")]
	[InlineData("x = Value + ValueX + value", "Value", "v", true, false, "x = v + ValueX + v")]
	[InlineData("a = b = \"b\"", "b", "c", false, true, "a = c = \"b\"")]
	[InlineData("Private x, Private y", "Private", "Private Shared", true, true, "Private Shared x, Private Shared y")]
	public void ReplaceWordReplacesWholeWordsInCode(string text, string word, string replacement, bool replaceAll, bool caseSensitive, string expected)
	{
		Assert.Equal(expected, Copyright_LorriVik_g3781._g3830(text, word, replacement, replaceAll, caseSensitive));
	}

	[Fact]
	public void LeftwardCharSearchStopsAtTheStart()
	{
		string line = "a.b(\"x.y\").c";
		var found = new System.Collections.Generic.List<int>();
		int index = line.Length;
		// Each search starts at index-1 and moves left. The dot at 6, inside the literal, is
		// skipped, so the results are 10 and then 1; -1 from the start ends the loop.
		while ((index = Copyright_LorriVik_g3781._g3839(line, '.', index - 1)) > -1)
			found.Add(index);
		Assert.Equal(new[] { 10, 1 }, found);
	}

	[Fact]
	public void SplitLinesAcceptsEveryLineEnd()
	{
		// CR, CRLF and LF each end a line; the empty entry comes from the two LFs in a row.
		Assert.Equal(new[] { "a", "b", "c", "", "d" }, Copyright_LorriVik_g3781._g3808("a\rb\r\nc\n\nd"));
	}

	[Fact]
	public void SplitKeepsBracketsAndLiteralsTogether()
	{
		// Commas inside parentheses, braces or quotes do not split, and each piece keeps its
		// leading blank.
		Assert.Equal(new[] { "a", " f(b,c)", " \"x,y\"", " {1, 2}" }, Copyright_LorriVik_g3781._g3832("a, f(b,c), \"x,y\", {1, 2}", ',', false));
	}

	/// <summary>
	/// The result is the index of the bracket that closes the one at open, or -1 if it is never
	/// closed. In f(")", x), the ) at 3 inside the literal is skipped and 8 is found.
	/// </summary>
	[Theory]
	[InlineData("f(a,(b))", 1, 7)]
	[InlineData("f(\")\", x)", 1, 8)]
	[InlineData("{a, {b}} + c", 0, 7)]
	[InlineData("f(a", 1, -1)]
	public void MatchingCloseBracketSkipsNestingAndLiterals(string text, int open, int expected)
	{
		Assert.Equal(expected, _g373.Copyright_LorriVik_g381(text, open));
	}

	[Fact]
	public void OtherBracketSearches()
	{
		// This goes back from the closing bracket at 6 to its opening at 4; in b) there is no
		// opening bracket, so -1.
		Assert.Equal(4, _g373.Copyright_LorriVik_g386("x(a)(b)", 6));
		Assert.Equal(-1, _g373.Copyright_LorriVik_g386("b)", 1));
		// Angle brackets nest: the < at 4 in List<Map<K,V>> is closed by the final > at 13.
		Assert.Equal(13, _g373._g403("List<Map<K,V>>", 4));
		Assert.Equal("a,(b)", _g373._g378("f(a,(b))", 1));
		// Tells whether the index lies inside brackets of the given kind: the { at 5 is outside
		// f(a), and the { at 4 is inside the outer braces.
		Assert.True(_g373._g392("f(a:=1)", 3, BracketType.Round));
		Assert.False(_g373._g392("f(a) {", 5, BracketType.Round));
		Assert.True(_g373._g392("{1, {2}}", 4, BracketType.Curly));
	}

	/// <summary>
	/// The // inside a URL literal and the ' inside a VB string do not start comments. The code
	/// part loses its trailing blanks, and the comment text keeps its leading blank without the
	/// marker.
	/// </summary>
	[Theory]
	[InlineData("  x = 1 // set", false, "  x = 1", " set")]
	[InlineData("s = \"http://x\" // c", false, "s = \"http://x\"", " c")]
	[InlineData("s = \"http://x\"", false, "s = \"http://x\"", "")]
	[InlineData("x = \"it's\" ' note", true, "x = \"it's\"", " note")]
	public void SplitCommentCutsTheTrailingComment(string line, bool vb, string expectedLine, string expectedComment)
	{
		string comment;
		if (vb)
			_g328._g332();
		try
		{
			_g328._g337(ref line, out comment);
		}
		finally
		{
			_g328._g333();
		}
		Assert.Equal(expectedLine, line);
		Assert.Equal(expectedComment, comment);
	}

	/// <summary>
	/// A one-character string counts both as a string and as a char; two literals joined by &amp;
	/// count as neither.
	/// </summary>
	[Theory]
	[InlineData("\"a\"", true, true)]
	[InlineData("\"a\"c", false, true)]
	[InlineData("\"\\\"\"c", false, true)]
	[InlineData("\"ab\"", true, false)]
	[InlineData("\"a\" & \"b\"", false, false)]
	public void LiteralTests(string expression, bool isString, bool isChar)
	{
		Assert.Equal(isString, Copyright_LorriVik_g3781._g3817(expression));
		Assert.Equal(isChar, Copyright_LorriVik_g3781._g3815(expression));
	}

	/// <summary>
	/// Char literals in VB form become Java ones, and an apostrophe gets a backslash escape. The
	/// "a"c inside the trailing comment is left as it is.
	/// </summary>
	[Theory]
	[InlineData("if (c == \"a\"c)", "if (c == 'a')")]
	[InlineData("x = \"\\\"\"C + \"'\"c", "x = '\"' + '\\''")]
	[InlineData("s.split(\"\\t\"c)", "s.split('\\t')")]
	[InlineData("x = \"ab\" + \"c\" + cc // \"a\"c", "x = \"ab\" + \"c\" + cc // \"a\"c")]
	public void VbCharLiteralsBecomeJavaCharLiterals(string line, string expected)
	{
		_g3062.Copyright_LorriVik_g3091(ref line);
		Assert.Equal(expected, line);
	}

	[Fact]
	public void NextLineSearchesPassOverBlankDirectiveAndCommentLines()
	{
		var lines = new System.Collections.Generic.List<string> { "", "#if X", "  // c", "x" };
		// _g3113 stops at the directive at 1. _g3115 also passes directives and stops at the
		// comment at 2, unless its flag lets it reach x at 3. Starting past the end gives -1.
		Assert.Equal(1, _g3062._g3113(lines, 0));
		Assert.Equal(2, _g3062._g3115(lines, 0, false));
		Assert.Equal(3, _g3062._g3115(lines, 0, true));
		Assert.Equal(-1, _g3062._g3115(lines, 4, true));
	}

	/// <summary>
	/// Each result starts at the given index and stops at the first top-level operator looser than
	/// the level, or at a top-level comma. The comma inside the string literal does not count. The
	/// initializer braces after new Foo(1) belong to the expression.
	/// </summary>
	[Theory]
	[InlineData("x = a + b.c(1), d", 2, (int)OperatorPrecedence.None, "a + b.c(1)")]
	[InlineData("x = a + b", 2, (int)OperatorPrecedence.UnaryOps, "a")]
	[InlineData("x = -a * \"b, c\" + d", 2, (int)OperatorPrecedence.MultiplicativeOrHigher, "-a * \"b, c\"")]
	[InlineData("<T>.Item(1) + 2", 3, (int)OperatorPrecedence.UnaryOps, "Item(1)")]
	[InlineData("y = new Foo(1) {2} + 1", 2, (int)OperatorPrecedence.UnaryOps, "new Foo(1) {2}")]
	public void FollowingExpressionStopsAtLooserOperators(string text, int index, int level, string expected)
	{
		// The expression comes back with its leading blank, hence Trim.
		Assert.Equal(expected, _g3062.Copyright_LorriVik_g3126(text, index, (OperatorPrecedence)level).Trim());
	}

	/// <summary>
	/// Goes left from the index. The unclosed "f(" bounds the None case, while the == stops the
	/// AdditiveOrHigher case at d. Right after "=", the result is empty.
	/// </summary>
	[Theory]
	[InlineData("a.b(1) == c", 7, (int)OperatorPrecedence.None, "a.b(1)")]
	[InlineData("f(a, b + c == d", 15, (int)OperatorPrecedence.None, "b + c == d")]
	[InlineData("f(a, b + c == d", 15, (int)OperatorPrecedence.AdditiveOrHigher, "d")]
	[InlineData("x = \"a + b\" + !y.z[0]", 22, (int)OperatorPrecedence.None, "\"a + b\" + !y.z[0]")]
	[InlineData("Dim a() = {", 10, (int)OperatorPrecedence.None, "")]
	public void PrecedingExpressionStopsAtLooserOperators(string text, int index, int level, string expected)
	{
		Assert.Equal(expected, _g3062._g3125(text, index, (OperatorPrecedence)level));
	}

	[Theory]
	[InlineData("a + b", true)]
	[InlineData("c ? a : b", true)]
	[InlineData("f(a + b)[0]", false)]
	[InlineData("-x", false)]
	[InlineData("\"a + b\"", false)]
	[InlineData("new Foo(1)", false)]
	public void NeedsParenthesesForMoreThanOneOperand(string expression, bool expected)
	{
		// True only for a top-level binary or conditional operator; a call with an index, a unary
		// minus, a literal and a new expression need no parentheses.
		Assert.Equal(expected, _g3062._g3137(expression));
	}

	[Fact]
	public void TypeAndRankHelpers()
	{
		// Splits a VB type into its name, its Of list and its array brackets.
		_g3062.Copyright_LorriVik_g3101("List(Of Integer)()", out string name, out string typeParams, out string brackets);
		Assert.Equal(new[] { "List", "(Of Integer)", "()" }, new[] { name, typeParams, brackets });
		_g3062.Copyright_LorriVik_g3101("Integer(,)", out name, out typeParams, out brackets);
		Assert.Equal(new[] { "Integer", "", "(,)" }, new[] { name, typeParams, brackets });
		// Both (,) and (1)() mean two dimensions, so each gives [][].
		Assert.Equal("[][]", _g3062._g3139("(,)"));
		Assert.Equal("[][]", _g3062._g3139("(1)()"));
		Assert.Equal("StringBuilder", _g3062._g3109("System.Text.StringBuilder"));
		// Outer parentheses go only when they wrap the whole expression: both pairs around x + 1
		// are removed, while (a) + (b) is kept.
		Assert.Equal("x + 1", _g3062.Copyright_LorriVik_g3136("((x + 1))"));
		Assert.Equal("(a) + (b)", _g3062.Copyright_LorriVik_g3136("(a) + (b)"));
	}

	[Fact]
	public void ConditionalSplitFindsTheTopLevelBranches()
	{
		// Only the top-level ? and : count. The parenthesised conditional is the false part
		// starting at 8. Unbracketed, b ? d : e binds to the true part. Inside f(...) nothing is
		// top-level, so false.
		Assert.True(_g3062._g3095("c ? a : (b ? d : e)", out int truePos, out string truePart, out int falsePos, out string falsePart));
		Assert.Equal((4, "a", 8, "(b ? d : e)"), (truePos, truePart, falsePos, falsePart));
		Assert.True(_g3062._g3095("c ? b ? d : e : f", out _, out truePart, out _, out falsePart));
		Assert.Equal(("b ? d : e", "f"), (truePart, falsePart));
		Assert.False(_g3062._g3095("f(c ? a : b)", out _, out _, out _, out _));
	}

	[Fact]
	public void OperatorsNextToAName()
	{
		// The operator after the name at 1 is read; == is binary, while a single = is reported as
		// not binary.
		Assert.Equal("==", _g3062._g3123("x == 5", 1, out bool isBinary));
		Assert.True(isBinary);
		Assert.Equal("=", _g3062._g3123("x = 5", 1, out isBinary));
		Assert.False(isBinary);
		// Reading the operator before index 4 gives "+" here, but an opening bracket or a single =
		// gives "".
		Assert.Equal("+", _g3062._g3122("5 + x", 4));
		Assert.Equal("", _g3062._g3122("f(x", 2));
		Assert.Equal("", _g3062._g3122("y = x", 4));
	}

	[Fact]
	public void BlankRunsCollapseOutsideLiterals()
	{
		// Runs of blanks shrink to one and trailing blanks go. The leading indentation and the
		// blanks inside the literal stay.
		Assert.Equal("  #Const X = \"a  b\"", _g3062._g3124("  #Const  X  =   \"a  b\"  "));
	}

	[Fact]
	public void ByRefTemporariesGoAroundTheLine()
	{
		var output = new System.Text.StringBuilder("x = 1;");
		var lines = new System.Collections.Generic.List<string> { "  Foo(b)", "  y = 2" };
		string line = lines[0];
		bool added = false, moved = false;
		// The temporary declaration is appended to output on a new line with the line's
		// indentation. _g3146 then inserts the write-back after the line, indented the same, and
		// leaves moved false.
		_g3062._g3145(ref line, EnclosingBlockType.NoBlock, output, "T t = new T(b);", lines, 0, ref added, out bool altered, "");
		_g3062.Copyright_LorriVik_g3146(ref line, EnclosingBlockType.NoBlock, lines, 0, "b = t.v", ref moved, true);
		Assert.Equal("x = 1;\r\n  T t = new T(b);", output.ToString());
		Assert.Equal(new[] { "  Foo(b)", "  b = t.v", "  y = 2" }, lines);
		Assert.False(moved);

		// A line that follows a closing brace gets the brace before the temporary.
		added = true;
		// Because added was true, a closing brace is written before the new temporary, and added
		// is reset to false.
		_g3062._g3145(ref line, EnclosingBlockType.NoBlock, output, "U u = new U(c);", lines, 0, ref added, out altered, "");
		Assert.Equal("x = 1;\r\n  T t = new T(b);\r\n  }\r\n  U u = new U(c);", output.ToString());
		Assert.False(added);

		lines = new System.Collections.Generic.List<string> { "If Foo(b) Then", "    y = 2" };
		line = lines[0];
		// For an If line, the write-back goes into the block at the body's indentation, "    ",
		// and moved becomes true.
		_g3062.Copyright_LorriVik_g3146(ref line, EnclosingBlockType.IfBlock, lines, 0, "b = t.v", ref moved, true);
		Assert.Equal("    b = t.v", lines[1]);
		Assert.True(moved);
	}

	[Theory]
	[InlineData("x = new Foo(a(1)).Bar()", true, 16)]
	[InlineData("f(new Foo(1), x.y)", false, 11)]
	public void ObjectCreationFollowedByMemberAccess(string line, bool expected, int end)
	{
		int newIndex = line.IndexOf("new");
		int paren = line.IndexOf('(', newIndex);
		// Both rows report the creation's span, starting at new and ending at its closing
		// parenthesis, 16 or 11. The result is true only when member access follows, and a comma
		// after it gives false.
		Assert.Equal(expected, _g3062._g3118(ref line, ref newIndex, ref paren, out int start, out int creationEnd));
		Assert.Equal((newIndex, end), (start, creationEnd));
	}
}
