/*
 * Checks, with xUnit theories, the line rewrites the converter is expected to make to VB
 * expressions. These cover numeric literal suffixes turned into Java forms, the sorting of numeric
 * literal text by type, VB character constants turned into Java escapes, adjacent string literals
 * joined, and file-system calls turned into java.io.File calls. Each test passes a line by ref to
 * a static member of _g2837 or _g4292 and compares the line as rewritten.
 */
using Xunit;

public class ExpressionTests
{
	[Theory]
	[InlineData("x = 5S + 3I", "x = 5 + 3")]
	[InlineData("y = 2.5R * 1.5F", "y = 2.5D * 1.5F")]
	[InlineData("z = 7UL + 1L + 4UI", "z = 7 + 1L + 4")]
	[InlineData("d = 1.25D", "d = new java.math.BigDecimal(\"1.25\")")]
	[InlineData("s = \"5S\" + a1S", "s = \"5S\" + a1S")]
	public void VbLiteralSuffixesBecomeJavas(string line, string expected)
	{
		// The line is rewritten in place. The last row expects suffix-like text inside quotes, and
		// a suffix attached to an identifier such as a1S, to be left alone.
		_g2837._g2870(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("42", true, "Int", false)]
	[InlineData("-1.5", true, "Double", true)]
	[InlineData("3000000000", true, "Long", false)]
	[InlineData("2US", true, "UnsignedShort", false)]
	[InlineData("1E3F", true, "Float", true)]
	[InlineData("x1", false, "None", false)]
	public void NumericLiteralsTellTheirType(string text, bool isLiteral, string typeName, bool floatingPointNotation)
	{
		// The out type is compared by its enum name, so renaming a PrimitiveTypeCode member breaks
		// these rows.
		Assert.Equal(isLiteral, _g2837.ElvaLin_g2841(text, out PrimitiveTypeCode type, out bool notation));
		Assert.Equal(typeName, type.ToString());
		Assert.Equal(floatingPointNotation, notation);
	}

	[Theory]
	[InlineData("10", true, false)]
	[InlineData("1.5F", false, true)]
	[InlineData("-3", false, false)]
	public void PlainAndSuffixedLiteralsAreTold(string text, bool plain, bool suffixed)
	{
		// In these rows _g2838 is true only for the unsigned plain integer, and the one-argument
		// ElvaLin_g2841 only for the suffixed literal.
		Assert.Equal(plain, _g2837._g2838(text));
		Assert.Equal(suffixed, _g2837.ElvaLin_g2841(text));
	}

	[Theory]
	[InlineData("s = \"a\" & vbCrLf & ControlChars.Tab", "s = \"a\" & \"\\r\\n\" & \"\\t\"")]
	[InlineData("s = \"vbCrLf\"", "s = \"vbCrLf\"")]
	public void VbCharacterConstantsBecomeJavaLiterals(string line, string expected)
	{
		_g4292._g4324(ref line);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("s = \"a\" + \"\\r\\n\";", "s = \"a\\r\\n\";")]
	[InlineData("s = x.y(\"a\" + \"\\t\" + \"c\")", "s = x.y(\"a\\t\" + \"c\")")]
	[InlineData("s = \"a\" + \"b\".length()", "s = \"a\" + \"b\".length()")]
	public void AddedStringLiteralsAreJoined(string line, string expected)
	{
		// The third row expects no join when the right operand is followed by a member access such
		// as .length().
		_g4292._g4335(ref line);
		Assert.Equal(expected, line);
	}

	[Fact]
	public void FileSystemCallsBecomeFileCalls()
	{
		string line = "If My.Computer.FileSystem.FileExists(path) Then";
		_g4292._g4333(ref line, DeclarationLineType.Other, false);
		Assert.Equal("If new java.io.File(path).isFile() Then", line);
	}
}
