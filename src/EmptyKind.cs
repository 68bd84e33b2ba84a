/// <summary>
/// Enum with the single member None, which is also its default value.
/// </summary>
internal enum EmptyKind
{
    None
}
