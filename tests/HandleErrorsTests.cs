/*
 * Checks how HandleErrors turns VB On Error GoTo handling into a try/catch on one instance, called
 * in order. Initialize scans a method's lines from a start index and inserts the start of a try.
 * ConvertOnErrorStatement rewrites each On Error line, and AppendCatchBlock writes the catch for a
 * handler label. With a single handler the catch breaks to the label directly. When a handler is
 * also switched off, a string variable named ActiveErrorHandler records the current one and a
 * switch in the catch picks the break.
 */
using System.Collections.Generic;
using System.Text;
using Xunit;

public class HandleErrorsTests
{
	/// <summary>
	/// Puts the body between a Sub header and End Sub, so the body starts at index 1, the index
	/// that Initialize is given.
	/// </summary>
	private static List<string> Method(params string[] body)
	{
		List<string> lines = new List<string> { "Public Sub A()" };
		lines.AddRange(body);
		lines.Add("End Sub");
		return lines;
	}

	[Fact]
	public void AHandlerSwitchedOffLaterIsReachedThroughTheActiveHandlerVariable()
	{
		List<string> lines = Method("\tOn Error GoTo ErrorHandler", "\t// main logic", "\tOn Error GoTo 0", "\tExit Sub", "ErrorHandler:", "\tExit Sub");
		HandleErrors handler = new HandleErrors();
		int insertIndex = 0;
		handler.Initialize(lines, 1, ref insertIndex, "\t", true);
		Assert.True(handler.IsActive);
		// The declaration, a blank line and Try are expected in front of the first body line.
		Assert.Equal(new[] { "\tDim ActiveErrorHandler As String", "", "\tTry" }, lines.GetRange(1, 3));

		string statement = "\tOn Error GoTo ErrorHandler";
		handler.ConvertOnErrorStatement(ref statement);
		Assert.Equal("\tActiveErrorHandler = \"ErrorHandler\";", statement);
		statement = "\tOn Error GoTo 0";
		handler.ConvertOnErrorStatement(ref statement);
		// Switching the handler off is expected to set the variable to null, which falls to the
		// default case and rethrows.
		Assert.Equal("\tActiveErrorHandler = null;", statement);

		StringBuilder output = new StringBuilder();
		handler.AppendCatchBlock(output, "ErrorHandler", out bool added);
		Assert.True(added);
		Assert.Equal("\r\n\t}\r\n\tcatch\r\n\t{\r\n\t\tswitch (ActiveErrorHandler)\r\n\t\t{\r\n\t\t\tcase \"ErrorHandler\":\r\n\t\t\t\tbreak ErrorHandler;\r\n\t\t\tdefault:\r\n\t\t\t\tthrow;\r\n\t\t}\r\n\t}", output.ToString());
	}

	[Fact]
	public void ASingleHandlerIsReachedDirectly()
	{
		List<string> lines = Method("\tOn Error GoTo Fail", "\tx = 1", "Fail:", "\tExit Sub");
		HandleErrors handler = new HandleErrors();
		int insertIndex = 0;
		handler.Initialize(lines, 1, ref insertIndex, "\t", true);
		Assert.Equal("\tTry", lines[1]);
		string statement = "\tOn Error GoTo Fail";
		handler.ConvertOnErrorStatement(ref statement);
		// With one handler the GoTo line is expected to become empty, since the catch breaks to
		// the label itself.
		Assert.Equal("", statement);
		StringBuilder output = new StringBuilder();
		handler.AppendCatchBlock(output, "Fail", out bool added);
		Assert.Equal("\r\n\t}\r\n\tcatch\r\n\t{\r\n\t\tbreak Fail;\r\n\t}", output.ToString());
	}

	[Fact]
	public void AHandlerLabelInsideABlockLeavesTheMethodUnconverted()
	{
		List<string> lines = Method("\tOn Error GoTo Fail", "\tIf a Then", "Fail:", "\tEnd If");
		HandleErrors handler = new HandleErrors();
		int insertIndex = 0;
		handler.Initialize(lines, 1, ref insertIndex, "\t", true);
		// With the label inside an If block, IsActive is expected to be false.
		Assert.False(handler.IsActive);
	}

	[Fact]
	public void AHandlerSetAgainAfterBeingSwitchedOffHasOneCase()
	{
		List<string> lines = Method("\tOn Error GoTo Fail", "\tOn Error GoTo 0", "\tOn Error GoTo Fail", "\tExit Sub", "Fail:", "\tExit Sub");
		HandleErrors handler = new HandleErrors();
		int insertIndex = 0;
		handler.Initialize(lines, 1, ref insertIndex, "\t", true);
		foreach (string setting in new[] { "\tOn Error GoTo Fail", "\tOn Error GoTo 0", "\tOn Error GoTo Fail" })
		{
			string statement = setting;
			handler.ConvertOnErrorStatement(ref statement);
		}
		StringBuilder output = new StringBuilder();
		handler.AppendCatchBlock(output, "Fail", out _);
		// Setting the same label a second time must not produce a second case in the switch.
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(output.ToString(), "case "));
	}
}
