using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>Places converted Java files: one file per top-level type, named after it, in its package folder.</summary>
internal static class _g342
{
	private static readonly Regex TypeStart = new Regex(@"^(@[\w.]+(\([^)]*\))?\s+)*((public|protected|private|abstract|static|final|strictfp|sealed|non-sealed)\s+)*(class|interface|enum|record|@interface)\s+(?<name>[A-Za-z_$][\w$]*)");
	private static readonly Regex PackageLine = new Regex(@"^package\s+(?<name>[\w.]+)\s*;");

	/// <summary>The folder of the helper classes' package, under the target folder.</summary>
	internal static string _g343
	{
		get { return App.HelperClassPackageName.Replace('.', Path.DirectorySeparatorChar); }
	}

	/// <summary>
	/// Writes each top-level type of the converted code to a file of its own, named after the type,
	/// with the header comments, package line and imports that come before it. The file goes to its
	/// package's folder under targetFolder when the output folders follow the packages, else to
	/// fileFolder. A name already in generatedFiles gets " - 2", " - 3"... added. shouldSave tells
	/// that the code holds no type, so the caller saves it as it is.
	/// </summary>
	internal static void _g344(string code, string fileFolder, string targetFolder, List<string> generatedFiles, Encoding encoding, out bool shouldSave)
	{
		string[] lines = code.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
		FindBraceDepths(lines, out int[] depthAtEnd);

		List<string> sectionHeader = new List<string>();
		List<string> pending = new List<string>();
		string package = "";
		List<string> typePaths = new List<string>();
		List<List<string>> typeFiles = new List<List<string>>();

		for (int index = 0; index < lines.Length; index++)
		{
			string trimmed = lines[index].Trim();
			Match packageMatch = PackageLine.Match(trimmed);
			Match typeMatch = TypeStart.Match(trimmed);
			if (packageMatch.Success)
			{
				// A later package line starts a new section with its own imports.
				package = packageMatch.Groups["name"].Value;
				sectionHeader = TrimBlankLines(pending);
				sectionHeader.Add(lines[index]);
				pending.Clear();
			}
			else if (trimmed.StartsWith("import "))
			{
				sectionHeader.AddRange(pending);
				sectionHeader.Add(lines[index]);
				pending.Clear();
			}
			else if (typeMatch.Success)
			{
				int end = index;
				bool opened = lines[index].IndexOf('{') > -1;
				while (end < lines.Length - 1 && (!opened || depthAtEnd[end] > 0))
				{
					end++;
					opened = opened || lines[end].IndexOf('{') > -1;
				}

				List<string> typeFile = TrimBlankLines(sectionHeader);
				if (typeFile.Count > 0)
					typeFile.Add("");
				typeFile.AddRange(TrimBlankLines(pending));
				pending.Clear();
				for (int line = index; line <= end; line++)
					typeFile.Add(lines[line]);
				typeFiles.Add(typeFile);

				string folder = fileFolder;
				if (package.Length > 0 && Options.JavaConversion.BaseOutputFolderStructureOnPackageStructure)
					folder = targetFolder + Path.DirectorySeparatorChar + package.Replace('.', Path.DirectorySeparatorChar);
				typePaths.Add(folder + Path.DirectorySeparatorChar + typeMatch.Groups["name"].Value);
				index = end;
			}
			else
				pending.Add(lines[index]);
		}

		shouldSave = typeFiles.Count == 0;
		if (shouldSave)
			return;

		// Comments after the last type stay with it.
		typeFiles[typeFiles.Count - 1].AddRange(TrimBlankLines(pending));

		for (int type = 0; type < typeFiles.Count; type++)
		{
			string path = typePaths[type] + App._g94;
			int duplicateNumber = 1;
			while (generatedFiles.Exists(file => string.Equals(file, path, StringComparison.OrdinalIgnoreCase)))
			{
				duplicateNumber++;
				path = typePaths[type] + " - " + duplicateNumber.ToString() + App._g94;
			}

			_g1394.ElvaLin_g1406(path, string.Join("\r\n", typeFiles[type]) + "\r\n", encoding);
			generatedFiles.Add(path);
		}
	}

	private static List<string> TrimBlankLines(List<string> lines)
	{
		int first = 0;
		int last = lines.Count - 1;
		while (first <= last && lines[first].Trim().Length == 0)
			first++;
		while (last >= first && lines[last].Trim().Length == 0)
			last--;
		return lines.GetRange(first, last - first + 1);
	}

	/// <summary>Gives the brace depth at the end of each line, skipping strings, characters, text blocks and comments.</summary>
	private static void FindBraceDepths(string[] lines, out int[] depthAtEnd)
	{
		depthAtEnd = new int[lines.Length];
		int depth = 0;
		bool inBlockComment = false;
		bool inTextBlock = false;

		for (int index = 0; index < lines.Length; index++)
		{
			string line = lines[index];
			int pos = 0;
			while (pos < line.Length)
			{
				if (inBlockComment)
				{
					int close = line.IndexOf("*/", pos, StringComparison.Ordinal);
					if (close == -1)
						break;
					inBlockComment = false;
					pos = close + 2;
				}
				else if (inTextBlock)
				{
					int close = line.IndexOf("\"\"\"", pos, StringComparison.Ordinal);
					if (close == -1)
						break;
					inTextBlock = false;
					pos = close + 3;
				}
				else if (string.CompareOrdinal(line, pos, "//", 0, 2) == 0)
					break;
				else if (string.CompareOrdinal(line, pos, "/*", 0, 2) == 0)
				{
					inBlockComment = true;
					pos += 2;
				}
				else if (string.CompareOrdinal(line, pos, "\"\"\"", 0, 3) == 0)
				{
					inTextBlock = true;
					pos += 3;
				}
				else if (line[pos] == '"' || line[pos] == '\'')
				{
					char quote = line[pos];
					pos++;
					while (pos < line.Length && line[pos] != quote)
						pos += line[pos] == '\\' ? 2 : 1;
					pos++;
				}
				else
				{
					if (line[pos] == '{')
						depth++;
					else if (line[pos] == '}')
						depth--;
					pos++;
				}
			}
			depthAtEnd[index] = depth;
		}
	}
}
