/// <summary>
/// Kind of block enclosing code; NoBlock, the default value, means no block.
/// </summary>
internal enum EnclosingBlockKind
{
    NoBlock,
    IfBlock,
    ElseIfBlock,
    ForBlock,
    WhileBlock,
    DoWhileBlock,
    SwitchBlock,
    OtherBlock
}
