/// <summary>
/// Public three-level tag for comments: note, warning or to-do.
/// </summary>
public enum CommentKind
{
    Note,
    Warning,
    ToDo
}
