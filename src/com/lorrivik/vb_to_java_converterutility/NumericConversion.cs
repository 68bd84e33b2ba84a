namespace com.lorrivik.vb_to_java_converterutility
{
	/// <summary>
	/// How a VB unsigned integer type is read in Java, which has only signed types: its value is
	/// masked to the bits the VB type has ("(b &amp; 0xFF)" for Byte).
	/// </summary>
	internal struct NumericConversion
	{
		public readonly BuiltInType Type;
		public readonly string Mask;

		public NumericConversion(BuiltInType type, string mask)
		{
			Type = type;
			Mask = mask;
		}
	}
}
