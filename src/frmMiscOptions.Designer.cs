using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

internal partial class frmMiscOptions : frmBase
{
    //Form overrides dispose to clean up the component list.
    protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
            components.Dispose();
		}
		base.Dispose(disposing);
	}

    //Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;
    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
	private void InitializeComponent()
	{
			cmdCancel = new System.Windows.Forms.Button();
			cmdOK = new System.Windows.Forms.Button();
			panel2 = new System.Windows.Forms.Panel();
			chkTreatByRefParametersSameAsByVal = new System.Windows.Forms.CheckBox();
			chkConvertToTextBlocks = new System.Windows.Forms.CheckBox();
			chkConvertAssemblyInfoAttributesToFields = new System.Windows.Forms.CheckBox();
			chkMethodOverloadsForOptionalParameters = new System.Windows.Forms.CheckBox();
			groupBox1 = new System.Windows.Forms.GroupBox();
			optRegionRemove = new System.Windows.Forms.RadioButton();
			optRegionComment = new System.Windows.Forms.RadioButton();
			groupBox3 = new System.Windows.Forms.GroupBox();
			optKeywordRenamingPrefix = new System.Windows.Forms.RadioButton();
			optKeywordRenamingSuffix = new System.Windows.Forms.RadioButton();
			txtKeywordRenamingTag = new System.Windows.Forms.TextBox();
			chkCopyNonCodeFiles = new System.Windows.Forms.CheckBox();
			chkAssumeOptionInferOn = new System.Windows.Forms.CheckBox();
			chkAssumeOptionStrictOn = new System.Windows.Forms.CheckBox();
			chkInferredTyping = new System.Windows.Forms.CheckBox();
			chkPostfixSelfIncrement = new System.Windows.Forms.CheckBox();
			chkFunctionalInterfaceAnnotation = new System.Windows.Forms.CheckBox();
			chkAutomaticResourceManagement = new System.Windows.Forms.CheckBox();
			chkGenericTypeInference = new System.Windows.Forms.CheckBox();
			chkSwitchOnStrings = new System.Windows.Forms.CheckBox();
			chkBypassAssemblyResolutionDialogs = new System.Windows.Forms.CheckBox();
			chkInsertForLoopEndingConditionVariable = new System.Windows.Forms.CheckBox();
			chkUseHelperStringsEqualMethod = new System.Windows.Forms.CheckBox();
			panel2.SuspendLayout();
			groupBox1.SuspendLayout();
			groupBox3.SuspendLayout();
			this.SuspendLayout();
			//
			//cmdCancel
			//
			cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			cmdCancel.Location = new System.Drawing.Point(605, 603);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new System.Drawing.Size(90, 32);
			cmdCancel.TabIndex = 34;
			cmdCancel.Text = "Cancel";
			cmdCancel.UseVisualStyleBackColor = true;
			cmdCancel.Click += new System.EventHandler(cmdCancel_Click);
			//
			//cmdOK
			//
			cmdOK.Location = new System.Drawing.Point(510, 603);
			cmdOK.Name = "cmdOK";
			cmdOK.Size = new System.Drawing.Size(90, 32);
			cmdOK.TabIndex = 33;
			cmdOK.Text = "OK";
			cmdOK.UseVisualStyleBackColor = true;
			cmdOK.Click += new System.EventHandler(cmdOK_Click);
			//
			//panel2
			//
			panel2.BackColor = System.Drawing.SystemColors.Window;
			panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel2.Controls.Add(chkTreatByRefParametersSameAsByVal);
			panel2.Controls.Add(chkConvertToTextBlocks);
			panel2.Controls.Add(chkConvertAssemblyInfoAttributesToFields);
			panel2.Controls.Add(chkMethodOverloadsForOptionalParameters);
			panel2.Controls.Add(groupBox1);
			panel2.Controls.Add(groupBox3);
			panel2.Controls.Add(chkCopyNonCodeFiles);
			panel2.Controls.Add(chkAssumeOptionInferOn);
			panel2.Controls.Add(chkAssumeOptionStrictOn);
			panel2.Controls.Add(chkInferredTyping);
			panel2.Controls.Add(chkPostfixSelfIncrement);
			panel2.Controls.Add(chkFunctionalInterfaceAnnotation);
			panel2.Controls.Add(chkAutomaticResourceManagement);
			panel2.Controls.Add(chkGenericTypeInference);
			panel2.Controls.Add(chkSwitchOnStrings);
			panel2.Controls.Add(chkBypassAssemblyResolutionDialogs);
			panel2.Controls.Add(chkInsertForLoopEndingConditionVariable);
			panel2.Controls.Add(chkUseHelperStringsEqualMethod);
			panel2.Location = new System.Drawing.Point(15, 15);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(680, 577);
			panel2.TabIndex = 0;
			//
			//chkTreatByRefParametersSameAsByVal
			//
			chkTreatByRefParametersSameAsByVal.Location = new System.Drawing.Point(12, 543);
			chkTreatByRefParametersSameAsByVal.Name = "chkTreatByRefParametersSameAsByVal";
            chkTreatByRefParametersSameAsByVal.Size = new System.Drawing.Size(498, 24);
            chkTreatByRefParametersSameAsByVal.TabIndex = 48;
			chkTreatByRefParametersSameAsByVal.Text = "Treat 'ByRef' parameters the same as 'ByVal' parameters";
			chkTreatByRefParametersSameAsByVal.UseMnemonic = false;
			chkTreatByRefParametersSameAsByVal.UseVisualStyleBackColor = true;
			//
			//chkConvertToTextBlocks
			//
			chkConvertToTextBlocks.Location = new System.Drawing.Point(12, 518);
			chkConvertToTextBlocks.Name = "chkConvertToTextBlocks";
            chkConvertToTextBlocks.Size = new System.Drawing.Size(484, 24);
            chkConvertToTextBlocks.TabIndex = 47;
			chkConvertToTextBlocks.Text = "Convert multiline string literals to Java 15 text blocks";
			chkConvertToTextBlocks.UseMnemonic = false;
			chkConvertToTextBlocks.UseVisualStyleBackColor = true;
			//
			//chkConvertAssemblyInfoAttributesToFields
			//
			chkConvertAssemblyInfoAttributesToFields.Location = new System.Drawing.Point(12, 493);
			chkConvertAssemblyInfoAttributesToFields.Name = "chkConvertAssemblyInfoAttributesToFields";
            chkConvertAssemblyInfoAttributesToFields.Size = new System.Drawing.Size(427, 24);
            chkConvertAssemblyInfoAttributesToFields.TabIndex = 46;
			chkConvertAssemblyInfoAttributesToFields.Text = "Convert AssemblyInfo attributes to fields";
			chkConvertAssemblyInfoAttributesToFields.UseVisualStyleBackColor = true;
			//
			//chkMethodOverloadsForOptionalParameters
			//
			chkMethodOverloadsForOptionalParameters.Location = new System.Drawing.Point(12, 318);
			chkMethodOverloadsForOptionalParameters.Name = "chkMethodOverloadsForOptionalParameters";
            chkMethodOverloadsForOptionalParameters.Size = new System.Drawing.Size(484, 24);
            chkMethodOverloadsForOptionalParameters.TabIndex = 39;
			chkMethodOverloadsForOptionalParameters.Text = "Generate method overloads for optional parameters";
			chkMethodOverloadsForOptionalParameters.UseMnemonic = false;
			chkMethodOverloadsForOptionalParameters.UseVisualStyleBackColor = true;
			//
			//groupBox1
			//
			groupBox1.Controls.Add(optRegionRemove);
			groupBox1.Controls.Add(optRegionComment);
			groupBox1.Location = new System.Drawing.Point(12, 12);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(342, 65);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			groupBox1.Text = "Handling of preprocessor '#Region'";
			//
			//optRegionRemove
			//
			optRegionRemove.Location = new System.Drawing.Point(187, 30);
			optRegionRemove.Name = "optRegionRemove";
            optRegionRemove.Size = new System.Drawing.Size(145, 24);
            optRegionRemove.TabIndex = 1;
			optRegionRemove.Text = "Remove";
			optRegionRemove.UseVisualStyleBackColor = true;
			//
			//optRegionComment
			//
			optRegionComment.Location = new System.Drawing.Point(30, 30);
			optRegionComment.Name = "optRegionComment";
            optRegionComment.Size = new System.Drawing.Size(143, 24);
            optRegionComment.TabIndex = 0;
			optRegionComment.Text = "Comment";
			optRegionComment.UseVisualStyleBackColor = true;
			//
			//groupBox3
			//
			groupBox3.Controls.Add(optKeywordRenamingPrefix);
			groupBox3.Controls.Add(optKeywordRenamingSuffix);
			groupBox3.Controls.Add(txtKeywordRenamingTag);
			groupBox3.Location = new System.Drawing.Point(12, 85);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new System.Drawing.Size(342, 70);
			groupBox3.TabIndex = 1;
			groupBox3.TabStop = false;
			groupBox3.Text = "Renaming tag for Java keyword conflicts";
			//
			//optKeywordRenamingPrefix
			//
			optKeywordRenamingPrefix.Location = new System.Drawing.Point(239, 30);
			optKeywordRenamingPrefix.Name = "optKeywordRenamingPrefix";
            optKeywordRenamingPrefix.Size = new System.Drawing.Size(97, 24);
            optKeywordRenamingPrefix.TabIndex = 2;
			optKeywordRenamingPrefix.Text = "Prefix";
			optKeywordRenamingPrefix.UseVisualStyleBackColor = true;
			//
			//optKeywordRenamingSuffix
			//
			optKeywordRenamingSuffix.Checked = true;
			optKeywordRenamingSuffix.Location = new System.Drawing.Point(144, 30);
			optKeywordRenamingSuffix.Name = "optKeywordRenamingSuffix";
            optKeywordRenamingSuffix.Size = new System.Drawing.Size(87, 24);
            optKeywordRenamingSuffix.TabIndex = 1;
			optKeywordRenamingSuffix.TabStop = true;
			optKeywordRenamingSuffix.Text = "Suffix";
			optKeywordRenamingSuffix.UseVisualStyleBackColor = true;
			//
			//txtKeywordRenamingTag
			//
			txtKeywordRenamingTag.Location = new System.Drawing.Point(30, 30);
			txtKeywordRenamingTag.Name = "txtKeywordRenamingTag";
			txtKeywordRenamingTag.Size = new System.Drawing.Size(86, 22);
			txtKeywordRenamingTag.TabIndex = 0;
			//
			//chkCopyNonCodeFiles
			//
			chkCopyNonCodeFiles.Location = new System.Drawing.Point(12, 468);
			chkCopyNonCodeFiles.Name = "chkCopyNonCodeFiles";
            chkCopyNonCodeFiles.Size = new System.Drawing.Size(484, 24);
            chkCopyNonCodeFiles.TabIndex = 45;
			chkCopyNonCodeFiles.Text = "Copy non-code files in project or folder conversions";
			chkCopyNonCodeFiles.UseVisualStyleBackColor = true;
			//
			//chkAssumeOptionInferOn
			//
			chkAssumeOptionInferOn.Location = new System.Drawing.Point(12, 443);
			chkAssumeOptionInferOn.Name = "chkAssumeOptionInferOn";
            chkAssumeOptionInferOn.Size = new System.Drawing.Size(661, 24);
            chkAssumeOptionInferOn.TabIndex = 44;
			chkAssumeOptionInferOn.Text = "Assume 'Option Infer On' for snippets if no 'Option Infer' statement found";
			chkAssumeOptionInferOn.UseVisualStyleBackColor = true;
			//
			//chkAssumeOptionStrictOn
			//
			chkAssumeOptionStrictOn.Location = new System.Drawing.Point(12, 418);
			chkAssumeOptionStrictOn.Name = "chkAssumeOptionStrictOn";
            chkAssumeOptionStrictOn.Size = new System.Drawing.Size(661, 24);
            chkAssumeOptionStrictOn.TabIndex = 43;
			chkAssumeOptionStrictOn.Text = "Assume 'Option Strict On' for snippets if no 'Option Strict' statement found";
			chkAssumeOptionStrictOn.UseVisualStyleBackColor = true;
			//
			//chkInferredTyping
			//
			chkInferredTyping.Location = new System.Drawing.Point(12, 393);
			chkInferredTyping.Name = "chkInferredTyping";
            chkInferredTyping.Size = new System.Drawing.Size(599, 24);
            chkInferredTyping.TabIndex = 42;
			chkInferredTyping.Text = "Convert inferred typing to Java 10 inferred typing (using 'var')";
			chkInferredTyping.UseVisualStyleBackColor = true;
			//
			//chkPostfixSelfIncrement
			//
			chkPostfixSelfIncrement.Location = new System.Drawing.Point(12, 368);
			chkPostfixSelfIncrement.Name = "chkPostfixSelfIncrement";
            chkPostfixSelfIncrement.Size = new System.Drawing.Size(621, 24);
            chkPostfixSelfIncrement.TabIndex = 41;
			chkPostfixSelfIncrement.Text = "Use postfix operator where possible (e.g., i++ instead of i = i + 1)";
			chkPostfixSelfIncrement.UseVisualStyleBackColor = true;
			//
			//chkFunctionalInterfaceAnnotation
			//
			chkFunctionalInterfaceAnnotation.Location = new System.Drawing.Point(12, 243);
			chkFunctionalInterfaceAnnotation.Name = "chkFunctionalInterfaceAnnotation";
            chkFunctionalInterfaceAnnotation.Size = new System.Drawing.Size(632, 24);
            chkFunctionalInterfaceAnnotation.TabIndex = 36;
			chkFunctionalInterfaceAnnotation.Text = "Add @FunctionalInterface annotation to interfaces created from delegates";
			chkFunctionalInterfaceAnnotation.UseMnemonic = false;
			chkFunctionalInterfaceAnnotation.UseVisualStyleBackColor = true;
			//
			//chkAutomaticResourceManagement
			//
			chkAutomaticResourceManagement.Location = new System.Drawing.Point(12, 218);
			chkAutomaticResourceManagement.Name = "chkAutomaticResourceManagement";
            chkAutomaticResourceManagement.Size = new System.Drawing.Size(448, 24);
            chkAutomaticResourceManagement.TabIndex = 35;
			chkAutomaticResourceManagement.Text = "Convert 'Using' blocks to automatic resource mgt.";
			chkAutomaticResourceManagement.UseMnemonic = false;
			chkAutomaticResourceManagement.UseVisualStyleBackColor = true;
			//
			//chkGenericTypeInference
			//
			chkGenericTypeInference.Location = new System.Drawing.Point(12, 193);
			chkGenericTypeInference.Name = "chkGenericTypeInference";
            chkGenericTypeInference.Size = new System.Drawing.Size(422, 24);
            chkGenericTypeInference.TabIndex = 34;
			chkGenericTypeInference.Text = "Use generic type inference (diamond syntax)";
			chkGenericTypeInference.UseMnemonic = false;
			chkGenericTypeInference.UseVisualStyleBackColor = true;
			//
			//chkSwitchOnStrings
			//
			chkSwitchOnStrings.Location = new System.Drawing.Point(12, 168);
			chkSwitchOnStrings.Name = "chkSwitchOnStrings";
            chkSwitchOnStrings.Size = new System.Drawing.Size(222, 24);
            chkSwitchOnStrings.TabIndex = 33;
			chkSwitchOnStrings.Text = "Allow switch on strings";
			chkSwitchOnStrings.UseMnemonic = false;
			chkSwitchOnStrings.UseVisualStyleBackColor = true;
			//
			//chkBypassAssemblyResolutionDialogs
			//
			chkBypassAssemblyResolutionDialogs.Location = new System.Drawing.Point(12, 268);
			chkBypassAssemblyResolutionDialogs.Name = "chkBypassAssemblyResolutionDialogs";
            chkBypassAssemblyResolutionDialogs.Size = new System.Drawing.Size(360, 24);
            chkBypassAssemblyResolutionDialogs.TabIndex = 37;
			chkBypassAssemblyResolutionDialogs.Text = "Bypass assembly resolution dialogs";
			chkBypassAssemblyResolutionDialogs.UseVisualStyleBackColor = true;
			//
			//chkInsertForLoopEndingConditionVariable
			//
			chkInsertForLoopEndingConditionVariable.Location = new System.Drawing.Point(12, 343);
			chkInsertForLoopEndingConditionVariable.Name = "chkInsertForLoopEndingConditionVariable";
            chkInsertForLoopEndingConditionVariable.Size = new System.Drawing.Size(661, 24);
            chkInsertForLoopEndingConditionVariable.TabIndex = 40;
			chkInsertForLoopEndingConditionVariable.Text = "Insert temporary variables for 'For' loop ending conditions that are not constant";
			chkInsertForLoopEndingConditionVariable.UseVisualStyleBackColor = true;
			//
			//chkUseHelperStringsEqualMethod
			//
			chkUseHelperStringsEqualMethod.Location = new System.Drawing.Point(12, 293);
			chkUseHelperStringsEqualMethod.Name = "chkUseHelperStringsEqualMethod";
            chkUseHelperStringsEqualMethod.Size = new System.Drawing.Size(498, 24);
            chkUseHelperStringsEqualMethod.TabIndex = 38;
			chkUseHelperStringsEqualMethod.Text = "Use helper 'stringsEqual' method to handle null strings";
			chkUseHelperStringsEqualMethod.UseMnemonic = false;
			chkUseHelperStringsEqualMethod.UseVisualStyleBackColor = true;
			//
			//frmMiscOptions
			//
			AcceptButton = cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF((float) 120, (float) 120);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Control;
			CancelButton = cmdCancel;
			this.ClientSize = new System.Drawing.Size(709, 646);
			this.Controls.Add(panel2);
			this.Controls.Add(cmdCancel);
			this.Controls.Add(cmdOK);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			HelpButton = true;
			MaximizeBox = false;
			MinimizeBox = false;
			this.Name = "frmMiscOptions";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "<set at runtime>";
			panel2.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			this.ResumeLayout(false);

	}

	private System.Windows.Forms.Button cmdCancel;
	private System.Windows.Forms.Button cmdOK;
	private System.Windows.Forms.Panel panel2;
	private System.Windows.Forms.CheckBox chkCopyNonCodeFiles;
	private System.Windows.Forms.CheckBox chkAssumeOptionInferOn;
	private System.Windows.Forms.CheckBox chkAssumeOptionStrictOn;
	private System.Windows.Forms.CheckBox chkInferredTyping;
	private System.Windows.Forms.CheckBox chkPostfixSelfIncrement;
	private System.Windows.Forms.CheckBox chkFunctionalInterfaceAnnotation;
	private System.Windows.Forms.CheckBox chkAutomaticResourceManagement;
	private System.Windows.Forms.CheckBox chkGenericTypeInference;
	private System.Windows.Forms.CheckBox chkSwitchOnStrings;
	private System.Windows.Forms.CheckBox chkBypassAssemblyResolutionDialogs;
	private System.Windows.Forms.CheckBox chkInsertForLoopEndingConditionVariable;
	private System.Windows.Forms.CheckBox chkUseHelperStringsEqualMethod;
	private System.Windows.Forms.GroupBox groupBox3;
	private System.Windows.Forms.RadioButton optKeywordRenamingPrefix;
	private System.Windows.Forms.RadioButton optKeywordRenamingSuffix;
	private System.Windows.Forms.TextBox txtKeywordRenamingTag;
	private System.Windows.Forms.GroupBox groupBox1;
	private System.Windows.Forms.RadioButton optRegionRemove;
	private System.Windows.Forms.RadioButton optRegionComment;
	private System.Windows.Forms.CheckBox chkMethodOverloadsForOptionalParameters;
	private System.Windows.Forms.CheckBox chkConvertAssemblyInfoAttributesToFields;
	private System.Windows.Forms.CheckBox chkConvertToTextBlocks;
	private System.Windows.Forms.CheckBox chkTreatByRefParametersSameAsByVal;
}
