/*
 * A window that compares original and converted files: two lists of paths fill a split view, and
 * each side shows the text of its selected file. Choosing an original chains into choosing the
 * converted file whose name matches it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Shows each original file beside its converted file: choosing an original shows it and the
/// converted file of the same name; any converted file can also be chosen.
/// </summary>
internal class _g1810 : _g973
{
	private readonly ListBox originals = new ListBox { Dock = DockStyle.Top, Height = 120 };
	private readonly ListBox converted = new ListBox { Dock = DockStyle.Top, Height = 120 };
	private readonly TextBox originalText = CodeBox();
	private readonly TextBox convertedText = CodeBox();

	public _g1810(List<string> sourceFiles, List<string> targetFiles)
	{
		Text = "Compare Original and Converted Files";
		ClientSize = new Size(1100, 700);
		StartPosition = FormStartPosition.CenterParent;
		originals.Items.AddRange(sourceFiles.ToArray());
		converted.Items.AddRange(targetFiles.ToArray());
		originals.SelectedIndexChanged += (sender, e) => ShowOriginal();
		// Each selection change reads the file again from disk. A null selection clears the box.
		converted.SelectedIndexChanged += (sender, e) => convertedText.Text = converted.SelectedItem == null ? "" : File.ReadAllText((string)converted.SelectedItem);

		SplitContainer panes = new SplitContainer { Dock = DockStyle.Fill };
		// The splitter is centred on Load, once the split container has its real width.
		Load += (sender, e) => panes.SplitterDistance = panes.Width / 2;
		// Each text box is added before its list, so the list docks at the top and the box fills
		// the space below it.
		panes.Panel1.Controls.Add(originalText);
		panes.Panel1.Controls.Add(originals);
		panes.Panel2.Controls.Add(convertedText);
		panes.Panel2.Controls.Add(converted);
		Controls.Add(panes);
		// Setting the index raises SelectedIndexChanged, so the first original and its match
		// appear on opening. An empty list shows nothing.
		if (originals.Items.Count > 0)
			originals.SelectedIndex = 0;
	}

	private static TextBox CodeBox()
	{
		return new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9), MaxLength = 0 };
	}

	private void ShowOriginal()
	{
		string source = (string)originals.SelectedItem;
		originalText.Text = File.ReadAllText(source);
		int match = _g1811(source, converted.Items);
		// With no match, the converted side keeps its current file.
		if (match > -1)
			converted.SelectedIndex = match;
	}

	/// <summary>The position of the converted file named like the original (Form1.vb: Form1.java), or -1.</summary>
	internal static int _g1811(string source, System.Collections.IList targetFiles)
	{
		string name = Path.GetFileNameWithoutExtension(source);
		for (int index = 0; index < targetFiles.Count; index++)
		{
			// The comparison ignores case and folders, so the first converted file with a matching
			// name wins.
			if (string.Equals(Path.GetFileNameWithoutExtension((string)targetFiles[index]), name, System.StringComparison.OrdinalIgnoreCase))
				return index;
		}
		return -1;
	}
}
