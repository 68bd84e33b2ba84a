/// <summary>
/// One entry of the note table: the heading text, its category, and whether the original VB line is
/// repeated under the heading.
/// </summary>
internal sealed class _g445
{
	internal readonly string Text;
	internal readonly Copyright_LorriVik_g2761 Category;
	internal readonly bool ShowOriginalLine;

	internal _g445(string text, Copyright_LorriVik_g2761 category, bool showOriginalLine = true)
	{
		Text = text;
		Category = category;
		ShowOriginalLine = showOriginalLine;
	}
}
