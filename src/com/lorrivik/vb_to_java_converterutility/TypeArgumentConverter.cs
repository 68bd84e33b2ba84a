using System.Collections.Generic;

namespace com.lorrivik.vb_to_java_converterutility
{
	internal static class TypeArgumentConverter
	{
		/// <summary>
		/// Converts a VB type argument list to Java's: "(Of Integer, List(Of String))" becomes
		/// "&lt;Integer, java.util.ArrayList&lt;String&gt;&gt;". Java type arguments cannot be
		/// primitives, so primitives are boxed.
		/// </summary>
		public static void Convert(ref string typeArguments)
		{
			List<string> converted = new List<string>();
			foreach (string argument in GenericArguments.Split(typeArguments))
			{
				converted.Add(ConvertArgument(argument));
			}
			typeArguments = "<" + string.Join(", ", converted) + ">";
		}

		private static string ConvertArgument(string argument)
		{
			string name, arguments, rank;
			GenericTypeUtils.SplitType(argument, out name, out arguments, out rank);
			string javaName;
			string mappedArguments;
			if (!GenericTypeMap.TryMap(name, arguments, out javaName, out mappedArguments))
			{
				javaName = TypeNameConversion.ConvertTypeName(name);
				mappedArguments = arguments;
			}
			if (mappedArguments.Length > 0)
			{
				Convert(ref mappedArguments);
			}
			if (rank.Length > 0)
			{
				TypeConversions.NormalizeRank(ref rank);
				return javaName + mappedArguments + rank;
			}
			string boxed = TypeMapper.GetBoxedTypeName(javaName);
			return (boxed.Length > 0 ? boxed : javaName) + mappedArguments;
		}
	}
}
