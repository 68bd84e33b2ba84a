/// <summary>
/// VB's MyClass, which calls members of the current class without virtual dispatch.
/// </summary>
internal static class Copyright_LorriVik_g466
{
	/// <summary>
	/// "MyClass.Member" becomes "TypeName.this.Member"; Java always dispatches virtually, so the
	/// use is reported.
	/// </summary>
	public static void _g467(ref string line, string typeName)
	{
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "MyClass", 0, true) == -1)
			return;
		_g2762._g2785(_g444.MyClassKeyword);
		line = Copyright_LorriVik_g3781._g3829(line, "MyClass.", typeName + ".this.", true, true, true);
	}
}
