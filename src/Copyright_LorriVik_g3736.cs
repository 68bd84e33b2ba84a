/// <summary>
/// One entry of the main pass's stack of code contexts (lambdas and iterator bodies) that the
/// current line is inside.
/// </summary>
internal sealed class Copyright_LorriVik_g3736
{
	public Copyright_LorriVik_g3736(bool isIterator)
	{
		_g3737 = isIterator;
	}

	/// <summary>
	/// True inside an iterator, where a VB Return or Exit Function ends the sequence.
	/// </summary>
	public bool _g3737
	{
		get;
		private set;
	}
}
