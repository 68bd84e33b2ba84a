/// <summary>Calls of the converted code's methods that Java writes with another qualifier.</summary>
internal static class MemberCallFixer
{
	private static readonly string[] SelfQualifiers = { "this", "Me", "MyClass" };

	/// <summary>
	/// A shared method called through the object itself ("Me.F()", "this.F()") is called through
	/// its type in Java ("Outer.F()"); the positions after the qualifier move with it.
	/// </summary>
	public static void QualifyStaticCall(ref string code, string name, bool isStatic, string declaringTypeName, ref string qualifier, ref int statementStart, ref int position, ref int callEnd)
	{
		if (!isStatic || declaringTypeName.Length == 0)
			return;
		foreach (string self in SelfQualifiers)
		{
			if (!Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(qualifier, self) || string.CompareOrdinal(code, statementStart, qualifier, 0, qualifier.Length) != 0)
				continue;
			string typeName = _g3062._g3109(declaringTypeName);
			code = Copyright_LorriVik_g911._g913(code, statementStart, qualifier.Length, typeName);
			position += typeName.Length - qualifier.Length;
			callEnd += typeName.Length - qualifier.Length;
			qualifier = typeName;
			return;
		}
	}

	/// <summary>
	/// An element of an array property is assigned through the getter: "setValues(i, v)" becomes
	/// "getValues()[i] = v". A setter call with the whole array stays.
	/// </summary>
	public static void RewriteArrayCall(ref string code, string setterName, string elementTypeName)
	{
		int callIndex = Copyright_LorriVik_g3781._g3835(code, setterName + "(", 0, true, true);
		if (callIndex == -1)
			return;
		int open = callIndex + setterName.Length;
		int close = _g373.Copyright_LorriVik_g381(code, open);
		if (close == -1)
			return;
		string[] arguments = Copyright_LorriVik_g3781._g3832(_g373._g378(code, open), ',', false);
		if (arguments.Length != 2)
			return;
		string getter = "get" + setterName.Substring("set".Length) + "()[" + arguments[0].Trim() + "] = " + arguments[1].Trim();
		code = code.Substring(0, callIndex) + getter + code.Substring(close + 1);
	}
}
