/// <summary>
/// Name filter for the types and members of assemblies other than the framework's own.
/// </summary>
internal static class ElvaLin_g186
{
	/// <summary>
	/// True for names code cannot write: compiler-generated names ("&lt;&gt;c", "$VB$...") and
	/// explicit interface implementations ("System.IDisposable.Dispose").
	/// </summary>
	public static bool _g239(string name)
	{
		if (name.Length == 0)
		{
			return true;
		}
		foreach (char c in name)
		{
			if (c == '<' || c == '>' || c == '$' || c == '.')
			{
				return true;
			}
		}
		return false;
	}
}
