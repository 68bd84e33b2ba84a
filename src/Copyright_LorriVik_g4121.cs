using System.Collections.Generic;

/// <summary>
/// Follows whether the end of the method being converted can still be reached, through the
/// branches of If, Select and Try blocks. A VB function may end without a Return; Java needs one
/// wherever the end is reachable.
/// </summary>
internal sealed class Copyright_LorriVik_g4121
{
	private sealed class Branches
	{
		public bool ReachableAtStart;
		public bool NeedsElse;
		public bool HasElse;
		public bool AnyFallsThrough;
	}

	private Stack<Branches> open = new Stack<Branches>();

	/// <summary>
	/// True while the current line can be reached; a Return or Throw sets it false.
	/// </summary>
	public bool Copyright_LorriVik_g4126
	{
		get;
		set;
	} = true;

	/// <summary>
	/// Opens a block of alternative branches. needsElse is true for If and Select, whose end is
	/// also reached when no branch runs unless they have an Else; a Try always runs one of its
	/// parts.
	/// </summary>
	public void _g3727(bool needsElse)
	{
		open.Push(new Branches { ReachableAtStart = Copyright_LorriVik_g4126, NeedsElse = needsElse });
	}

	/// <summary>
	/// Starts the next branch (ElseIf, Else, Case, Catch); isElse marks the branch that makes the
	/// block exhaustive.
	/// </summary>
	public void _g4127(bool isElse)
	{
		if (open.Count == 0)
			return;
		Branches block = open.Peek();
		block.AnyFallsThrough |= Copyright_LorriVik_g4126;
		if (isElse)
			block.HasElse = true;
		Copyright_LorriVik_g4126 = block.ReachableAtStart;
	}

	/// <summary>
	/// Closes the block: its end is reachable when a branch falls through, or when no branch may
	/// run at all.
	/// </summary>
	public void _g4128()
	{
		if (open.Count == 0)
			return;
		Branches block = open.Pop();
		block.AnyFallsThrough |= Copyright_LorriVik_g4126;
		Copyright_LorriVik_g4126 = block.ReachableAtStart && (block.AnyFallsThrough || (block.NeedsElse && !block.HasElse));
	}

	public Copyright_LorriVik_g4121 Copyright_LorriVik_g791
	{
		get
		{
			Copyright_LorriVik_g4121 copy = (Copyright_LorriVik_g4121)MemberwiseClone();
			Branches[] items = open.ToArray();
			copy.open = new Stack<Branches>();
			for (int i = items.Length - 1; i >= 0; i--)
			{
				Branches item = items[i];
				copy.open.Push(new Branches { ReachableAtStart = item.ReachableAtStart, NeedsElse = item.NeedsElse, HasElse = item.HasElse, AnyFallsThrough = item.AnyFallsThrough });
			}
			return copy;
		}
	}
}
