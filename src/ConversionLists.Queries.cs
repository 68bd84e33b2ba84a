internal static partial class ConversionLists
{
	/// <summary>True for the methods of System.Object, in any letter case.</summary>
	internal static bool IsObjectMethodName(string name)
	{
		return objectMethodNames.Contains(name);
	}
}
