/// <summary>
/// Resets the per-file, per-type, per-method and per-statement state of the main pass's helpers.
/// </summary>
internal static class _g990
{
	/// <summary>
	/// A new file: nothing of the previous file is kept.
	/// </summary>
	public static void Copyright_LorriVik_g991()
	{
		Copyright_LorriVik_g3756.Reset();
		Copyright_LorriVik_g3871.ResetTemporaryNames();
	}

	/// <summary>
	/// A type starts or ends: temporary names may be reused in its members.
	/// </summary>
	public static void _g114()
	{
		Copyright_LorriVik_g3871.ResetTemporaryNames();
	}

	/// <summary>
	/// A statement starts: the statement's conversion is timed from here.
	/// </summary>
	public static void _g115()
	{
		Copyright_LorriVik_g1146.MarkStatement();
	}

	/// <summary>
	/// A method ends: its parameters and locals are forgotten, and the next method numbers its
	/// temporaries from the start again.
	/// </summary>
	public static void _g993()
	{
		MemberSymbolTable.Instance.ClearLocalVariables();
		Copyright_LorriVik_g3871.ResetTemporaryNames();
	}
}
