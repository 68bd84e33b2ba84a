using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The main window: the original and converted code panes, the Samples menu, the commands, and the
/// progress of a folder or project conversion.
/// </summary>
internal class MainForm : Form
{
	private readonly MenuStrip menu = new MenuStrip();
	private readonly ToolStripMenuItem samplesMenu = new ToolStripMenuItem("&Samples");
	private readonly TextBox originalCode = CodeBox();
	private readonly TextBox convertedCode = CodeBox();
	private readonly TextBox sourcePath = new TextBox { Width = 300 };
	private readonly TextBox targetPath = new TextBox { Width = 300 };
	private readonly ToolStripStatusLabel passLabel = new ToolStripStatusLabel();
	private readonly ToolStripStatusLabel fileLabel = new ToolStripStatusLabel();
	private readonly ToolStripProgressBar progress = new ToolStripProgressBar { Visible = false };

	public MainForm()
	{
		Text = App.ProductName;
		ClientSize = new Size(1000, 700);
		StartPosition = FormStartPosition.CenterScreen;

		menu.Items.Add(samplesMenu);
		menu.Items.Add(new ToolStripMenuItem("&Options...", null, (sender, e) => ShowOptions()));

		FlowLayoutPanel commands = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
		commands.Controls.Add(CommandButton("&Convert", (sender, e) => ConvertSnippet()));
		// Clicking Stop only sets App._g62 to true; nothing in this class reads or clears it.
		commands.Controls.Add(CommandButton("&Stop", (sender, e) => App._g62 = true));
		commands.Controls.Add(new Label { Text = "Source folder or project:", AutoSize = true, Anchor = AnchorStyles.Left });
		commands.Controls.Add(sourcePath);
		commands.Controls.Add(new Label { Text = "Target folder:", AutoSize = true, Anchor = AnchorStyles.Left });
		commands.Controls.Add(targetPath);
		commands.Controls.Add(CommandButton("Convert &folder or project", (sender, e) => ConvertFolder()));
		commands.Controls.Add(CommandButton("Show remaining &messages", (sender, e) => ConversionRunner.ShowRemainingMessages(targetPath.Text.Trim())));
		commands.Controls.Add(CommandButton("Co&mpare", (sender, e) => ConversionRunner.ShowComparison(sourcePath.Text.Trim(), targetPath.Text.Trim())));

		SplitContainer panes = new SplitContainer { Dock = DockStyle.Fill };
		// The split is set on Load, when the docked container has its real width, so the panes
		// start with equal halves (about 500 pixels each at the initial width of 1000).
		Load += (sender, e) => panes.SplitterDistance = panes.Width / 2;
		panes.Panel1.Controls.Add(originalCode);
		panes.Panel1.Controls.Add(new Label { Text = "Original Visual Basic code", Dock = DockStyle.Top });
		panes.Panel2.Controls.Add(convertedCode);
		panes.Panel2.Controls.Add(new Label { Text = "Converted Java code", Dock = DockStyle.Top });

		StatusStrip status = new StatusStrip();
		status.Items.AddRange(new ToolStripItem[] { passLabel, fileLabel, progress });

		// The Fill pane is added first, so WinForms docks it last and it gets only the space that
		// the menu, the command row and the status strip leave.
		Controls.Add(panes);
		Controls.Add(commands);
		Controls.Add(menu);
		Controls.Add(status);
		MainMenuStrip = menu;
	}

	private static TextBox CodeBox()
	{
		// MaxLength 0 removes the TextBox's default length limit, so large source files fit;
		// AcceptsTab makes Tab insert a tab character instead of moving focus.
		return new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9), AcceptsTab = true, MaxLength = 0 };
	}

	private static Button CommandButton(string text, EventHandler click)
	{
		Button button = new Button { Text = text, AutoSize = true };
		button.Click += click;
		return button;
	}

	/// <summary>Converts the code of the original pane, as a sample is converted.</summary>
	private void ConvertSnippet()
	{
		// Nothing is converted while App._g74 or _g3488._g3503 is set.
		if (App._g74 || _g3488._g3503)
			return;
		_g990.Copyright_LorriVik_g991();
		// App._g4 is true only while Convert runs; the finally block clears it even when the
		// conversion throws.
		App._g4 = true;
		try
		{
			_g1793(VBToJavaConverter.Conversion.Convert(_g1844, true, ""));
		}
		finally
		{
			App._g4 = false;
		}
	}

	private void ConvertFolder()
	{
		if (App._g74 || _g3488._g3503)
			return;
		// The finishing message appears only when RunConversion returns true.
		if (ConversionRunner.RunConversion(sourcePath.Text.Trim(), targetPath.Text.Trim()))
			_g3512._g3513(this, "The conversion is finished.");
	}

	/// <summary>Adds a sample to the Samples menu.</summary>
	internal void _g1769(string caption, string sampleName)
	{
		samplesMenu.DropDownItems.Add(SampleItem(caption, sampleName));
	}

	/// <summary>Adds a submenu of samples (caption to sample name) to the Samples menu.</summary>
	internal void ElvaLin_g1771(string caption, System.Collections.Generic.Dictionary<string, string> samples)
	{
		ToolStripMenuItem group = new ToolStripMenuItem(caption);
		foreach (System.Collections.Generic.KeyValuePair<string, string> sample in samples)
			group.DropDownItems.Add(SampleItem(sample.Key, sample.Value));
		samplesMenu.DropDownItems.Add(group);
	}

	private static ToolStripMenuItem SampleItem(string caption, string sampleName)
	{
		// Each item's lambda captures its own sampleName, so every menu entry loads the sample it
		// was built for.
		return new ToolStripMenuItem(caption, null, (sender, e) => VBToJavaConverter.SampleLoader.LoadSample(true, sampleName));
	}

	private void ShowOptions()
	{
		// The using block disposes the modal dialog once ShowDialog returns.
		using (ElvaLin.VB_to_Java_Converter.frmMiscOptions dialog = new ElvaLin.VB_to_Java_Converter.frmMiscOptions())
			dialog.ShowDialog(this);
	}

	/// <summary>The original code pane.</summary>
	internal string _g1844
	{
		get { return originalCode.Text; }
		set { originalCode.Text = value; }
	}

	/// <summary>Shows converted code in the converted code pane.</summary>
	internal void _g1793(string code)
	{
		convertedCode.Text = code;
	}

	/// <summary>Shows the progress of a conversion of fileCount files.</summary>
	internal void Copyright_LorriVik_g2011(int fileCount)
	{
		// Math.Max keeps the maximum at least 1. For example, a count of 0 gives Maximum 1, so the
		// bar still has a valid range.
		progress.Maximum = Math.Max(fileCount, 1);
		progress.Value = 0;
		progress.Visible = true;
	}

	/// <summary>Hides the progress when the conversion ends.</summary>
	internal void _g2012()
	{
		progress.Visible = false;
		passLabel.Text = "";
		fileLabel.Text = "";
	}

	/// <summary>A new number of files to convert.</summary>
	internal void _g2013(int fileCount)
	{
		progress.Maximum = Math.Max(fileCount, 1);
	}

	/// <summary>The pass that runs now.</summary>
	internal void _g2014(string pass)
	{
		// When _g3488._g3494 is set, the pass name goes to the console and the label is left
		// unchanged; _g2015 does the same for file names.
		if (_g3488._g3494)
			Console.WriteLine(pass);
		else
			passLabel.Text = pass;
	}

	/// <summary>The file that is converted now.</summary>
	internal void _g2015(string file)
	{
		if (_g3488._g3494)
			Console.WriteLine("  " + file);
		else
			fileLabel.Text = file;
	}

	/// <summary>The position of the current file, from 1.</summary>
	internal void Copyright_LorriVik_g2016(int position)
	{
		// Clamping keeps Value within range, which ProgressBar requires. For example, position 12
		// after _g2013 set the maximum to 10 shows 10 instead of throwing.
		if (!_g3488._g3494)
			progress.Value = Math.Min(position, progress.Maximum);
	}
}
