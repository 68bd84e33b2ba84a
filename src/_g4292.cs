using System.Collections.Generic;

/// <summary>
/// Members of VB's runtime modules written the Java way: the character constants (vbCrLf,
/// ControlChars.Tab, ...) and the FileSystem file tests and operations.
/// </summary>
internal static class _g4292
{
	private static bool controlCharsImported;
	private static bool fileSystemImported;

	/// <summary>
	/// The character constants and the Java literal each becomes.
	/// </summary>
	private static readonly Dictionary<string, string> ControlChars = new Dictionary<string, string>
	{
		{ "CrLf", "\"\\r\\n\"" }, { "NewLine", "\"\\r\\n\"" }, { "Cr", "\"\\r\"" }, { "Lf", "\"\\n\"" }, { "Tab", "\"\\t\"" },
		{ "Back", "\"\\b\"" }, { "FormFeed", "\"\\f\"" }, { "VerticalTab", "\"\\u000B\"" }, { "NullChar", "'\\0'" }, { "Quote", "\"\\\"\"" }
	};

	/// <summary>
	/// The vb-prefixed constants of Microsoft.VisualBasic.Constants and their ControlChars names.
	/// </summary>
	private static readonly Dictionary<string, string> VbConstants = new Dictionary<string, string>
	{
		{ "vbCrLf", "CrLf" }, { "vbNewLine", "NewLine" }, { "vbCr", "Cr" }, { "vbLf", "Lf" }, { "vbTab", "Tab" },
		{ "vbBack", "Back" }, { "vbFormFeed", "FormFeed" }, { "vbVerticalTab", "VerticalTab" }, { "vbNullChar", "NullChar" }
	};

	/// <summary>
	/// The FileSystem members and the java.io.File call each becomes, for a one-argument call.
	/// </summary>
	private static readonly Dictionary<string, string> FileSystemMembers = new Dictionary<string, string>
	{
		{ "FileExists", "isFile()" }, { "DirectoryExists", "isDirectory()" }, { "DeleteFile", "delete()" },
		{ "DeleteDirectory", "delete()" }, { "CreateDirectory", "mkdirs()" }
	};

	/// <summary>
	/// Records an "Imports Microsoft.VisualBasic.ControlChars": the constants may then be written
	/// without the module name.
	/// </summary>
	internal static void _g4318()
	{
		controlCharsImported = true;
	}

	/// <summary>
	/// Records an "Imports Microsoft.VisualBasic.FileIO.FileSystem": its members may then be
	/// written without the module name.
	/// </summary>
	internal static void _g4319()
	{
		fileSystemImported = true;
	}

	/// <summary>
	/// Writes VB's character constants as Java literals: "s & vbCrLf" gives "s & \"\\r\\n\"".
	/// </summary>
	internal static void _g4324(ref string line)
	{
		foreach (KeyValuePair<string, string> constant in VbConstants)
		{
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, constant.Key, 0, false) > -1)
				line = Copyright_LorriVik_g3781._g3830(line, constant.Key, ControlChars[constant.Value], true, false);
		}
		foreach (KeyValuePair<string, string> constant in ControlChars)
		{
			foreach (string qualifier in new[] { "Microsoft.VisualBasic.ControlChars.", "ControlChars." })
			{
				if (Copyright_LorriVik_g3781._g3835(line, qualifier + constant.Key, 0, true, true) > -1)
					line = Copyright_LorriVik_g3781._g3829(line, qualifier + constant.Key, constant.Value, true, true, true);
			}
			if (controlCharsImported && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, constant.Key, 0, true) > -1)
				ReplaceUnqualified(ref line, constant.Key, constant.Value);
		}
	}

	private static void ReplaceUnqualified(ref string line, string name, string replacement)
	{
		int index = -1;
		while ((index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, name, index + 1, true)) > -1)
		{
			if (index > 0 && Copyright_LorriVik_g3781._g3853(line, index - 1) == '.')
				continue;
			line = Copyright_LorriVik_g911._g913(line, index, name.Length, replacement);
		}
	}

	/// <summary>
	/// Calls of FileSystem's file tests and operations become java.io.File calls:
	/// "FileSystem.FileExists(p)" gives "new java.io.File(p).isFile()".
	/// </summary>
	internal static void _g4333(ref string line, DeclarationLineType lineKind, bool isDeclaration)
	{
		if (line.IndexOf('(') < 0)
			return;
		foreach (KeyValuePair<string, string> member in FileSystemMembers)
		{
			string javaCall = member.Value;
			foreach (string qualifier in new[] { "My.Computer.FileSystem.", "Microsoft.VisualBasic.FileIO.FileSystem.", "FileIO.FileSystem.", "FileSystem." })
			{
				int index;
				while ((index = Copyright_LorriVik_g3781._g3835(line, qualifier + member.Key, 0, true, true)) > -1)
				{
					if (!ReplaceCall(ref line, index, qualifier.Length + member.Key.Length, javaCall))
						break;
				}
			}
			if (fileSystemImported)
			{
				int index = -1;
				while ((index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, member.Key, index + 1, true)) > -1)
				{
					if (index > 0 && Copyright_LorriVik_g3781._g3853(line, index - 1) == '.')
						continue;
					if (!ReplaceCall(ref line, index, member.Key.Length, javaCall))
						break;
				}
			}
		}
	}

	private static bool ReplaceCall(ref string line, int index, int nameLength, string javaCall)
	{
		int open = index + nameLength;
		while (open < line.Length && line[open] == ' ')
			open++;
		if (open >= line.Length || line[open] != '(')
			return false;
		int close = _g373.Copyright_LorriVik_g381(line, open);
		if (close < 0)
			return false;
		string[] arguments = Copyright_LorriVik_g3781._g3832(_g373._g379(line, open, close), ',', false);
		if (arguments.Length != 1)
			return false;
		line = Copyright_LorriVik_g911._g913(line, index, close + 1 - index, "new java.io.File(" + arguments[0].Trim() + ")." + javaCall);
		return true;
	}

	/// <summary>
	/// Joins string literals that are added to each other, as the character constants leave
	/// them: "\"a\" + \"\\r\\n\"" gives "\"a\\r\\n\"". Literals written as such stay apart, so
	/// one of the two must be a character constant's literal (Quote's is also a written "\"\"\"\"").
	/// </summary>
	internal static void _g4335(ref string line)
	{
		int index = -1;
		while ((index = line.IndexOf("\" + \"", index + 1)) > -1)
		{
			int start = LiteralStart(line, index);
			if (start < 0 || InsideLiteral(line, start))
				continue;
			int nextEnd = LiteralEnd(line, index + 4);
			if (nextEnd < 0 || !IsOperandEnd(line, nextEnd + 1) || !IsOperandStart(line, start))
				continue;
			if (!IsConstantLiteral(line.Substring(start, index + 1 - start)) && !IsConstantLiteral(line.Substring(index + 4, nextEnd - index - 3)))
				continue;
			line = line.Substring(0, index) + line.Substring(index + 5);
			index = start - 1;
		}
	}

	private static bool IsConstantLiteral(string literal)
	{
		return literal != ControlChars["Quote"] && ControlChars.ContainsValue(literal);
	}

	/// <summary>True when the position lies inside a Java string or char literal.</summary>
	private static bool InsideLiteral(string line, int position)
	{
		char quote = '\0';
		for (int i = 0; i < position; i++)
		{
			char c = line[i];
			if (quote != '\0')
			{
				if (c == '\\')
					i++;
				else if (c == quote)
					quote = '\0';
			}
			else if (c == '"' || c == '\'')
				quote = c;
		}
		return quote != '\0';
	}

	/// <summary>The index of the opening quote of the literal whose closing quote is at end.</summary>
	private static int LiteralStart(string line, int end)
	{
		for (int i = end - 1; i >= 0; i--)
		{
			if (line[i] == '"' && (i == 0 || line[i - 1] != '\\' || (i > 1 && line[i - 2] == '\\')))
				return i;
		}
		return -1;
	}

	/// <summary>The index of the closing quote of the literal opened at start.</summary>
	private static int LiteralEnd(string line, int start)
	{
		for (int i = start + 1; i < line.Length; i++)
		{
			if (line[i] == '\\')
				i++;
			else if (line[i] == '"')
				return i;
		}
		return -1;
	}

	/// <summary>
	/// Joining is safe only where no operator binds tighter than "+" next to the literals.
	/// </summary>
	private static bool IsOperandStart(string line, int start)
	{
		char before = Copyright_LorriVik_g3781._g3853(line, start - 1);
		return before == '\0' || before == '=' || before == '(' || before == ',' || before == '+' || before == '{' || before == ':' || before == '?';
	}

	private static bool IsOperandEnd(string line, int after)
	{
		char next = Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, after);
		return next == '\0' || next == ';' || next == ')' || next == ',' || next == '+' || next == '}' || next == ':';
	}
}
