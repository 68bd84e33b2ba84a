/// <summary>
/// Groups members as fields, methods or properties; None is the default value.
/// </summary>
internal enum MemberCategory
{
    None,
    Fields,
    Methods,
    Properties
}
