using System.Collections.Generic;
using System.Text;

/// <summary>
/// Collects the imports of the file being converted. Library names written with their Java
/// package ("java.util.ArrayList") are shortened to the simple name, and the package is imported
/// once with a wildcard.
/// </summary>
internal sealed class _g810
{
	private List<string> packages = new List<string>();
	private Dictionary<string, string> packageOfName = new Dictionary<string, string>();

	/// <summary>
	/// Shortens the qualified java.* type names of a code line and records their packages. A
	/// simple name already imported from another package stays qualified, and java.lang needs no
	/// import.
	/// </summary>
	public void _g814(ref string line)
	{
		if (line.IndexOf("java.") == -1 || Copyright_LorriVik_g3781._g3812(line, 0, "import ", true, true, true) || Copyright_LorriVik_g3781._g3812(line, 0, "package ", true, true, true))
			return;
		int index = -1;
		while (index + 1 < line.Length && (index = Copyright_LorriVik_g3781._g3835(line, "java.", index + 1, false, true)) > -1)
		{
			if (App._g62)
				return;
			if (index > 0 && (char.IsLetterOrDigit(line[index - 1]) || line[index - 1] == '_' || line[index - 1] == '.'))
				continue;
			int end = index;
			int packageEnd = -1;
			// Package segments start lower case; the first upper-case segment is the type.
			while (end < line.Length)
			{
				int segmentEnd = end;
				while (segmentEnd < line.Length && (char.IsLetterOrDigit(line[segmentEnd]) || line[segmentEnd] == '_'))
					segmentEnd++;
				if (segmentEnd == end)
					break;
				if (char.IsUpper(line[end]))
				{
					end = segmentEnd;
					break;
				}
				packageEnd = segmentEnd;
				if (segmentEnd >= line.Length || line[segmentEnd] != '.')
				{
					packageEnd = -1;
					break;
				}
				end = segmentEnd + 1;
			}
			if (packageEnd == -1 || end <= packageEnd + 1)
				continue;
			string packageName = line.Substring(index, packageEnd - index);
			string typeName = line.Substring(packageEnd + 1, end - packageEnd - 1);
			if (packageOfName.TryGetValue(typeName, out string knownPackage) && knownPackage != packageName)
				continue;
			packageOfName[typeName] = packageName;
			if (packageName != "java.lang" && !packages.Contains(packageName))
				packages.Add(packageName);
			line = line.Substring(0, index) + line.Substring(packageEnd + 1);
		}
	}

	/// <summary>
	/// The import lines of the recorded packages, in the order first seen, or "" when there are
	/// none.
	/// </summary>
	public string Copyright_LorriVik_g816(StringBuilder output)
	{
		StringBuilder header = new StringBuilder();
		foreach (string packageName in packages)
		{
			if (header.Length > 0)
				header.Append("\r\n");
			header.Append("import " + packageName + ".*;");
		}
		return header.ToString();
	}

	public _g810 Copyright_LorriVik_g791
	{
		get
		{
			_g810 copy = (_g810)MemberwiseClone();
			copy.packages = new List<string>(packages);
			copy.packageOfName = new Dictionary<string, string>(packageOfName);
			return copy;
		}
	}
}
