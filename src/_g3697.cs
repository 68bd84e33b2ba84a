using System.Text;

/// <summary>
/// One open VB block of the main pass (If, For, Do, While, Select, Try, Using, SyncLock). It
/// carries the labels that Exit and Continue statements needed when a plain Java break or continue
/// would leave the wrong block, and writes those labels when the block closes.
/// </summary>
internal sealed class _g3697
{
	public _g3697(VBBlockType blockType)
	{
		Copyright_LorriVik_g3701 = blockType;
	}

	/// <summary>
	/// A Select block, with asIfChain true when it was converted to an if-else chain instead of a
	/// switch.
	/// </summary>
	public _g3697(VBBlockType blockType, bool asIfChain) : this(blockType)
	{
		AsIfChain = asIfChain;
	}

	/// <summary>
	/// A Using block with the name of its resource variable.
	/// </summary>
	public _g3697(VBBlockType blockType, string resource) : this(blockType)
	{
		Resource = resource;
	}

	public VBBlockType Copyright_LorriVik_g3701
	{
		get;
		private set;
	}

	public bool AsIfChain
	{
		get;
		private set;
	}

	public string Resource
	{
		get;
		private set;
	} = "";

	/// <summary>
	/// True once a Finally of this block saved the method's flag in Copyright_LorriVik_g3706.
	/// </summary>
	public bool _g3705
	{
		get;
		private set;
	}

	public bool Copyright_LorriVik_g3706
	{
		get;
		private set;
	}

	/// <summary>
	/// Label written after the block's closing line; Exit statements jump to it.
	/// </summary>
	public string ExitLabel = "";

	/// <summary>
	/// Label written as the block body's last statement; Continue statements jump to it.
	/// </summary>
	public string ContinueLabel = "";

	public void _g3707(bool flag)
	{
		_g3705 = true;
		Copyright_LorriVik_g3706 = flag;
	}

	/// <summary>
	/// Runs before the line that closes the block is written, so the continue label stays inside
	/// the block's body, one level deeper than the closing line.
	/// </summary>
	public void _g3710(string line, StringBuilder output, VBBlockType endedBlock)
	{
		if (endedBlock == Copyright_LorriVik_g3701 && ContinueLabel.Length > 0)
			output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(line) + Copyright_LorriVik_g3871._g3883 + ContinueLabel + ":");
	}

	/// <summary>
	/// Runs after the line that closes the block is written. The final pass adds the empty
	/// statement that Java needs when the label is followed by a closing brace.
	/// </summary>
	public void Copyright_LorriVik_g3711(string line, StringBuilder output, VBBlockType endedBlock)
	{
		if (endedBlock == Copyright_LorriVik_g3701 && ExitLabel.Length > 0)
			output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(line) + ExitLabel + ":");
	}

	public _g3697 Copyright_LorriVik_g791
	{
		get
		{
			return (_g3697)MemberwiseClone();
		}
	}
}
