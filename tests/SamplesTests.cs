/*
 * Checks that every Sample value except the EOF marker returns non-blank source code from
 * Samples.GetSourceAndTarget.
 */
using Xunit;

public class SamplesTests
{
	[Fact]
	public void EverySampleHasSourceCode()
	{
		foreach (VBToJavaConverter.Sample sample in System.Enum.GetValues(typeof(VBToJavaConverter.Sample)))
		{
			if (sample == VBToJavaConverter.Sample.EOF)
				continue;
			VBToJavaConverter.Samples.GetSourceAndTarget(sample.ToString(), out string source, out string target);
			Assert.False(string.IsNullOrWhiteSpace(source), sample.ToString());
		}
	}
}
