/// <summary>
/// How a value reaches an integral type through its Java wrapper class (Integer for int, ...).
/// </summary>
internal sealed class _g2558
{
	internal readonly string WrapperClass;
	internal readonly string PrimitiveType;

	internal _g2558(string wrapperClass, string primitiveType)
	{
		WrapperClass = wrapperClass;
		PrimitiveType = primitiveType;
	}
}
