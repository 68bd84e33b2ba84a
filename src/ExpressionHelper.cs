/// <summary>Tests on whole expressions of converted code.</summary>
internal static class ExpressionHelper
{
	/// <summary>
	/// A literal: a string or char literal, a number ("12", "1.5", "0x1F", "10L", "2.0f"), true or
	/// false. The null literal is tested separately (_g3062._g3110).
	/// </summary>
	public static bool IsLiteral(string expression)
	{
		string text = expression.Trim();
		if (text.Length == 0)
			return false;
		if (Copyright_LorriVik_g3781._g3817(text) || Copyright_LorriVik_g3781._g3815(text) || text == "true" || text == "false")
			return true;
		if (text[0] == '-' || text[0] == '+')
			text = text.Substring(1).TrimStart();
		if (text.Length == 0 || !char.IsDigit(text[0]) && !(text[0] == '.' && text.Length > 1 && char.IsDigit(text[1])))
			return false;
		if (text.StartsWith("0x") || text.StartsWith("0X"))
			return text.Length > 2 && Copyright_LorriVik_g3781._g3822(text.Substring(2).TrimEnd('L', 'l'), "0123456789abcdefABCDEF");
		return Copyright_LorriVik_g3781._g3822(text, "0123456789.eE+-_LlFfDdMm");
	}
}
