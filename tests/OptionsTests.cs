using System.IO;
using System.Windows.Forms;
using ElvaLin.VB_to_Java_Converter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class OptionsTests : System.IDisposable
{
	private readonly string savedSettings = File.Exists(Framework.User.FilePath) ? File.ReadAllText(Framework.User.FilePath) : null;

	public OptionsTests()
	{
		if (File.Exists(Framework.User.FilePath))
			File.Delete(Framework.User.FilePath);
		Framework.User.Load();
		// Messages go to the console instead of a modal message box.
		_g3488._g3494 = true;
	}

	public void Dispose()
	{
		_g3488._g3494 = false;
		if (savedSettings == null)
			File.Delete(Framework.User.FilePath);
		else
			File.WriteAllText(Framework.User.FilePath, savedSettings);
		Framework.User.Load();
	}

	private static T Control<T>(Form dialog, string name) where T : Control
	{
		return (T)dialog.Controls.Find(name, true)[0];
	}

	private static frmMiscOptions ChangeOptions(string tag)
	{
		frmMiscOptions dialog = new frmMiscOptions();
		dialog.Show();
		Control<CheckBox>(dialog, "chkCopyNonCodeFiles").Checked = true;
		Control<CheckBox>(dialog, "chkTreatByRefParametersSameAsByVal").Checked = true;
		Control<RadioButton>(dialog, "optRegionRemove").Checked = true;
		Control<RadioButton>(dialog, "optKeywordRenamingPrefix").Checked = true;
		Control<TextBox>(dialog, "txtKeywordRenamingTag").Text = tag;
		return dialog;
	}

	[Fact]
	public void OkSavesTheOptionsAndTheyAreReadBackAtTheNextStart()
	{
		using (frmMiscOptions dialog = ChangeOptions(" Kw_ "))
			Control<Button>(dialog, "cmdOK").PerformClick();

		Framework.User.Load();
		Assert.True(Options._g1015._g1028);
		Assert.False(Options.LocalJavaConversion.UseRefObject);
		Assert.Equal(RegionDirectiveManagementChoice.RemoveRegion, Options.DotNetConversion.RegionConversion);
		Assert.Equal("Kw_", Options._g817._g822);
		Assert.False(Options._g817._g824);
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
		Assert.Equal(valid, Options._g817._g818(tag));
	}
}
