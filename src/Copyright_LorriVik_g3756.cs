using System.Collections.Generic;
using System.Text;

/// <summary>
/// VB's random numbers: Rnd() and Randomize use one java.util.Random per class, declared when
/// the class ends.
/// </summary>
internal static class Copyright_LorriVik_g3756
{
	private const string FieldName = "randomNumbers";
	private static readonly HashSet<string> typesUsingRandom = new HashSet<string>();

	/// <summary>
	/// "Rnd()" becomes "randomNumbers.nextFloat()", "Randomize(seed)" becomes
	/// "randomNumbers.setSeed(seed)" and a bare "Randomize" reseeds from the clock.
	/// </summary>
	public static void _g3767(ref string line, bool isFieldInitializer)
	{
		bool used = false;
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "Rnd", 0, true) > -1)
		{
			string converted = Copyright_LorriVik_g3781._g3829(line, "Rnd()", FieldName + ".nextFloat()", true, true, true);
			converted = Copyright_LorriVik_g3781._g3830(converted, "Rnd", FieldName + ".nextFloat()", true, true);
			used = converted != line;
			line = converted;
		}
		string trimmed = line.Trim();
		if (Copyright_LorriVik_g3781._g3812(trimmed, 0, "Randomize", false, true, true))
		{
			string seed = trimmed.Substring("Randomize".Length).Trim();
			if (seed.StartsWith("(") && seed.EndsWith(")"))
				seed = seed.Substring(1, seed.Length - 2).Trim();
			if (seed.Length == 0)
				seed = "System.currentTimeMillis()";
			line = Copyright_LorriVik_g3781._g3804(line) + FieldName + ".setSeed((long)(" + seed + "))";
			used = true;
		}
		if (used)
			typesUsingRandom.Add(Copyright_LorriVik_g4811._g4600._g2942());
	}

	/// <summary>
	/// At the end of a class that used random numbers, declares their generator.
	/// </summary>
	public static void Copyright_LorriVik_g3766(StringBuilder output, string indentation)
	{
		string typeName = Copyright_LorriVik_g4811._g4600._g2942();
		if (!typesUsingRandom.Remove(typeName))
			return;
		output.Append("\r\n\r\n" + indentation + Copyright_LorriVik_g3871._g3883 + "private static java.util.Random " + FieldName + " = new java.util.Random();");
	}

	/// <summary>
	/// Forgets the classes of the previous file.
	/// </summary>
	public static void Reset()
	{
		typesUsingRandom.Clear();
	}
}
