/// <summary>
/// Read-only contract pairing an integer Key with a DisplayName string for display.
/// </summary>
internal interface IKeyedDisplayItem
{
    int Key { get; }
    string DisplayName { get; }
}
