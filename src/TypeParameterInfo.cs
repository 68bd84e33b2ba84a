/// <summary>The type parameter list ("&lt;T, U&gt;") taken out of a method header, "" for none.</summary>
internal sealed class TypeParameterInfo
{
	public string Text { get; private set; } = "";

	public TypeParameterInfo()
	{
	}

	public TypeParameterInfo(string text)
	{
		Text = text;
	}
}
