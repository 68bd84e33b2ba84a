using System.Collections.Generic;

namespace com.lorrivik.vb_to_java_converterutility
{
	/// <summary>
	/// Streams, readers and writers: the java.io class each kind becomes and its members.
	/// </summary>
	internal static class StreamConversions
	{
		private static readonly Dictionary<string, string> InputRules = MemberRewrite.Rules("Read:read", "ReadByte:read", "ReadLine:readLine", "Peek:=({0}.markSupported() ? {0}.read() : -1)", "Close:close", "Dispose:close", "Skip:skip");
		private static readonly Dictionary<string, string> OutputRules = MemberRewrite.Rules("Write:write", "WriteByte:write", "WriteLine:=({0}.write({1} + System.lineSeparator()))", "Flush:flush", "Close:close", "Dispose:close");

		public static string GetJavaTypeName(ObjectType kind)
		{
			return "java.io." + kind;
		}

		/// <summary>
		/// Members of an input stream or reader. A reader that the code reads lines from through a
		/// BufferedReader (streamSource, set by SetStreamSource) reads its lines from that one.
		/// </summary>
		public static void ConvertInputStream(ref string line, ObjectType kind, string streamSource, string expression, int start, int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member == null)
			{
				return;
			}
			if (member.Member == "ReadLine" && !string.IsNullOrEmpty(streamSource))
			{
				member.Replace(ref line, start, "=" + streamSource + ".readLine()");
				return;
			}
			member.Apply(ref line, start, InputRules);
		}

		public static void ConvertOutputStream(ref string line, ObjectType kind, int start, int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null)
			{
				member.Apply(ref line, start, OutputRules);
			}
		}

		/// <summary>
		/// Members of an element of an array of streams: "s[i].Close()".
		/// </summary>
		public static void ConvertArrayAccess(ref string line, VariableTypeInfo typeInfo, int end)
		{
			if (end >= line.Length || line[end] != '[')
			{
				return;
			}
			int close = _g373.Copyright_LorriVik_g381(line, end);
			if (close == -1)
			{
				return;
			}
			int start = end;
			while (start > 0 && (Copyright_LorriVik_g2486._g2488(line[start - 1]) || line[start - 1] == '.'))
			{
				start--;
			}
			switch (typeInfo.ObjectKind)
			{
				case ObjectType.OutputStream:
				case ObjectType.FileOutputStream:
				case ObjectType.ByteArrayOutputStream:
				case ObjectType.FileWriter:
				case ObjectType.OutputStreamWriter:
					ConvertOutputStream(ref line, typeInfo.ObjectKind, start, close + 1);
					break;
				default:
					ConvertInputStream(ref line, typeInfo.ObjectKind, "", line.Substring(start, close + 1 - start), start, close + 1);
					break;
			}
		}
	}
}
