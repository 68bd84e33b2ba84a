using System.Collections.Generic;

/// <summary>
/// Numbers the nested block scopes of the method being converted. Locals are registered in the
/// symbol table under the number of the scope that declares them.
/// </summary>
internal sealed class _g3724
{
	private readonly Stack<int> openScopes = new Stack<int>();
	private int lastScope;

	/// <summary>
	/// The innermost open scope; 0 is the method body itself.
	/// </summary>
	public int _g3725
	{
		get
		{
			return openScopes.Count > 0 ? openScopes.Peek() : 0;
		}
	}

	/// <summary>
	/// Starts a new method: every scope of the previous one is closed and numbering starts again.
	/// </summary>
	public void Copyright_LorriVik_g3726()
	{
		openScopes.Clear();
		lastScope = 0;
	}

	public void _g3727()
	{
		lastScope++;
		openScopes.Push(lastScope);
	}

	/// <summary>
	/// Closes the innermost scope. A close without an open (unbalanced VB input) is ignored.
	/// </summary>
	public void _g3728()
	{
		if (openScopes.Count > 0)
			openScopes.Pop();
	}
}
