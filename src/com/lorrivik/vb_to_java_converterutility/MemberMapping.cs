namespace com.lorrivik.vb_to_java_converterutility
{
	/// <summary>
	/// One member of a .NET type with the Java text it becomes (a MemberRewrite rule).
	/// </summary>
	internal sealed class MemberMapping
	{
		public string TypeName { get; private set; }
		public string Member { get; private set; }
		public string Rule { get; private set; }

		public MemberMapping(string typeName, string member, string rule)
		{
			TypeName = typeName;
			Member = member;
			Rule = rule;
		}
	}
}
