using System.Collections.Generic;

namespace com.lorrivik.vb_to_java_converterutility
{
	/// <summary>
	/// Member rewrites for .NET types that convert to a Java class with other member names and
	/// have no kind of their own in VariableTypeInfo: TimeSpan (java.time.Duration), Regex
	/// (java.util.regex.Pattern), Stopwatch.
	/// </summary>
	internal static class MemberMappings
	{
		private static readonly Dictionary<string, List<MemberMapping>> MappingsByType = new Dictionary<string, List<MemberMapping>>();

		static MemberMappings()
		{
			Add("TimeSpan", "Days:toDays()", "Hours:toHoursPart()", "Minutes:toMinutesPart()", "Seconds:toSecondsPart()", "Milliseconds:toMillisPart()", "TotalDays:=({0}.toMillis() / 86400000.0)", "TotalHours:=({0}.toMillis() / 3600000.0)", "TotalMinutes:=({0}.toMillis() / 60000.0)", "TotalSeconds:=({0}.toMillis() / 1000.0)", "TotalMilliseconds:toMillis()", "Add:plus", "Subtract:minus", "Negate:negated", "Duration:abs");
			Add("Regex", "IsMatch:=({0}.matcher({1}).find())", "Replace:=({0}.matcher({1}).replaceAll({2}))", "Split:split", "Match:matcher");
			Add("Stopwatch", "Start:start", "Stop:stop", "Reset:reset", "Restart:=({0}.reset()).start()", "ElapsedMilliseconds:getTime()", "IsRunning:isStarted()");
		}

		private static void Add(string typeName, params string[] rules)
		{
			List<MemberMapping> mappings = new List<MemberMapping>();
			foreach (KeyValuePair<string, string> rule in MemberRewrite.Rules(rules))
			{
				mappings.Add(new MemberMapping(typeName, rule.Key, rule.Value));
			}
			MappingsByType.Add(typeName, mappings);
		}

		/// <summary>
		/// The mappings of a type, by its VB name with or without namespace; null when it has none.
		/// </summary>
		public static List<MemberMapping> Get(string vbTypeName)
		{
			List<MemberMapping> mappings;
			MappingsByType.TryGetValue(GenericTypeUtils.GetSimpleName(vbTypeName), out mappings);
			return mappings;
		}

		/// <summary>
		/// Rewrites the member after the expression when a mapping names it; mapping is the one
		/// applied.
		/// </summary>
		public static bool TryConvert(ref string line, List<MemberMapping> mappings, string expression, ref int start, ref int end, out MemberMapping mapping)
		{
			mapping = null;
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member == null)
			{
				return false;
			}
			foreach (MemberMapping candidate in mappings)
			{
				if (candidate.Member == member.Member)
				{
					member.Replace(ref line, start, candidate.Rule);
					mapping = candidate;
					return true;
				}
			}
			return false;
		}
	}
}
