using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Java forms of VB declarations that have none of their own: assembly attributes, delegate
/// types, ByRef parameters, structure copies and Erase.
/// </summary>
internal static class _g1332
{
	private static string assemblyClassName = "AssemblyInfo";

	/// <summary>
	/// With the option to keep assembly attributes as fields, an "&lt;Assembly: Name(value)&gt;"
	/// line is taken out of the code and each attribute becomes a constant for _g1334. Returns
	/// true when the line was taken.
	/// </summary>
	public static bool _g1335(string line, string fileName, List<string> declareLines)
	{
		string trimmed = line.Trim();
		if (!Options.DotNetConversion.ConvertAssemblyInfoAttributesToFields || !trimmed.StartsWith("<") || !trimmed.EndsWith(">"))
			return false;
		string contents = trimmed.Substring(1, trimmed.Length - 2);
		string[] attributes = Copyright_LorriVik_g3781._g3832(contents, ',', false);
		foreach (string attribute in attributes)
		{
			if (!Copyright_LorriVik_g3781._g3812(attribute.Trim(), 0, "Assembly:", false, false, false))
				return false;
		}
		assemblyClassName = fileName.Length > 0 ? Path.GetFileNameWithoutExtension(fileName) : "AssemblyInfo";
		foreach (string attribute in attributes)
		{
			string text = attribute.Trim().Substring("Assembly:".Length).Trim();
			int open = text.IndexOf('(');
			string name = (open > -1 ? text.Substring(0, open) : text).Trim();
			int lastDot = name.LastIndexOf('.');
			if (lastDot > -1)
				name = name.Substring(lastDot + 1);
			if (name.EndsWith("Attribute") && name.Length > "Attribute".Length)
				name = name.Substring(0, name.Length - "Attribute".Length);
			string value = open > -1 ? _g373._g378(text, open).Trim() : "";
			string declaration;
			if (value.StartsWith("\"") && value.EndsWith("\"") && value.Length > 1)
				declaration = "public static final String " + name + " = " + value + ";";
			else if (value == "True" || value == "False" || value == "true" || value == "false")
				declaration = "public static final boolean " + name + " = " + value.ToLowerInvariant() + ";";
			else
				declaration = _g328._g339(attribute.Trim());
			declareLines.Add(Copyright_LorriVik_g3871._g3883 + declaration);
		}
		return true;
	}

	/// <summary>
	/// Writes the assembly attribute constants of the file as one final class.
	/// </summary>
	public static void _g1334(List<string> declareLines, StringBuilder output)
	{
		if (declareLines.Count == 0)
			return;
		output.Append("\r\n\r\npublic final class " + assemblyClassName + "\r\n{");
		foreach (string declaration in declareLines)
			output.Append("\r\n" + declaration);
		output.Append("\r\n}");
	}

	/// <summary>
	/// A VB delegate type becomes a functional interface whose one method is the delegate
	/// record's invocation ("void invoke(int i)").
	/// </summary>
	public static void _g1340(string delegateName, StringBuilder output, string indentation, string modifier, string invocation, string genericParameters)
	{
		output.Append("\r\n" + indentation + "@FunctionalInterface");
		output.Append("\r\n" + indentation + (modifier.Length > 0 ? modifier + " " : "") + "interface " + delegateName + genericParameters);
		output.Append("\r\n" + indentation + "{");
		output.Append("\r\n" + indentation + Copyright_LorriVik_g3871._g3883 + invocation + ";");
		output.Append("\r\n" + indentation + "}");
	}

	/// <summary>
	/// A ByRef parameter is passed as a RefObject, so each use of it in the method reads and
	/// writes the wrapped value.
	/// </summary>
	public static void _g1342(ref string line, List<string> refParameters)
	{
		foreach (string parameter in refParameters)
		{
			int index = -1;
			while (index + 1 < line.Length && (index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, parameter, index + 1, true)) > -1)
			{
				int end = index + parameter.Length;
				if (index > 0 && line[index - 1] == '.')
					continue;
				if (Copyright_LorriVik_g3781._g3812(line, end, "." + DotNetToJavaHelperClasses.RefArgValueFieldName, false, true, true))
					continue;
				// A whole argument left bare was passed on as the RefObject to a ByRef parameter.
				if ((Copyright_LorriVik_g3781._g3853(line, index - 1) == '(' || Copyright_LorriVik_g3781._g3853(line, index - 1) == ',') && (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, end) == ')' || Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, end) == ','))
					continue;
				line = line.Substring(0, end) + "." + DotNetToJavaHelperClasses.RefArgValueFieldName + line.Substring(end);
			}
		}
	}

	/// <summary>
	/// "Erase a, b" sets each array to null.
	/// </summary>
	public static void _g1338(ref string line, List<string> lines, int index)
	{
		string trimmed = line.Trim();
		if (!Copyright_LorriVik_g3781._g3812(trimmed, 0, "Erase", false, true, true))
			return;
		List<string> assignments = new List<string>();
		foreach (string array in Copyright_LorriVik_g3781._g3832(trimmed.Substring("Erase".Length), ',', false))
		{
			if (array.Trim().Length > 0)
				assignments.Add(array.Trim() + " = null");
		}
		line = Copyright_LorriVik_g3781._g3804(line) + string.Join("; ", assignments);
	}

	/// <summary>
	/// A VB structure is copied on assignment; its Java class gets a clone() method that copies
	/// each instance field. The fields are read from the class body already written to output.
	/// </summary>
	public static void _g1343(string typeName, StringBuilder output, string indentation)
	{
		string simpleName = typeName.Substring(typeName.LastIndexOf('.') + 1);
		string[] written = output.ToString().Split(new string[] { "\r\n" }, System.StringSplitOptions.None);
		int header = -1;
		for (int i = written.Length - 1; i >= 0; i--)
		{
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(written[i], "class", 0, true) > -1 && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(written[i], simpleName, 0, true) > -1 && !written[i].TrimStart().StartsWith("//"))
			{
				header = i;
				break;
			}
		}
		if (header == -1)
			return;
		List<string> fields = new List<string>();
		int depth = 0;
		for (int i = header + 1; i < written.Length; i++)
		{
			string code = written[i].Trim();
			if (code.StartsWith("//"))
				continue;
			if (depth == 1 && code.EndsWith(";") && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(code, "static", 0, true) == -1)
			{
				string declaration = code.TrimEnd(';');
				int equalsIndex = Copyright_LorriVik_g3781._g3835(declaration, '=', 0);
				if (equalsIndex > -1)
					declaration = declaration.Substring(0, equalsIndex);
				declaration = declaration.TrimEnd();
				if (declaration.IndexOf('(') == -1)
				{
					int space = declaration.LastIndexOf(' ');
					if (space > -1)
						fields.Add(declaration.Substring(space + 1));
				}
			}
			foreach (char c in code)
			{
				if (c == '{')
					depth++;
				else if (c == '}')
					depth--;
			}
		}
		string member = indentation + Copyright_LorriVik_g3871._g3883;
		string body = member + Copyright_LorriVik_g3871._g3883;
		output.Append("\r\n\r\n" + member + "public " + simpleName + " clone()");
		output.Append("\r\n" + member + "{");
		output.Append("\r\n" + body + simpleName + " varCopy = new " + simpleName + "();\r\n");
		foreach (string field in fields)
			output.Append("\r\n" + body + "varCopy." + field + " = this." + field + ";");
		output.Append("\r\n\r\n" + body + "return varCopy;");
		output.Append("\r\n" + member + "}");
	}

	/// <summary>
	/// The C# modifier "sealed" that member conversions may leave becomes Java's "final".
	/// </summary>
	public static void _g1344(ref string line)
	{
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "sealed", 0, true) > -1)
			line = Copyright_LorriVik_g3781._g3830(line, "sealed", "final", true, true);
	}
}
