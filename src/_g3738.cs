/// <summary>
/// One open Select Case of the main pass, with what its Case lines need to be converted.
/// </summary>
internal sealed class _g3738
{
	public _g3738(string selectExpression, string indentation, bool asIfChain, bool bracedCases, string enumQualifier)
	{
		SelectExpression = selectExpression;
		_g3743 = indentation;
		_g3744 = asIfChain;
		_g3745 = bracedCases;
		_g3739 = enumQualifier;
	}

	/// <summary>
	/// The tested expression, repeated in every condition of an if-else chain.
	/// </summary>
	public string SelectExpression
	{
		get;
		private set;
	}

	/// <summary>
	/// The qualifier that every Case value of an enum switch shares ("Color" for Case Color.Red).
	/// Java case labels of an enum switch name the constant alone, so it is removed from them.
	/// </summary>
	public string _g3739
	{
		get;
		private set;
	}

	/// <summary>
	/// Indentation of the Select line.
	/// </summary>
	public string _g3743
	{
		get;
		private set;
	}

	/// <summary>
	/// True when the Select is converted to an if-else chain rather than a switch.
	/// </summary>
	public bool _g3744
	{
		get;
		private set;
	}

	/// <summary>
	/// True when each case of the switch gets its own braces, because a case declares locals
	/// that would otherwise share the switch's scope.
	/// </summary>
	public bool _g3745
	{
		get;
		private set;
	}

	/// <summary>
	/// True until the first Case line of this Select is converted.
	/// </summary>
	public bool Copyright_LorriVik_g3746
	{
		get;
		set;
	} = true;

	public _g3738 Copyright_LorriVik_g791
	{
		get
		{
			return (_g3738)MemberwiseClone();
		}
	}
}
