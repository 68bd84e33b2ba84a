using VBToJavaConverter;


#pragma warning disable RECS0154 // Parameter is never used
/// <summary>
/// None is last, not 0, so the default value is ArrayObjectType.
/// </summary>
internal enum IndexableType { ArrayObjectType, GenericTypeWithIndexer, NonGenericTypeWithIndexer, None }
#pragma warning restore RECS0154 // Parameter is never used
