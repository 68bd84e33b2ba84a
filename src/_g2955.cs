using System.Text.RegularExpressions;

/// <summary>
/// XML documentation comments in Javadoc form.
/// </summary>
internal static class _g2955
{
	private static readonly Regex Param = new Regex("<param\\s+name\\s*=\\s*\"([^\"]*)\"\\s*>");
	private static readonly Regex TypeParam = new Regex("<typeparam\\s+name\\s*=\\s*\"([^\"]*)\"\\s*>");
	private static readonly Regex Exception = new Regex("<exception\\s+cref\\s*=\\s*\"([^\"]*)\"\\s*>");
	private static readonly Regex See = new Regex("<see\\s+cref\\s*=\\s*\"([^\"]*)\"\\s*/>");
	private static readonly Regex ParamRef = new Regex("<(?:type)?paramref\\s+name\\s*=\\s*\"([^\"]*)\"\\s*/>");

	/// <summary>
	/// Converts the XML tags of a documentation comment line: summary and remarks tags are
	/// dropped, param, typeparam, returns and exception become @param, @param &lt;T&gt;, @return
	/// and @throws, and see, paramref and c become {@link}, {@code} and {@code}. The trailing
	/// comment of the line is converted the same way.
	/// </summary>
	public static void _g2960(ref string line, ref string comment)
	{
		line = Convert(line);
		if (comment.Length > 0)
			comment = Convert(comment);
	}

	private static string Convert(string text)
	{
		if (text.IndexOf('<') == -1)
			return text;
		foreach (string tag in new string[] { "summary", "remarks", "value" })
			text = text.Replace("<" + tag + ">", "").Replace("</" + tag + ">", "");
		text = Param.Replace(text, "@param $1 ");
		text = TypeParam.Replace(text, "@param <$1> ");
		text = Exception.Replace(text, "@throws $1 ");
		text = See.Replace(text, "{@link $1}");
		text = ParamRef.Replace(text, "{@code $1}");
		text = text.Replace("<returns>", "@return ").Replace("<c>", "{@code ").Replace("</c>", "}");
		foreach (string tag in new string[] { "param", "typeparam", "returns", "exception" })
			text = text.Replace("</" + tag + ">", "");
		return text.TrimEnd();
	}
}
