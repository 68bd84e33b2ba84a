using System.Collections.Generic;

namespace com.lorrivik.vb_to_java_converterutility
{
	/// <summary>
	/// The members every .NET object has, for one type: GetType, ToString, Equals and GetHashCode.
	/// Arrays use java.util.Arrays for them; primitives are left to their own rewrite.
	/// </summary>
	internal sealed class TypeMemberConverter
	{
		private static readonly Dictionary<string, string> ArrayRules = MemberRewrite.Rules("GetType:getClass", "ToString:=java.util.Arrays.toString({0})", "Equals:=java.util.Arrays.equals({0}, {1})", "GetHashCode:=java.util.Arrays.hashCode({0})");
		private readonly string javaTypeName;
		private readonly string typeArguments;
		private readonly string arrayRank;

		public TypeMemberConverter(string javaTypeName, string typeArguments, string arrayRank)
		{
			this.javaTypeName = javaTypeName;
			this.typeArguments = typeArguments;
			this.arrayRank = arrayRank;
		}

		public void Convert(ref string line, string context, ref int start, ref int end)
		{
			if (arrayRank.Length == 0 && BuiltInTypes.IsPrimitive(javaTypeName))
			{
				return;
			}
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member == null)
			{
				return;
			}
			if (arrayRank.Length == 0 && member.Member == "GetType")
			{
				// Also reads "x.GetType().Name" as the class's simple name.
				ExpressionConversions.ConvertObjectMembers(ref line, line.Substring(start, end - start), ref start, ref end);
				return;
			}
			member.Apply(ref line, start, arrayRank.Length > 0 ? ArrayRules : MemberConversions.ObjectRules);
		}
	}
}
