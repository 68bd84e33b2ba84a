using System;
using System.Collections.Generic;

/// <summary>
/// The block structure of VB statements: where blocks start and end, where a member ends, and
/// searches within a member or a type.
/// </summary>
internal static class _g4492
{
	private static readonly string[] BlockStarts = { "If", "For", "Do", "While", "Select Case", "Try", "With", "Using", "SyncLock" };
	private static readonly string[] BlockEnds = { "End If", "Next", "Loop", "End Select", "End While", "End Try", "End With", "End Using", "End SyncLock" };
	private static readonly string[] MemberKinds = { "Sub", "Function", "Property", "Operator", "Event", "Get", "Set", "AddHandler", "RemoveHandler", "RaiseEvent" };
	private static readonly string[] TypeEnds = { "End Class", "End Module", "End Structure", "End Interface" };
	private static readonly string[] Modifiers = { "Public", "Private", "Protected", "Friend", "Shared", "Overrides", "Overridable", "MustOverride", "NotOverridable", "Overloads", "Shadows", "Partial", "Default", "ReadOnly", "WriteOnly", "Iterator", "Async", "Custom", "Static", "Widening", "Narrowing" };

	/// <summary>True for a statement that closes a block (End If, Next, Loop, ...).</summary>
	internal static bool ElvaLin_g4516(string statement)
	{
		foreach (string end in BlockEnds)
		{
			if (Copyright_LorriVik_g3781._g3812(statement, 0, end, true, true, true))
				return true;
		}
		return false;
	}

	/// <summary>
	/// True for a statement that opens a block (a multi-line If, For, Do, While, Select Case,
	/// Try, With, Using, SyncLock); with includeMembers, member headers count as well.
	/// </summary>
	internal static bool _g4523(string statement, bool includeMembers)
	{
		string text = statement.Trim();
		foreach (string start in BlockStarts)
		{
			if (!Copyright_LorriVik_g3781._g3812(text, 0, start, false, true, true))
				continue;
			// A single-line If has statements after Then.
			if (start == "If")
			{
				int thenIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(text, "Then", 0, true);
				return thenIndex < 0 || text.Substring(thenIndex + "Then".Length).Trim().Length == 0 || Copyright_LorriVik_g911._g917(text.Substring(thenIndex + "Then".Length).Trim(), _g328._g330);
			}
			return true;
		}
		return includeMembers && MemberKind(text).Length > 0;
	}

	/// <summary>
	/// True for a statement that ends a member (End Sub, End Function, End Get, ...). Inside a
	/// conditional compilation block (inConditionalBlock) the member may go on in another branch,
	/// so no statement ends it there.
	/// </summary>
	internal static bool _g4517(string statement, bool inConditionalBlock)
	{
		if (inConditionalBlock)
			return false;
		foreach (string kind in MemberKinds)
		{
			if (Copyright_LorriVik_g3781._g3812(statement, 0, "End " + kind, true, true, true))
				return true;
		}
		return false;
	}

	/// <summary>
	/// Keeps the stack of open conditional compilation blocks (#if ... #endif) up to date; the
	/// stack is created at the first #if and set back to null when the last block closes.
	/// inactive is true when the statement opens or continues a branch whose condition is False.
	/// </summary>
	internal static void _g4527(string statement, ref Stack<string> conditions, out bool inactive)
	{
		inactive = false;
		string text = statement.Trim();
		if (Copyright_LorriVik_g3781._g3812(text, 0, "#if", false, true, false))
		{
			if (conditions == null)
				conditions = new Stack<string>();
			conditions.Push(Condition(text, "#if"));
		}
		else if (conditions != null && Copyright_LorriVik_g3781._g3812(text, 0, "#elif", false, true, false))
		{
			conditions.Pop();
			conditions.Push(Condition(text, "#elif"));
		}
		else if (conditions != null && Copyright_LorriVik_g3781._g3812(text, 0, "#else", false, true, false))
		{
			string condition = conditions.Pop();
			conditions.Push(IsFalse(condition) ? "True" : "");
		}
		else if (conditions != null && Copyright_LorriVik_g3781._g3812(text, 0, "#endif", false, true, false))
		{
			conditions.Pop();
			if (conditions.Count == 0)
				conditions = null;
			return;
		}
		else
			return;
		inactive = IsFalse(conditions.Peek());
	}

	private static string Condition(string directive, string keyword)
	{
		string condition = directive.Substring(keyword.Length).Trim();
		if (Copyright_LorriVik_g3781._g3813(condition, -1, "Then", true, true, false))
			condition = condition.Substring(0, Copyright_LorriVik_g3781._g3839(condition, "Then", -1, false)).Trim();
		return condition;
	}

	private static bool IsFalse(string condition)
	{
		return string.Equals(condition, "False", StringComparison.OrdinalIgnoreCase) || condition == "0";
	}

	/// <summary>
	/// The index of the line that ends the member whose header is at index ("End Sub" for a Sub,
	/// ...), or -1.
	/// </summary>
	internal static int _g4508(List<string> lines, int index)
	{
		string kind = MemberKind(lines[index].Trim());
		if (kind.Length == 0)
			return -1;
		return EndOf(lines, index, kind);
	}

	/// <summary>
	/// The index of the "End Event" line of the custom event whose header is at index, or -1.
	/// </summary>
	internal static int _g4509(List<string> lines, int index)
	{
		return EndOf(lines, index, "Event");
	}

	private static int EndOf(List<string> lines, int index, string kind)
	{
		for (int i = index + 1; i < lines.Count; i++)
		{
			if (Copyright_LorriVik_g3781._g3812(lines[i], 0, "End " + kind, true, true, true))
				return i;
		}
		return -1;
	}

	/// <summary>
	/// The member keyword of a member header ("Sub", "Function", "Property", ...) after its
	/// modifiers, or "".
	/// </summary>
	private static string MemberKind(string header)
	{
		string text = header;
		bool modifierFound = true;
		while (modifierFound)
		{
			modifierFound = false;
			foreach (string modifier in Modifiers)
			{
				if (Copyright_LorriVik_g3781._g3812(text, 0, modifier, false, true, true))
				{
					text = text.Substring(modifier.Length).TrimStart();
					modifierFound = true;
				}
			}
		}
		foreach (string kind in MemberKinds)
		{
			if (Copyright_LorriVik_g3781._g3812(text, 0, kind, false, true, true))
				return kind;
		}
		return "";
	}

	/// <summary>
	/// The index of the first line after index that is neither blank nor a comment, or -1.
	/// </summary>
	internal static int _g4515(List<string> lines, int index)
	{
		for (int i = index + 1; i < lines.Count; i++)
		{
			string text = lines[i].Trim();
			if (text.Length > 0 && !Copyright_LorriVik_g911._g917(text, _g328._g330))
				return i;
		}
		return -1;
	}

	/// <summary>
	/// Looks for text in the lines from start on, until the end of the current member (Local),
	/// of the current type (ClassLevel) or of the code (Global), and before any line that starts
	/// with stopText when one is given. The search is code-aware and ignores case; wholeWord
	/// matches whole words only.
	/// </summary>
	internal static bool _g458(List<string> lines, string text, Scope scope, int start, bool caseSensitive, bool wholeWord, out int foundIndex, string stopText)
	{
		foundIndex = -1;
		int typeDepth = 0;
		for (int i = Math.Max(start, 0); i < lines.Count; i++)
		{
			string line = lines[i];
			if (stopText.Length > 0 && Copyright_LorriVik_g3781._g3812(line, 0, stopText, true, false, caseSensitive))
				return false;
			if (Copyright_LorriVik_g3781._g3835(line, text, 0, wholeWord, caseSensitive) > -1)
			{
				foundIndex = i;
				return true;
			}
			if (scope == Scope.Local && _g4517(line, false))
				return false;
			if (scope == Scope.ClassLevel)
			{
				foreach (string typeEnd in TypeEnds)
				{
					if (Copyright_LorriVik_g3781._g3812(line, 0, typeEnd, true, true, true))
					{
						if (typeDepth == 0)
							return false;
						typeDepth--;
					}
				}
				if (Copyright_LorriVik_g3781._g3812(line.Trim(), 0, "Class", false, true, true) || Copyright_LorriVik_g3781._g3812(line.Trim(), 0, "Structure", false, true, true))
					typeDepth++;
			}
		}
		return false;
	}

	/// <summary>
	/// Makes the type argument list and the array part of a VB type Java's: "(Of T)" gives
	/// "&lt;T&gt;" and "()" gives "[]".
	/// </summary>
	internal static void _g4499(ref string typeArguments, ref string arrayBrackets)
	{
		typeArguments = _g2458._g2472(typeArguments);
		arrayBrackets = _g3062._g3139(arrayBrackets);
	}

	/// <summary>
	/// The VB type a conversion function with a simple name returns ("CInt" gives "Integer"), ""
	/// for any other name.
	/// </summary>
	internal static string _g4525(string name)
	{
		_g409 type = _g3355.ConversionFunctionType(name);
		return type == _g409.None ? "" : _g3355.VbTypeName(type);
	}

	/// <summary>
	/// The VB type a qualified conversion function returns: "Convert.ToInt32", "Integer.Parse" and
	/// the helper class's "ToInt32" give "Integer"; "" for any other name.
	/// </summary>
	internal static string _g4528(string qualifiedName)
	{
		int dot = qualifiedName.LastIndexOf('.');
		string member = qualifiedName.Substring(dot + 1);
		string typeName = "";
		if (member == "Parse" && dot > 0)
			typeName = qualifiedName.Substring(0, dot).Substring(qualifiedName.LastIndexOf('.', dot - 1) + 1);
		else if (member.StartsWith("To"))
			typeName = member.Substring(2);
		_g409 type = _g3355._g3430(typeName);
		return type == _g409.None ? "" : _g3355.VbTypeName(type);
	}
}
