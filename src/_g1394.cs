using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>Reads, writes and lists the files of a folder or project conversion.</summary>
internal static class _g1394
{
	/// <summary>
	/// Reads a text file and gives the encoding it was written in, so that the converted file can be
	/// written back in the same encoding: a byte order mark decides it, and without one the file is
	/// read as UTF-8 and written again without a mark.
	/// </summary>
	internal static void _g1405(string path, out string content, out Encoding encoding)
	{
		using (StreamReader reader = new StreamReader(path, new UTF8Encoding(false), true))
		{
			content = reader.ReadToEnd();
			encoding = reader.CurrentEncoding;
		}
	}

	/// <summary>Writes a text file, making its folder first when it does not exist.</summary>
	internal static void ElvaLin_g1406(string path, string content, Encoding encoding)
	{
		string folder = Path.GetDirectoryName(path);
		if (folder.Length > 0 && !Directory.Exists(folder))
			Directory.CreateDirectory(folder);

		File.WriteAllText(path, content, encoding);
	}

	/// <summary>Adds the files matching the pattern (such as "*.vb") in the folder and all its subfolders.</summary>
	internal static void _g1410(string folder, string pattern, List<string> files)
	{
		files.AddRange(Directory.GetFiles(folder, pattern, SearchOption.AllDirectories));
	}

	/// <summary>
	/// Deletes the empty subfolders under the folder, such as the mirrored source folders left
	/// empty when the converted files went to their package folders. The folder itself stays.
	/// </summary>
	internal static void _g1414(string folder)
	{
		foreach (string subfolder in Directory.GetDirectories(folder))
		{
			_g1414(subfolder);
			if (Directory.GetFileSystemEntries(subfolder).Length == 0)
				Directory.Delete(subfolder);
		}
	}
}
