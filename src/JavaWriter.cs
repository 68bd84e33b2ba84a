/// <summary>
/// Names of the holder variables that generated code passes by reference in place of a literal:
/// "tempRef_Object", then "tempRef_Object2", and so on, as the main pass numbers them.
/// </summary>
internal static class JavaWriter
{
	private static int refVariableCount;

	/// <summary>The next holder name.</summary>
	public static string NextRefVariableName
	{
		get
		{
			refVariableCount++;
			return _g4650.Copyright_LorriVik_g4651 + "Object" + (refVariableCount == 1 ? "" : refVariableCount.ToString());
		}
	}

	/// <summary>Starts the numbering again, for the body of the next generated method.</summary>
	public static void ResetRefVariableNames()
	{
		refVariableCount = 0;
	}
}
