/*
 * Tests the conversion notes kept in _g2762's static state. App._g0 holds the original line.
 * _g2777 clears the pending notes, _g2785 queues a note kind, and Written takes the pending notes
 * out as text through _g2778. Because that state is shared between tests, a test calls _g2777
 * before it expects exact output.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;

public class NoteTests
{
	/// <summary>
	/// Rebuilds a note heading: with a product name of Conv, category "TASK" and text "x:", it
	/// gives "// CONV TASK: x:".
	/// </summary>
	private static string Heading(string category, string text)
	{
		return "// " + App.ProductName.ToUpper() + " " + category + ": " + text;
	}

	/// <summary>
	/// Reading the notes empties them, so a second call right after the first returns "".
	/// </summary>
	private static string Written()
	{
		StringBuilder output = new StringBuilder();
		_g2762._g2778(output);
		return output.ToString();
	}

	[Fact]
	public void ANoteIsWrittenOnceWithItsOriginalLineWhenItsEntryAsksForIt()
	{
		// The original line is set with a leading tab, but the expected ORIGINAL LINE text has no
		// tab, so it is trimmed when written.
		App._g0 = "\tExit Try";
		_g2762._g2777();
		// Queuing the same kind twice still writes a single note.
		_g2762._g2785(ConversionNoteKind.ExitTry);
		_g2762._g2785(ConversionNoteKind.ExitTry);
		Assert.Equal("\r\n" + Heading("WARNING", "'Exit Try' statements have no equivalent in Java, so it has been replaced with a labelled break statement:") + "\r\n// ORIGINAL LINE: Exit Try", Written());
		Assert.Equal("", Written());
	}

	[Fact]
	public void ANoteWithoutOriginalLineAndTheOriginalLineAloneForTheCasesOfAConvertedSelect()
	{
		App._g0 = "Case 1 To 2";
		_g2762._g2777();
		_g2762._g2785(ConversionNoteKind.EventsNotAvailable);
		// EventsNotAvailable writes no original line of its own; the ORIGINAL LINE in the expected
		// text comes from _g2790.
		_g2762._g2790();
		Assert.Equal("\r\n" + Heading("TASK", "Events are not available in Java:") + "\r\n// ORIGINAL LINE: Case 1 To 2", Written());
	}

	/// <summary>
	/// "Any" is reported as an array element type and as a generic argument, but not as a variable,
	/// an argument or a method name.
	/// </summary>
	[Theory]
	[InlineData("\tVariant v = null;", true)]
	[InlineData("Currency", true)]
	[InlineData("private static native int F(Any[] x);", true)]
	[InlineData("private static native int G(examplesoft.RefObject<Any> x);", true)]
	[InlineData("int Any = 1;", false)]
	[InlineData("f(a, Any, b);", false)]
	[InlineData("var b = lst.Any((x) -> x > 1);", false)]
	public void AVb6TypeInAConvertedLineIsReported(string line, bool reported)
	{
		_g2762._g2777();
		_g1199._g1328(line);
		Assert.Equal(reported, Written().Contains("VB6"));
	}

	[Fact]
	public void ClearingDropsTheNotesOfThePreviousLine()
	{
		_g2762._g2785(ConversionNoteKind.NoGoto);
		_g2762._g2777();
		Assert.Equal("", Written());
	}

	[Theory]
	[InlineData(ConversionNoteKind.SelectCase, true)]
	[InlineData(ConversionNoteKind.RightShiftNotReplaced, true)]
	[InlineData(ConversionNoteKind.StackIndexing, false)]
	[InlineData(ConversionNoteKind.ExceptionVariablesOnlyDeclaredInCatch, true)]
	[InlineData(ConversionNoteKind.ForLoopEndingConditionTempVarCreated, true)]
	[InlineData(ConversionNoteKind.StepIncrementNotConfirmedPositiveOrNegative, true)]
	[InlineData(ConversionNoteKind.NoEquivalentToVBImplicitOnceOnlyVariableInitializationWithinLoops, true)]
	[InlineData(ConversionNoteKind.MyClassKeyword, true)]
	[InlineData(ConversionNoteKind.FormatSpecifierIsNotConverted, true)]
	[InlineData(ConversionNoteKind.NoEquivalentToLINQQuerySyntax, true)]
	[InlineData(ConversionNoteKind.OperatorOverloadNotConverted, true)]
	public void OnlyKindsWithATableEntryAreReported(ConversionNoteKind kind, bool reported)
	{
		// StackIndexing is the only kind in these rows that has no table entry.
		Assert.Equal(reported, _g2762._g2782(kind));
	}

	[Fact]
	public void ALoopStepOfUnknownSignIsNotedInTheConvertedSnippet()
	{
		string java = VBToJavaConverter.Conversion.Convert("Sub F(n As Integer, s As Integer)\r\nFor i As Integer = 1 To n Step s\r\nNext\r\nEnd Sub", true, "");
		List<string> lines = java.Split('\n').Select(line => line.Trim()).ToList();
		int note = lines.IndexOf(Heading("WARNING", "The step increment of the following loop was not confirmed to be positive or negative, so it was taken as positive:"));
		// If the heading were missing, IndexOf would give -1 and lines[0] would be compared
		// instead, so the test would still fail clearly.
		Assert.Equal("for (int i = 1; i <= n; i += s)", lines[note + 1]);
	}

	[Fact]
	public void TheHeadingAloneCanBeTakenForTextPlacedByTheCaller()
	{
		string text = "";
		// Only the heading goes into the ref string; the caller writes the text that follows it.
		_g2762._g2788(ref text, ConversionNoteKind.FormerlyVBStaticLocalVariables);
		Assert.Equal(Heading("NOTE", "These were formerly VB static local variables:"), text);
	}

	[Fact]
	public void AnErrorInAFragmentGoesToTheEnclosingLineAndAnErrorInALineIsNoted()
	{
		StringBuilder output = new StringBuilder();
		// Passing true rethrows the exception instead of writing it.
		Assert.Throws<System.InvalidOperationException>(() => _g2762._g2794(output, true, new System.InvalidOperationException()));
		App._g0 = "x = y";
		_g2762._g2777();
		// Passing false writes the error as a note that carries the current original line.
		_g2762._g2794(output, false, new System.InvalidOperationException());
		Assert.Contains("// ORIGINAL LINE: x = y", output.ToString());
	}
}
