using System.Collections.Generic;

/// <summary>
/// Line navigation and the extent of expressions in a line of code. Expressions are read token
/// by token; string literals, char literals and comments (by the current mode of _g328) are
/// single tokens, and a bracket group counts as one operand.
/// </summary>
internal static partial class _g3062
{
	/// <summary>
	/// Splits a type as written into its name, its type arguments and its array ranks:
	/// "List(Of Integer)()" gives "List", "(Of Integer)" and "()". Angle-bracket type arguments
	/// are taken the same way. The parts keep their brackets.
	/// </summary>
	internal static void Copyright_LorriVik_g3101(string type, out string typeName, out string typeParams, out string arrayBrackets)
	{
		type = type.Trim();
		typeParams = "";
		int i = 0;
		while (i < type.Length && type[i] != '(' && type[i] != '<' && type[i] != '[')
		{
			i++;
		}
		typeName = type.Substring(0, i).Trim();
		int close = i < type.Length ? (type[i] == '<' ? _g373._g403(type, i) : _g373.Copyright_LorriVik_g381(type, i)) : -1;
		if (close > -1 && (type[i] == '<' || Copyright_LorriVik_g3781._g3812(type, i + 1, "Of", true, true, true)))
		{
			typeParams = type.Substring(i, close + 1 - i);
			i = close + 1;
		}
		arrayBrackets = type.Substring(i).Trim();
	}

	/// <summary>The last part of a dotted name: "System.Text.StringBuilder" gives "StringBuilder".</summary>
	internal static string _g3109(string name)
	{
		return name.Substring(name.LastIndexOf('.') + 1);
	}

	/// <summary>Whether the expression is the null literal ("null", or "Nothing" in VB code).</summary>
	internal static bool _g3110(string expression)
	{
		expression = expression.Trim();
		return expression == "null" || expression == "Nothing";
	}

	/// <summary>The index of the first non-blank line at or after start; -1 if none.</summary>
	internal static int _g3113(List<string> lines, int start)
	{
		for (int i = System.Math.Max(start, 0); i < lines.Count; i++)
		{
			if (lines[i].Trim().Length > 0)
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// The index of the first code line at or after start, passing over blank lines, directive
	/// lines and, with skipComments, comment lines; -1 if none.
	/// </summary>
	internal static int _g3115(List<string> lines, int start, bool skipComments)
	{
		for (int i = System.Math.Max(start, 0); i < lines.Count; i++)
		{
			string trimmed = lines[i].Trim();
			if (trimmed.Length == 0 || trimmed[0] == '#' || (skipComments && Copyright_LorriVik_g911._g917(trimmed, _g328.Copyright_LorriVik_g331)))
			{
				continue;
			}
			return i;
		}
		return -1;
	}

	/// <summary>
	/// For an object creation "new T(...)" at newIndex whose argument list opens at
	/// openParenIndex: gives the creation's first and last index, and whether a member access
	/// follows it directly, as in "new T(1).Member".
	/// </summary>
	internal static bool _g3118(ref string line, ref int newIndex, ref int openParenIndex, out int creationStart, out int creationEnd)
	{
		creationStart = newIndex;
		creationEnd = _g373.Copyright_LorriVik_g381(line, openParenIndex);
		return creationEnd > -1 && creationEnd + 1 < line.Length && line[creationEnd + 1] == '.';
	}

	/// <summary>The binary operator that ends just before startIndex (blanks between are allowed); "" if none. Assignments do not count.</summary>
	internal static string _g3122(string line, int startIndex)
	{
		List<Token> tokens = Tokenize(line.Substring(0, System.Math.Max(0, System.Math.Min(startIndex, line.Length))));
		int i = SkipBlanksBack(tokens, tokens.Count - 1);
		if (i > -1 && tokens[i].Kind == TokenKind.Operator && !IsAssignment(tokens[i].Text) && BinaryPrecedence(tokens[i]) != null && SkipBlanksBack(tokens, i - 1) > -1 && IsOperandEnd(tokens[SkipBlanksBack(tokens, i - 1)]))
		{
			return tokens[i].Text;
		}
		return "";
	}

	/// <summary>
	/// The operator that starts after endIndex (blanks between are allowed); "" if none.
	/// isBinaryOperand is false for an assignment and true for any other binary operator.
	/// </summary>
	internal static string _g3123(string line, int endIndex, out bool isBinaryOperand)
	{
		isBinaryOperand = false;
		List<Token> tokens = Tokenize(line.Substring(System.Math.Min(System.Math.Max(endIndex, 0), line.Length)));
		int i = SkipBlanks(tokens, 0);
		if (i < tokens.Count && tokens[i].Kind == TokenKind.Operator && (IsAssignment(tokens[i].Text) || BinaryPrecedence(tokens[i]) != null))
		{
			isBinaryOperand = !IsAssignment(tokens[i].Text);
			return tokens[i].Text;
		}
		return "";
	}

	/// <summary>
	/// Collapses each run of blanks between the tokens of the line into one space and drops
	/// trailing blanks; the indentation, literals and comments stay as they are.
	/// So "#Const  X  =   True" gives "#Const X = True".
	/// </summary>
	internal static string _g3124(string line)
	{
		string indentation = Copyright_LorriVik_g3781._g3804(line);
		System.Text.StringBuilder result = new System.Text.StringBuilder(indentation);
		foreach (Token token in Tokenize(line.Substring(indentation.Length)))
		{
			result.Append(token.Kind == TokenKind.Blank ? " " : token.Text);
		}
		return result.ToString().TrimEnd();
	}

	/// <summary>
	/// The expression that ends just before index, taking in binary operators that bind at least
	/// as tightly as the given level (None takes all, UnaryOps none): ("a.b(1) == c", 7, None)
	/// gives "a.b(1)".
	/// </summary>
	internal static string _g3125(string text, int index, OperatorPrecedence level)
	{
		List<Token> tokens = Tokenize(text.Substring(0, System.Math.Max(0, System.Math.Min(index, text.Length))));
		int end = SkipBlanksBack(tokens, tokens.Count - 1);
		int start = OperandStartBack(tokens, end);
		if (start > end)
		{
			return "";
		}
		while (true)
		{
			int op = SkipBlanksBack(tokens, start - 1);
			if (op < 0 || !Includes(BinaryPrecedence(tokens[op]), level))
			{
				break;
			}
			int operandEnd = SkipBlanksBack(tokens, op - 1);
			int operandStart = OperandStartBack(tokens, operandEnd);
			if (operandStart > operandEnd)
			{
				break;
			}
			start = operandStart;
		}
		return Text(tokens, start, end);
	}

	/// <summary>
	/// The expression that starts just after index, taking in binary operators that bind at least
	/// as tightly as the given level (None takes all, UnaryOps none): ("x = a + b, c", 2, None)
	/// gives " a + b".
	/// </summary>
	internal static string Copyright_LorriVik_g3126(string text, int index, OperatorPrecedence level)
	{
		if (index + 1 >= text.Length)
		{
			return "";
		}
		List<Token> tokens = Tokenize(text.Substring(System.Math.Max(index + 1, 0)));
		int start = SkipBlanks(tokens, 0);
		int end = OperandEnd(tokens, start);
		if (end == start)
		{
			return "";
		}
		while (true)
		{
			int op = SkipBlanks(tokens, end);
			if (op >= tokens.Count || !Includes(BinaryPrecedence(tokens[op]), level))
			{
				break;
			}
			int operandStart = SkipBlanks(tokens, op + 1);
			int operandEnd = OperandEnd(tokens, operandStart);
			if (operandEnd == operandStart)
			{
				break;
			}
			end = operandEnd;
		}
		return Text(tokens, 0, end - 1);
	}

	/// <summary>Removes parentheses that enclose the whole expression: "((x))" gives "x".</summary>
	internal static string Copyright_LorriVik_g3136(string expression)
	{
		expression = expression.Trim();
		while (expression.Length > 1 && expression[0] == '(' && _g373.Copyright_LorriVik_g381(expression, 0) == expression.Length - 1)
		{
			expression = expression.Substring(1, expression.Length - 2).Trim();
		}
		return expression;
	}

	/// <summary>
	/// Whether the expression needs parentheses before a cast or member access can apply to all
	/// of it, that is, whether it is more than one operand: "a + b" does, "f(a + b)" does not.
	/// </summary>
	internal static bool _g3137(string expression)
	{
		List<Token> tokens = Tokenize(expression.Trim());
		return tokens.Count > 0 && OperandEnd(tokens, 0) != tokens.Count;
	}

	/// <summary>
	/// Writes VB array ranks as Java brackets, one pair per dimension: "()" gives "[]", "(,)" and
	/// "()()" give "[][]"; bounds are dropped.
	/// </summary>
	internal static string _g3139(string ranks)
	{
		System.Text.StringBuilder brackets = new System.Text.StringBuilder();
		int i = 0;
		while (i < ranks.Length)
		{
			int close = _g373.Copyright_LorriVik_g381(ranks, i);
			if (close == -1)
			{
				i++;
				continue;
			}
			int dimensions = Copyright_LorriVik_g3781._g3832(_g373._g379(ranks, i, close), ',', false).Length;
			brackets.Append(Copyright_LorriVik_g3781._g3859(dimensions, "[]"));
			i = close + 1;
		}
		return brackets.ToString();
	}

	/// <summary>
	/// Puts a statement that has to run before the current line (the declaration of a temporary
	/// for a ByRef argument, already converted) into the output ahead of the line, with the
	/// line's indentation. A block header (If, For, While) gets it in front of the header, so the
	/// temporary is declared before the condition reads it. When the line was to follow the
	/// closing brace of the block before it (followsBlock, the main pass's deferred brace), that
	/// brace is written first, ahead of the statement. Nothing may stand between the blocks of an
	/// if-else chain, so for an "else if" header the statement goes ahead of the chain's "if".
	/// </summary>
	internal static void _g3145(ref string line, EnclosingBlockType block, System.Text.StringBuilder output, string statement, List<string> lines, int index, ref bool followsBlock, out bool blockAltered, string extraIndentation)
	{
		blockAltered = false;
		string indentation = Copyright_LorriVik_g3781._g3804(line);
		if (followsBlock)
		{
			output.Append("\r\n" + indentation + "}");
			followsBlock = false;
		}
		int chainStart = -1;
		string header = line.TrimStart();
		if (header.StartsWith("else if", System.StringComparison.Ordinal) || header.StartsWith("ElseIf", System.StringComparison.OrdinalIgnoreCase))
			chainStart = output.ToString().LastIndexOf("\r\n" + indentation + "if (", System.StringComparison.Ordinal);
		if (chainStart > -1)
			output.Insert(chainStart, "\r\n" + indentation + extraIndentation + statement.Trim());
		else
			output.Append("\r\n" + indentation + extraIndentation + statement.Trim());
	}

	/// <summary>
	/// Inserts a statement that has to run after the current line (copying a ByRef argument back)
	/// as the next line of the list, so it is converted in its turn. After a block header that
	/// line is the first one of the block's body, which is reported through statementMoved.
	/// </summary>
	internal static void Copyright_LorriVik_g3146(ref string line, EnclosingBlockType block, List<string> lines, int index, string statement, ref bool statementMoved, bool indentLikeLine)
	{
		string indentation = indentLikeLine ? Copyright_LorriVik_g3781._g3804(line) : "";
		if (block != EnclosingBlockType.NoBlock && block != EnclosingBlockType.OtherBlock)
		{
			statementMoved = true;
			indentation = Copyright_LorriVik_g3781._g3860(lines, index + 1);
		}
		lines.Insert(index + 1, indentation + statement);
	}

	/// <summary>
	/// Writes the VB char literals of a Java line as Java char literals: "a"c gives 'a', "\""c
	/// gives '"' and "'"c gives '\''. The first pass leaves them in VB form with Java escapes
	/// inside, and the main pass still reads them that way.
	/// </summary>
	internal static void Copyright_LorriVik_g3091(ref string line)
	{
		if (line.IndexOf('"') == -1)
		{
			return;
		}
		System.Text.StringBuilder result = new System.Text.StringBuilder(line.Length);
		int i = 0;
		while (i < line.Length)
		{
			int next = _g328.SkipNonCode(line, i);
			if (next == i)
			{
				result.Append(line[i]);
				i++;
				continue;
			}
			string token = line.Substring(i, next - i);
			string character;
			if (line[i] == '"' && IsVbCharLiteral(token, out character))
			{
				result.Append('\'').Append(character == "'" ? "\\'" : character == "\\\"" ? "\"" : character).Append('\'');
			}
			else
			{
				result.Append(token);
			}
			i = next;
		}
		line = result.ToString();
	}

	/// <summary>
	/// Whether the literal is a VB char literal holding one character ("a"c, "\""c, "\u0041"c),
	/// and that character as written between the quotes.
	/// </summary>
	internal static bool IsVbCharLiteral(string literal, out string character)
	{
		character = "";
		if (literal.Length < 4 || char.ToLowerInvariant(literal[literal.Length - 1]) != 'c' || literal[literal.Length - 2] != '"')
		{
			return false;
		}
		character = literal.Substring(1, literal.Length - 3);
		if (character.Length == 1)
		{
			return character[0] != '\\';
		}
		return character[0] == '\\' && (character.Length == 2 || character.Length == 6 && character[1] == 'u');
	}

	/// <summary>
	/// Finds the top-level conditional operator "c ? a : b" in the expression and gives both
	/// branches (trimmed) with their positions in the expression. False if there is none.
	/// </summary>
	internal static bool _g3095(string expression, out int truePartIndex, out string truePart, out int falsePartIndex, out string falsePart)
	{
		truePartIndex = falsePartIndex = -1;
		truePart = falsePart = "";
		List<Token> tokens = Tokenize(expression);
		int question = -1;
		int pending = 0;
		for (int i = 0; i < tokens.Count; i++)
		{
			if (tokens[i].Kind == TokenKind.Open)
			{
				i = tokens[i].Match == -1 ? tokens.Count : tokens[i].Match;
			}
			else if (tokens[i].Text == "?")
			{
				if (question == -1)
				{
					question = i;
				}
				pending++;
			}
			else if (tokens[i].Text == ":" && question > -1 && --pending == 0)
			{
				truePart = Text(tokens, question + 1, i - 1).Trim();
				falsePart = Text(tokens, i + 1, tokens.Count - 1).Trim();
				if (truePart.Length == 0 || falsePart.Length == 0)
				{
					return false;
				}
				truePartIndex = tokens[SkipBlanks(tokens, question + 1)].Start;
				falsePartIndex = tokens[SkipBlanks(tokens, i + 1)].Start;
				return true;
			}
		}
		return false;
	}

	private enum TokenKind
	{
		Blank,
		Comment,
		Word,
		Literal,
		Open,
		Close,
		Dot,
		Operator,
		Separator
	}

	private sealed class Token
	{
		public TokenKind Kind;
		public int Start;
		public string Text;
		public int Match = -1;
	}

	private static readonly string[] Operators = { ">>>=", "<<=", ">>=", ">>>", "==", "!=", "<=", ">=", "<>", "&&", "||", "<<", ">>", "+=", "-=", "*=", "/=", "%=", "&=", "|=", "^=", "\\=", "->", "+", "-", "*", "/", "%", "<", ">", "=", "!", "&", "|", "^", "~", "?", ":", "\\" };

	private static readonly Dictionary<string, OperatorPrecedence> WordOperators = new Dictionary<string, OperatorPrecedence>
	{
		{ "Mod", OperatorPrecedence.VBModulusOrHigher },
		{ "Is", OperatorPrecedence.RelationalOrHigher },
		{ "IsNot", OperatorPrecedence.RelationalOrHigher },
		{ "Like", OperatorPrecedence.RelationalOrHigher },
		{ "instanceof", OperatorPrecedence.RelationalOrHigher },
		{ "And", OperatorPrecedence.BitwiseAndLogicalOrHigher },
		{ "Or", OperatorPrecedence.BitwiseAndLogicalOrHigher },
		{ "Xor", OperatorPrecedence.BitwiseAndLogicalOrHigher },
		{ "AndAlso", OperatorPrecedence.BitwiseAndLogicalOrHigher },
		{ "OrElse", OperatorPrecedence.BitwiseAndLogicalOrHigher }
	};

	private static List<Token> Tokenize(string text)
	{
		List<Token> tokens = new List<Token>();
		Stack<int> opened = new Stack<int>();
		int i = 0;
		while (i < text.Length)
		{
			Token token = new Token { Start = i };
			int next = _g328.SkipNonCode(text, i);
			char c = text[i];
			if (next != i)
			{
				token.Kind = c == '"' || c == '\'' && !IsVbMode ? TokenKind.Literal : TokenKind.Comment;
			}
			else if (char.IsWhiteSpace(c))
			{
				next = i + 1;
				while (next < text.Length && char.IsWhiteSpace(text[next]))
				{
					next++;
				}
				token.Kind = TokenKind.Blank;
			}
			else if (Copyright_LorriVik_g2486._g2488(c))
			{
				next = i + 1;
				while (next < text.Length && (Copyright_LorriVik_g2486._g2488(text[next]) || (char.IsDigit(c) && text[next] == '.' && next + 1 < text.Length && char.IsDigit(text[next + 1]))))
				{
					next++;
				}
				token.Kind = TokenKind.Word;
			}
			else if (c == '(' || c == '[' || c == '{')
			{
				next = i + 1;
				token.Kind = TokenKind.Open;
				opened.Push(tokens.Count);
			}
			else if (c == ')' || c == ']' || c == '}')
			{
				next = i + 1;
				token.Kind = TokenKind.Close;
				if (opened.Count > 0)
				{
					token.Match = opened.Pop();
					tokens[token.Match].Match = tokens.Count;
				}
			}
			else if (c == '.')
			{
				next = i + 1;
				token.Kind = TokenKind.Dot;
			}
			else if (c == ',' || c == ';')
			{
				next = i + 1;
				token.Kind = TokenKind.Separator;
			}
			else
			{
				string op = System.Array.Find(Operators, o => string.CompareOrdinal(text, i, o, 0, o.Length) == 0);
				next = i + (op == null ? 1 : op.Length);
				token.Kind = op == null ? TokenKind.Separator : TokenKind.Operator;
			}
			token.Text = text.Substring(i, next - i);
			tokens.Add(token);
			i = next;
		}
		return tokens;
	}

	/// <summary>The level of a binary operator token, or null if the token is not one. Assignments are not.</summary>
	private static OperatorPrecedence? BinaryPrecedence(Token token)
	{
		if (token.Kind == TokenKind.Word)
		{
			return WordOperators.TryGetValue(token.Text, out OperatorPrecedence wordLevel) ? wordLevel : (OperatorPrecedence?)null;
		}
		if (token.Kind != TokenKind.Operator)
		{
			return null;
		}
		bool vb = IsVbMode;
		switch (token.Text)
		{
			case "*":
			case "/":
			case "%":
				return OperatorPrecedence.MultiplicativeOrHigher;
			case "\\":
				return OperatorPrecedence.VBIntegerDivisionOrHigher;
			case "+":
			case "-":
				return OperatorPrecedence.AdditiveOrHigher;
			case "<<":
			case ">>":
			case ">>>":
				return OperatorPrecedence.BitShiftsOrHigher;
			case "<":
			case ">":
			case "<=":
			case ">=":
				return OperatorPrecedence.RelationalOrHigher;
			case "==":
			case "!=":
			case "<>":
				return OperatorPrecedence.EqualityOrHigher;
			case "=":
				return vb ? OperatorPrecedence.EqualityOrHigher : (OperatorPrecedence?)null;
			case "&":
				return vb ? OperatorPrecedence.AdditiveOrHigher : OperatorPrecedence.BitwiseAndLogicalOrHigher;
			case "|":
			case "^":
			case "&&":
			case "||":
				return OperatorPrecedence.BitwiseAndLogicalOrHigher;
			case "?":
			case ":":
				return OperatorPrecedence.None;
			default:
				return null;
		}
	}

	/// <summary>Whether the operator assigns: "=" in Java code (in VB code it also compares), and the compound forms such as "+=".</summary>
	private static bool IsAssignment(string op)
	{
		if (op == "=")
		{
			return !IsVbMode;
		}
		return op.Length > 1 && op[op.Length - 1] == '=' && op != "==" && op != "!=" && op != "<=" && op != ">=";
	}

	private static bool IsVbMode => _g328.Copyright_LorriVik_g331 == "'";

	private static bool Includes(OperatorPrecedence? precedence, OperatorPrecedence level)
	{
		return precedence != null && precedence.Value <= level;
	}

	private static bool IsPrefix(Token token)
	{
		return token.Kind == TokenKind.Operator && (token.Text == "-" || token.Text == "+" || token.Text == "!" || token.Text == "~")
			|| token.Kind == TokenKind.Word && (token.Text == "new" || token.Text == "New" || token.Text == "Not" || token.Text == "AddressOf" || token.Text == "TypeOf");
	}

	private static bool IsOperandEnd(Token token)
	{
		return token.Kind == TokenKind.Close || token.Kind == TokenKind.Literal || token.Kind == TokenKind.Word && BinaryPrecedence(token) == null && !IsPrefix(token);
	}

	/// <summary>The token index just after the operand that starts at start, or start if none starts there.</summary>
	private static int OperandEnd(List<Token> tokens, int start)
	{
		int i = start;
		bool isNew = false;
		while (i < tokens.Count && IsPrefix(tokens[i]))
		{
			isNew |= tokens[i].Text == "new" || tokens[i].Text == "New";
			i = SkipBlanks(tokens, i + 1);
		}
		if (i >= tokens.Count)
		{
			return start;
		}
		Token first = tokens[i];
		if (first.Kind == TokenKind.Open)
		{
			i = first.Match == -1 ? tokens.Count : first.Match + 1;
		}
		else if (first.Kind == TokenKind.Literal || first.Kind == TokenKind.Word && BinaryPrecedence(first) == null)
		{
			i++;
		}
		else
		{
			return start;
		}
		while (i < tokens.Count)
		{
			Token token = tokens[i];
			if (token.Kind == TokenKind.Dot && i + 1 < tokens.Count && tokens[i + 1].Kind == TokenKind.Word)
			{
				i += 2;
			}
			else if (token.Kind == TokenKind.Open && (token.Text != "{" || isNew))
			{
				i = token.Match == -1 ? tokens.Count : token.Match + 1;
			}
			else if (isNew && token.Kind == TokenKind.Blank && i + 1 < tokens.Count && tokens[i + 1].Text == "{")
			{
				i++;
			}
			else
			{
				break;
			}
		}
		return i;
	}

	/// <summary>The token index where the operand that ends at end starts, or end + 1 if none ends there.</summary>
	private static int OperandStartBack(List<Token> tokens, int end)
	{
		if (end < 0)
		{
			return end + 1;
		}
		int i = end;
		if (tokens[i].Kind == TokenKind.Close)
		{
			if (tokens[i].Match == -1)
			{
				return end + 1;
			}
			i = tokens[i].Match;
		}
		else if (!IsOperandEnd(tokens[i]))
		{
			return end + 1;
		}
		while (i > 0)
		{
			Token before = tokens[i - 1];
			if (before.Kind == TokenKind.Dot && i > 1 && (tokens[i - 2].Kind == TokenKind.Word || tokens[i - 2].Kind == TokenKind.Close && tokens[i - 2].Match > -1))
			{
				i = tokens[i - 2].Kind == TokenKind.Close ? tokens[i - 2].Match : i - 2;
			}
			else if (tokens[i].Kind == TokenKind.Open && tokens[i].Text != "{" && (before.Kind == TokenKind.Word && BinaryPrecedence(before) == null && !IsPrefix(before) || before.Kind == TokenKind.Close && before.Match > -1))
			{
				i = before.Kind == TokenKind.Close ? before.Match : i - 1;
			}
			else
			{
				break;
			}
		}
		while (true)
		{
			int prefix = SkipBlanksBack(tokens, i - 1);
			if (prefix < 0 || !IsPrefix(tokens[prefix]))
			{
				break;
			}
			int beforePrefix = SkipBlanksBack(tokens, prefix - 1);
			if (tokens[prefix].Kind == TokenKind.Operator && beforePrefix > -1 && IsOperandEnd(tokens[beforePrefix]))
			{
				break;
			}
			i = prefix;
		}
		return i;
	}

	private static int SkipBlanks(List<Token> tokens, int i)
	{
		while (i < tokens.Count && tokens[i].Kind == TokenKind.Blank)
		{
			i++;
		}
		return i;
	}

	private static int SkipBlanksBack(List<Token> tokens, int i)
	{
		while (i >= 0 && tokens[i].Kind == TokenKind.Blank)
		{
			i--;
		}
		return i;
	}

	private static string Text(List<Token> tokens, int first, int last)
	{
		System.Text.StringBuilder text = new System.Text.StringBuilder();
		for (int i = first; i <= last && i < tokens.Count; i++)
		{
			text.Append(tokens[i].Text);
		}
		return text.ToString();
	}

	/// <summary>
	/// A line left holding only an empty statement (";", from a VB statement that converts to
	/// nothing) is taken over and not written; its trailing comment moves to the end of the next
	/// code line (lookupIndex). After a label, the empty statement is kept: a Java label needs a
	/// statement.
	/// </summary>
	internal static bool _g3105(string line, List<string> lines, ref int lookupIndex, string comment)
	{
		if (line.Trim() != ";")
			return false;
		for (int previous = lookupIndex - 1; previous >= 0; previous--)
		{
			string code = lines[previous].Trim();
			if (code.Length > 0 && code != "ignore" && !Copyright_LorriVik_g911._g917(code, _g328._g330))
			{
				if (Copyright_LorriVik_g911.Copyright_LorriVik_g916(code, ':'))
					return false;
				break;
			}
		}
		if (comment.Length > 0)
		{
			lookupIndex = _g3115(lines, lookupIndex + 1, true);
			if (lookupIndex == -1)
				return false;
			lines[lookupIndex] = lines[lookupIndex].TrimEnd() + " " + _g328._g330 + comment;
		}
		return true;
	}
}
