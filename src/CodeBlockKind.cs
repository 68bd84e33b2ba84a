/// <summary>
/// Identifies the type of code block a statement is located in
/// </summary>
internal enum CodeBlockKind
{
    None, // not in a code block
    /// <summary>
    /// Members other than None name the block containing the statement.
    /// </summary>
    DoBlock,
    ForBlock,
    IfBlock,
    SelectBlock,
    TryBlock,
    WhileBlock,
    UsingBlock
}
