using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// First pass. It turns raw VB text into the normalized VB that the member passes and the main
/// pass read: one statement per line, canonical keyword case and spacing, comments with the Java
/// marker and string literals with Java escapes. The main pass also calls its declaration and
/// statement splitters.
/// </summary>
internal static class _g4069
{
	private const string CommentMarker = "//";
	private const string DocCommentStart = "Tangible_doc_comment_start";
	internal const string DocCommentBody = "Tangible_doc_comment_body";
	private const string DocCommentEnd = "Tangible_doc_comment_end";
	private const string MultilineOpenTag = "TangibleTempMultilineOpenTag";
	private const string MultilineCloseTag = "TangibleTempMultilineCloseTag";
	private const string MultilineDoubleQuote = "TangibleTempMultilineDoubleQuote";
	private const string MultilineLineJoin = "TangibleTempMultilineStringLiteralLineJoin";

	private enum TokenKind
	{
		Space,
		Word,
		Bracketed,
		String,
		Date,
		Number,
		Symbol
	}

	private sealed class Token
	{
		public TokenKind Kind;
		public string Text;
		/// <summary>The VB type character written after an identifier (x% and the like), or '\0'.</summary>
		public char TypeChar;

		public Token(TokenKind kind, string text)
		{
			Kind = kind;
			Text = text;
		}

		public bool Is(string word)
		{
			return Kind == TokenKind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
		}

		public bool IsSymbol(string symbol)
		{
			return Kind == TokenKind.Symbol && Text == symbol;
		}
	}

	/// <summary>The reserved VB keywords, spelled the way the later passes compare them.</summary>
	private static readonly Dictionary<string, string> Keywords = CreateKeywordTable("AddHandler AddressOf Alias And AndAlso As Boolean ByRef Byte ByVal Call Case Catch CBool CByte CChar CDate CDbl CDec Char CInt Class CLng CObj Const Continue CSByte CShort CSng CStr CType CUInt CULng CUShort Date Decimal Declare Default Delegate Dim DirectCast Do Double Each Else ElseIf End Enum Erase Error Event Exit False Finally For Friend Function Get GetType GetXMLNamespace Global GoSub GoTo Handles If Implements Imports In Inherits Integer Interface Is IsNot Let Lib Like Long Loop Me Mod Module MustInherit MustOverride MyBase MyClass NameOf Namespace Narrowing New Next Not Nothing NotInheritable NotOverridable Object Of On Operator Option Optional Or OrElse Overloads Overridable Overrides ParamArray Partial Private Property Protected Public RaiseEvent ReadOnly ReDim RemoveHandler Resume Return SByte Select Set Shadows Shared Short Single Static Step Stop String Structure Sub SyncLock Then Throw To True Try TryCast TypeOf UInteger ULong UShort Using Variant Wend When While Widening With WithEvents WriteOnly Xor");

	/// <summary>Words that are keywords only after Option.</summary>
	private static readonly Dictionary<string, string> OptionWords = CreateKeywordTable("Strict Explicit Infer Compare On Off Text Binary");

	/// <summary>Words that are keywords only right after '#'.</summary>
	private static readonly Dictionary<string, string> DirectiveWords = CreateKeywordTable("Region ExternalSource Disable Enable Warning");

	/// <summary>Modifiers that may come before the declared names of a declaration.</summary>
	private static readonly HashSet<string> DeclarationModifiers = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {"Dim", "Const", "Static", "Public", "Private", "Protected", "Friend", "Shared", "Shadows", "ReadOnly", "WithEvents", "Widening", "Narrowing", "Overloads", "Overrides", "Overridable", "NotOverridable", "MustOverride", "Default", "Partial", "Async", "Iterator"};

	private static readonly HashSet<string> ArrayStatementWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {"ReDim", "Erase", "Preserve"};

	/// <summary>Words that start a member with a parameter list, after the modifiers.</summary>
	private static readonly HashSet<string> MemberHeaderWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {"Sub", "Function", "Property", "Declare", "Operator", "Delegate", "Event"};

	private static readonly HashSet<string> TypeHeaderWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {"Class", "Structure", "Module", "Interface", "Enum"};

	private static readonly HashSet<string> ParameterModifiers = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {"ByVal", "ByRef", "Optional", "ParamArray"};

	/// <summary>Keywords written straight before their parenthesis, like a call.</summary>
	private static readonly HashSet<string> CallLikeKeywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {"CBool", "CByte", "CChar", "CDate", "CDbl", "CDec", "CInt", "CLng", "CObj", "CSByte", "CShort", "CSng", "CStr", "CType", "CUInt", "CULng", "CUShort", "DirectCast", "TryCast", "GetType", "NameOf", "GetXMLNamespace", "Sub", "Function", "New", "Get", "Set"};

	/// <summary>Keywords after which a statement continues on the next line.</summary>
	private static readonly HashSet<string> ContinuingWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {"And", "AndAlso", "Or", "OrElse", "Xor", "Mod", "Is", "IsNot", "Like"};

	/// <summary>
	/// Symbols after which a statement continues on the next line. A comparison (&lt; or &gt;)
	/// at the line end is not taken as one, so that an XML literal's closing tag ends the statement.
	/// </summary>
	private const string ContinuingSymbols = ",({&+-*/\\^=.";

	/// <summary>The source's indentation unit, used for the statements of an expanded If.</summary>
	private static string indentUnit = "\t";

	private static Dictionary<string, string> CreateKeywordTable(string words)
	{
		Dictionary<string, string> table = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		foreach (string word in words.Split(' '))
			table[word] = word;
		return table;
	}

	/// <summary>
	/// Runs the first pass over a snippet or a file. failedCount counts the statements that could
	/// not be normalized; they are handed on as they were. Returns "" when the stop flag is set.
	/// </summary>
	public static string ElvaLin_g4091(string source, out int failedCount, bool isSnippet, string path)
	{
		failedCount = 0;
		string[] physicalLines = Copyright_LorriVik_g3781._g3808(source);
		List<string> output = new List<string>();
		indentUnit = "\t";
		foreach (string physicalLine in physicalLines)
		{
			string lineIndent = Copyright_LorriVik_g3781._g3804(physicalLine);
			if (lineIndent.Length > 0 && lineIndent.Length < physicalLine.Length)
			{
				indentUnit = lineIndent[0] == '\t' ? "\t" : lineIndent.Replace("\t", "");
				break;
			}
		}
		bool inDocComment = false;
		string docIndent = "";
		int index = 0;
		while (index < physicalLines.Length)
		{
			if (App._g62)
				return "";
			string indent = Copyright_LorriVik_g3781._g3804(physicalLines[index]);
			int first = index;
			List<string> joinedComments = new List<string>();
			List<Token> tokens;
			string comment;
			bool isRem;
			string text = physicalLines[index++];
			bool isDirective = text.TrimStart().StartsWith("#", StringComparison.Ordinal);
			while (true)
			{
				tokens = Tokenize(isDirective ? text.TrimStart().Substring(1) : text, false, out comment, out isRem, out bool openString);
				if (openString)
				{
					// A string literal that runs on over the line end takes in the next line.
					if (index < physicalLines.Length)
					{
						text = text + "\n" + physicalLines[index++];
						continue;
					}
					failedCount++;
				}
				if (isDirective || index >= physicalLines.Length || !ContinuesOnNextLine(tokens, physicalLines[index]))
					break;
				if (comment != null)
					joinedComments.Add(comment);
				int last = LastCodeToken(tokens);
				if (tokens[last].Is("_"))
					tokens.RemoveAt(last);
				text = TokensToText(tokens).TrimEnd() + " " + physicalLines[index++].TrimStart();
			}

			bool isDoc = comment != null && !isRem && LastCodeToken(tokens) == -1 && comment.StartsWith("''", StringComparison.Ordinal) && index == first + 1;
			if (inDocComment && !isDoc)
			{
				output.Add(docIndent + CommentMarker + DocCommentEnd);
				inDocComment = false;
			}
			if (isDoc)
			{
				if (!inDocComment)
				{
					docIndent = indent;
					output.Add(indent + CommentMarker + DocCommentStart);
					inDocComment = true;
				}
				output.Add(indent + CommentMarker + DocCommentBody + comment.Substring(2));
				continue;
			}

			foreach (string joinedComment in joinedComments)
				output.Add(indent + CommentMarker + joinedComment);
			List<string> statementLines = new List<string>();
			try
			{
				if (isDirective)
				{
					string directive = "#" + NormalizeStatement(tokens, true);
					_g4650._g4660(ref directive);
					statementLines.Add(indent + directive);
				}
				else if (LastCodeToken(tokens) > -1)
					AddLineStatements(tokens, indent, statementLines);
			}
			catch (Exception)
			{
				failedCount++;
				statementLines.Clear();
				statementLines.Add(isDirective ? text : TokensToText(tokens).TrimEnd());
			}
			if (comment != null)
			{
				if (statementLines.Count == 0)
					statementLines.Add(indent + CommentMarker + comment);
				else
					statementLines[0] = statementLines[0].TrimEnd() + " " + CommentMarker + comment;
			}
			else if (statementLines.Count == 0)
				statementLines.Add("");
			output.AddRange(statementLines);
		}
		if (inDocComment)
			output.Add(docIndent + CommentMarker + DocCommentEnd);
		return string.Join("\r\n", output);
	}

	/// <summary>
	/// Splits a declaration of several names. The first declarator stays in line, with the type of
	/// the group it belongs to (Dim t, c As Boolean gives Dim t As Boolean). The other declarators
	/// go to extraLine with the same modifiers; the caller converts that line in its own turn.
	/// extraLine is "" when there is nothing to split.
	/// </summary>
	public static void _g4088(string modifier, ref string line, out string extraLine)
	{
		extraLine = "";
		string indent = Copyright_LorriVik_g3781._g3804(line);
		List<Token> tokens = Tokenize(line.Trim(), true, out string _, out bool _, out bool _);
		// Attributes before the modifiers belong to every declarator.
		int start = tokens.Count > 0 && tokens[0].IsSymbol("<") ? FindTopLevelSymbol(tokens, ">") + 1 : 0;
		string afterAttributes = TokensToText(tokens.GetRange(start, tokens.Count - start)).TrimStart();
		if (modifier.Length > 0 && afterAttributes.StartsWith(modifier, StringComparison.OrdinalIgnoreCase))
			start = SkipText(tokens, line.Trim().Length - afterAttributes.Length + modifier.Length);
		start = SkipWords(tokens, start, DeclarationModifiers);
		if (start == 0 || start >= tokens.Count)
			return;
		List<List<Token>> declarators = SplitTopLevel(tokens, start, ",");
		if (declarators.Count < 2)
			return;
		string prefix = TokensToText(tokens.GetRange(0, start)).Trim();
		string firstDeclarator = TokensToText(declarators[0]).Trim();
		if (FindTopLevelWord(declarators[0], 0, "As") == -1 && FindTopLevelSymbol(declarators[0], "=") == -1)
		{
			// Names without a type take the type of the next declarator that has one.
			foreach (List<Token> declarator in declarators)
			{
				int asIndex = FindTopLevelWord(declarator, 0, "As");
				if (asIndex > -1)
				{
					firstDeclarator += " " + TokensToText(declarator.GetRange(asIndex, declarator.Count - asIndex)).Trim();
					break;
				}
			}
		}
		List<string> rest = new List<string>();
		for (int i = 1; i < declarators.Count; i++)
			rest.Add(TokensToText(declarators[i]).Trim());
		line = indent + prefix + " " + firstDeclarator;
		extraLine = indent + prefix + " " + string.Join(", ", rest);
	}

	/// <summary>
	/// Splits a statement that acts on several targets: ReDim a(1), b(2) keeps ReDim a(1) in line
	/// and inserts ReDim b(2) after insertIndex, which is moved on to it. Erase is split the same
	/// way.
	/// </summary>
	public static void _g4089(ref string line, List<string> lines, ref int insertIndex)
	{
		string indent = Copyright_LorriVik_g3781._g3804(line);
		List<Token> tokens = Tokenize(line.Trim(), true, out string _, out bool _, out bool _);
		if (tokens.Count == 0 || !(tokens[0].Is("ReDim") || tokens[0].Is("Erase")))
			return;
		int start = SkipWords(tokens, 0, ArrayStatementWords);
		List<List<Token>> targets = SplitTopLevel(tokens, start, ",");
		if (targets.Count < 2)
			return;
		string prefix = TokensToText(tokens.GetRange(0, start)).Trim();
		List<string> rest = new List<string>();
		for (int i = 1; i < targets.Count; i++)
			rest.Add(TokensToText(targets[i]).Trim());
		line = indent + prefix + " " + TokensToText(targets[0]).Trim();
		insertIndex++;
		lines.Insert(insertIndex, indent + prefix + " " + string.Join(", ", rest));
	}

	/// <summary>
	/// Splits one logical line into its statements (at ':' separators, with labels on a line of
	/// their own) and expands a single-line If into block form.
	/// </summary>
	private static void AddLineStatements(List<Token> tokens, string indent, List<string> lines)
	{
		int start = NextCodeToken(tokens, 0);
		if (start > -1 && start + 1 < tokens.Count && (tokens[start].Kind == TokenKind.Word && !Keywords.ContainsKey(tokens[start].Text) || tokens[start].Kind == TokenKind.Number))
		{
			int colon = NextCodeToken(tokens, start + 1);
			if (colon > -1 && tokens[colon].IsSymbol(":"))
			{
				lines.Add(indent + tokens[start].Text + ":");
				start = colon + 1;
			}
		}
		if (start > -1)
			AddStatements(tokens.GetRange(start, tokens.Count - start), indent, lines);
	}

	private static void AddStatements(List<Token> tokens, string indent, List<string> lines)
	{
		int start = 0;
		while (start < tokens.Count)
		{
			start = NextCodeToken(tokens, start);
			if (start == -1)
				return;
			if (IsSingleLineIf(tokens, start, out int thenIndex))
			{
				ExpandSingleLineIf(tokens.GetRange(start, tokens.Count - start), thenIndex - start, indent, lines);
				return;
			}
			// The ':' of an attribute target (<Assembly: ...>) separates nothing.
			int attributeEnd = tokens[start].IsSymbol("<") ? FindTopLevelSymbol(tokens, ">", start) : -1;
			int end = FindTopLevelSymbol(tokens, ":", attributeEnd > -1 ? attributeEnd : start);
			if (end == -1)
				end = tokens.Count;
			string statement = NormalizeStatement(tokens.GetRange(start, end - start), false);
			if (statement.Length > 0)
				lines.Add(indent + statement);
			start = end + 1;
		}
	}

	/// <summary>If cond Then with a statement after Then, on the same line.</summary>
	private static bool IsSingleLineIf(List<Token> tokens, int start, out int thenIndex)
	{
		thenIndex = -1;
		if (!tokens[start].Is("If") || start + 1 < tokens.Count && tokens[start + 1].IsSymbol("("))
			return false;
		thenIndex = FindTopLevelWord(tokens, start + 1, "Then");
		return thenIndex > -1 && NextCodeToken(tokens, thenIndex + 1) > -1;
	}

	/// <summary>
	/// Writes If cond Then a Else b as an If block. An Else followed by another single-line If
	/// continues the chain as ElseIf. The statements go one indentation level deeper.
	/// </summary>
	private static void ExpandSingleLineIf(List<Token> tokens, int thenIndex, string indent, List<string> lines)
	{
		string inner = indent + indentUnit;
		string keyword = _g3907._g3974;
		while (true)
		{
			lines.Add(indent + keyword + " " + NormalizeStatement(tokens.GetRange(1, thenIndex - 1), false) + " " + _g3907._g4027);
			List<Token> rest = tokens.GetRange(thenIndex + 1, tokens.Count - thenIndex - 1);
			int first = NextCodeToken(rest, 0);
			int elseIndex = -1;
			// An If inside the Then part takes the Else with it.
			if (!(first > -1 && IsSingleLineIf(rest, first, out int _)))
				elseIndex = FindTopLevelWord(rest, 0, "Else");
			if (elseIndex == -1)
			{
				AddStatements(rest, inner, lines);
				break;
			}
			AddStatements(rest.GetRange(0, elseIndex), inner, lines);
			List<Token> elsePart = rest.GetRange(elseIndex + 1, rest.Count - elseIndex - 1);
			int elseStart = NextCodeToken(elsePart, 0);
			if (elseStart > -1 && IsSingleLineIf(elsePart, elseStart, out int elseThen))
			{
				tokens = elsePart.GetRange(elseStart, elsePart.Count - elseStart);
				thenIndex = elseThen - elseStart;
				keyword = _g3907._g3932;
				continue;
			}
			lines.Add(indent + "Else");
			AddStatements(elsePart, inner, lines);
			break;
		}
		lines.Add(indent + "End If");
	}

	/// <summary>
	/// Writes one statement in normal form: keywords in canonical case, single spaces, no space
	/// inside parentheses or before a call's argument list, type characters turned into As clauses
	/// on declarations, and string literals with Java escapes.
	/// </summary>
	private static string NormalizeStatement(List<Token> tokens, bool isDirective)
	{
		List<Token> list = new List<Token>();
		foreach (Token token in tokens)
			list.Add(new Token(token.Kind, token.Text) {TypeChar = token.TypeChar});
		while (list.Count > 0 && list[0].Kind == TokenKind.Space)
			list.RemoveAt(0);
		while (list.Count > 0 && list[list.Count - 1].Kind == TokenKind.Space)
			list.RemoveAt(list.Count - 1);
		Token previous = null;
		Token beforePrevious = null;
		bool isOption = list.Count > 0 && list[0].Is("Option");
		for (int i = 0; i < list.Count; i++)
		{
			Token token = list[i];
			if (token.Kind == TokenKind.Space)
				continue;
			if (token.Kind == TokenKind.Word && !(previous != null && (previous.IsSymbol(".") || previous.IsSymbol("!"))))
			{
				if (token.Is("EndIf"))
					token.Text = "End If";
				else if (Keywords.TryGetValue(token.Text, out string keyword) || isOption && OptionWords.TryGetValue(token.Text, out keyword) || isDirective && (previous == null || previous.Text == "End") && DirectiveWords.TryGetValue(token.Text, out keyword))
					token.Text = keyword;
				else if (token.Is("Until") && previous != null && (previous.Is("Do") || previous.Is("Loop")))
					token.Text = "Until";
				else if (token.Is("Preserve") && previous != null && previous.Is("ReDim"))
					token.Text = "Preserve";
				else if (token.Is("Custom") && NextCodeToken(list, i + 1) > -1 && list[NextCodeToken(list, i + 1)].Is("Event"))
					token.Text = "Custom";
			}
			else if (token.Kind == TokenKind.String)
				token.Text = ConvertStringLiteral(token.Text);
			// Block-form "Else If c Then" is VB's ElseIf.
			if (token.Is("If") && previous != null && previous.Text == "Else" && beforePrevious == null)
			{
				int elseIndex = list.IndexOf(previous);
				list.RemoveRange(elseIndex, i - elseIndex);
				i = elseIndex;
				token.Text = "ElseIf";
				previous = null;
			}
			beforePrevious = previous;
			previous = token;
		}
		// "Dim Static x" and "Static Dim x" are VB's "Static x".
		int firstWord = NextCodeToken(list, 0);
		int secondWord = firstWord > -1 ? NextCodeToken(list, firstWord + 1) : -1;
		if (secondWord > -1 && (list[firstWord].Text == "Dim" && list[secondWord].Text == "Static" || list[firstWord].Text == "Static" && list[secondWord].Text == "Dim"))
		{
			int dimIndex = list[firstWord].Text == "Dim" ? firstWord : secondWord;
			list.RemoveRange(dimIndex, NextCodeToken(list, dimIndex + 1) - dimIndex);
		}
		ConvertTypeCharacters(list);

		StringBuilder text = new StringBuilder();
		for (int i = 0; i < list.Count; i++)
		{
			Token token = list[i];
			if (token.Kind == TokenKind.Space)
			{
				Token before = list[i - 1];
				Token after = list[i + 1];
				if (before.IsSymbol("(") || after.IsSymbol(")") || after.IsSymbol(",") || after.IsSymbol("(") && before.Kind == TokenKind.Word && (!Keywords.ContainsKey(before.Text) || CallLikeKeywords.Contains(before.Text)))
					continue;
				if (before.Kind == TokenKind.Space)
					continue;
				text.Append(' ');
			}
			else
				text.Append(token.Text);
		}
		return text.ToString();
	}

	/// <summary>
	/// Removes VB type characters from identifiers. On a declared name (a declarator, a parameter
	/// or a function name) the character becomes an As clause after the name and its parentheses.
	/// </summary>
	private static void ConvertTypeCharacters(List<Token> list)
	{
		int declarationStart = SkipWords(list, 0, DeclarationModifiers);
		string declaredWord = declarationStart < list.Count ? list[declarationStart].Text : "";
		bool isHeader = MemberHeaderWords.Contains(declaredWord);
		bool isVariableDeclaration = declarationStart > 0 && !isHeader && !TypeHeaderWords.Contains(declaredWord);
		int depth = 0;
		Token previous = null;
		for (int i = 0; i < list.Count; i++)
		{
			Token token = list[i];
			if (token.Kind == TokenKind.Space)
				continue;
			if (token.IsSymbol("(") || token.IsSymbol("{"))
				depth++;
			else if (token.IsSymbol(")") || token.IsSymbol("}"))
				depth--;
			else if (token.Kind == TokenKind.Word && token.TypeChar != '\0')
			{
				string typeName = TypeCharacterType(token.TypeChar);
				token.TypeChar = '\0';
				bool isDeclarator = isVariableDeclaration && depth == 0 && (i == declarationStart || previous != null && previous.IsSymbol(","));
				bool isParameter = isHeader && depth == 1 && previous != null && (previous.IsSymbol("(") || previous.IsSymbol(",") || ParameterModifiers.Contains(previous.Text));
				bool isFunctionName = isHeader && depth == 0 && previous != null && (previous.Is("Function") || previous.Is("Property") || previous.Is("Get"));
				if (isDeclarator || isParameter || isFunctionName)
				{
					int insertAt = i + 1;
					int open = NextCodeToken(list, i + 1);
					if (open > -1 && list[open].IsSymbol("("))
					{
						int close = MatchingParen(list, open);
						if (close > -1)
							insertAt = close + 1;
					}
					list.Insert(insertAt, new Token(TokenKind.Space, " "));
					list.Insert(insertAt + 1, new Token(TokenKind.Word, "As"));
					list.Insert(insertAt + 2, new Token(TokenKind.Space, " "));
					list.Insert(insertAt + 3, new Token(TokenKind.Word, typeName));
				}
			}
			previous = token;
		}
	}

	private static string TypeCharacterType(char typeChar)
	{
		switch (typeChar)
		{
			case '%':
				return "Integer";
			case '&':
				return "Long";
			case '@':
				return "Decimal";
			case '!':
				return "Single";
			case '#':
				return "Double";
			default:
				return "String";
		}
	}

	/// <summary>
	/// Writes a VB string literal with Java escapes ("" becomes \" and \ becomes \\). A literal that
	/// spans lines becomes the multi-line marker form, with its content left as it was.
	/// </summary>
	private static string ConvertStringLiteral(string literal)
	{
		int close = literal.LastIndexOf('"');
		if (close < 1)
			return literal;
		string content = literal.Substring(1, close - 1);
		string suffix = literal.Substring(close + 1);
		if (content.IndexOf('\n') > -1)
			return "\"" + MultilineOpenTag + content.Replace("\"\"", MultilineDoubleQuote).Replace("\n", MultilineLineJoin) + MultilineCloseTag + "\"" + suffix;
		return "\"" + content.Replace("\\", "\\\\").Replace("\"\"", "\\\"") + "\"" + suffix;
	}

	/// <summary>
	/// Reads a line of VB code into tokens. The comment after ' or REM is returned apart, without
	/// its marker. openString is set when the line ends inside a string literal. With javaStrings
	/// the line has been through this pass: string literals use Java escapes and comments are
	/// already split off.
	/// </summary>
	private static List<Token> Tokenize(string line, bool javaStrings, out string comment, out bool isRem, out bool openString)
	{
		List<Token> tokens = new List<Token>();
		comment = null;
		isRem = false;
		openString = false;
		int i = 0;
		while (i < line.Length)
		{
			char c = line[i];
			int start = i;
			if (c == ' ' || c == '\t')
			{
				while (i < line.Length && (line[i] == ' ' || line[i] == '\t'))
					i++;
				tokens.Add(new Token(TokenKind.Space, line.Substring(start, i - start)));
			}
			else if (c == '"')
			{
				i++;
				while (true)
				{
					if (i >= line.Length)
					{
						openString = true;
						break;
					}
					if (javaStrings && line[i] == '\\')
					{
						i += 2;
						continue;
					}
					if (line[i] == '"')
					{
						if (!javaStrings && i + 1 < line.Length && line[i + 1] == '"')
						{
							i += 2;
							continue;
						}
						i++;
						if (i < line.Length && (line[i] == 'c' || line[i] == 'C') && !(i + 1 < line.Length && IsIdentifierChar(line[i + 1])))
							i++;
						break;
					}
					i++;
				}
				tokens.Add(new Token(TokenKind.String, line.Substring(start, i - start)));
			}
			else if (!javaStrings && (c == '\'' || c == '\u2018' || c == '\u2019'))
			{
				comment = line.Substring(i + 1);
				break;
			}
			else if (char.IsLetter(c) || c == '_')
			{
				while (i < line.Length && IsIdentifierChar(line[i]))
					i++;
				string word = line.Substring(start, i - start);
				if (!javaStrings && string.Equals(word, "REM", StringComparison.OrdinalIgnoreCase) && (i == line.Length || line[i] == ' ' || line[i] == '\t') && AtStatementStart(tokens))
				{
					comment = line.Substring(i);
					isRem = true;
					break;
				}
				Token token = new Token(TokenKind.Word, word);
				if (i < line.Length && "%&@!#$".IndexOf(line[i]) > -1 && !(i + 1 < line.Length && (IsIdentifierChar(line[i + 1]) || line[i + 1] == '[')))
				{
					token.TypeChar = line[i];
					i++;
				}
				tokens.Add(token);
			}
			else if (char.IsDigit(c) || c == '&' && i + 2 < line.Length && "HhOoBb".IndexOf(line[i + 1]) > -1 && Uri.IsHexDigit(line[i + 2]))
			{
				i++;
				while (i < line.Length && (IsIdentifierChar(line[i]) || line[i] == '.' && i + 1 < line.Length && char.IsDigit(line[i + 1])))
					i++;
				if (i < line.Length && "%&@!#".IndexOf(line[i]) > -1 && !(i + 1 < line.Length && IsIdentifierChar(line[i + 1])))
					i++;
				tokens.Add(new Token(TokenKind.Number, line.Substring(start, i - start)));
			}
			else if (c == '[')
			{
				int close = line.IndexOf(']', i);
				i = close == -1 ? line.Length : close + 1;
				tokens.Add(new Token(TokenKind.Bracketed, line.Substring(start, i - start)));
			}
			else if (c == '#' && IsDateLiteral(line, i, out int dateEnd))
			{
				i = dateEnd + 1;
				tokens.Add(new Token(TokenKind.Date, line.Substring(start, i - start)));
			}
			else if (c == ':' && i + 1 < line.Length && line[i + 1] == '=')
			{
				i += 2;
				tokens.Add(new Token(TokenKind.Symbol, ":="));
			}
			else
			{
				i++;
				tokens.Add(new Token(TokenKind.Symbol, c.ToString()));
			}
		}
		return tokens;
	}

	private static bool AtStatementStart(List<Token> tokens)
	{
		int last = LastCodeToken(tokens);
		return last == -1 || tokens[last].IsSymbol(":");
	}

	private static bool IsDateLiteral(string line, int start, out int end)
	{
		end = line.IndexOf('#', start + 1);
		if (end == -1 || end == start + 1)
			return false;
		foreach (char c in line.Substring(start + 1, end - start - 1))
		{
			if (!(char.IsDigit(c) || "/:-. APMapm".IndexOf(c) > -1))
				return false;
		}
		return true;
	}

	private static bool IsIdentifierChar(char c)
	{
		return char.IsLetterOrDigit(c) || c == '_';
	}

	/// <summary>
	/// True when the statement goes on in the next line: an explicit " _", a line ending in a
	/// comma, an open parenthesis or brace or a binary operator, or an open parenthesis closed at
	/// the start of the next line.
	/// </summary>
	private static bool ContinuesOnNextLine(List<Token> tokens, string nextLine)
	{
		int last = LastCodeToken(tokens);
		if (last == -1)
			return false;
		Token token = tokens[last];
		if (token.Is("_"))
			return last == 0 || tokens[last - 1].Kind == TokenKind.Space;
		string next = nextLine.Trim();
		if (next.Length == 0 || next[0] == '\'' || next[0] == '#')
			return false;
		if (next[0] == ')' || next[0] == '}')
		{
			int depth = 0;
			foreach (Token t in tokens)
			{
				if (t.IsSymbol("(") || t.IsSymbol("{"))
					depth++;
				else if (t.IsSymbol(")") || t.IsSymbol("}"))
					depth--;
			}
			if (depth > 0)
				return true;
		}
		if (token.Kind == TokenKind.Word && token.TypeChar == '\0')
			return ContinuingWords.Contains(token.Text) && last > 0;
		if (token.Kind != TokenKind.Symbol)
			return false;
		// An attribute line (<Serializable>) goes with the declaration after it, except an
		// assembly or module attribute, which stands alone.
		int first = NextCodeToken(tokens, 0);
		if (token.IsSymbol(">") && tokens[first].IsSymbol("<"))
		{
			int target = NextCodeToken(tokens, first + 1);
			int colon = target == -1 ? -1 : NextCodeToken(tokens, target + 1);
			return !(colon > -1 && tokens[colon].IsSymbol(":") && (tokens[target].Is("Assembly") || tokens[target].Is("Module")));
		}
		return ContinuingSymbols.IndexOf(token.Text[0]) > -1;
	}

	private static string TokensToText(List<Token> tokens)
	{
		StringBuilder text = new StringBuilder();
		foreach (Token token in tokens)
		{
			text.Append(token.Text);
			if (token.TypeChar != '\0')
				text.Append(token.TypeChar);
		}
		return text.ToString();
	}

	private static int NextCodeToken(List<Token> tokens, int start)
	{
		for (int i = start; i < tokens.Count; i++)
		{
			if (tokens[i].Kind != TokenKind.Space)
				return i;
		}
		return -1;
	}

	private static int LastCodeToken(List<Token> tokens)
	{
		for (int i = tokens.Count - 1; i >= 0; i--)
		{
			if (tokens[i].Kind != TokenKind.Space)
				return i;
		}
		return -1;
	}

	/// <summary>Skips leading words of the given set (and the spaces between them).</summary>
	private static int SkipWords(List<Token> tokens, int start, HashSet<string> words)
	{
		int i = start;
		while (true)
		{
			int next = NextCodeToken(tokens, i);
			if (next == -1 || !(tokens[next].Kind == TokenKind.Word && words.Contains(tokens[next].Text)))
				return next == -1 ? tokens.Count : next;
			i = next + 1;
		}
	}

	/// <summary>Index of the first code token after the given number of characters.</summary>
	private static int SkipText(List<Token> tokens, int length)
	{
		int position = 0;
		for (int i = 0; i < tokens.Count; i++)
		{
			if (position >= length)
				return NextCodeToken(tokens, i) == -1 ? tokens.Count : NextCodeToken(tokens, i);
			position += tokens[i].Text.Length + (tokens[i].TypeChar != '\0' ? 1 : 0);
		}
		return tokens.Count;
	}

	private static int MatchingParen(List<Token> tokens, int open)
	{
		int depth = 0;
		for (int i = open; i < tokens.Count; i++)
		{
			if (tokens[i].IsSymbol("("))
				depth++;
			else if (tokens[i].IsSymbol(")") && --depth == 0)
				return i;
		}
		return -1;
	}

	private static int FindTopLevelWord(List<Token> tokens, int start, string word)
	{
		int depth = 0;
		for (int i = start; i < tokens.Count; i++)
		{
			if (tokens[i].IsSymbol("(") || tokens[i].IsSymbol("{"))
				depth++;
			else if (tokens[i].IsSymbol(")") || tokens[i].IsSymbol("}"))
				depth--;
			else if (depth == 0 && tokens[i].Is(word) && !(i > 0 && tokens[i - 1].IsSymbol(".")))
				return i;
		}
		return -1;
	}

	private static int FindTopLevelSymbol(List<Token> tokens, string symbol, int start = 0)
	{
		int depth = 0;
		for (int i = start; i < tokens.Count; i++)
		{
			if (tokens[i].IsSymbol("(") || tokens[i].IsSymbol("{"))
				depth++;
			else if (tokens[i].IsSymbol(")") || tokens[i].IsSymbol("}"))
				depth--;
			else if (depth == 0 && tokens[i].IsSymbol(symbol))
				return i;
		}
		return -1;
	}

	/// <summary>Splits tokens[start..] at the top-level separator.</summary>
	private static List<List<Token>> SplitTopLevel(List<Token> tokens, int start, string separator)
	{
		List<List<Token>> parts = new List<List<Token>>();
		while (true)
		{
			int end = FindTopLevelSymbol(tokens, separator, start);
			if (end == -1)
			{
				parts.Add(tokens.GetRange(start, tokens.Count - start));
				return parts;
			}
			parts.Add(tokens.GetRange(start, end - start));
			start = end + 1;
		}
	}

	/// <summary>
	/// The main pass's per-line token step: the VB keywords that are plain Java words (Nothing, Me,
	/// MyBase, New, True, False, Return) are written in their Java form before the line is converted.
	/// </summary>
	public static void _g4100(ref string line)
	{
		_g4650._g4687(ref line);
	}
}
