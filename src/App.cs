/// <summary>The program's global state and constants.</summary>
internal static partial class App
{
	/// <summary>The stop flag: the Stop command sets it, each run clears it, and the passes check it between steps.</summary>
	internal static bool _g62;
}
