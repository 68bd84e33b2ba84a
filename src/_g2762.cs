using System.Collections.Generic;
using System.Text;

/// <summary>
/// Collects the notes reported while one line is converted and writes them as comment lines in
/// front of the converted line: "// PRODUCT CATEGORY: heading", then, for headings that ask for
/// it, "// ORIGINAL LINE: " and the VB line (App._g0).
/// </summary>
internal static class _g2762
{
	private static readonly Dictionary<_g444, _g445> Messages = new Dictionary<_g444, _g445>();
	private static readonly List<string> PendingNotes = new List<string>();

	static _g2762()
	{
		CommonConversionMessages.AddMessages(Messages);
	}

	/// <summary>
	/// Registers the notes that do not belong to one source or target language.
	/// </summary>
	internal static void Copyright_LorriVik_g2771(Dictionary<_g444, _g445> messages)
	{
		messages.Add(_g444.UnconvertedConstruct, new _g445(App.ProductName + " could not convert the following line:", Copyright_LorriVik_g2761.Task));
		messages.Add(_g444.InsertedReturnStatement, new _g445("Inserted the following 'return' since all code paths must return a value in Java:", Copyright_LorriVik_g2761.Note, false));
		messages.Add(_g444.ForEachVariablesOnlyDeclaredInHeader, new _g445("Commented this declaration since looping variables in 'foreach' loops are declared in the 'foreach' header in Java:", Copyright_LorriVik_g2761.Note, false));
	}

	/// <summary>
	/// Drops the notes of the previous line.
	/// </summary>
	internal static void _g2777()
	{
		PendingNotes.Clear();
	}

	/// <summary>
	/// Appends the pending notes to the output, each on a new line, and clears them.
	/// </summary>
	internal static void _g2778(StringBuilder output)
	{
		foreach (string note in PendingNotes)
		{
			output.Append("\r\n" + note);
		}
		PendingNotes.Clear();
	}

	/// <summary>
	/// True when notes of this kind are reported, i.e. the kind has a heading in the note table.
	/// </summary>
	internal static bool _g2782(_g444 kind)
	{
		return Messages.ContainsKey(kind);
	}

	/// <summary>
	/// Reports a warning whose heading is given as text rather than looked up in the note table.
	/// </summary>
	internal static void _g2783(string heading)
	{
		AddNote(Heading(Copyright_LorriVik_g2761.Warning, heading), true);
	}

	internal static void _g2785(_g444 kind)
	{
		_g445 message;
		if (Messages.TryGetValue(kind, out message))
			AddNote(Heading(message.Category, message.Text), message.ShowOriginalLine);
	}

	/// <summary>
	/// Sets text to the heading line of the kind (without the original line), for callers that
	/// place the note themselves; text is left unchanged for an unreported kind.
	/// </summary>
	internal static void _g2788(ref string text, _g444 kind)
	{
		_g445 message;
		if (Messages.TryGetValue(kind, out message))
			text = Heading(message.Category, message.Text);
	}

	/// <summary>
	/// Adds only the "ORIGINAL LINE" comment, for lines that belong to a construct whose heading was
	/// already written (e.g. the Case lines of a Select converted to if-else logic).
	/// </summary>
	internal static void _g2790()
	{
		string originalLine = OriginalLine();
		if (PendingNotes.Count == 0 || PendingNotes[PendingNotes.Count - 1] != originalLine)
			PendingNotes.Add(originalLine);
	}

	/// <summary>
	/// Handles an error while a main-pass line was converted. A fragment passes the error on to the
	/// line that contains it; a whole line gets the unconverted-line note written to the output.
	/// </summary>
	internal static void _g2794(StringBuilder output, bool isFragment, System.Exception ex)
	{
		if (isFragment)
			System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex).Throw();

		_g2785(_g444.UnconvertedConstruct);
		_g2778(output);
	}

	/// <summary>
	/// Handles an error while a final-pass line was tidied: the note is written and the line is
	/// kept as it was.
	/// </summary>
	internal static void _g2795(StringBuilder output)
	{
		_g445 message = Messages[_g444.UnconvertedConstruct];
		output.Append("\r\n" + Heading(message.Category, message.Text));
		output.Append("\r\n" + App._g0);
		PendingNotes.Clear();
	}

	/// <summary>
	/// A heading reported twice for one line is written once.
	/// </summary>
	private static void AddNote(string heading, bool showOriginalLine)
	{
		if (PendingNotes.Contains(heading))
			return;
		PendingNotes.Add(heading);
		if (showOriginalLine)
			PendingNotes.Add(OriginalLine());
	}

	private static string Heading(Copyright_LorriVik_g2761 category, string text)
	{
		return _g328._g330 + " " + App.ProductName.ToUpper() + " " + CategoryWord(category) + ": " + text;
	}

	private static string OriginalLine()
	{
		return _g328._g330 + " ORIGINAL LINE: " + App._g0.Trim();
	}

	private static string CategoryWord(Copyright_LorriVik_g2761 category)
	{
		switch (category)
		{
			case Copyright_LorriVik_g2761.Warning:
				return "WARNING";
			case Copyright_LorriVik_g2761.Task:
				return "TASK";
			default:
				return "NOTE";
		}
	}
}
