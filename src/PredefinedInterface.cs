/*
 * Declares twelve interface kinds, mostly generic and non-generic pairs; Comparable is zero and so
 * the default.
 */
using VBToJavaConverter;



internal enum PredefinedInterface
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
