/// <summary>
/// The modifiers and clauses of a member header that Java writes otherwise or not at all.
/// </summary>
internal static class ModifierConverter
{
	private static readonly string[] JavaAccessWords = { "public", "protected", "private" };

	/// <summary>Overloads has no Java counterpart: overloads need no keyword.</summary>
	public static void RemoveOverloadsKeyword(ref string line)
	{
		line = Copyright_LorriVik_g3781._g3830(line, "Overloads ", "", false, true);
	}

	/// <summary>A member declared without access is public in VB.</summary>
	public static void AddDefaultAccess(ref string line)
	{
		line = Copyright_LorriVik_g3781._g3804(line) + "public " + line.TrimStart();
	}

	/// <summary>
	/// A module member is static in Java: "static" follows the access word, or starts the header
	/// when it has none.
	/// </summary>
	public static void ConvertModuleMember(ref string line, bool hasNoAccess)
	{
		string indentation = Copyright_LorriVik_g3781._g3804(line);
		string header = line.TrimStart();
		if (!hasNoAccess)
		{
			foreach (string access in JavaAccessWords)
			{
				if (Copyright_LorriVik_g3781._g3812(header, 0, access, false, true, true))
				{
					line = indentation + access + " static" + header.Substring(access.Length);
					return;
				}
			}
		}
		line = indentation + "static " + header;
	}

	/// <summary>Removes the " Implements I.F, I.G" clause at the end of a header.</summary>
	public static void RemoveImplementsClause(ref string header)
	{
		int implementsIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(header, _g3907._g3975, 0, false);
		if (implementsIndex > -1)
			header = header.Substring(0, implementsIndex).TrimEnd();
	}

}
