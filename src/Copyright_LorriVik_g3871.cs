using System.Collections.Generic;

/// <summary>
/// The indentation unit of converted code, temporary names, and the conversion state kept across
/// the branches of #if blocks.
/// </summary>
internal static class Copyright_LorriVik_g3871
{
	/// <summary>
	/// One level of indentation.
	/// </summary>
	public static readonly string _g3883 = "\t";

	private static int tempVariableCount;

	/// <summary>
	/// A new name for a temporary local each time it is read: tempVar, tempVar2, tempVar3, ...
	/// </summary>
	public static string Copyright_LorriVik_g3896
	{
		get
		{
			tempVariableCount++;
			return tempVariableCount == 1 ? "tempVar" : "tempVar" + tempVariableCount;
		}
	}

	/// <summary>
	/// The next temporary name is tempVar again; names only need to differ within one method.
	/// </summary>
	public static void ResetTemporaryNames()
	{
		tempVariableCount = 0;
	}

	/// <summary>
	/// Keeps the main pass's state in step with #if/#elif/#else/#endif. Each branch of an #if
	/// starts from the state that held before the #if, so declarations of one branch do not
	/// leak into the next.
	/// </summary>
	public static void _g3887(string directive, List<string> lines, int index, Stack<Command1__Converter.ConversionState> savedStates, ref Command1__Converter.ConversionState state, Stack<Copyright_LorriVik_g4811> savedTypes)
	{
		if (Copyright_LorriVik_g911._g917(directive, "#if"))
		{
			// Only an #if with a further branch needs a snapshot. Otherwise null is pushed, so
			// that #endif still pops one entry from each stack.
			if (HasAlternativeBranch(lines, index + 1))
			{
				savedStates.Push(state.Copyright_LorriVik_g791);
				savedTypes.Push(Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g791);
			}
			else
			{
				savedStates.Push(null);
				savedTypes.Push(null);
			}
		}
		else if (Copyright_LorriVik_g911._g917(directive, "#else") || Copyright_LorriVik_g911._g917(directive, "#elif"))
		{
			// A fresh copy of the snapshot is taken, so a later #elif or #else of the same #if
			// still finds the snapshot untouched.
			if (savedStates.Count > 0 && savedStates.Peek() != null)
				state = savedStates.Peek().Copyright_LorriVik_g791;
			if (savedTypes.Count > 0 && savedTypes.Peek() != null)
				Copyright_LorriVik_g4811._g4820(savedTypes);
		}
		else if (Copyright_LorriVik_g911._g917(directive, "#endif"))
		{
			if (savedStates.Count > 0)
				savedStates.Pop();
			if (savedTypes.Count > 0)
				savedTypes.Pop();
		}
	}

	/// <summary>
	/// True when the #if whose body starts at line start has an #else or #elif of its own before
	/// its #endif.
	/// </summary>
	private static bool HasAlternativeBranch(List<string> lines, int start)
	{
		int depth = 0;
		for (int i = start; i < lines.Count; i++)
		{
			string directive = lines[i].Trim();
			if (Copyright_LorriVik_g911._g917(directive, "#if"))
				depth++;
			else if (Copyright_LorriVik_g911._g917(directive, "#endif"))
			{
				if (depth == 0)
					return false;
				depth--;
			}
			else if (depth == 0 && (Copyright_LorriVik_g911._g917(directive, "#else") || Copyright_LorriVik_g911._g917(directive, "#elif")))
				return true;
		}
		return false;
	}
}
