using System.Collections.Generic;

/// <summary>
/// Java naming of converted members and packages.
/// </summary>
internal static class _g2499
{
	private static readonly List<string> PackageNames = new List<string>();

	/// <summary>
	/// The setter that writes back a property read through its getter: "Count" gives "setCount".
	/// </summary>
	internal static string Copyright_LorriVik_g2521(string propertyName)
	{
		return "set" + propertyName;
	}

	/// <summary>
	/// Records a namespace whose Java package name is written in lower case.
	/// </summary>
	internal static void _g2508(string namespaceName)
	{
		if (namespaceName.Length > 0 && !PackageNames.Contains(namespaceName))
		{
			PackageNames.Add(namespaceName);
			// Longer names first, so an inner namespace is not half replaced by its outer one.
			PackageNames.Sort((a, b) => b.Length.CompareTo(a.Length));
		}
	}

	/// <summary>
	/// Writes the recorded package names in lower case wherever they start a qualified name in
	/// the line (package lines, imports and qualified references).
	/// </summary>
	internal static void _g2509(ref string line)
	{
		foreach (string packageName in PackageNames)
		{
			string lowerName = packageName.ToLowerInvariant();
			if (lowerName == packageName)
				continue;
			int index = -1;
			while ((index = Copyright_LorriVik_g3781._g3835(line, packageName, index + 1, false, true)) > -1)
			{
				int end = index + packageName.Length;
				bool startsName = index == 0 || !(Copyright_LorriVik_g2486._g2488(line[index - 1]) || line[index - 1] == '.');
				bool endsName = end == line.Length || !Copyright_LorriVik_g2486._g2488(line[end]);
				if (startsName && endsName)
					line = Copyright_LorriVik_g911._g913(line, index, packageName.Length, lowerName);
			}
		}
	}
}
