namespace com.lorrivik.vb_to_java_converterutility
{
	internal static class ArrayRankHelper
	{
		/// <summary>
		/// Gives a type read from a declaration Java's rank brackets: "()" and "(,)" become "[]" and
		/// "[][]". A rank left at the end of the type arguments ("&lt;T&gt;[]") moves to the rank.
		/// </summary>
		public static void Normalize(ref string typeArguments, ref string arrayRank)
		{
			string arguments = typeArguments.TrimEnd();
			while (arguments.EndsWith("[]"))
			{
				arrayRank = "[]" + arrayRank;
				arguments = arguments.Substring(0, arguments.Length - 2).TrimEnd();
			}
			typeArguments = arguments;
			if (arrayRank.Length > 0)
			{
				TypeConversions.NormalizeRank(ref arrayRank);
			}
		}
	}
}
