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
		Copyright_LorriVik_g4121 tracker = new Copyright_LorriVik_g4121();
		foreach (string block in blocks.Split(' '))
		{
			switch (block)
			{
				case "If": tracker._g3727(true); break;
				case "Try": tracker._g3727(false); break;
				case "ElseIf": tracker._g4127(false); break;
				case "Catch": tracker._g4127(false); break;
				case "Else": tracker._g4127(true); break;
				case "End": tracker._g4128(); break;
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
		Copyright_LorriVik_g4121 copy = tracker.Copyright_LorriVik_g791;
		tracker._g4127(true);
		tracker.Copyright_LorriVik_g4126 = false;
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
		Assert.Equal(expected, Copyright_LorriVik_g451._g457(new List<string>(lines), openLine));
	}

	[Fact]
	public void StackCopyKeepsOrderAndCopiesItems()
	{
		Stack<List<int>> stack = new Stack<List<int>>();
		stack.Push(new List<int> { 1 });
		stack.Push(new List<int> { 2 });
		Stack<List<int>> copy = _g997.Copyright_LorriVik_g791<List<int>>(stack, item => new List<int>(item));
		Assert.Equal(2, copy.Pop()[0]);
		Assert.NotSame(stack.Peek(), copy.Peek());
		Assert.Equal(1, copy.Peek()[0]);
	}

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
		scopes._g2939("Company.Product");
		Assert.True(scopes._g2954);
		scopes.Enter(new _g855._g858("Outer", null, TypeKind.ClassType, false));
		scopes.Enter(new _g855._g858("Inner", new List<string> { "T" }, TypeKind.DotNetStructType, false));
		scopes.Copyright_LorriVik_g881("Public Sub Swap(Of U, V As IComparable)(ByRef a As U)");
		Assert.Equal("Company.Product", scopes._g2948);
		Assert.Equal(TypeKind.DotNetStructType, scopes._g2935);
		Assert.True(scopes.IsTypeParameter("T"));
		Assert.True(scopes.IsTypeParameter("V"));
		scopes._g868();
		Assert.False(scopes.IsTypeParameter("V"));
		scopes._g2937();
		Assert.Equal("Company.Product.Outer", scopes.Copyright_LorriVik_g2951);
		Assert.Equal("Outer", scopes._g875);
	}

	[Theory]
	[InlineData("java.util.ArrayList<java.math.BigDecimal> x;", "ArrayList<BigDecimal> x;", "import java.util.*;\r\nimport java.math.*;")]
	[InlineData("java.lang.String s = \"java.util.List\";", "String s = \"java.util.List\";", "")]
	[InlineData("java.util.Map.Entry e;", "Map.Entry e;", "import java.util.*;")]
	[InlineData("examplesoft.RefObject<String> r;", "examplesoft.RefObject<String> r;", "")]
	public void ImportsShortenJavaNamesAndCollectTheirPackages(string line, string shortened, string header)
	{
		_g810 imports = new _g810();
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
		imports._g814(ref first);
		imports._g814(ref second);
		Assert.Equal("java.awt.List b;", second);
		Assert.Equal("import java.util.*;", imports.Copyright_LorriVik_g816(null));
	}

	[Theory]
	[InlineData("s = $\"a {x} b {{c}} 5%\"", "s = String.format(\"a %1$s b {c} 5%%\", x)")]
	[InlineData("s = $\"{f(1, \"}\")}\"", "s = String.format(\"%1$s\", f(1, \"}\"))")]
	public void InterpolatedStringsBecomeStringFormat(string line, string expected)
	{
		Copyright_LorriVik_g2746.Copyright_LorriVik_g2756(ref line, null, 0);
		Assert.Equal(expected, line);
	}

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
		string text = "a;\r\n\r\n  \r\n\r\nb;\r\n\r\nc;";
		_g3257._g3777(ref text);
		Assert.Equal("a;\r\n\r\nb;\r\n\r\nc;", text);
	}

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
		Copyright_LorriVik_g466._g467(ref line, "Shape");
		Assert.Equal("x = Shape.this.Size() + MyClassName", line);
	}
}
