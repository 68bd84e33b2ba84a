/*
 * Checks _g1902 and _g1810._g1811. _g1902 is expected to scan converted files for comments marked
 * with the product name and TASK, NOTE or WARNING. _g1810._g1811 pairs a source file with the
 * converted file of the same name.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

public class MessagesAndCompareTests
{
	private static string Note(string kind)
	{
		// Builds the marker line: the upper-cased product name, the kind, then the message text.
		return "// " + App.ProductName.ToUpper() + " " + kind + ": The 'On Error Resume Next' statement is not converted";
	}

	[Fact]
	public void TheWindowListsTheNotesLeftInTheConvertedFiles()
	{
		string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(folder);
		string withNotes = Path.Combine(folder, "A.java"), withoutNotes = Path.Combine(folder, "B.java");
		File.WriteAllLines(withNotes, new[] { "public class A", "{", "\t" + Note("TASK"), "\tint x = 1; " + Note("WARNING"), "\t// an ordinary comment", "}" });
		File.WriteAllLines(withoutNotes, new[] { "public class B", "{", "}" });

		// noMessages comes from the constructor; the using block disposes each window before the
		// next check.
		using (_g1902 window = new _g1902(new List<string> { withNotes, withoutNotes }, out bool noMessages))
			Assert.False(noMessages);
		using (_g1902 window = new _g1902(new List<string> { withoutNotes }, out bool noMessages))
			Assert.True(noMessages);
		Directory.Delete(folder, true);
	}

	[Theory]
	[InlineData("TASK", true)]
	[InlineData("NOTE", true)]
	[InlineData("WARNING", true)]
	[InlineData("TODO", false)]
	public void NoteCommentsAreRecognizedByTheirKind(string kind, bool isNote)
	{
		Assert.Equal(isNote, _g1902._g1903("\t\tx = 1; " + Note(kind)) != null);
	}

	[Fact]
	public void EachOriginalIsMatchedWithTheConvertedFileOfItsName()
	{
		List<string> targets = new List<string> { "/t/Module1.java", "/t/sub/Form1.java" };
		// Matching ignores letter case and extension, so form1.vb finds Form1.java at index 1; a
		// name with no counterpart gives -1.
		Assert.Equal(1, _g1810._g1811("/s/sub/form1.vb", targets));
		Assert.Equal(-1, _g1810._g1811("/s/Other.vb", targets));
	}
}
