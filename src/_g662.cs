/// <summary>The program's standard messages, shown by _g3512._g3517.</summary>
internal enum _g662
{
	/// <summary>The project file is of a kind that cannot be converted.</summary>
	_g673
}
