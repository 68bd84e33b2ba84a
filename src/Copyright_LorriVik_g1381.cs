using System.Collections.Generic;

/// <summary>
/// .NET streams, readers and writers and the java.io classes they become. A Java stream reads
/// or writes, not both, so the class is chosen from how a variable is created and used.
/// </summary>
internal static class Copyright_LorriVik_g1381
{
	private static readonly string[] Qualifiers = { "System.IO.", "IO.", "" };

	/// <summary>
	/// The java.io class of a variable of the .NET stream type vbType declared on lines[index]
	/// (StreamReader, StreamWriter, FileStream, MemoryStream or Stream); None for other types.
	/// A FileStream, MemoryStream or Stream is an input stream unless the rest of its member
	/// writes to it; when it is both read and written, the choice is reported.
	/// </summary>
	internal static _g1380 _g1383(string vbType, string variableName, List<string> lines, int index)
	{
		string type = LastPart(vbType);
		string declaration = index >= 0 && index < lines.Count ? lines[index] : "";
		switch (type)
		{
			case "StreamReader":
				return IsPathCreation(declaration, type) ? _g1380.FileReader : _g1380.InputStreamReader;
			case "StreamWriter":
				return IsPathCreation(declaration, type) ? _g1380.FileWriter : _g1380.OutputStreamWriter;
			case "FileStream":
				return Direction(variableName, lines, index, declaration, _g1380.FileInputStream, _g1380.FileOutputStream, _g444.FileStreamAmbiguous);
			case "MemoryStream":
				return Direction(variableName, lines, index, declaration, _g1380.ByteArrayInputStream, _g1380.ByteArrayOutputStream, _g444.MemoryStreamAmbiguous);
			case "Stream":
				return Direction(variableName, lines, index, declaration, _g1380.InputStream, _g1380.OutputStream, _g444.StreamAmbiguous);
			default:
				return _g1380.None;
		}
	}

	/// <summary>The qualified java.io class name of a stream kind.</summary>
	internal static string _g1382(_g1380 kind)
	{
		return "java.io." + kind;
	}

	/// <summary>
	/// Reports a FileMode left in a converted line: Java's file streams have no such setting.
	/// </summary>
	internal static void _g1387(string line)
	{
		if (Copyright_LorriVik_g3781._g3835(line, "FileMode.", 0, false, true) > -1)
			_g2762._g2785(_g444.FileModeAmbiguous);
	}

	/// <summary>
	/// Creations of .NET streams become creations of the java.io classes: "New StreamReader(p)"
	/// gives "new java.io.FileReader(p)", "New FileStream(p, FileMode.Create)" gives
	/// "new java.io.FileOutputStream(p)" and "New MemoryStream()" gives
	/// "new java.io.ByteArrayOutputStream()".
	/// </summary>
	internal static void _g1389(ref string line)
	{
		if (line.IndexOf('(') < 0)
			return;
		foreach (string type in new[] { "StreamReader", "StreamWriter", "FileStream", "MemoryStream" })
		{
			foreach (string qualifier in Qualifiers)
			{
				int index;
				while ((index = CreationIndex(line, qualifier + type)) > -1)
				{
					int open = line.IndexOf('(', index);
					int close = _g373.Copyright_LorriVik_g381(line, open);
					if (close < 0)
						break;
					string[] arguments = Copyright_LorriVik_g3781._g3832(_g373._g379(line, open, close), ',', false);
					string argumentText = _g373._g379(line, open, close).Trim();
					_g1380 kind = CreatedKind(type, arguments);
					if (arguments.Length > 1 && (kind == _g1380.FileReader || kind == _g1380.InputStreamReader))
						_g2762._g2785(_g444.StreamReaderConstructorNotIdentical);
					else if (arguments.Length > 1 && (kind == _g1380.FileWriter || kind == _g1380.OutputStreamWriter))
						_g2762._g2785(_g444.StreamWriterConstructorNotIdentical);
					string javaArguments = arguments.Length > 1 ? arguments[0].Trim() + (kind == _g1380.FileOutputStream && IsAppendMode(arguments) ? ", true" : "") : argumentText;
					line = line.Substring(0, index) + "new " + _g1382(kind) + "(" + javaArguments + ")" + line.Substring(close + 1);
				}
			}
		}
	}

	private static _g1380 CreatedKind(string type, string[] arguments)
	{
		bool hasArguments = arguments.Length > 0 && arguments[0].Trim().Length > 0;
		switch (type)
		{
			case "StreamReader":
				return hasArguments && _g3355._g3439(arguments[0]) == _g409.String ? _g1380.FileReader : _g1380.InputStreamReader;
			case "StreamWriter":
				return hasArguments && _g3355._g3439(arguments[0]) == _g409.String ? _g1380.FileWriter : _g1380.OutputStreamWriter;
			case "FileStream":
				return IsWriteMode(arguments) ? _g1380.FileOutputStream : _g1380.FileInputStream;
			default:
				return hasArguments ? _g1380.ByteArrayInputStream : _g1380.ByteArrayOutputStream;
		}
	}

	private static bool IsWriteMode(string[] arguments)
	{
		foreach (string argument in arguments)
		{
			string text = argument.Trim();
			if (text.EndsWith("FileMode.Create") || text.EndsWith("FileMode.CreateNew") || text.EndsWith("FileMode.Append") || text.EndsWith("FileMode.Truncate") || text.EndsWith("FileAccess.Write"))
				return true;
		}
		return false;
	}

	private static bool IsAppendMode(string[] arguments)
	{
		foreach (string argument in arguments)
		{
			if (argument.Trim().EndsWith("FileMode.Append"))
				return true;
		}
		return false;
	}

	/// <summary>
	/// True when the declaration creates the reader or writer from a path (a String).
	/// </summary>
	private static bool IsPathCreation(string declaration, string type)
	{
		int index = CreationIndex(declaration, type);
		if (index < 0)
			return true;
		int open = declaration.IndexOf('(', index);
		int close = _g373.Copyright_LorriVik_g381(declaration, open);
		if (close < 0)
			return true;
		string[] arguments = Copyright_LorriVik_g3781._g3832(_g373._g379(declaration, open, close), ',', false);
		return _g3355._g3439(arguments[0]) == _g409.String;
	}

	private static _g1380 Direction(string variableName, List<string> lines, int index, string declaration, _g1380 input, _g1380 output, _g444 ambiguous)
	{
		int found;
		bool reads = _g4492._g458(lines, variableName + ".Read", Scope.Local, index + 1, false, false, out found, "");
		bool writes = _g4492._g458(lines, variableName + ".Write", Scope.Local, index + 1, false, false, out found, "");
		int creation = CreationIndex(declaration, "FileStream");
		if (creation > -1 && !reads && !writes)
		{
			int open = declaration.IndexOf('(', creation);
			int close = _g373.Copyright_LorriVik_g381(declaration, open);
			if (close > -1)
				writes = IsWriteMode(Copyright_LorriVik_g3781._g3832(_g373._g379(declaration, open, close), ',', false));
		}
		if (reads && writes)
			_g2762._g2785(ambiguous);
		return writes && !reads ? output : input;
	}

	/// <summary>The index of "New Type(" or "new Type(" for the type in the line, or -1.</summary>
	private static int CreationIndex(string line, string type)
	{
		int index = -1;
		while ((index = Copyright_LorriVik_g3781._g3835(line, type, index + 1, false, true)) > -1)
		{
			int end = index + type.Length;
			if (index > 0 && (Copyright_LorriVik_g2486._g2488(line[index - 1]) || (line[index - 1] == '.' && !type.Contains("."))))
				continue;
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, end) != '(')
				continue;
			string before = line.Substring(0, index).TrimEnd();
			if (Copyright_LorriVik_g3781._g3813(before, -1, "New", false, true, false))
				return before.Length - "New".Length;
		}
		return -1;
	}

	private static string LastPart(string name)
	{
		return name.Substring(name.LastIndexOf('.') + 1);
	}
}
