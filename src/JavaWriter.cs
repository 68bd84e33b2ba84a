/// <summary>
/// Names of the holder variables that generated code passes by reference in place of a literal:
/// "tempVar", then "tempVar2", and so on, as the main pass numbers its temporaries.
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
			return "tempVar" + (refVariableCount == 1 ? "" : refVariableCount.ToString());
		}
	}

	/// <summary>Starts the numbering again, for the body of the next generated method.</summary>
	public static void ResetRefVariableNames()
	{
		refVariableCount = 0;
	}
}
