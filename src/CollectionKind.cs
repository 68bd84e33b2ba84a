/// <summary>
/// Separates list, dictionary and array collection types; ListType is the default value.
/// </summary>
internal enum CollectionKind
{
    ListType,
    DictionaryType,
    ArrayType
}
