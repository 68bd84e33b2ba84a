using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Lists the task, note and warning comments that a conversion left in the converted files, one row
/// each with its file and line.
/// </summary>
internal class _g1902 : _g973
{
	private readonly ListView messages = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

	public _g1902(List<string> files, out bool noMessages)
	{
		Text = "Remaining Conversion Messages";
		ClientSize = new Size(900, 500);
		StartPosition = FormStartPosition.CenterParent;
		messages.Columns.Add("File", 250);
		messages.Columns.Add("Line", 50);
		messages.Columns.Add("Message", 580);
		Controls.Add(messages);

		foreach (string file in files)
		{
			string[] lines = File.ReadAllLines(file);
			for (int index = 0; index < lines.Length; index++)
			{
				string message = _g1903(lines[index]);
				if (message != null)
					messages.Items.Add(new ListViewItem(new[] { file, (index + 1).ToString(), message }));
			}
		}
		noMessages = messages.Items.Count == 0;
	}

	/// <summary>
	/// The message of a conversion note comment ("// &lt;PRODUCT NAME&gt; TASK: ...", NOTE or WARNING), or
	/// null for any other line.
	/// </summary>
	internal static string _g1903(string line)
	{
		int start = line.IndexOf("// " + App.ProductName.ToUpper() + " ");
		if (start < 0)
			return null;
		string message = line.Substring(start + 4 + App.ProductName.Length);
		foreach (string kind in new[] { "TASK: ", "NOTE: ", "WARNING: " })
		{
			if (message.StartsWith(kind))
				return message;
		}
		return null;
	}
}
