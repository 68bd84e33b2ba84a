/// <summary>
/// The default indexed property of a type (Item of List(Of T) and Dictionary(Of K, V)). Java has
/// no indexers: "x[i]" becomes a call of the getter, "x[i] = v" of the setter (put for a map).
/// </summary>
internal sealed class Indexer
{
	public string Name { get; private set; }
	/// <summary>
	/// The type the indexer returns, with type arguments and rank: "T", "System.Data.DataRow".
	/// </summary>
	public string ReturnType { get; private set; }
	public int ParameterCount { get; private set; }
	public bool CanWrite { get; private set; }
	public string SetterName { get; private set; }

	public Indexer(string name, string returnType, int parameterCount, bool canWrite, string setterName)
	{
		Name = name;
		ReturnType = returnType;
		ParameterCount = parameterCount;
		CanWrite = canWrite;
		SetterName = setterName;
	}

	/// <summary>
	/// Converts the index that follows the expression between start and end, in VB's round or
	/// Java's square brackets, when it has this indexer's number of arguments. A compound
	/// assignment ("x[i] += v") reads the element first.
	/// </summary>
	public void Convert(ref string line, string expression, ref int start, ref int end)
	{
		if (end >= line.Length || line[end] != '[' && line[end] != '(')
		{
			return;
		}
		int close = _g373.Copyright_LorriVik_g381(line, end);
		if (close == -1)
		{
			return;
		}
		string arguments = _g373._g379(line, end, close).Trim();
		if (Copyright_LorriVik_g3781._g3832(arguments, ',', false).Length != ParameterCount)
		{
			return;
		}
		string rest = line.Substring(close + 1).TrimStart();
		string assignment = null;
		foreach (string candidate in new string[] { "+=", "-=", "*=", "/=", "=" })
		{
			if (rest.StartsWith(candidate) && !rest.StartsWith("=="))
			{
				assignment = candidate;
				break;
			}
		}
		if (assignment != null && CanWrite)
		{
			string value = rest.Substring(assignment.Length).Trim();
			string terminator = "";
			if (value.EndsWith(";"))
			{
				value = value.Substring(0, value.Length - 1).TrimEnd();
				terminator = ";";
			}
			if (assignment != "=")
			{
				value = expression + ".get(" + arguments + ") " + assignment.Substring(0, 1) + " " + value;
			}
			line = line.Substring(0, end) + "." + SetterName + "(" + arguments + ", " + value + ")" + terminator;
			return;
		}
		line = line.Substring(0, end) + ".get(" + arguments + ")" + line.Substring(close + 1);
	}
}
