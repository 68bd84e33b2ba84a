/*
 * Declares three collection kinds; ListType comes first and so is the zero default.
 */
using VBToJavaConverter;


#region Enums

internal enum CollectionKind { ListType, DictionaryType, ArrayType }
#endregion
