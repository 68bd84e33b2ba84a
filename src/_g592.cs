using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

/// <summary>Reads a project file: its source files and its root namespace.</summary>
public abstract class _g592
{
	private static readonly Regex SdkProject = new Regex(@"<Project\s[^>]*\bSdk\s*=", RegexOptions.IgnoreCase);
	private static readonly Regex SdkImport = new Regex(@"<(Import\s[^>]*\bSdk|Sdk\s+Name)\s*=", RegexOptions.IgnoreCase);
	private static readonly Regex DefaultItemsOff = new Regex(@"<EnableDefault(Compile)?Items>\s*false\s*<", RegexOptions.IgnoreCase);

	/// <summary>The project's root namespace; empty when it has none.</summary>
	protected string _g594 = "";

	/// <summary>The project is SDK-style, named on its Project element.</summary>
	protected bool _g595;

	/// <summary>The project is SDK-style, named on an Import or Sdk element.</summary>
	protected bool _g597;

	public string _g608
	{
		get { return _g594; }
	}

	/// <summary>Forgets the project read last.</summary>
	public void _g609()
	{
		_g594 = "";
		_g595 = false;
		_g597 = false;
	}

	/// <summary>Gives the quoted value that follows the tag found at tagPos in the line, such as the file of
	/// &lt;Compile Include="Form1.vb" /&gt;; empty when there is none.</summary>
	protected string _g613(string line, string tag, int tagPos)
	{
		int valueStart = line.IndexOf('"', tagPos + tag.Length);
		if (valueStart == -1)
			return "";
		int valueEnd = line.IndexOf('"', valueStart + 1);
		if (valueEnd == -1)
			return "";
		return line.Substring(valueStart + 1, valueEnd - valueStart - 1).Trim();
	}

	/// <summary>
	/// Gives the source files of a project: the files its Compile items name and, for an SDK-style
	/// project, the Visual Basic files under its folder (outside bin and obj) that it does not
	/// remove. unsupported tells that the project is not a Visual Basic project.
	/// </summary>
	public void _g619(string projectFolder, string projectFile, out List<string> sourceFiles, out bool unsupported)
	{
		sourceFiles = new List<string>();
		unsupported = !string.Equals(Path.GetExtension(projectFile), ".vbproj", StringComparison.OrdinalIgnoreCase);

		string contents = File.ReadAllText(projectFile);
		_g595 = SdkProject.IsMatch(contents);
		_g597 = SdkImport.IsMatch(contents);

		List<string> removed = new List<string>();
		foreach (string line in contents.Split('\n'))
		{
			int includePos = line.IndexOf("<Compile Include", StringComparison.OrdinalIgnoreCase);
			if (includePos > -1)
				AddFile(sourceFiles, ProjectPath(projectFolder, _g613(line, "<Compile Include", includePos)));

			int removePos = line.IndexOf("<Compile Remove", StringComparison.OrdinalIgnoreCase);
			if (removePos > -1)
				removed.Add(ProjectPath(projectFolder, _g613(line, "<Compile Remove", removePos)));
		}

		if ((_g595 || _g597) && !DefaultItemsOff.IsMatch(contents))
		{
			List<string> folderFiles = new List<string>();
			_g1394._g1410(Path.GetFullPath(projectFolder), "*" + App._g93, folderFiles);
			string binFolder = ProjectPath(projectFolder, "bin") + Path.DirectorySeparatorChar;
			string objFolder = ProjectPath(projectFolder, "obj") + Path.DirectorySeparatorChar;
			foreach (string file in folderFiles)
			{
				if (!file.StartsWith(binFolder, StringComparison.OrdinalIgnoreCase) && !file.StartsWith(objFolder, StringComparison.OrdinalIgnoreCase) && !removed.Contains(file))
					AddFile(sourceFiles, file);
			}
		}
	}

	/// <summary>A project names its files relative to its folder and with backslashes.</summary>
	private static string ProjectPath(string projectFolder, string include)
	{
		return Path.GetFullPath(Path.Combine(projectFolder, include.Replace('\\', Path.DirectorySeparatorChar)));
	}

	private static void AddFile(List<string> files, string file)
	{
		if (!files.Exists(known => string.Equals(known, file, StringComparison.OrdinalIgnoreCase)))
			files.Add(file);
	}
}
