using Framework;

namespace Options
{
	public static class Properties
	{
		private const string ConvertPrimitiveKey = "convert_primitive_property_references";

		/// <summary>
		/// References to properties of a primitive type become getter and setter calls too, as the
		/// properties themselves become get and set methods.
		/// </summary>
		public static bool ConvertPrimitive
		{
			get { return User.GetOption(ConvertPrimitiveKey, true); }
		}
	}
}
