/// <summary>
/// Read-only pair of an integer position and its text.
/// </summary>
internal interface ITextItem
{
    int Position { get; }
    string Text { get; }
}
