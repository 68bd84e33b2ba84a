/// <summary>The program's global state and constants.</summary>
internal static partial class App
{
	/// <summary>The stop flag: the Stop command sets it, each run clears it, and the passes check it between steps.</summary>
	internal static bool _g62;

	/// <summary>The program's own name, used as the title of its windows and messages and for its settings folder.</summary>
	internal static readonly string ProductName = typeof(App).Assembly.GetName().Name;

	/// <summary>The extension of the Visual Basic source files.</summary>
	internal const string _g93 = ".vb";

	/// <summary>The extension of the converted Java files.</summary>
	internal const string _g94 = ".java";

	/// <summary>The package of the helper classes that converted code may need; their files go to its folder under the target folder.</summary>
	internal const string HelperClassPackageName = DotNetToJavaHelperClasses.Package;

	/// <summary>The conversion's direction: Visual Basic to Java, with project files; not C#, not C++.</summary>
	internal const bool _g14 = false, _g15 = false, _g29 = true, _g32 = true, _g34 = false;

	/// <summary>The target language has labelled break statements, so an error handler is reached with "break label;".</summary>
	internal const bool _g28 = true;

	/// <summary>Types are reported by their names in the target language, Java, never by their VB names.</summary>
	internal const bool UseVbTypeNames = false;

	/// <summary>The VB line being converted, as it was before conversion; notes quote it as the original line.</summary>
	internal static string _g0 = "";

	/// <summary>The conversion runs from the window (a pasted snippet or a sample) rather than over a folder or project.</summary>
	internal static bool Copyright_LorriVik_g6;

	/// <summary>The final pass reports its progress through _g57 while this is set.</summary>
	internal static bool _g4;

	/// <summary>Attributes are kept as written instead of in Java's annotation form; only a C# target would want that.</summary>
	internal const bool _g10 = false;

	/// <summary>Records the line the main pass starts on; notes quote it until the code part replaces it.</summary>
	internal static void _g3(string line)
	{
		_g0 = line;
	}

	/// <summary>Records the code line being converted, which notes quote as the original line.</summary>
	internal static void Copyright_LorriVik_g1(string line)
	{
		_g0 = line;
	}

	/// <summary>Progress of the final pass, one call per code line; returns true when the conversion is to stop.</summary>
	internal static bool _g57(int linesDone, System.Text.StringBuilder output)
	{
		return _g62;
	}

	/// <summary>Set while a snippet or sample converts, so the window starts no other conversion.</summary>
	internal static bool _g74;

	/// <summary>Written in place of a member that is not converted (its body is commented out).</summary>
	internal static readonly string NotConvertedMarker = " " + ProductName.ToUpper() + " TASK: this member is not converted.";
}
