/*
 * Checks the string rewrites that make VB call and property syntax valid Java. Each test hands a
 * method a line, sometimes with a start index or a predicate, and compares the rewritten line;
 * some also check an index the method moves to follow the edit. The predicates passed to
 * ParameterlessCalls decide which names count as methods, so those tests control the outcome
 * without a symbol table.
 */
using Xunit;

public class CallSyntaxTests
{
	/// <summary>
	/// With returnsCollection set, an existing "(0)" indexes the returned collection, so an empty
	/// argument list goes before it. With onlyOptional set, "(0)" is taken as the call's own
	/// arguments. A list that already has "(Of T)" is left as it is.
	/// </summary>
	[Theory]
	[InlineData("x = Total + 1", "Total", 4, false, false, false, "x = Total() + 1")]
	[InlineData("x = Items(0)", "Items", 4, true, false, false, "x = Items()(0)")]
	[InlineData("x = Find(0)", "Find", 4, true, false, true, "x = Find(0)")]
	[InlineData("x = Make(Of T)(1)", "Make", 4, true, true, false, "x = Make(Of T)(1)")]
	public void AddsTheMissingArgumentList(string code, string name, int start, bool returnsCollection, bool isGeneric, bool onlyOptional, string expected)
	{
		CallSyntax.AddParentheses(ref code, out bool _, name, start, returnsCollection, isGeneric, onlyOptional);
		Assert.Equal(expected, code);
	}

	/// <summary>
	/// end starts at 11, just past ")" in "y = Count()", and must end at 9 because the two removed
	/// characters come before it.
	/// </summary>
	[Fact]
	public void DropsTheEmptyListOfAFieldLikeProperty()
	{
		string code = "y = Count() + 2";
		int end = 11;
		CallSyntax.RemoveParentheses(ref code, "Count", 4, ref end);
		Assert.Equal("y = Count + 2", code);
		Assert.Equal(9, end);
	}

	/// <summary>
	/// The result is the index of the argument list's "(", after any type arguments. In "F(Of
	/// T)(a)" that is 7: "F" is 0 and "(Of T)" takes 1 to 6. In "F&lt;T&gt;(a)" it is 4. With no
	/// list the result is -1 and found is "".
	/// </summary>
	[Theory]
	[InlineData("F(1, 2)", 1, "")]
	[InlineData("F(Of T)(a)", 7, "(Of T)")]
	[InlineData("F<T>(a)", 4, "<T>")]
	[InlineData("F + 1", -1, "")]
	public void FindsTheArgumentList(string code, int open, string typeArguments)
	{
		Assert.Equal(open, CodeScanner.FindArgumentListStart(code, 0, "F", out string found));
		Assert.Equal(typeArguments, found);
	}

	/// <summary>
	/// A leading tab or a "} " before "while" still names the block. The same plain assignment
	/// gives NoBlock outside a lambda and OtherBlock inside one.
	/// </summary>
	[Theory]
	[InlineData("\tif (F(x))", false, "IfBlock")]
	[InlineData("} while (F(x))", false, "DoWhileBlock")]
	[InlineData("switch (F(x))", false, "SwitchBlock")]
	[InlineData("y = F(x)", false, "NoBlock")]
	[InlineData("y = F(x)", true, "OtherBlock")]
	public void TellsTheBlockHeader(string code, bool inLambda, string block)
	{
		Assert.Equal(block, CodeScanner.GetEnclosingBlock(code, inLambda).ToString());
	}
}

public class PropertyRewriterTests
{
	/// <summary>
	/// A compound assignment becomes a setter call whose value reads the property through its
	/// getter. A plain read becomes a getter call, including one inside a condition.
	/// </summary>
	[Theory]
	[InlineData("Item(i) = v", "Item", "setItem(i, v)")]
	[InlineData("Item(i) += 2", "Item", "setItem(i, getItem(i) + 2)")]
	[InlineData("Count = n + 1", "Count", "setCount(n + 1)")]
	[InlineData("x = Count + 1", "Count", "x = getCount() + 1")]
	[InlineData("if (Count == 2)", "Count", "if (getCount() == 2)")]
	public void WritesAccessorCalls(string code, string name, string expected)
	{
		int start = code.IndexOf(name);
		PropertyRewriter.RewriteAccess(ref code, name, _g2499.Copyright_LorriVik_g2521(name), "get" + name, start);
		Assert.Equal(expected, code);
	}
}

public class MemberCallFixerTests
{
	[Fact]
	public void AssignsArrayPropertyElementsThroughTheGetter()
	{
		// A setter call with an index and a value on an array property becomes an assignment to an
		// element of the array the getter returns.
		string code = "setValues(i, v + 1)";
		MemberCallFixer.RewriteArrayCall(ref code, "setValues", "Integer");
		Assert.Equal("getValues()[i] = v + 1", code);
	}

	[Fact]
	public void CallsASharedMethodThroughItsType()
	{
		string code = "x = Me.Total(1)";
		string qualifier = "Me";
		// start 4 is where "Me" begins, position 7 is the "T" of "Total", and end is the line's
		// length, 15.
		int start = 4, position = 7, end = 15;
		// The shared method is reached through the last segment of the owning type's name,
		// "Inner". Swapping the 2-character "Me" for the 5-character "Inner" moves position from 7
		// to 10.
		MemberCallFixer.QualifyStaticCall(ref code, "Total", true, "Outer.Inner", ref qualifier, ref start, ref position, ref end);
		Assert.Equal("x = Inner.Total(1)", code);
		Assert.Equal(10, position);
	}
}

public class DefaultValueRewriterTests
{
	/// <summary>
	/// "Nothing" or an empty argument list gets the type's default value, while an explicit
	/// argument is kept. end must follow the line's new length, so "setCount(Nothing)" moves it
	/// from 17 to 11.
	/// </summary>
	[Theory]
	[InlineData("setCount(Nothing)", "0", "setCount(0)")]
	[InlineData("setCount()", "0", "setCount(0)")]
	[InlineData("setCount(n)", "0", "setCount(n)")]
	[InlineData("setName(null)", "null", "setName(null)")]
	public void GivesNothingTheDefaultValue(string code, string defaultValue, string expected)
	{
		int end = code.Length;
		DefaultValueRewriter.AppendDefault(ref code, defaultValue, 0, ref end);
		Assert.Equal(expected, code);
		Assert.Equal(expected.Length, end);
	}

	/// <summary>
	/// Only these three names count as methods in the tests below.
	/// </summary>
	private static bool IsMethod(string name)
	{
		return name == "Rnd" || name == "Refresh" || name == "NextId";
	}

	/// <summary>
	/// A statement that is only a method name gets "()". An existing list, a name that is not a
	/// method, and an assignment are left unchanged.
	/// </summary>
	[Theory]
	[InlineData("\tRefresh", "\tRefresh()")]
	[InlineData("\tRefresh()", "\tRefresh()")]
	[InlineData("\tTotal", "\tTotal")]
	[InlineData("\tx = Rnd", "\tx = Rnd")]
	public void CallsAStatementThatIsOnlyAMethodName(string line, string expected)
	{
		ParameterlessCalls.AddToStatement(ref line, IsMethod);
		Assert.Equal(expected, line);
	}

	/// <summary>
	/// No "()" is added when the name already has arguments, is qualified ("o.Rnd"), is assigned
	/// to, sits in a string literal, follows New, or is the declared name. "==" is read as a
	/// comparison, not an assignment.
	/// </summary>
	[Theory]
	[InlineData("x = Rnd * 6 + NextId", false, "x = Rnd() * 6 + NextId()")]
	[InlineData("x = Rnd(1) + o.Rnd", false, "x = Rnd(1) + o.Rnd")]
	[InlineData("Rnd = 2", false, "Rnd = 2")]
	[InlineData("b = Rnd == 0", false, "b = Rnd() == 0")]
	[InlineData("s = \"Rnd\" & Rnd", false, "s = \"Rnd\" & Rnd()")]
	[InlineData("x = New Rnd", false, "x = New Rnd")]
	[InlineData("Dim Rnd As Integer = NextId", true, "Dim Rnd As Integer = NextId()")]
	[InlineData("Dim NextId As Integer", true, "Dim NextId As Integer")]
	public void CallsFunctionsReadByName(string line, bool isDeclaration, string expected)
	{
		ParameterlessCalls.AddToExpressions(ref line, isDeclaration, IsMethod);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("form.Refresh", "form.Refresh()")]
	[InlineData("x = a.Rnd.Length + other.Rnd", "x = a.Rnd().Length + other.Rnd")]
	[InlineData("a.Refresh(1)", "a.Refresh(1)")]
	[InlineData("a.Rnd = 1", "a.Rnd = 1")]
	public void CallsMembersOfTheirQualifier(string line, string expected)
	{
		// The predicate gets the qualifier as well as the member name, so "other.Rnd" stays
		// unchanged while "a.Rnd" becomes a call.
		ParameterlessCalls.AddToQualified(ref line, false, (qualifier, name) => qualifier != "other" && IsMethod(name));
		Assert.Equal(expected, line);
	}
}
