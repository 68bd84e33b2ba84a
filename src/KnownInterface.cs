/// <summary>
/// Recognized interface kinds, with generic and non-generic variants of enumerable, comparer,
/// dictionary, list and collection; Comparable is the default value.
/// </summary>
internal enum KnownInterface
{
    Comparable,
    Disposable,
    GenericEnumerable,
    NonGenericEnumerable,
    GenericComparer,
    NonGenericComparer,
    GenericDictionary,
    NonGenericDictionary,
    GenericList,
    NonGenericList,
    GenericCollection,
    NonGenericCollection
}
