using System;
using System.Collections.Generic;

/// <summary>
/// Keyword lists of both languages, and the Java words that converted code is built from.
/// </summary>
internal static class _g2643
{
	/// <summary>The Java instance-creation keyword.</summary>
	internal const string _g2679 = "new";
	/// <summary>The Java null literal, also the default value of reference types.</summary>
	internal const string _g2685 = "null";

	private static readonly HashSet<string> VbKeywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
	{
		"AddHandler", "AddressOf", "Alias", "And", "AndAlso", "As", "Boolean", "ByRef", "Byte", "ByVal", "Call", "Case", "Catch",
		"CBool", "CByte", "CChar", "CDate", "CDbl", "CDec", "Char", "CInt", "Class", "CLng", "CObj", "Const", "Continue", "CSByte",
		"CShort", "CSng", "CStr", "CType", "CUInt", "CULng", "CUShort", "Date", "Decimal", "Declare", "Default", "Delegate", "Dim",
		"DirectCast", "Do", "Double", "Each", "Else", "ElseIf", "End", "EndIf", "Enum", "Erase", "Error", "Event", "Exit", "False",
		"Finally", "For", "Friend", "Function", "Get", "GetType", "GetXMLNamespace", "Global", "GoSub", "GoTo", "Handles", "If",
		"Implements", "Imports", "In", "Inherits", "Integer", "Interface", "Is", "IsNot", "Let", "Lib", "Like", "Long", "Loop", "Me",
		"Mod", "Module", "MustInherit", "MustOverride", "MyBase", "MyClass", "Namespace", "Narrowing", "New", "Next", "Not", "Nothing",
		"NotInheritable", "NotOverridable", "Object", "Of", "On", "Operator", "Option", "Optional", "Or", "OrElse", "Overloads",
		"Overridable", "Overrides", "ParamArray", "Partial", "Private", "Property", "Protected", "Public", "RaiseEvent", "ReadOnly",
		"ReDim", "REM", "RemoveHandler", "Resume", "Return", "SByte", "Select", "Set", "Shadows", "Shared", "Short", "Single", "Static",
		"Step", "Stop", "String", "Structure", "Sub", "SyncLock", "Then", "Throw", "To", "True", "Try", "TryCast", "TypeOf", "UInteger",
		"ULong", "UShort", "Using", "Variant", "Wend", "When", "While", "Widening", "With", "WithEvents", "WriteOnly", "Xor"
	};

	private static readonly HashSet<string> JavaKeywords = new HashSet<string>(StringComparer.Ordinal)
	{
		"abstract", "assert", "boolean", "break", "byte", "case", "catch", "char", "class", "const", "continue", "default", "do",
		"double", "else", "enum", "extends", "final", "finally", "float", "for", "goto", "if", "implements", "import", "instanceof",
		"int", "interface", "long", "native", "new", "package", "private", "protected", "public", "return", "short", "static",
		"strictfp", "super", "switch", "synchronized", "this", "throw", "throws", "transient", "try", "var", "void", "volatile", "while"
	};

	private static readonly HashSet<string> JavaLiterals = new HashSet<string>(StringComparer.Ordinal) { "true", "false", "null" };

	/// <summary>
	/// True for a VB keyword (VB ignores case), which can be replaced as a whole word.
	/// </summary>
	internal static bool Copyright_LorriVik_g2661(string word)
	{
		return VbKeywords.Contains(word);
	}

	/// <summary>
	/// True for a reserved Java keyword, which cannot name a member in Java.
	/// </summary>
	internal static bool _g2672(string name)
	{
		return JavaKeywords.Contains(name);
	}

	/// <summary>
	/// True for a Java literal word (true, false, null), which cannot name a member either.
	/// </summary>
	internal static bool _g2673(string name)
	{
		return JavaLiterals.Contains(name);
	}

	/// <summary>
	/// Removes the square brackets of VB escaped identifiers ("[Stop]" becomes "Stop"). Square
	/// brackets that follow an expression are Java array brackets and stay. An escaped name that
	/// is a Java keyword is reported, because it needs a new name.
	/// </summary>
	internal static void _g2677(ref string line)
	{
		int open = -1;
		while ((open = Copyright_LorriVik_g3781._g3835(line, '[', open + 1)) > -1)
		{
			int close = line.IndexOf(']', open + 1);
			if (close < 0)
				return;
			string name = line.Substring(open + 1, close - open - 1);
			if (name.Length == 0 || !Copyright_LorriVik_g2486.Copyright_LorriVik_g2491(name))
				continue;
			char before = Copyright_LorriVik_g3781._g3853(line, open - 1);
			string code = line.Substring(0, open).TrimEnd();
			int wordStart = code.Length;
			while (wordStart > 0 && Copyright_LorriVik_g2486._g2488(code[wordStart - 1]))
				wordStart--;
			// After a keyword ("return [Stop]") the brackets start an expression, so they are VB's.
			if (Copyright_LorriVik_g2486._g2488(before) && !_g2672(code.Substring(wordStart)) || before == ')' || before == ']')
				continue;
			line = line.Substring(0, open) + name + line.Substring(close + 1);
			if (_g2672(name) || _g2673(name))
				_g2762._g2785(_g444.KeywordSoChangeName);
		}
	}
}
