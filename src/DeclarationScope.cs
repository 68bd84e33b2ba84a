/// <summary>
/// Scope of a declaration: Local, ClassLevel or Global; Local is the default value.
/// </summary>
internal enum DeclarationScope
{
    Local,
    ClassLevel,
    Global
}
