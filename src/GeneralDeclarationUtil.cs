/*
 * Declares two enums, for member categories and declaration scopes; their zero defaults are None
 * and Local.
 */
using VBToJavaConverter;


#region Enums

internal enum MemberCategory { None, Fields, Methods, Properties }

internal enum DeclarationScope { Local, ClassLevel, Global }
#endregion
