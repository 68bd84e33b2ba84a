/// <summary>
/// Three ways to handle region directives; CommentRegion is the zero value.
/// </summary>
public enum RegionDirectiveManagementChoice
{
    CommentRegion,
    RemoveRegion,
    Keep
}
