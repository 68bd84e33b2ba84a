/*
 * Checks the HelperClasses registry. ResetNeeded clears the marks, SetNeeded marks a helper, and
 * GetNeededToPrepend or AddNeededHelpers emit the marked helpers as text or as .java files. The
 * expected helper text is the tail of a sample's Java target from its package line onward, so
 * samples and helpers must stay in step.
 */
using ExtensionMethods;
using Xunit;

public class HelperClassTests
{
	private static string SampleTail(Sample sample)
	{
		Samples.GetSourceAndTarget(sample, out string source, out string target);
		// Line ends are reduced to LF on both sides so that CR, LF and CRLF compare equal.
		target = target.Replace("\r\n", "\n").Replace("\r", "\n");
		int start = target.IndexOf("package examplesoft;");
		return target.Substring(start);
	}

	[Theory]
	[InlineData("RefObject", Sample.UnmanagedDLLAccess)]
	[InlineData("FloatingPointToIntegerHelper", Sample.TypeComparisonAndCasting)]
	public void ANeededHelperIsAppendedOnceWithTheTextTheSamplesShow(string helperName, Sample sample)
	{
		HelperClassType helper = (HelperClassType)System.Enum.Parse(typeof(HelperClassType), helperName);
		HelperClasses.ResetNeeded();
		HelperClasses.SetNeeded(helper);
		string text = "";
		HelperClasses.GetNeededToPrepend(ref text);
		Assert.StartsWith("\r\n\r\n// Helper class added by " + App.ProductName + ":\r\n\r\n", text);
		Assert.EndsWith(SampleTail(sample), text.Replace("\r\n", "\n"));

		string again = "";
		// A second call is expected to append nothing, so emitting a helper clears its mark.
		HelperClasses.GetNeededToPrepend(ref again);
		Assert.Equal("", again);
	}

	[Fact]
	public void AHelperWithoutSourceIsNeverAppended()
	{
		HelperClasses.ResetNeeded();
		HelperClasses.SetNeeded(HelperClassType.DateHelper);
		// DateHelper is expected not to count as needed even after SetNeeded.
		Assert.False(HelperClasses.AnyNeeded);
	}

	[Fact]
	public void AHelperFileIsNamedAfterItsClass()
	{
		string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
		HelperClasses.ResetNeeded();
		HelperClasses.SetNeeded(HelperClassType.RefObject);
		HelperClasses.AddNeededHelpers(folder);
		string file = System.IO.Path.Combine(folder, "RefObject.java");
		Assert.Contains("class RefObject", System.IO.File.ReadAllText(file));
		System.IO.Directory.Delete(folder, true);
	}
}
