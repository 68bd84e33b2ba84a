/*
 * Copies the conversion settings held in the shared Options object into the dialog's radio
 * buttons, text box and check boxes when the form is built, and writes them back only when OK is
 * clicked and the keyword renaming tag passes Options.KeywordRenaming.IsValidTag. Cancel closes
 * the form without writing anything back. The designer sets up the controls; this half only moves
 * values between them and Options.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

internal partial class frmMiscOptions : frmBase
{
	/// <summary>
	/// InitializeComponent must run first, because every line after it reads or sets controls that
	/// it creates.
	/// </summary>
	public frmMiscOptions()
	{
		// This call is required by the designer.
		InitializeComponent();
		// Replaces the designer's placeholder caption.
		Text = "Miscellaneous Options";

		// Any region handling other than CommentRegion shows as Remove, so saving with OK stores
		// it as RemoveRegion.
		if (Options.Conversion.RegionHandling == RegionHandlingType.CommentRegion) {
			optRegionComment.Checked = true;
		} else {
			optRegionRemove.Checked = true;
		}

		txtKeywordRenamingTag.Text = Options.KeywordRenaming.Tag;
		// This overrides the designer, which checks Suffix by default.
		if (Options.KeywordRenaming.UseSuffix) {
			optKeywordRenamingSuffix.Checked = true;
		} else {
			optKeywordRenamingPrefix.Checked = true;
		}

		chkSwitchOnStrings.Checked = Options.Conversion.SwitchOnStrings;
		chkGenericTypeInference.Checked = Options.LanguageFeatures.GenericTypeInference;
		chkAutomaticResourceManagement.Checked = Options.Conversion.AutomaticResourceManagement;
		chkFunctionalInterfaceAnnotation.Checked = Options.LanguageFeatures.FunctionalInterfaceAnnotation;
		chkBypassAssemblyResolutionDialogs.Checked = Options.Assemblies.BypassAssemblyResolutionDialogs;
		chkUseHelperStringsEqualMethod.Checked = Options.Conversion.UseHelperStringsEqualMethod;
		chkMethodOverloadsForOptionalParameters.Checked = Options.LanguageFeatures.MethodOverloadsForOptionalParameters;
		chkInsertForLoopEndingConditionVariable.Checked = Options.Statements.InsertForLoopEndingConditionVariable;
		chkPostfixSelfIncrement.Checked = Options.Statements.PostfixSelfIncrement;
		chkInferredTyping.Checked = Options.LanguageFeatures.InferredTyping;
		chkAssumeOptionStrictOn.Checked = Options.Statements.AssumeOptionStrictOn;
		chkAssumeOptionInferOn.Checked = Options.Statements.AssumeOptionInferOn;
		chkCopyNonCodeFiles.Checked = Options.Files.CopyNonCodeFiles;
		chkConvertAssemblyInfoAttributesToFields.Checked = Options.Assemblies.ConvertAssemblyInfoAttributesToFields;
		chkConvertToTextBlocks.Checked = Options.LanguageFeatures.TextBlocks;
		// Stored inverted: a checked box means ByRef parameters are not honored.
		chkTreatByRefParametersSameAsByVal.Checked = !Options.Parameters.HonorByRefParameters;
	}

	protected override void OnHelpButtonClicked(System.ComponentModel.CancelEventArgs e)
	{
		base.OnHelpButtonClicked(e);
		// "misc-options" is the help topic key for this dialog.
		HelpUtil.ShowHelp("misc-options");

		//Do not give the help event to a parent
		e.Cancel = true;
	}

	private void cmdOK_Click(System.Object sender, System.EventArgs e)
	{

		// Only two values are ever written here, matching the two radio buttons.
		if (optRegionComment.Checked) {
			Options.Conversion.RegionHandling = RegionHandlingType.CommentRegion;
		} else {
			Options.Conversion.RegionHandling = RegionHandlingType.RemoveRegion;
		}

		//verify tag is valid
		if (Options.KeywordRenaming.IsValidTag(this.txtKeywordRenamingTag.Text.Trim())) {
			// The trimmed text is stored, so leading and trailing spaces are never saved.
			Options.KeywordRenaming.Tag = this.txtKeywordRenamingTag.Text.Trim();
			Options.KeywordRenaming.UseSuffix = this.optKeywordRenamingSuffix.Checked;
		} else {
			// On an invalid tag the dialog stays open and none of the settings below are saved;
			// region handling was already assigned above.
			MessageBoxUtil.ShowErrorMessage(this, "Enter a keyword renaming tag.");
			txtKeywordRenamingTag.Focus();
			return;
		}

		Options.Conversion.SwitchOnStrings = this.chkSwitchOnStrings.Checked;
		Options.LanguageFeatures.GenericTypeInference = this.chkGenericTypeInference.Checked;
		Options.Conversion.AutomaticResourceManagement = this.chkAutomaticResourceManagement.Checked;
		Options.LanguageFeatures.FunctionalInterfaceAnnotation = this.chkFunctionalInterfaceAnnotation.Checked;
		Options.Assemblies.BypassAssemblyResolutionDialogs = this.chkBypassAssemblyResolutionDialogs.Checked;
		Options.Conversion.UseHelperStringsEqualMethod = this.chkUseHelperStringsEqualMethod.Checked;
		Options.LanguageFeatures.MethodOverloadsForOptionalParameters = this.chkMethodOverloadsForOptionalParameters.Checked;
		Options.Statements.InsertForLoopEndingConditionVariable = this.chkInsertForLoopEndingConditionVariable.Checked;
		Options.Statements.PostfixSelfIncrement = this.chkPostfixSelfIncrement.Checked;
		Options.LanguageFeatures.InferredTyping = this.chkInferredTyping.Checked;
		Options.Statements.AssumeOptionStrictOn = this.chkAssumeOptionStrictOn.Checked;
		Options.Statements.AssumeOptionInferOn = this.chkAssumeOptionInferOn.Checked;
		Options.Files.CopyNonCodeFiles = this.chkCopyNonCodeFiles.Checked;
		Options.Assemblies.ConvertAssemblyInfoAttributesToFields = this.chkConvertAssemblyInfoAttributesToFields.Checked;
		Options.LanguageFeatures.TextBlocks = this.chkConvertToTextBlocks.Checked;
		// Inverted again to match the constructor, so a load and save round trip keeps the value.
		Options.Parameters.HonorByRefParameters = !this.chkTreatByRefParametersSameAsByVal.Checked;

		// cmdOK has no DialogResult of its own in the designer, so it is set here before closing
		// to report OK to the caller.
		this.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.Close();
	}
	/// <summary>
	/// The designer gives this button DialogResult.Cancel, so closing reports Cancel and Options
	/// stays unchanged.
	/// </summary>
	private void cmdCancel_Click(System.Object sender, System.EventArgs e)
	{
		this.Close();
	}
}
