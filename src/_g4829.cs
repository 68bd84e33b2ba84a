using System.Collections.Generic;
using System.Text;
using System;

public sealed class _g4829 : _g592
{
	readonly List<string> importedNamespaces = new List<string>();

	private _g4829()
	{
	}

	new public void Copyright_LorriVik_g4831()
	{
		base._g609();
		importedNamespaces.Clear();
	}

	new public void _g4832(string code, StringBuilder output, bool separateWithBlankLine, ref bool importAdded)
	{
		if (importedNamespaces.Count > 0)
		{
			foreach (var importedNamespace in importedNamespaces)
			{
				string import = "Imports " + importedNamespace;

				// A namespace counts as already imported only when "Imports name" followed by a
				// carriage return is found in code; otherwise it is appended on a new line of its
				// own.
				if (Copyright_LorriVik_g911._g922(code, import + "\r") == -1)
				{
					// The blank line is written only before the first appended import, because
					// importAdded is true after that. It is passed by ref so the caller learns
					// whether anything was added. For example, two missing namespaces with
					// separateWithBlankLine set give one blank line and two Imports lines.
					if (!importAdded && separateWithBlankLine)
						output.Append(Environment.NewLine);

					output.Append(Environment.NewLine + import);
					importAdded = true;
				}
			}
		}
	}

	new public void _g4833(string defaultRootNamespace, string projectFileContents)
	{
		bool rootNamespaceFound = false;

		var lines = Copyright_LorriVik_g3781._g3808(projectFileContents);
		for (int lineIndex = 0; lineIndex < lines.Length; lineIndex++)
		{
			// Trailing whitespace is dropped so that checks at the end of the line see the closing
			// tag last.
			string currentLine = lines[lineIndex].TrimEnd();
			// Any exception while handling a line is swallowed by the empty catch, and parsing
			// goes on with the next line.
			try
			{
				if (Copyright_LorriVik_g3781._g3812(currentLine, 0, "<OptionStrict", true, true) || Copyright_LorriVik_g3781._g3813(currentLine, -1, "OptionStrict>", true, true))
				{
					// A line containing ">On" or "On<" turns the option on, and any other value,
					// such as Off, turns it off. The continue keeps the line from also being
					// checked for a root namespace or import.
					if (Copyright_LorriVik_g911._g922(currentLine, ">On") > -1 || Copyright_LorriVik_g911._g922(currentLine, "On<") > -1)
						Copyright_LorriVik_g631.Copyright_LorriVik_g641(true);
					else
						Copyright_LorriVik_g631.Copyright_LorriVik_g641(false);

					continue;
				}
				else if (Copyright_LorriVik_g3781._g3812(currentLine, 0, "<OptionInfer", true, true) || Copyright_LorriVik_g3781._g3813(currentLine, -1, "OptionInfer>", true, true))
				{
					if (Copyright_LorriVik_g911._g922(currentLine, ">On") > -1 || Copyright_LorriVik_g911._g922(currentLine, "On<") > -1)
						Copyright_LorriVik_g631._g642(true);
					else
						Copyright_LorriVik_g631._g642(false);

					continue;
				}
				else if (Copyright_LorriVik_g3781._g3812(currentLine, 0, "</RootNamespace>", true, true))
				{
					continue;
				}
				int rootNamespaceBeginPos = Copyright_LorriVik_g911.Copyright_LorriVik_g921(currentLine, "<RootNamespace>", 0);
				if (rootNamespaceBeginPos > -1)
				{
					int rootNamespaceEndingPos = Copyright_LorriVik_g911.Copyright_LorriVik_g921(currentLine, "</RootNamespace>", rootNamespaceBeginPos);
					// When the closing tag is not on the same line, the next two lines are
					// searched for it. Trimmed lines are joined onto currentLine and blanked in
					// the array so the loop does not handle them again. For example,
					// "<RootNamespace>", "App" and "</RootNamespace>" join to
					// "<RootNamespace>App</RootNamespace>".
					if (rootNamespaceEndingPos == -1)
						if (lineIndex + 1 < lines.Length && Copyright_LorriVik_g911.Copyright_LorriVik_g921(lines[lineIndex + 1], "</RootNamespace>") > -1)
						{
							currentLine += lines[lineIndex + 1].Trim();
							lines[lineIndex + 1] = "";
							rootNamespaceEndingPos = Copyright_LorriVik_g911.Copyright_LorriVik_g921(currentLine, "</RootNamespace>", rootNamespaceBeginPos);
						}
						else if (lineIndex + 2 < lines.Length && Copyright_LorriVik_g911.Copyright_LorriVik_g921(lines[lineIndex + 2], "</RootNamespace>") > -1)
						{
							currentLine += lines[lineIndex + 1].Trim();
							currentLine += lines[lineIndex + 2].Trim();
							lines[lineIndex + 1] = "";
							lines[lineIndex + 2] = "";
							rootNamespaceEndingPos = Copyright_LorriVik_g911.Copyright_LorriVik_g921(currentLine, "</RootNamespace>", rootNamespaceBeginPos);
						}
					if (rootNamespaceEndingPos > -1)
					{
						// An empty value still counts as found, so the default below is not
						// applied and _g594 keeps its earlier value.
						rootNamespaceFound = true;
						// In the joined example the opening tag at 0 gives startIndex 15, and the
						// closing tag at 18 leaves "App" after trimming.
						int startIndex = rootNamespaceBeginPos + "<RootNamespace>".Length;
						string rootNamespace = currentLine.Substring(startIndex, (rootNamespaceEndingPos) - startIndex).Trim();
						if (rootNamespace.Length > 0)
						{
							_g594 = rootNamespace;
							_g2499._g2508(rootNamespace);
						}
					}
				}
				// This check runs even after a root namespace was read, so one line can supply
				// both.
				int importBeginPos = Copyright_LorriVik_g911.Copyright_LorriVik_g921(currentLine, "<Import Include", 0);
				if (importBeginPos > -1)
				{
					string importedNamespace = _g613(currentLine, "<Import Include", importBeginPos);
					if (importedNamespace.Length > 0 && !Copyright_LorriVik_g911._g920(importedNamespace, "Microsoft.VisualBasic")) //Don't include namespaces for modules that VB includes by default.
						importedNamespaces.Add(importedNamespace);
				}
			}
			catch
			{
			}
		}

		// The default root namespace is used only when _g595 or _g597 is set and no complete
		// RootNamespace element was found anywhere in the file.
		if (_g595 || _g597)
		{
			if (!rootNamespaceFound)
				_g594 = defaultRootNamespace;
		}
	}

	/// <summary>
	/// Because the constructor is private, the class creates this one instance itself, and callers
	/// reach every member through it.
	/// </summary>
	new public static readonly _g4829 _g4600 = new _g4829();
}
