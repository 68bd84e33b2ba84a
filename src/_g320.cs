using System.Collections.Generic;

/// <summary>
/// The type names written into code converted in the window, which the window colors as type
/// names (SnippetColorItem.TypeItems).
/// </summary>
internal static class _g320
{
	private static readonly HashSet<string> TypeNames = new HashSet<string>();

	/// <summary>The recorded type names, without package or type arguments.</summary>
	internal static IEnumerable<string> _g321
	{
		get { return TypeNames; }
	}

	/// <summary>
	/// Records the type names of a type text ("java.util.HashMap&lt;String, Foo[]&gt;" records
	/// HashMap, String and Foo). Built-in type keywords are not recorded.
	/// </summary>
	internal static void _g323(string typeText)
	{
		foreach (string part in typeText.Split('<', '>', ',', '[', ']', '(', ')', ' ', '?', '&'))
		{
			string name = part.Trim();
			int lastDot = name.LastIndexOf('.');
			if (lastDot > -1)
				name = name.Substring(lastDot + 1);
			if (name.Length > 0 && Copyright_LorriVik_g2486.Copyright_LorriVik_g2491(name) && !_g2643._g2672(name) && name != "Of")
				TypeNames.Add(name);
		}
	}
}
