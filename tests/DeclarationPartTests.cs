/*
 * Tests helpers that work on parts of a declaration: attribute blocks and the attribute state kept
 * between lines, bracket-escaped names, package-name lowering, deep copies of stacks, recording of
 * type names, and casts of object values. Several of these helpers keep static state, such as
 * registered package names and recorded type names, so those tests first register data and then
 * check how it is applied.
 */
using System.Collections.Generic;
using Xunit;

public class DeclarationPartTests
{
	[Fact]
	public void AttributeBlocksAreTakenFromTheStartOfTheLine()
	{
		string line = "\t<Serializable()> <Obsolete(\"x > y\")> Public Class A";
		List<string> blocks;
		// Blocks are taken from the start of the line one after another. A ">" inside a quoted
		// argument does not end a block, and the indentation in front of the first block stays on
		// the line.
		_g362._g363(ref line, out blocks);
		Assert.Equal(new[] { "<Serializable()>", "<Obsolete(\"x > y\")>" }, blocks);
		Assert.Equal("\tPublic Class A", line);
	}

	[Theory]
	[InlineData("System.Runtime.InteropServices.DllImport(\"kernel32\", EntryPoint:=\"AA\")", true, "kernel32")]
	[InlineData("ObsoleteAttribute", true, "")]
	[InlineData("ComVisible(True)", false, "")]
	public void KnownAttributesAreTakenIn(string attribute, bool known, string library)
	{
		_g4693 attributes = new _g4693();
		// An attribute is recognised with or without its namespace and its Attribute suffix. The
		// library of a DllImport is the first quoted argument, and it stays empty for other
		// attributes.
		Assert.Equal(known, attributes._g728(attribute));
		Assert.Equal(library, attributes._g725);
	}

	[Fact]
	public void ANewLineKeepsSerializableAndTheLibraryButDropsTheRest()
	{
		_g4693 attributes = new _g4693();
		attributes._g728("Serializable");
		attributes._g728("DllImport(\"user32\")");
		attributes._g728("Obsolete");
		attributes._g727("ComVisible(True)");
		// Starting a new line keeps the serializable flag and the DllImport library, but clears
		// the obsolete flag and the text gathered for attributes that are not recognised.
		attributes._g4697();
		Assert.True(attributes.Copyright_LorriVik_g721);
		Assert.Equal("user32", attributes._g725);
		Assert.False(attributes._g720);
		Assert.Equal("", attributes.Copyright_LorriVik_g726);
	}

	[Theory]
	[InlineData("[Stop]()", "Stop()")]
	[InlineData("x = a.[Error]", "x = a.Error")]
	[InlineData("x[i] = y[0]", "x[i] = y[0]")]
	[InlineData("int[] a", "int[] a")]
	public void EscapedNamesLoseTheirBracketsButArrayBracketsStay(string line, string expected)
	{
		// Brackets are removed only where they escape a name, either at the start of a statement
		// or after a dot. Indexing brackets and array-type brackets are left as they are.
		_g2643._g2677(ref line);
		Assert.Equal(expected, line);
	}

	[Fact]
	public void PackageNamesAreLoweredOnlyAsWholeQualifiers()
	{
		_g2499._g2508("Acme.Tools");
		string line = "package Acme.Tools; Acme.Tools.X y; Acme.ToolsX z;";
		// The registered name is lowered only where it is a whole qualifier, ending before ";" or
		// ".", so "Acme.ToolsX" keeps its case.
		_g2499._g2509(ref line);
		Assert.Equal("package acme.tools; acme.tools.X y; Acme.ToolsX z;", line);
	}

	[Fact]
	public void ACopiedStackKeepsItsOrderAndCopiesItsItems()
	{
		Stack<List<int>> stack = new Stack<List<int>>();
		stack.Push(new List<int> { 1 });
		stack.Push(new List<int> { 2 });
		// The copy keeps the push order, so 2 is still on top, and each item is passed through the
		// given function, so the copy holds new lists rather than the same ones. A null stack
		// gives null.
		Stack<List<int>> copy = _g997.Copyright_LorriVik_g791(stack, item => new List<int>(item));
		Assert.Equal(2, copy.Pop()[0]);
		Assert.NotSame(stack.Peek(), copy.Peek());
		Assert.Null(_g997.Copyright_LorriVik_g791<int>((List<int>)null));
	}

	[Fact]
	public void TypeNamesOfConvertedTypesAreRecordedWithoutPackageOrArguments()
	{
		// The package and the type arguments are stripped, and each class name inside them,
		// including the element type of an array argument, is recorded. Primitive types such as
		// int are not recorded.
		_g320._g323("java.util.HashMap<String, Foo[]>");
		Assert.Contains("HashMap", _g320._g321);
		Assert.Contains("Foo", _g320._g321);
		_g320._g323("int");
		Assert.DoesNotContain("int", _g320._g321);
	}

	[Theory]
	[InlineData("o", "Foo", "(Foo)o")]
	[InlineData("a.b(1)", "java.util.ArrayList<Integer>", "(java.util.ArrayList<Integer>)a.b(1)")]
	[InlineData("x ?? y", "Foo", "(Foo)(x ?? y)")]
	public void ObjectValuesAreCastToTheirTarget(string value, string type, string expected)
	{
		// A value with a top-level operator is put in parentheses before it is cast, while a call
		// chain is not. No cast is added, and changed stays false, when the target is Object.
		Assert.Equal(expected, _g4380._g4467(value, type, PrimitiveTypeCode.None, out bool changed));
		Assert.True(changed);
		_g4380._g4467(value, "Object", PrimitiveTypeCode.Object, out changed);
		Assert.False(changed);
	}

	[Theory]
	[InlineData("x + 1", true)]
	[InlineData("f(a + b)", false)]
	[InlineData("-x", false)]
	public void TopLevelArithmeticIsTold(string value, bool arithmetic)
	{
		// Only an operator outside any parentheses counts. An operator inside call arguments does
		// not, and neither does a leading unary minus.
		Assert.Equal(arithmetic, _g4380.ElvaLin_g136(value));
	}
}
