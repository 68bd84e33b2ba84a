/// <summary>
/// Identifier classification; None comes last, so the default value is PrivateField.
/// </summary>
internal enum IdentifierKind
{
    PrivateField,
    NonPrivateField,
    Method,
    Local,
    None
}
