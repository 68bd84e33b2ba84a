using System.Collections.Generic;

namespace com.lorrivik.vb_to_java_converterutility
{
	/// <summary>
	/// Java enums that .NET enum types convert to.
	/// </summary>
	internal static class EnumTypes
	{
		private static readonly HashSet<string> JavaEnums = new HashSet<string>() { "java.time.DayOfWeek", "java.time.Month", "java.util.concurrent.TimeUnit", "java.math.RoundingMode", "java.time.temporal.ChronoUnit", "java.nio.file.StandardOpenOption", "java.lang.Thread.State" };

		/// <summary>
		/// Whether the Java type is one of them; enumName is its simple name.
		/// </summary>
		public static bool TryGet(string javaTypeName, out string enumName)
		{
			if (JavaEnums.Contains(javaTypeName))
			{
				enumName = GenericTypeUtils.GetSimpleName(javaTypeName);
				return true;
			}
			enumName = "";
			return false;
		}
	}
}
