/*
 * Dialog that shows a group of global conversion options as check boxes, radio-button pairs and a
 * text box. The constructor copies the current Options values into the controls. OK checks the
 * renaming tag and then writes every control back to Options. Cancel, Escape or closing the window
 * leaves Options unchanged. Values live only in the controls between opening and OK, so a new
 * option needs a control, a load line and a save line.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

#pragma warning disable CS3021, IDE1006

namespace ElvaLin.VB_to_Java_Converter
{
	class frmMiscOptions : _g973
	{
		private System.ComponentModel.IContainer components;

		private Button cmdCancel;
		private Button cmdOK;
		private Panel panel2;
		private CheckBox chkCopyNonCodeFiles;
		private CheckBox chkAssumeOptionInferOn;
		private CheckBox chkAssumeOptionStrictOn;
		private CheckBox chkPostfixSelfIncrement;
		private CheckBox chkFunctionalInterfaceAnnotation;
		private CheckBox chkGenericTypeInference;
		private CheckBox chkBypassAssemblyResolutionDialogs;
		private CheckBox chkInsertForLoopEndingConditionVariable;
		private GroupBox groupBox3;
		private RadioButton optKeywordRenamingPrefix;
		private RadioButton optKeywordRenamingSuffix;
		private TextBox txtKeywordRenamingTag;
		private GroupBox groupBox1;
		private RadioButton optRegionRemove;
		private RadioButton optRegionComment;
		private CheckBox chkMethodOverloadsForOptionalParameters;
		private CheckBox chkConvertAssemblyInfoAttributesToFields;
		private CheckBox chkConvertToTextBlocks;
		private CheckBox chkTreatByRefParametersSameAsByVal;

		public frmMiscOptions()
		{
			InitializeComponent();

			// Replaces the designer's placeholder title. This must follow InitializeComponent,
			// which creates every control the constructor sets.
			Text = "Miscellaneous Options";

			if (Options.DotNetConversion.RegionConversion == RegionDirectiveManagementChoice.CommentRegion)
				optRegionComment.Checked = true;
			else
				optRegionRemove.Checked = true;

			txtKeywordRenamingTag.Text = Options._g817._g822;

			// The designer checks Suffix by default; both branches here override that, so the
			// stored setting decides.
			if (Options._g817._g824)
				optKeywordRenamingSuffix.Checked = true;
			else
				optKeywordRenamingPrefix.Checked = true;

			chkGenericTypeInference.Checked = Options.JavaConversion.GenericTypeInference;
			chkFunctionalInterfaceAnnotation.Checked = Options.JavaConversion.FunctionalInterfaceAnnotation;
			chkBypassAssemblyResolutionDialogs.Checked = Options.AssemblyResolution.BypassAssemblyResolutionDialogs;
			chkMethodOverloadsForOptionalParameters.Checked = Options.JavaConversion.GenerateOverloadsForOptionalParameters;
			chkInsertForLoopEndingConditionVariable.Checked = Options.LocalDotNetConversion.InsertForLoopEndingConditionVariable;
			chkPostfixSelfIncrement.Checked = Options.LocalDotNetConversion.CombineAssignmentWithOperation;
			chkAssumeOptionStrictOn.Checked = Options.LocalDotNetConversion.FormerlyVBAssumeOptionStrictAlwaysOn;
			chkAssumeOptionInferOn.Checked = Options.LocalDotNetConversion.AssumeOptionInferIsAlwaysOn;
			chkCopyNonCodeFiles.Checked = Options._g1015._g1028;
			chkConvertAssemblyInfoAttributesToFields.Checked = Options.DotNetConversion.ConvertAssemblyInfoAttributesToFields;
			chkConvertToTextBlocks.Checked = Options.JavaConversion.UseTextBlocks;
			// Inverted: the box is ticked when UseRefObject is off, and cmdOK_Click inverts it
			// back.
			chkTreatByRefParametersSameAsByVal.Checked = !Options.LocalJavaConversion.UseRefObject;
		}

		protected override void OnHelpButtonClicked(System.ComponentModel.CancelEventArgs e)
		{
			base.OnHelpButtonClicked(e);
			_g3488._g3500("misc-options");
			// Setting Cancel keeps the form from entering the standard click-for-help mode after
			// _g3500 has been called.
			e.Cancel = true;
		}

		private void cmdOK_Click(object sender, EventArgs e)
		{
			// A tag rejected by _g818 stops before any option is written, so either all options
			// change or none do, and the dialog stays open.
			if (!Options._g817._g818(txtKeywordRenamingTag.Text.Trim()))
			{
				_g3512._g3513(this, "Enter a keyword renaming tag.");
				txtKeywordRenamingTag.Focus();
				return;
			}

			if (optRegionComment.Checked)
				Options.DotNetConversion.RegionConversion = RegionDirectiveManagementChoice.CommentRegion;
			else
				Options.DotNetConversion.RegionConversion = RegionDirectiveManagementChoice.RemoveRegion;

			// Saved trimmed, matching the text that _g818 checked.
			Options._g817._g822 = txtKeywordRenamingTag.Text.Trim();
			Options._g817._g824 = optKeywordRenamingSuffix.Checked;
			Options.JavaConversion.GenericTypeInference = chkGenericTypeInference.Checked;
			Options.JavaConversion.FunctionalInterfaceAnnotation = chkFunctionalInterfaceAnnotation.Checked;
			Options.AssemblyResolution.BypassAssemblyResolutionDialogs = chkBypassAssemblyResolutionDialogs.Checked;
			Options.JavaConversion.GenerateOverloadsForOptionalParameters = chkMethodOverloadsForOptionalParameters.Checked;
			Options.LocalDotNetConversion.InsertForLoopEndingConditionVariable = chkInsertForLoopEndingConditionVariable.Checked;
			Options.LocalDotNetConversion.CombineAssignmentWithOperation = chkPostfixSelfIncrement.Checked;
			Options.LocalDotNetConversion.FormerlyVBAssumeOptionStrictAlwaysOn = chkAssumeOptionStrictOn.Checked;
			Options.LocalDotNetConversion.AssumeOptionInferIsAlwaysOn = chkAssumeOptionInferOn.Checked;
			Options._g1015._g1028 = chkCopyNonCodeFiles.Checked;
			Options.DotNetConversion.ConvertAssemblyInfoAttributesToFields = chkConvertAssemblyInfoAttributesToFields.Checked;
			Options.JavaConversion.UseTextBlocks = chkConvertToTextBlocks.Checked;
			Options.LocalJavaConversion.UseRefObject = !chkTreatByRefParametersSameAsByVal.Checked;

			// Setting DialogResult lets a ShowDialog caller tell OK apart from Cancel.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Closes without touching Options; the DialogResult set on cmdCancel by the designer makes
		/// the result Cancel.
		/// </summary>
		private void cmdCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout, drawn at 120 DPI and scaled per screen by AutoScaleMode.Dpi. Check
		/// boxes sit in 25-pixel rows from y=168 to y=443 inside a 477-pixel-high panel. Another
		/// row therefore needs a taller panel and client area, with the buttons moved down. Enter
		/// and Escape map to OK and Cancel through AcceptButton and CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkTreatByRefParametersSameAsByVal = new System.Windows.Forms.CheckBox();
			this.chkConvertToTextBlocks = new System.Windows.Forms.CheckBox();
			this.chkConvertAssemblyInfoAttributesToFields = new System.Windows.Forms.CheckBox();
			this.chkMethodOverloadsForOptionalParameters = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.optRegionRemove = new System.Windows.Forms.RadioButton();
			this.optRegionComment = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.optKeywordRenamingPrefix = new System.Windows.Forms.RadioButton();
			this.optKeywordRenamingSuffix = new System.Windows.Forms.RadioButton();
			this.txtKeywordRenamingTag = new System.Windows.Forms.TextBox();
			this.chkCopyNonCodeFiles = new System.Windows.Forms.CheckBox();
			this.chkAssumeOptionInferOn = new System.Windows.Forms.CheckBox();
			this.chkAssumeOptionStrictOn = new System.Windows.Forms.CheckBox();
			this.chkPostfixSelfIncrement = new System.Windows.Forms.CheckBox();
			this.chkFunctionalInterfaceAnnotation = new System.Windows.Forms.CheckBox();
			this.chkGenericTypeInference = new System.Windows.Forms.CheckBox();
			this.chkBypassAssemblyResolutionDialogs = new System.Windows.Forms.CheckBox();
			this.chkInsertForLoopEndingConditionVariable = new System.Windows.Forms.CheckBox();
			this.panel2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();

			// 
			// cmdCancel
			// 

			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(595, 503);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(100, 32);
			this.cmdCancel.TabIndex = 34;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);

			// 
			// cmdOK
			// 

			this.cmdOK.Location = new System.Drawing.Point(490, 503);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(100, 32);
			this.cmdOK.TabIndex = 33;
			this.cmdOK.Text = "OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);

			// 
			// panel2
			// 

			this.panel2.BackColor = System.Drawing.SystemColors.Window;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.chkTreatByRefParametersSameAsByVal);
			this.panel2.Controls.Add(this.chkConvertToTextBlocks);
			this.panel2.Controls.Add(this.chkConvertAssemblyInfoAttributesToFields);
			this.panel2.Controls.Add(this.chkMethodOverloadsForOptionalParameters);
			this.panel2.Controls.Add(this.groupBox1);
			this.panel2.Controls.Add(this.groupBox3);
			this.panel2.Controls.Add(this.chkCopyNonCodeFiles);
			this.panel2.Controls.Add(this.chkAssumeOptionInferOn);
			this.panel2.Controls.Add(this.chkAssumeOptionStrictOn);
			this.panel2.Controls.Add(this.chkPostfixSelfIncrement);
			this.panel2.Controls.Add(this.chkFunctionalInterfaceAnnotation);
			this.panel2.Controls.Add(this.chkGenericTypeInference);
			this.panel2.Controls.Add(this.chkBypassAssemblyResolutionDialogs);
			this.panel2.Controls.Add(this.chkInsertForLoopEndingConditionVariable);
			this.panel2.Location = new System.Drawing.Point(15, 15);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(680, 477);
			this.panel2.TabIndex = 0;

			// 
			// chkTreatByRefParametersSameAsByVal
			// 

			this.chkTreatByRefParametersSameAsByVal.Location = new System.Drawing.Point(12, 443);
			this.chkTreatByRefParametersSameAsByVal.Name = "chkTreatByRefParametersSameAsByVal";
			this.chkTreatByRefParametersSameAsByVal.Size = new System.Drawing.Size(498, 24);
			this.chkTreatByRefParametersSameAsByVal.TabIndex = 48;
			this.chkTreatByRefParametersSameAsByVal.Text = "Treat 'ByRef' parameters the same as 'ByVal' parameters";
			this.chkTreatByRefParametersSameAsByVal.UseMnemonic = false;
			this.chkTreatByRefParametersSameAsByVal.UseVisualStyleBackColor = true;

			// 
			// chkConvertToTextBlocks
			// 

			this.chkConvertToTextBlocks.Location = new System.Drawing.Point(12, 418);
			this.chkConvertToTextBlocks.Name = "chkConvertToTextBlocks";
			this.chkConvertToTextBlocks.Size = new System.Drawing.Size(484, 24);
			this.chkConvertToTextBlocks.TabIndex = 47;
			this.chkConvertToTextBlocks.Text = "Convert multiline string literals to Java 15 text blocks";
			this.chkConvertToTextBlocks.UseMnemonic = false;
			this.chkConvertToTextBlocks.UseVisualStyleBackColor = true;

			// 
			// chkConvertAssemblyInfoAttributesToFields
			// 

			this.chkConvertAssemblyInfoAttributesToFields.Location = new System.Drawing.Point(12, 393);
			this.chkConvertAssemblyInfoAttributesToFields.Name = "chkConvertAssemblyInfoAttributesToFields";
			this.chkConvertAssemblyInfoAttributesToFields.Size = new System.Drawing.Size(427, 24);
			this.chkConvertAssemblyInfoAttributesToFields.TabIndex = 46;
			this.chkConvertAssemblyInfoAttributesToFields.Text = "Convert AssemblyInfo attributes to fields";
			this.chkConvertAssemblyInfoAttributesToFields.UseVisualStyleBackColor = true;

			// 
			// chkMethodOverloadsForOptionalParameters
			// 

			this.chkMethodOverloadsForOptionalParameters.Location = new System.Drawing.Point(12, 243);
			this.chkMethodOverloadsForOptionalParameters.Name = "chkMethodOverloadsForOptionalParameters";
			this.chkMethodOverloadsForOptionalParameters.Size = new System.Drawing.Size(484, 24);
			this.chkMethodOverloadsForOptionalParameters.TabIndex = 39;
			this.chkMethodOverloadsForOptionalParameters.Text = "Generate method overloads for optional parameters";
			this.chkMethodOverloadsForOptionalParameters.UseMnemonic = false;
			this.chkMethodOverloadsForOptionalParameters.UseVisualStyleBackColor = true;

			// 
			// groupBox1
			// 

			this.groupBox1.Controls.Add(this.optRegionRemove);
			this.groupBox1.Controls.Add(this.optRegionComment);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(342, 65);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Handling of preprocessor '#Region'";

			// 
			// optRegionRemove
			// 

			this.optRegionRemove.Location = new System.Drawing.Point(187, 30);
			this.optRegionRemove.Name = "optRegionRemove";
			this.optRegionRemove.Size = new System.Drawing.Size(145, 24);
			this.optRegionRemove.TabIndex = 1;
			this.optRegionRemove.Text = "Remove";
			this.optRegionRemove.UseVisualStyleBackColor = true;

			// 
			// optRegionComment
			// 

			this.optRegionComment.Location = new System.Drawing.Point(30, 30);
			this.optRegionComment.Name = "optRegionComment";
			this.optRegionComment.Size = new System.Drawing.Size(143, 24);
			this.optRegionComment.TabIndex = 0;
			this.optRegionComment.Text = "Comment";
			this.optRegionComment.UseVisualStyleBackColor = true;

			// 
			// groupBox3
			// 

			this.groupBox3.Controls.Add(this.optKeywordRenamingPrefix);
			this.groupBox3.Controls.Add(this.optKeywordRenamingSuffix);
			this.groupBox3.Controls.Add(this.txtKeywordRenamingTag);
			this.groupBox3.Location = new System.Drawing.Point(12, 85);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(342, 70);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Renaming tag for Java keyword conflicts";

			// 
			// optKeywordRenamingPrefix
			// 

			this.optKeywordRenamingPrefix.Location = new System.Drawing.Point(239, 30);
			this.optKeywordRenamingPrefix.Name = "optKeywordRenamingPrefix";
			this.optKeywordRenamingPrefix.Size = new System.Drawing.Size(97, 24);
			this.optKeywordRenamingPrefix.TabIndex = 2;
			this.optKeywordRenamingPrefix.Text = "Prefix";
			this.optKeywordRenamingPrefix.UseVisualStyleBackColor = true;

			// 
			// optKeywordRenamingSuffix
			// 

			this.optKeywordRenamingSuffix.Checked = true;
			this.optKeywordRenamingSuffix.Location = new System.Drawing.Point(144, 30);
			this.optKeywordRenamingSuffix.Name = "optKeywordRenamingSuffix";
			this.optKeywordRenamingSuffix.Size = new System.Drawing.Size(87, 24);
			this.optKeywordRenamingSuffix.TabIndex = 1;
			this.optKeywordRenamingSuffix.TabStop = true;
			this.optKeywordRenamingSuffix.Text = "Suffix";
			this.optKeywordRenamingSuffix.UseVisualStyleBackColor = true;

			// 
			// txtKeywordRenamingTag
			// 

			this.txtKeywordRenamingTag.Location = new System.Drawing.Point(30, 30);
			this.txtKeywordRenamingTag.Name = "txtKeywordRenamingTag";
			this.txtKeywordRenamingTag.Size = new System.Drawing.Size(86, 22);
			this.txtKeywordRenamingTag.TabIndex = 0;

			// 
			// chkCopyNonCodeFiles
			// 

			this.chkCopyNonCodeFiles.Location = new System.Drawing.Point(12, 368);
			this.chkCopyNonCodeFiles.Name = "chkCopyNonCodeFiles";
			this.chkCopyNonCodeFiles.Size = new System.Drawing.Size(484, 24);
			this.chkCopyNonCodeFiles.TabIndex = 45;
			this.chkCopyNonCodeFiles.Text = "Copy non-code files in project or folder conversions";
			this.chkCopyNonCodeFiles.UseVisualStyleBackColor = true;

			// 
			// chkAssumeOptionInferOn
			// 

			this.chkAssumeOptionInferOn.Location = new System.Drawing.Point(12, 343);
			this.chkAssumeOptionInferOn.Name = "chkAssumeOptionInferOn";
			this.chkAssumeOptionInferOn.Size = new System.Drawing.Size(661, 24);
			this.chkAssumeOptionInferOn.TabIndex = 44;
			this.chkAssumeOptionInferOn.Text = "Assume 'Option Infer On' for snippets if no 'Option Infer' statement found";
			this.chkAssumeOptionInferOn.UseVisualStyleBackColor = true;

			// 
			// chkAssumeOptionStrictOn
			// 

			this.chkAssumeOptionStrictOn.Location = new System.Drawing.Point(12, 318);
			this.chkAssumeOptionStrictOn.Name = "chkAssumeOptionStrictOn";
			this.chkAssumeOptionStrictOn.Size = new System.Drawing.Size(661, 24);
			this.chkAssumeOptionStrictOn.TabIndex = 43;
			this.chkAssumeOptionStrictOn.Text = "Assume 'Option Strict On' for snippets if no 'Option Strict' statement found";
			this.chkAssumeOptionStrictOn.UseVisualStyleBackColor = true;

			// 
			// chkPostfixSelfIncrement
			// 

			this.chkPostfixSelfIncrement.Location = new System.Drawing.Point(12, 293);
			this.chkPostfixSelfIncrement.Name = "chkPostfixSelfIncrement";
			this.chkPostfixSelfIncrement.Size = new System.Drawing.Size(621, 24);
			this.chkPostfixSelfIncrement.TabIndex = 41;
			this.chkPostfixSelfIncrement.Text = "Use postfix operator where possible (e.g., i++ instead of i = i + 1)";
			this.chkPostfixSelfIncrement.UseVisualStyleBackColor = true;

			// 
			// chkFunctionalInterfaceAnnotation
			// 

			this.chkFunctionalInterfaceAnnotation.Location = new System.Drawing.Point(12, 193);
			this.chkFunctionalInterfaceAnnotation.Name = "chkFunctionalInterfaceAnnotation";
			this.chkFunctionalInterfaceAnnotation.Size = new System.Drawing.Size(632, 24);
			this.chkFunctionalInterfaceAnnotation.TabIndex = 36;
			this.chkFunctionalInterfaceAnnotation.Text = "Add @FunctionalInterface annotation to interfaces created from delegates";
			this.chkFunctionalInterfaceAnnotation.UseMnemonic = false;
			this.chkFunctionalInterfaceAnnotation.UseVisualStyleBackColor = true;

			// 
			// chkGenericTypeInference
			// 

			this.chkGenericTypeInference.Location = new System.Drawing.Point(12, 168);
			this.chkGenericTypeInference.Name = "chkGenericTypeInference";
			this.chkGenericTypeInference.Size = new System.Drawing.Size(422, 24);
			this.chkGenericTypeInference.TabIndex = 34;
			this.chkGenericTypeInference.Text = "Use generic type inference (diamond syntax)";
			this.chkGenericTypeInference.UseMnemonic = false;
			this.chkGenericTypeInference.UseVisualStyleBackColor = true;

			// 
			// chkBypassAssemblyResolutionDialogs
			// 

			this.chkBypassAssemblyResolutionDialogs.Location = new System.Drawing.Point(12, 218);
			this.chkBypassAssemblyResolutionDialogs.Name = "chkBypassAssemblyResolutionDialogs";
			this.chkBypassAssemblyResolutionDialogs.Size = new System.Drawing.Size(360, 24);
			this.chkBypassAssemblyResolutionDialogs.TabIndex = 37;
			this.chkBypassAssemblyResolutionDialogs.Text = "Bypass assembly resolution dialogs";
			this.chkBypassAssemblyResolutionDialogs.UseVisualStyleBackColor = true;

			// 
			// chkInsertForLoopEndingConditionVariable
			// 

			this.chkInsertForLoopEndingConditionVariable.Location = new System.Drawing.Point(12, 268);
			this.chkInsertForLoopEndingConditionVariable.Name = "chkInsertForLoopEndingConditionVariable";
			this.chkInsertForLoopEndingConditionVariable.Size = new System.Drawing.Size(661, 24);
			this.chkInsertForLoopEndingConditionVariable.TabIndex = 40;
			this.chkInsertForLoopEndingConditionVariable.Text = "Insert temporary variables for 'For' loop ending conditions that are not constant";
			this.chkInsertForLoopEndingConditionVariable.UseVisualStyleBackColor = true;

			// 
			// frmMiscOptions
			// 

			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(709, 546);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMiscOptions";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "<set at runtime>";
			this.panel2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
