using System.Collections.Generic;

namespace com.lorrivik.vb_to_java_converterutility
{
	/// <summary>
	/// Reads the member used right after an expression ("x.Name" or "x.Name(arguments)") and writes
	/// its Java replacement in place. A rule maps a .NET member name to a Java text:
	/// "name" keeps the call's arguments (a property becomes a call without arguments),
	/// "name()" makes the member a call without arguments, and a text starting with '=' replaces the
	/// whole access, with {0} standing for the expression and {1}, {2} ... for the arguments.
	/// </summary>
	internal sealed class MemberRewrite
	{
		public string Member { get; private set; }
		/// <summary>Position of the member name (after the dot).</summary>
		public int MemberStart { get; private set; }
		/// <summary>Null when no argument list follows the member name.</summary>
		public List<string> Arguments { get; private set; }
		/// <summary>Position after the member name, or after its closing parenthesis.</summary>
		public int End { get; private set; }

		private MemberRewrite()
		{
		}

		/// <summary>
		/// The member right after position end, where the line has a '.'; null when there is none.
		/// </summary>
		public static MemberRewrite Read(string line, int end)
		{
			if (end < 0 || end >= line.Length - 1 || line[end] != '.')
			{
				return null;
			}
			int memberStart = end + 1;
			int memberEnd = memberStart;
			while (memberEnd < line.Length && Copyright_LorriVik_g2486._g2488(line[memberEnd]))
			{
				memberEnd++;
			}
			if (memberEnd == memberStart)
			{
				return null;
			}
			MemberRewrite member = new MemberRewrite();
			member.Member = line.Substring(memberStart, memberEnd - memberStart);
			member.MemberStart = memberStart;
			member.End = memberEnd;
			if (memberEnd < line.Length && line[memberEnd] == '(')
			{
				int close = _g373.Copyright_LorriVik_g381(line, memberEnd);
				if (close == -1)
				{
					return null;
				}
				member.Arguments = new List<string>();
				string arguments = _g373._g379(line, memberEnd, close);
				if (arguments.Trim().Length > 0)
				{
					foreach (string argument in Copyright_LorriVik_g3781._g3832(arguments, ',', false))
					{
						member.Arguments.Add(argument.Trim());
					}
				}
				member.End = close + 1;
			}
			return member;
		}

		public int ArgumentCount
		{
			get
			{
				return Arguments == null ? 0 : Arguments.Count;
			}
		}

		/// <summary>
		/// Applies the rule for the member, if the table has one. expressionStart is where the
		/// expression begins, for rules that replace the whole access. Returns whether it rewrote.
		/// </summary>
		public bool Apply(ref string line, int expressionStart, Dictionary<string, string> rules)
		{
			string rule;
			if (!rules.TryGetValue(Member, out rule))
			{
				return false;
			}
			Replace(ref line, expressionStart, rule);
			return true;
		}

		public void Replace(ref string line, int expressionStart, string rule)
		{
			if (rule.Length > 0 && rule[0] == '=')
			{
				string expression = line.Substring(expressionStart, MemberStart - 1 - expressionStart);
				object[] values = new object[ArgumentCount + 1];
				values[0] = expression;
				for (int index = 0; index < ArgumentCount; index++)
				{
					values[index + 1] = Arguments[index];
				}
				line = line.Substring(0, expressionStart) + string.Format(rule.Substring(1), values) + line.Substring(End);
			}
			else if (rule.EndsWith("()"))
			{
				line = line.Substring(0, MemberStart) + rule + line.Substring(End);
			}
			else
			{
				line = line.Substring(0, MemberStart) + rule + "(" + (Arguments == null ? "" : string.Join(", ", Arguments)) + ")" + line.Substring(End);
			}
		}

		/// <summary>
		/// Builds a rule table from "Member:rule" pairs.
		/// </summary>
		public static Dictionary<string, string> Rules(params string[] pairs)
		{
			Dictionary<string, string> rules = new Dictionary<string, string>();
			foreach (string pair in pairs)
			{
				int separator = pair.IndexOf(':');
				rules.Add(pair.Substring(0, separator), pair.Substring(separator + 1));
			}
			return rules;
		}
	}
}
