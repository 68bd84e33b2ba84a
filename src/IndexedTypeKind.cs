/// <summary>
/// used to determine whether a Type being declared is an Array or NonGeneric Type with an indexer
/// </summary>
internal enum IndexedTypeKind
{
    /// <summary>
    /// None marks a type that is not indexed.
    /// </summary>
    ArrayObjectType,
    GenericTypeParameter,
    NonGenericTypeWithIndexer,
    None
}
