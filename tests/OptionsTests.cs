/*
 * Drives the options dialog through its named controls and checks what gets saved. Every test
 * starts and ends with the settings file deleted and reloaded, and sets _g3488._g3494 so that
 * messages go to the console. Parallel runs are turned off, so the tests never overlap on that
 * file or on the static options. ChangeOptions shows the dialog and sets five controls. The caller
 * then presses OK or Cancel and reloads the settings to see whether the changes were persisted.
 */
using System.IO;
using System.Windows.Forms;
using ElvaLin.VB_to_Java_Converter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class OptionsTests : System.IDisposable
{
	public OptionsTests()
	{
		// Deleting the file before Load makes each test start from the default options.
		if (File.Exists(Framework.User.FilePath))
			File.Delete(Framework.User.FilePath);
		Framework.User.Load();
		// Messages go to the console instead of a modal message box.
		_g3488._g3494 = true;
	}

	public void Dispose()
	{
		// Restores the message mode and removes the file the test may have saved, so later tests
		// load defaults again.
		_g3488._g3494 = false;
		if (File.Exists(Framework.User.FilePath))
			File.Delete(Framework.User.FilePath);
		Framework.User.Load();
	}

	private static T Control<T>(Form dialog, string name) where T : Control
	{
		// Passing true makes Find search nested containers; a missing name throws at [0], which
		// fails the test.
		return (T)dialog.Controls.Find(name, true)[0];
	}

	private static frmMiscOptions ChangeOptions(string tag)
	{
		frmMiscOptions dialog = new frmMiscOptions();
		// The dialog is shown so that a refused OK can be seen afterwards through dialog.Visible.
		dialog.Show();
		Control<CheckBox>(dialog, "chkCopyNonCodeFiles").Checked = true;
		Control<CheckBox>(dialog, "chkTreatByRefParametersSameAsByVal").Checked = true;
		Control<RadioButton>(dialog, "optRegionRemove").Checked = true;
		Control<RadioButton>(dialog, "optKeywordRenamingPrefix").Checked = true;
		// The OK test passes " Kw_ " and expects "Kw_" back, so the tag is trimmed before it is
		// saved.
		Control<TextBox>(dialog, "txtKeywordRenamingTag").Text = tag;
		return dialog;
	}

	[Fact]
	public void OkSavesTheOptionsAndTheyAreReadBackAtTheNextStart()
	{
		using (frmMiscOptions dialog = ChangeOptions(" Kw_ "))
			Control<Button>(dialog, "cmdOK").PerformClick();

		// Reloading from the file shows the values were written out, not just held in memory.
		Framework.User.Load();
		Assert.True(Options._g1015._g1028);
		// Checking chkTreatByRefParametersSameAsByVal comes back as UseRefObject false.
		Assert.False(Options.LocalJavaConversion.UseRefObject);
		Assert.Equal(RegionDirectiveManagementChoice.RemoveRegion, Options.DotNetConversion.RegionConversion);
		Assert.Equal("Kw_", Options._g817._g822);
		Assert.False(Options._g817._g824);
		// A newly created dialog shows the saved option in its check box.
		using (frmMiscOptions dialog = new frmMiscOptions())
			Assert.True(Control<CheckBox>(dialog, "chkCopyNonCodeFiles").Checked);
	}

	[Fact]
	public void CancelLeavesTheOptionsUnchanged()
	{
		using (frmMiscOptions dialog = ChangeOptions("Kw_"))
			Control<Button>(dialog, "cmdCancel").PerformClick();

		Framework.User.Load();
		Assert.False(Options._g1015._g1028);
		Assert.True(Options.LocalJavaConversion.UseRefObject);
		Assert.Equal("_Keyword", Options._g817._g822);
	}

	[Fact]
	public void AnInvalidTagIsRefusedAndTheDialogStaysOpen()
	{
		using (frmMiscOptions dialog = ChangeOptions("not valid"))
		{
			Control<Button>(dialog, "cmdOK").PerformClick();
			// A refused tag keeps the dialog open, and the reload below shows that nothing was
			// saved.
			Assert.True(dialog.Visible);
		}
		Framework.User.Load();
		Assert.False(Options._g1015._g1028);
		Assert.Equal("_Keyword", Options._g817._g822);
	}

	[Theory]
	[InlineData("_Keyword", true)]
	[InlineData("", false)]
	[InlineData("a-b", false)]
	public void KeywordRenamingTagsAreIdentifierCharacters(string tag, bool valid)
	{
		// An empty tag and a tag with a hyphen are refused; letters and underscores are accepted.
		Assert.Equal(valid, Options._g817._g818(tag));
	}

	/// <summary>
	/// The final pass's output-format steps: each option, when set, changes the Java as it says;
	/// with none set the main pass's layout is kept. Rows write "|" for a line break.
	/// </summary>
	[Theory]
	[InlineData("", "void f()|{||\ty = 1;||}|List<T> x = new ArrayList<T>();|i = i + 1;", "void f()|{||\ty = 1;||}|List<T> x = new ArrayList<T>();|i = i + 1;")]
	[InlineData("remove_blank_lines_at_block_edges", "void f()|{||\ty = 1;||}", "void f()|{|\ty = 1;|}")]
	[InlineData("opening_brace_on_same_line", "if (x)|{|\ty = 1;|}|else|{|\ty = 2;|}|try|{|}|catch (RuntimeException e)|{|}", "if (x) {|\ty = 1;|} else {|\ty = 2;|}|try {|} catch (RuntimeException e) {|}")]
	[InlineData("self_assignment_postfix", "i = i + 1;|a[k] -= 1;|i = i + 2;|i = j + 1;", "i++;|a[k]--;|i = i + 2;|i = j + 1;")]
	[InlineData("generic_type_inference", "Map<K, List<V>> m = new HashMap<K, List<V>>();|x = new ArrayList<T>();|Comparator<T> c = new Comparator<T>()|{|};", "Map<K, List<V>> m = new HashMap<>();|x = new ArrayList<T>();|Comparator<T> c = new Comparator<T>()|{|};")]
	public void OutputFormatOptionsChangeTheFinalPass(string option, string java, string expected)
	{
		// The first row sets no option and expects its input back unchanged, so the main pass's
		// layout passes through as it is.
		if (option.Length > 0)
			Framework.User.SetOption(option, true);
		// "|" becomes CRLF for the input; the result has CRLF turned into LF and trailing breaks
		// dropped before it is split for comparison.
		string result = Command1__Converter._g4788(java.Replace("|", "\r\n"), "", true);
		Assert.Equal(expected.Split('|'), result.Replace("\r\n", "\n").TrimEnd('\n').Split('\n'));
	}
}
