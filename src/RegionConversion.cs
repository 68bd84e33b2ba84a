/// <summary>
/// Region handling modes, mapped by name in JavaConversionOptions; CommentRegion is the default
/// value.
/// </summary>
public enum RegionConversion
{
    CommentRegion,
    RemoveRegion
}
