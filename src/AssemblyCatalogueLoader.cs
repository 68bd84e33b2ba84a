using System.Collections.Generic;
using System.IO;

/// <summary>
/// Builds the catalogues of the referenced assemblies into the library registry. The framework's
/// assemblies are read from the directory of the running framework (the folder that holds
/// mscorlib), never from a fixed path.
/// </summary>
internal static class AssemblyCatalogueLoader
{
	/// <summary>
	/// The framework assemblies whose types VB code uses without a project reference.
	/// </summary>
	private static readonly string[] FrameworkAssemblies = { "mscorlib", "System", "System.Core", "Microsoft.VisualBasic", "System.Xml", "System.Data", "System.Drawing", "System.Windows.Forms" };

	private static bool frameworkLoaded;

	public static string FrameworkDirectory
	{
		get
		{
			return Path.GetDirectoryName(typeof(object).Assembly.Location);
		}
	}

	/// <summary>
	/// Reads the framework assemblies once; later calls keep the catalogues already built. A missing
	/// or unreadable assembly is left out and named in the returned errors.
	/// </summary>
	public static List<string> LoadFrameworkAssemblies()
	{
		List<string> errors = new List<string>();
		if (frameworkLoaded)
		{
			return errors;
		}
		foreach (string name in FrameworkAssemblies)
		{
			string path = Path.Combine(FrameworkDirectory, name + ".dll");
			if (!File.Exists(path))
			{
				errors.Add(path + " not found");
				continue;
			}
			Load(path, true, errors);
			if (App._g62)
			{
				return errors;
			}
		}
		frameworkLoaded = true;
		CommonTypeMap.Instance.ClearCache();
		return errors;
	}

	private static void Load(string path, bool isFrameworkAssembly, List<string> errors)
	{
		string error = "";
		_g4614 catalogue = new _g4614(path, isFrameworkAssembly, out bool success, ref error);
		if (!success)
		{
			errors.Add(error);
			return;
		}
		catalogue._g248();
		CommonTypeMap.Instance.AddCatalogue(catalogue, isFrameworkAssembly);
	}
}
