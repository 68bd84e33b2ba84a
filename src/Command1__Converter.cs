/*
 * Converts VB source text to Java text in two passes. _g4787 walks the lines once, keeps block,
 * type and member context in a ConversionState, and rewrites each line through a long chain of
 * helpers before appending it to one output builder. _g4788 then runs a second per-line pass over
 * that result for annotations, modifier mapping and final cleanup. The public entry point pushes
 * an optional caller state onto a static stack, so a fragment conversion can continue an outer
 * conversion's context. Header and body helpers write straight into the shared output and report
 * through out flags whether the main loop should still emit the line. Lines set to "ignore" are
 * skipped by both loops.
 */
using System.Collections.Generic;
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

internal static class Command1__Converter
{
	/// <summary>
	/// Pushes state, then converts the code as a fragment through _g4787 with an empty file name.
	/// The finally block pops the state even when conversion throws, so the static stack stays
	/// balanced across nested calls. A null state is pushed too. It makes _g4787 build a fresh
	/// state whose member-body flag comes from insideMethod, which is how the static-local and With
	/// conversions below get an independent context.
	/// </summary>
	public static string Copyright_LorriVik_g4786(string code, bool insideMethod = true, ConversionState state = null, bool reportMessages = false)
	{
		try
		{
			StateStack.Push(state);
			return _g4787(code, true, reportMessages, insideMethod, "");
		}
		finally
		{
			StateStack.Pop();
		}
	}
	/// <summary>
	/// States of nested fragment conversions. Only the top entry is read, by _g4787. The stack is
	/// static, so every conversion running in the process shares it.
	/// </summary>
	private static readonly Stack<ConversionState> StateStack = new Stack<ConversionState>();
	/// <summary>
	/// Mutable context carried from one line to the next. It records which type header still lacks
	/// its opening brace, whether a member body is being converted, the open block, Select, Do,
	/// With and namespace stacks, alias maps, buffered comment lines and the return-path tracker.
	/// Fields are public and are written directly by the converter and by helpers that receive the
	/// state.
	/// </summary>
	internal sealed class ConversionState
	{
		/// <summary>
		/// Returns a copy that can diverge from this state. MemberwiseClone shares every reference,
		/// so the tracker, error handler and current member are replaced by their own copies. The
		/// seven stacks and lists are rebuilt through _g997, with a per-item copy for the Select
		/// and block entries. The two alias dictionaries, _g4755, the _g810 and the enum converter
		/// are not reassigned and stay shared between copy and original.
		/// </summary>
		public ConversionState Copyright_LorriVik_g791
		{
			get
			{
				ConversionState copy = (ConversionState)MemberwiseClone();
				if (Copyright_LorriVik_g4756 != null)
					copy.Copyright_LorriVik_g4756 = Copyright_LorriVik_g4756.Copyright_LorriVik_g791;
				if (_g4757 != null)
					copy._g4757 = _g4757.Copy;
				if (_g4762 != null)
					copy._g4762 = _g4762.Clone;
				copy._g4764 = _g997.Copyright_LorriVik_g791<_g3738>(_g4764, (_g3738 item) => item.Copyright_LorriVik_g791);
				copy._g4765 = _g997.Copyright_LorriVik_g791<_g3697>(_g4765, (_g3697 item) => item.Copyright_LorriVik_g791);
				copy.Copyright_LorriVik_g4766 = _g997.Copyright_LorriVik_g791<string>(Copyright_LorriVik_g4766, null);
				copy._g4763 = _g997.Copyright_LorriVik_g791<bool>(_g4763, null);
				copy._g4767 = _g997.Copyright_LorriVik_g791<string>(_g4767, null);
				copy._g4768 = _g997.Copyright_LorriVik_g791<Copyright_LorriVik_g3736>(_g4768, null);
				copy._g4769 = _g997.Copyright_LorriVik_g791<string>(_g4769, null);
				return copy;
			}
		}

		/// <summary>
		/// Gets _g3727 for each block opened and _g3728 for each block closed, and is reset at each
		/// method or accessor start. Its _g3725 is handed to the helpers that declare For counters,
		/// With temporaries and the setter's value variable.
		/// </summary>
		public _g3724 _g4755 = new _g3724();
		/// <summary>
		/// Set by a class or module header and cleared by OpenTypeBody. While it is set, the
		/// opening brace has not been written yet, so Inherits and Implements lines can still be
		/// appended to the header line.
		/// </summary>
		public bool _g4770;
		/// <summary>
		/// Set by a structure header; it works like the class flag above it and is cleared by
		/// OpenTypeBody too.
		/// </summary>
		public bool Copyright_LorriVik_g4771;
		/// <summary>
		/// Set by an interface header and cleared once HandleInterfaceInherits or a preprocessor
		/// line writes the interface's opening brace.
		/// </summary>
		public bool _g4772;
		/// <summary>
		/// True while converting inside a member body, or from the start when a fragment is
		/// converted with insideMethod. While it is true, every line is classified as a statement
		/// and no access modifier is looked up. Method headers, accessors and Try lines set it; the
		/// end of a type or member clears it.
		/// </summary>
		public bool _g4773;
		/// <summary>
		/// Replaced by a fresh instance whenever a function, operator or Get body starts tracking.
		/// If, ElseIf, Else, Case, Catch, Throw, Return and block ends report to it only while
		/// _g4778 is set.
		/// </summary>
		public Copyright_LorriVik_g4121 Copyright_LorriVik_g4756 = new Copyright_LorriVik_g4121();
		/// <summary>
		/// Prepared for each method or accessor body and reset at its end. It rewrites On Error
		/// GoTo lines and appends catch code at labels.
		/// </summary>
		public HandleErrors _g4757 = new HandleErrors();
		/// <summary>
		/// The last line seen by the main loop that was neither a comment line nor "ignore". Braces
		/// written later, for type bodies and constructors, take their _g3804 prefix from it.
		/// </summary>
		public string _g4758 = "";
		/// <summary>
		/// Type aliases from Imports lines, mapping alias to imported name. They are applied to
		/// each statement before conversion and again through _g4149 at its end. The first mapping
		/// for an alias wins.
		/// </summary>
		public Dictionary<string, string> _g4759 = new Dictionary<string, string>();
		/// <summary>
		/// Namespace aliases from Imports lines, applied to each statement before conversion. The
		/// first mapping for an alias wins.
		/// </summary>
		public Dictionary<string, string> _g4760 = new Dictionary<string, string>();
		/// <summary>
		/// Every non-comment output line and every extends or implements clause passes through its
		/// _g814. At the end of a full-file conversion, its _g816 builds the header text placed
		/// above the output.
		/// </summary>
		public _g810 Copyright_LorriVik_g4761 = new _g810();
		/// <summary>
		/// The member whose body is being converted. It is replaced at each method header and after
		/// each member end, so its flags never leak into the next member.
		/// </summary>
		public MethodDeclaration _g4762 = new MethodDeclaration();
		/// <summary>
		/// One entry per open Do. True marks a bare Do, whose bare Loop becomes "} while (true);".
		/// False marks Do While or Do Until, whose Loop just closes the brace.
		/// </summary>
		public Stack<bool> _g4763 = new Stack<bool>();
		/// <summary>
		/// Open Select blocks, innermost on top. Case lines, Exit Select and End Select read the
		/// top entry, and End Select pops it.
		/// </summary>
		public Stack<_g3738> _g4764 = new Stack<_g3738>();
		/// <summary>
		/// Open If, For, While, Do, Select, Try, SyncLock and Using blocks, innermost last. A block
		/// end calls into the last entry before and after the closing line is written, then removes
		/// it.
		/// </summary>
		public List<_g3697> _g4765 = new List<_g3697>();
		/// <summary>
		/// Targets of the open With blocks, innermost on top. Their count shifts statement and
		/// comment lines, and the top target feeds _g4259.
		/// </summary>
		public Stack<string> Copyright_LorriVik_g4766 = new Stack<string>();
		/// <summary>
		/// Namespace names that become the file's package. They are pushed outermost first, then
		/// popped and joined with dots at the end of _g4787.
		/// </summary>
		public Stack<string> _g4767 = new Stack<string>();
		/// <summary>
		/// When the top entry has _g3737 set, Exit and Return statements become "yield break".
		/// </summary>
		public Stack<Copyright_LorriVik_g3736> _g4768 = new Stack<Copyright_LorriVik_g3736>();
		/// <summary>
		/// Import lines gathered from Imports statements, each ending in ";". They are written
		/// after each package statement the converter emits inside the file.
		/// </summary>
		public List<string> _g4769 = new List<string>();
		/// <summary>
		/// True between an enum header and End Enum. Lines are then handed to the enum converter,
		/// get no semicolon, and no modifier is looked up.
		/// </summary>
		public bool _g4774;
		/// <summary>
		/// Set by a Select line and cleared by the next Case. This lets the first Case of a Select
		/// be told apart from later ones, which must close the case before them.
		/// </summary>
		public bool _g4775;
		/// <summary>
		/// This file only resets this counter and the one on the next line to zero, at each member
		/// end.
		/// </summary>
		public int Copyright_LorriVik_g4776;
		public int _g4777;
		/// <summary>
		/// Whether the return-path tracker is in use for the current body. It is set for functions,
		/// operators and Get accessors with no yield, switched off by Finally, and restored when
		/// the enclosing Try block closes.
		/// </summary>
		public bool _g4778;
		/// <summary>
		/// Comment and blank lines met while a type header's brace is pending, or inside a
		/// constructor before its body opens. They are appended right after the brace once it is
		/// written, so they land inside the body.
		/// </summary>
		public string _g4779 = "";
		/// <summary>
		/// A header line's trailing comment, held back while the header's brace is pending and
		/// written just before that brace.
		/// </summary>
		public string _g4780 = "";
		/// <summary>
		/// Output length when the first member-body line of the current type was reached, or -1.
		/// When the type ends, moved static-local fields are inserted at this offset and the value
		/// goes back to -1.
		/// </summary>
		public int Copyright_LorriVik_g4781 = -1;
		public ExtensionMethods.EnumConverter _g4782 = new ExtensionMethods.EnumConverter();
		/// <summary>
		/// Set once a type, enum or delegate has been declared outside a Global namespace. After
		/// that, a Namespace line writes its own package statement in place instead of feeding the
		/// file's package.
		/// </summary>
		public bool _g4783;
		/// <summary>
		/// True inside a Namespace Global block. It keeps _g4783 from being set and is cleared when
		/// that namespace ends at nesting level zero.
		/// </summary>
		public bool _g4784;
		/// <summary>
		/// The next code line after the one being converted, or "" at the end; the method object
		/// reads it when an Exit decides how to return.
		/// </summary>
		public string NextLine = "";
		/// <summary>
		/// True when the statement being converted is the last one of its member: the next code
		/// line ends the function, operator or accessor.
		/// </summary>
		public bool IsLastInBlock
		{
			get
			{
				string next = NextLine.Trim();
				// Starts-with tests on the trimmed next line. For example, "   End Function" gives
				// true, "Return x" gives false, and the empty NextLine at file end gives false.
				return next.StartsWith("End Function") || next.StartsWith("End Operator") || next.StartsWith("End Get") || next.StartsWith("End Property") || next.StartsWith("End Sub");
			}
		}
		/// <summary>
		/// Whether the statement being converted is inside a For, For Each, While or Do loop.
		/// </summary>
		public bool InLoop
		{
			get
			{
				// Exists scans every open block, so a loop at any depth counts. A For Each is
				// pushed as ForBlock too, so it also counts.
				return _g4765.Exists(block => block.Copyright_LorriVik_g3701 == VBBlockType.ForBlock || block.Copyright_LorriVik_g3701 == VBBlockType.WhileBlock || block.Copyright_LorriVik_g3701 == VBBlockType.DoBlock);
			}
		}
		/// <summary>
		/// The statement being converted and its enclosing block. The main pass writes every block
		/// with braces, so lines that a conversion puts before a statement already stay inside its
		/// block: marking either as changed, or asking for braces, needs no further work.
		/// </summary>
		public ConversionState Statement
		{
			get
			{
				return this;
			}
		}
		public ConversionState Block
		{
			get
			{
				return this;
			}
		}
		/// <summary>
		/// Called when lines were inserted before the statement. This pass writes every block with
		/// braces and the inserted lines are already in the output, so nothing is left to record.
		/// </summary>
		public void MarkModified(bool includeBlock = false)
		{
		}
		/// <summary>
		/// Asks for braces around a loop body: this pass writes every block with braces.
		/// </summary>
		public void SetRequiresBraces(bool requiresBraces)
		{
		}
		/// <summary>
		/// The state of the member the statement belongs to, which is this state.
		/// </summary>
		public ConversionState Owner
		{
			get
			{
				return this;
			}
		}
		/// <summary>
		/// Whether the member's end can still be reached and so needs a final return: the
		/// return-path tracker's answer.
		/// </summary>
		public bool NeedsReturn
		{
			get
			{
				return Copyright_LorriVik_g4756.Copyright_LorriVik_g4126;
			}
			set
			{
				Copyright_LorriVik_g4756.Copyright_LorriVik_g4126 = value;
			}
		}
	}
	/// <summary>
	/// Runs the main pass over the lines. A fragment reuses the non-null state on top of the static
	/// stack; otherwise a new state is built. A full-file conversion first resets per-file type and
	/// namespace context, pushing the root namespace _g608 when one is set. At the end it adds
	/// package and header text. The local ConvertStatement returns false when a line must not be
	/// emitted. The whole result is "" as soon as App._g62 is seen set.
	/// </summary>
	public static string _g4787(string code, bool isFragment, bool reportMessages, bool insideMethod, string fileName)
	{
		int startTicks = Environment.TickCount;
		StringBuilder output = new StringBuilder();
		ConversionState state;
		if (isFragment && StateStack.Count > 0 && StateStack.Peek() != null)
			state = StateStack.Peek();
		else
		{
			state = new ConversionState();
			state._g4773 = insideMethod;
		}
		// Passed to the preprocessor handler, which can replace the state through its ref
		// parameter while it handles conditional directives.
		Stack<ConversionState> savedStates = new Stack<ConversionState>();
		Stack<Copyright_LorriVik_g4811> savedTypes = new Stack<Copyright_LorriVik_g4811>();
		// Scoped collections. API declarations are cleared at End Class. Ref parameters and local
		// counters are cleared at each member end. Moved static-local fields are gathered until
		// their type ends.
		HashSet<string> apiDeclarations = new HashSet<string>();
		List<string> movedStaticLocals = new List<string>();
		Dictionary<string, int> localCounters = new Dictionary<string, int>();
		List<string> refParameters = new List<string>();
		bool optionsHandled = false;
		bool indentAdjusted = false;
		bool indentMismatch = false;
		// A mutable list. Helpers insert split declarations and setter lines after the current
		// index and mark later lines "ignore", and the loop condition re-reads Count on each turn.
		List<string> lines = new List<string>(Copyright_LorriVik_g3781._g3808(code));
		_g4693 attributes = new _g4693();
		List<string> declareLines = new List<string>();
		// Only a full-file conversion resets per-file context. A fragment must keep the outer
		// conversion's type and namespace state.
		if (!isFragment)
		{
			Copyright_LorriVik_g4811._g4600._g867();
			Copyright_LorriVik_g4811._g4600._g869(fileName);
			if (_g4829._g4600._g608.Length > 0)
			{
				state._g4767.Push(_g4829._g4600._g608);
				Copyright_LorriVik_g4811._g4600._g2939(_g4829._g4600._g608);
			}
			_g990.Copyright_LorriVik_g991();
			_g990._g114();
			_g990._g993();
			if (App.Copyright_LorriVik_g6)
				_g4380.Copyright_LorriVik_g4386();
		}
		bool profiling = Copyright_LorriVik_g1146._g1162;
		string line = "";
		int index = -1;
		// index starts at -1 and is advanced inside the try. A line whose conversion throws is
		// reported by the catch and passed over on the next turn rather than retried.
		while (index < lines.Count - 1)
		{
			if (App._g62)
				return "";
			if (!isFragment | reportMessages)
				_g2762._g2777();
			string trailingComment = "";
			bool methodEnded = false;
			bool classEnded = false;
			bool structureEnded = false;
			bool interfaceEnded = false;
			bool openBrace = false;
			bool emitDeferred = false;
			bool needsSemicolon = false;
			bool closeCase = false;
			bool closeSelect = false;
			VBBlockType endedBlock = VBBlockType.None;
			bool isDeclaration = false;
			string loopPrologue = "";
			bool isCondition = false;
			try
			{
				// At this point line still holds the previous turn's converted text. It is
				// remembered in _g4758 unless it is a comment line or "ignore".
				if (line.Length > 0)
				{
					if (!(line.IndexOf('/') > -1 && Copyright_LorriVik_g3781._g3812(line, 0, _g328.Copyright_LorriVik_g331, true, true, true)) & line != "ignore")
						state._g4758 = line;
				}
				index++;
				int insertIndex = index;
				line = lines[index].TrimEnd('\r');
				// NextLine is refreshed before any early continue, so IsLastInBlock always looks
				// at the code line that follows this one, or sees "" at the end.
				int nextCodeIndex = _g3062._g3115(lines, index + 1, true);
				state.NextLine = nextCodeIndex > -1 ? lines[nextCodeIndex] : "";
				if (line == "ignore")
					continue;
				attributes._g4697();
				if (!isFragment)
					App._g3(line);
				// A lone "static" line followed by a "{" line is copied through unchanged,
				// together with its whole block up to the close that _g457 finds. If no close is
				// found, the line goes through normal conversion instead.
				if (line.TrimStart(new char[] {}) == "static")
				{
					int braceIndex = _g3062._g3115(lines, index + 1, true);
					if (braceIndex > -1 && lines[braceIndex].TrimStart(new char[] {}) == "{")
					{
						int closeIndex = Copyright_LorriVik_g451._g457(lines, braceIndex);
						if (closeIndex > -1)
						{
							for (int copyIndex = index; copyIndex <= closeIndex; copyIndex++)
								output.Append("\r\n" + lines[copyIndex]);
							index = closeIndex;
							continue;
						}
					}
				}
				if (profiling)
					Copyright_LorriVik_g1146._g1164(line, "MainPass", fileName, isFragment);
				if (!isFragment)
					Copyright_LorriVik_g3781._g3807 = Copyright_LorriVik_g3781._g3804(line);
				// Shifts lines nested in namespaces: _g3865 is applied with the unit length times
				// the namespace count. The count is used one lower when the root namespace _g608
				// was pushed at file start, so with a root set and two levels, one unit is
				// shifted. The first non-directive line that does not start with the unit stops
				// all shifting for the file, unless some line was already shifted.
				if (!indentMismatch & !isFragment && line.Trim().Length > 0)
				{
					if (_g4829._g4600._g608.Length == 0 && Copyright_LorriVik_g4811._g4600._g2938 > 0 || _g4829._g4600._g608.Length > 0 && Copyright_LorriVik_g4811._g4600._g2938 > 1)
					{
						if (!Copyright_LorriVik_g3781._g3812(line, 0, '#', true))
						{
							if (Copyright_LorriVik_g911._g917(line, Copyright_LorriVik_g3871._g3883))
							{
								if (_g4829._g4600._g608.Length == 0 && Copyright_LorriVik_g4811._g4600._g2938 > 0)
									line = Copyright_LorriVik_g3781._g3865(line, Copyright_LorriVik_g4811._g4600._g2938 * Copyright_LorriVik_g3871._g3883.Length);
								else
									line = Copyright_LorriVik_g3781._g3865(line, (Copyright_LorriVik_g4811._g4600._g2938 - 1) * Copyright_LorriVik_g3871._g3883.Length);
								indentAdjusted = true;
							}
							else if (!indentAdjusted)
								indentMismatch = true;
						}
					}
				}
				if (!isFragment)
					state._g4757.IndentStatement(ref line);
				// While a type header's brace is pending, or in a constructor whose body has not
				// opened, comment and blank lines are buffered in _g4779. This lets them follow
				// the brace that is written later.
				if (state._g4770 || state.Copyright_LorriVik_g4771 || state._g4772 || state._g4762.IsConstructor)
				{
					if (Copyright_LorriVik_g3781._g3812(line, 0, _g328._g330, true, true, true))
					{
						state._g4779 = state._g4779 + "\r\n" + line;
						continue;
					}
					else if (line.Trim().Length == 0)
					{
						state._g4779 += "\r\n";
						continue;
					}
				}
				// _g4694(false) runs on every line except while a class or structure header is
				// pending. In that window HandleClassInheritance reads the attributes and then
				// makes the same call itself.
				if (!state._g4770 && !state.Copyright_LorriVik_g4771)
					attributes._g4694(false);
				// A property's accessor lines may be consumed whole by the member, in which case
				// nothing is emitted.
				if (state._g4762.IsProperty)
				{
					state._g4762.ProcessAccessorLine(ref line, out bool consumed);
					if (consumed)
						continue;
				}
				// Comment lines never take a semicolon. Inside With blocks they are shifted by
				// _g1040 per open With, like statements.
				if (line.IndexOf('/') > -1 && Copyright_LorriVik_g3781._g3812(line, 0, _g328._g330, true, true, true))
				{
					needsSemicolon = false;
					if (state.Copyright_LorriVik_g4766.Count > 0)
						line = Copyright_LorriVik_g3781._g3865(line, Options._g1015._g1040 * state.Copyright_LorriVik_g4766.Count);
				}
				else
				{
					if (!isFragment)
						App.Copyright_LorriVik_g1(line);
					if (line.Trim().Length == 0)
						needsSemicolon = false;
					else
					{
						// Splits any trailing comment off into trailingComment before conversion,
						// so the code part is rewritten alone and the comment is re-attached when
						// the line is written.
						_g990._g115();
						_g328._g337(ref line, out trailingComment);
						// The options line is looked for only until one has been handled. Once
						// found, that line is dropped.
						if (!optionsHandled && Copyright_LorriVik_g631._g647(line, ref optionsHandled))
							continue;
						MemberSymbolTable.Instance._g159(ref line, state._g4773);
						CommonTypeMap.Instance._g159(ref line, state._g4773);
						Copyright_LorriVik_g4171._g4212(ref line);
						// A bare "{" line or a line starting with "}" skips conversion and gets no
						// semicolon.
						if (line.IndexOf('{') > -1 && line.Trim() == "{" || line.IndexOf('}') > -1 && Copyright_LorriVik_g3781._g3812(line, 0, '}', true))
							needsSemicolon = false;
						else if (!ConvertStatement())
							continue;
					}
				}
				// Every non-comment line, converted or not, passes through _g1252 and the _g810's
				// _g814, so header text can be built from everything written.
				if (!Copyright_LorriVik_g3781._g3812(line, 0, _g328._g330, true, true, true))
				{
					_g1199._g1252(ref line);
					state.Copyright_LorriVik_g4761._g814(ref line);
				}
				// Adds ";" only when the statement asked for one and the line does not already end
				// with it. For example, "x = 1" becomes "x = 1;".
				if (needsSemicolon && !Copyright_LorriVik_g911.Copyright_LorriVik_g916(line, ';'))
					line = line.TrimEnd(new char[] {}) + ";";
				// A Case or End Select written as a switch makes _g4266 add its closing text
				// before the line, using the previous line's prefix.
				if (closeCase | closeSelect)
					Copyright_LorriVik_g4171.Copyright_LorriVik_g4266(output, state._g4758);
				if (emitDeferred)
					Copyright_LorriVik_g4171._g4265(line, output);
				// The first line seen inside a member body fixes the offset where moved
				// static-local fields will be inserted when the type ends.
				if (state._g4773 && state.Copyright_LorriVik_g4781 == -1)
					state.Copyright_LorriVik_g4781 = output.Length;
				if (attributes.Copyright_LorriVik_g726.Length > 0)
					_g2762._g2785(_g444._g362);
				if (!isFragment | reportMessages)
					_g2762._g2778(output);
				// Annotations come out on their own lines above the declaration, with the
				// declaration's _g3804 prefix. The second pass passes these lines through
				// unchanged.
				if (attributes._g720)
					output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(line) + "@Deprecated");
				if (attributes._g723)
					output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(line) + "@WebService");
				if (attributes._g724)
					output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(line) + "@WebMethod");
				// A block end gives the innermost block a chance through _g3710 to write before
				// the closing line. The matching _g3711 call below runs after it.
				if (state._g4765.Count > 0 && endedBlock != VBBlockType.None)
					state._g4765[state._g4765.Count - 1]._g3710(line, output, endedBlock);
				if (!(classEnded | structureEnded | interfaceEnded))
				{
					// Under a Select written as an if-else chain, a Case's statements stand one
					// level below the if, not two as below VB's Select.
					if (state._g4764.Count > 0 && state._g4764.Peek()._g3744 && line.StartsWith(state._g4764.Peek()._g3743 + Copyright_LorriVik_g3871._g3883 + Copyright_LorriVik_g3871._g3883))
						line = line.Remove(state._g4764.Peek()._g3743.Length, Copyright_LorriVik_g3871._g3883.Length);
					// _g4740 may write the line itself. Otherwise the line is appended, with a
					// line break before it unless output is still empty.
					if (!_g4734._g4740(ref line, output, state))
					{
						if (output.Length == 0)
							output.Append(line);
						else
							output.Append("\r\n" + line);
					}
					// While a type header's brace is pending, a trailing comment is kept in _g4780
					// and written before that brace, instead of after the header text.
					if (trailingComment.Length > 0)
					{
						if (state._g4770 || state.Copyright_LorriVik_g4771 || state._g4772)
							state._g4780 = trailingComment;
						else
							output.Append(" " + _g328._g330 + trailingComment);
					}
					trailingComment = "";
				}
				// Closes the innermost block after its closing line is written. If it is a block
				// whose Finally switched tracking off (both _g3705 and its second flag set), and
				// no enclosing Try has _g3705 set, tracking resumes with the block's stored value.
				if (state._g4765.Count > 0 && endedBlock != VBBlockType.None)
				{
					_g3697 closedBlock = state._g4765[state._g4765.Count - 1];
					closedBlock.Copyright_LorriVik_g3711(line, output, endedBlock);
					state._g4765.RemoveAt(state._g4765.Count - 1);
					if (closedBlock._g3705 && !state._g4778 && closedBlock.Copyright_LorriVik_g3706)
					{
						bool insideTry = false;
						foreach (_g3697 block in state._g4765)
						{
							if (block.Copyright_LorriVik_g3701 == VBBlockType.TryBlock && block._g3705)
							{
								insideTry = true;
								break;
							}
						}
						if (!insideTry)
							state._g4778 = closedBlock.Copyright_LorriVik_g3706;
					}
				}
				// Writes the block's "{" on its own line with the statement's prefix. A For Each
				// prologue from _g3686 follows directly inside the brace.
				if (openBrace)
				{
					output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(line) + "{");
					if (loopPrologue.Length > 0)
					{
						output.Append("\r\n" + loopPrologue);
						loopPrologue = "";
					}
				}

				// Converts line in place and returns whether the main loop should emit it. It
				// reads and sets the loop body's local flags, so it only works inside that body.
				// Order: alias and namespace substitution, attributes, directives, pending type
				// headers, block keywords, With targets, then declaration classification and
				// either a declaration handler or the statement chain. False drops the line, e.g.
				// when a helper already wrote it or queued replacement lines.
				bool ConvertStatement()
				{
					_g4069._g4100(ref line);
					// Statements need a semicolon by default, enum members do not, and
					// block-header branches below switch it off again.
					if (state._g4774)
						needsSemicolon = false;
					else
						needsSemicolon = true;
					MemberSymbolTable.Instance._g4148(ref line, state._g4759);
					MemberSymbolTable.Instance._g4148(ref line, state._g4760);
					// Imports lines are left unqualified, since they are themselves the source of
					// the namespace and alias maps.
					if (!Copyright_LorriVik_g3781._g3812(line, 0, "Imports ", true, true, true))
					{
						VBToJavaConverter.NamespaceImports.QualifyChildNamespaces(ref line);
						Copyright_LorriVik_g2746.Copyright_LorriVik_g2756(ref line, lines, index);
						Copyright_LorriVik_g2746._g2755(ref line);
						_g974._g982(ref line, false);
					}
					// If _g1335 takes the line, the line is dropped here. _g1335 is given
					// declareLines, which _g1334 writes into output at the end of a full-file
					// conversion.
					if (_g4380._g4393(line))
					{
						if (_g1332._g1335(line, fileName, declareLines))
							return false;
						ProcessAttributes(ref line, state, ref attributes);
						// A line that held nothing but attributes is emitted empty and without a
						// semicolon, and message _g444._g362 is raised.
						if (line.Trim().Length == 0)
						{
							attributes._g4695();
							needsSemicolon = false;
							_g2762._g2785(_g444._g362);
							return true;
						}
					}
					// Directive lines are turned into comment lines by ConvertPreprocessorLine.
					// They are emitted unless a region directive is to be removed.
					if (line.IndexOf('#') > -1 && Copyright_LorriVik_g3781._g3812(line, 0, '#', true))
					{
						ConvertPreprocessorLine(ref line, ref state, output, lines, index, savedStates, savedTypes, ref needsSemicolon, out bool skipDirective);
						return !skipDirective;
					}
					// A pending interface header swallows an Inherits line into its extends
					// clause; any other line first gets the interface's brace written. Class and
					// structure headers are treated the same way by HandleClassInheritance.
					if (state._g4772)
					{
						HandleInterfaceInherits(ref line, state, output, lines, index, ref trailingComment, out bool inheritsHandled);
						if (inheritsHandled)
							return false;
					}
					else if (state._g4770 || state.Copyright_LorriVik_g4771)
					{
						HandleClassInheritance(ref line, state, output, lines, index, trailingComment, attributes, out bool inheritanceHandled);
						if (inheritanceHandled)
							return false;
					}
					// Block keywords such as End If, Else, Try, Exit and End Sub are rewritten
					// here. keywordHandled tells the code below to skip modifier and declaration
					// handling, except for constructors.
					ConvertBlockKeyword(ref line, state, out bool keywordHandled, out bool skipLine, output, lines, index, ref insertIndex, out methodEnded, out classEnded, out structureEnded, out interfaceEnded, ref needsSemicolon, ref openBrace, ref emitDeferred, ref endedBlock, ref closeSelect, refParameters, localCounters, apiDeclarations, attributes);
					if (skipLine)
						return false;
					// Each open With shifts the line by _g1040. Lines that are not block keywords
					// also get the innermost With target applied by _g4259.
					if (state.Copyright_LorriVik_g4766.Count > 0)
					{
						line = Copyright_LorriVik_g3781._g3865(line, Options._g1015._g1040 * state.Copyright_LorriVik_g4766.Count);
						if (!keywordHandled)
							Copyright_LorriVik_g4171._g4259(ref line, state.Copyright_LorriVik_g4766.Peek());
					}
					if (!keywordHandled || state._g4762.IsConstructor)
					{
						string modifier;
						// Inside a member body or an enum no access modifier is looked up.
						// Elsewhere _g4445 reads one, and _g4247 may supply one when none is
						// found, except inside interfaces.
						if (state._g4773 || state._g4774)
							modifier = "";
						else
						{
							modifier = _g4380._g4445(line);
							if (modifier.Length == 0 && Copyright_LorriVik_g4811._g4600._g2935 != TypeKind.InterfaceType)
								Copyright_LorriVik_g4171._g4247(ref line, ref modifier);
						}
						// A constructor's first body line opens its body. A bare "this()" line
						// gets its semicolon here and skips the rest of the chain.
						if (state._g4762.IsConstructor)
						{
							OpenConstructorBody(ref line, state, lines, index, output, ref trailingComment);
							if (line.Trim() == "this()")
							{
								line += ";";
								return true;
							}
						}
						if (state._g4774 && line.Trim().Length > 0)
							state._g4782.ConvertEnumMember(ref line, lines, index);
						else
						{
							DeclarationLineType lineKind;
							// Inside an interface, a method header is converted on its own. If
							// ConvertInterfaceMethodHeader reports done, the rest of the chain is
							// skipped and the line is emitted.
							if (Copyright_LorriVik_g4811._g4600._g2935 == TypeKind.InterfaceType && _g4380._g4399(line, modifier, lines, index, true) == DeclarationLineType.MethodHeader)
							{
								lineKind = DeclarationLineType.MethodHeader;
								ConvertInterfaceMethodHeader(ref line, state, output, lines, ref insertIndex, refParameters, isFragment, out bool headerDone);
								if (headerDone)
									return true;
							}
							else
							{
								// "};" and "void run()" lines pass through untouched without a
								// semicolon.
								if (line.IndexOf('}') > -1 && line.Trim() == "};" || line.IndexOf('(') > -1 && line.Trim() == "void run()")
								{
									needsSemicolon = false;
									return true;
								}
								_g1199._g1319(ref line, lines, index);
								_g4650.Copyright_LorriVik_g4681(ref line, lines, index, ref needsSemicolon);
								_g1199._g1318(ref line);
								Copyright_LorriVik_g4171._g4235(ref line);
								_g4734._g4739(ref line, lines, index, state);
								Copyright_LorriVik_g4171.Copyright_LorriVik_g4236(ref line, lines, index);
								// Inside a member body every line is a statement, so no
								// declaration kind is looked up.
								if (state._g4773)
									lineKind = DeclarationLineType.Other;
								else
									lineKind = _g4380._g4399(line, modifier, lines, index, false);
								if (lineKind != DeclarationLineType.Other)
								{
									// With the option set, an automatic property becomes a field
									// unless the line holds the keyword in _g3975, the one
									// HandleClassInheritance turns into an implements clause. The
									// modifier is then read again from the rewritten line.
									if (lineKind == DeclarationLineType.AutomaticProperty && Options.DotNetConversion.ConvertAutomaticPropertiesToFields && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, _g3907._g3975, 0, true) == -1)
									{
										Copyright_LorriVik_g4171._g4243(ref line, ref lineKind);
										modifier = _g4380._g4445(line);
									}
									switch (lineKind)
									{
										case DeclarationLineType.AutomaticProperty:
											// _g4267 queues the property's replacement lines after
											// the current one, and the original line is dropped.
											Copyright_LorriVik_g4171._g4267(line, lines, ref insertIndex);
											return false;
										case DeclarationLineType.AbstractMethodHeader:
											ConvertAbstractMethodHeader(ref line, state, output, lines, ref insertIndex, modifier, isFragment, refParameters, out bool abstractDone);
											if (abstractDone)
												return true;
											break;
										case DeclarationLineType.DelegateDeclaration:
											// A delegate declaration ends in one of two ways. If
											// no delegate symbol is found, the line is emitted as
											// it stands. Otherwise _g1340 writes its replacement
											// into output and the line is dropped.
											if (!state._g4784)
												state._g4783 = true;
											string delegateName = _g4380._g4428(line);
											string delegateParameters = _g4380._g4429(line);
											DelegateSymbol delegateInfo = MemberSymbolTable.Instance.GetDelegate(delegateName, _g2458._g2467(delegateParameters));
											if (delegateInfo == null)
												return true;
											_g1332._g1340(delegateName, output, Copyright_LorriVik_g3781._g3804(line), _g4725._g4727(modifier), delegateInfo.Invocation, delegateInfo.GenericParameters);
											return false;
										case DeclarationLineType.OlderStyleAPIDeclaration:
											_g4650._g4670(modifier, line, output, apiDeclarations);
											return false;
										case DeclarationLineType.MethodHeader:
											ConvertMethodHeader(ref line, state, output, lines, index, ref insertIndex, apiDeclarations, isFragment, modifier, ref needsSemicolon, ref openBrace, refParameters, out bool skipMethodLine, out bool emitMethodLine, attributes);
											if (skipMethodLine)
												return false;
											if (emitMethodLine)
												return true;
											break;
										case DeclarationLineType.StructureHeader:
											_g990._g114();
											ConvertStructureHeader(ref line, state, modifier, ref needsSemicolon);
											return true;
										case DeclarationLineType.ClassHeader:
										case DeclarationLineType.ModuleHeader:
											_g990._g114();
											ConvertClassOrModuleHeader(ref line, lineKind, state, modifier, ref needsSemicolon);
											return true;
										case DeclarationLineType.InterfaceHeader:
											ConvertInterfaceHeader(ref line, state, modifier, ref needsSemicolon);
											return true;
										case DeclarationLineType.EnumHeader:
											state._g4774 = true;
											state._g4782.ConvertEnumDeclaration(ref line, modifier);
											if (!state._g4784)
												state._g4783 = true;
											state._g4774 = true;
											openBrace = true;
											needsSemicolon = false;
											return true;
										case DeclarationLineType.EventDeclaration:
											line = _g328._g339(line);
											_g2762._g2785(_g444.EventsNotAvailable);
											return true;
										case DeclarationLineType.FieldDeclaration:
											// A declaration of several fields is split: the
											// remainder is inserted as the next line and converted
											// on its own turn.
											isDeclaration = true;
											_g4069._g4088(modifier, ref line, out string splitLine);
											if (splitLine.Length > 0)
											{
												insertIndex++;
												lines.Insert(insertIndex, splitLine);
											}
											// A tuple field gets message TupleField and is emitted
											// without a semicolon or further conversion.
											if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, _g3907._g3912 + " (", 0, true) > -1 || Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, _g3907._g3912 + "(", 0, true) > -1)
											{
												_g2762._g2785(_g444.TupleField);
												needsSemicolon = false;
												return true;
											}
											string fieldTypeName = Copyright_LorriVik_g4811._g4600._g2942();
											_g4650._g4667(modifier, ref line, Copyright_LorriVik_g4811._g4600._g2935 == TypeKind.DotNetStructType, Copyright_LorriVik_g4811._g4600._g870, out string _, fieldTypeName, false, out string _, out bool _, lines, index, attributes);
											MemberSymbolTable.Instance._g158(ref line, true);
											CommonTypeMap.Instance._g158(ref line, true);
											break;
										case DeclarationLineType.ImportsStatement:
											ConvertImportsStatement(ref line, state, ref needsSemicolon, out bool importHandled);
											return !importHandled;
										case DeclarationLineType.NamespaceStatement:
											ConvertNamespaceStatement(ref line, lines, index, output, state);
											return false;
										// For a custom event, _g339 is applied to the header and
										// to every line up to the event's end, and the header is
										// emitted. If no end is found, conversion carries on as
										// for any other line.
										case DeclarationLineType.CustomEvent:
											_g2762._g2785(_g444.EventsNotAvailable);
											int eventEnd = _g4492._g4509(lines, index);
											if (eventEnd > -1)
											{
												line = _g328._g339(line);
												for (int eventLine = index + 1; eventLine <= eventEnd; eventLine++)
													lines[eventLine] = _g328._g339(lines[eventLine]);
												return true;
											}
											break;
									}
								}
								if (lineKind == DeclarationLineType.Other || lineKind == DeclarationLineType.FieldDeclaration)
									Copyright_LorriVik_g4171._g4179(ref line);
								if (lineKind == DeclarationLineType.Other)
								{
									// Meeting a statement marks the state as being inside a member
									// body from here on.
									state._g4773 = true;
									bool isLocalDeclaration = _g4380._g4398(line);
									string firstWord = Copyright_LorriVik_g2486.Copyright_LorriVik_g2496(line, 0);
									// A leading "Call" keyword is removed and the prefix kept. For
									// example, "    Call Log(x)" becomes "    Log(x)".
									if (firstWord == "Call")
										line = Copyright_LorriVik_g3781._g3804(line) + line.TrimStart(new char[] {}).Substring("Call".Length).TrimStart(new char[] {});
									MemberSymbolTable.Instance.ConvertExtensionMethodCalls(ref line, isLocalDeclaration);
									state._g4762.QualifyStaticLocals(ref line);
									MemberSymbolTable.Instance._g158(ref line, isLocalDeclaration);
									CommonTypeMap.Instance._g158(ref line, isLocalDeclaration);
									if (isLocalDeclaration)
									{
										isDeclaration = true;
										ConvertLocalDeclaration(ref line, state, lines, index, ref insertIndex, movedStaticLocals, ref needsSemicolon, out bool localDone);
										if (localDone)
										{
											needsSemicolon = false;
											return true;
										}
									}
									// _g3683 may turn the line into "ignore", which drops it.
									state._g4762._g3683(ref line, lines, index, state._g4768.Count);
									if (line == "ignore")
										return false;
									if (!isLocalDeclaration)
									{
										string trimmed = line.TrimStart(new char[] {});
										// An If pushes an IfBlock and opens a brace. While
										// tracking is on, the tracker is told a branch has
										// started.
										if (firstWord == _g3907._g3974)
										{
											state._g4765.Add(new _g3697(VBBlockType.IfBlock));
											Copyright_LorriVik_g4171._g4199(ref line);
											state._g4755._g3727();
											if (state._g4778)
												state.Copyright_LorriVik_g4756._g3727(true);
											isCondition = true;
											openBrace = true;
											needsSemicolon = false;
										}
										else if (firstWord == _g3907._g3932)
										{
											// ElseIf closes one level and opens another without
											// pushing a block; the existing IfBlock covers the
											// whole chain. emitDeferred lets the closing text of
											// the branch before it be written first.
											Copyright_LorriVik_g4171._g4200(ref line);
											emitDeferred = true;
											state._g4755._g3728();
											state._g4755._g3727();
											if (state._g4778)
												state.Copyright_LorriVik_g4756._g4127(false);
											isCondition = true;
											openBrace = true;
											needsSemicolon = false;
										}
										else if (firstWord == _g3907._g3968)
										{
											// A For Each pushes a ForBlock. _g3686 may fill
											// loopPrologue, which is written just inside the
											// loop's brace.
											if (Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3969, false, false, true))
											{
												state._g4765.Add(new _g3697(VBBlockType.ForBlock));
												state._g4755._g3727();
												_g4650._g4669(ref line, state, out string loopVariable, out bool loopFlag, lines, index, output);
												openBrace = true;
												needsSemicolon = false;
												state._g4762.Copyright_LorriVik_g3686(loopFlag, loopVariable, lines, index, ref loopPrologue);
											}
											else if (Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3968, false, false, true))
											{
												// A counted For pushes a ForBlock. A Step expression
												// sends the header to _g4249 as well. The member's
												// _g3654 gets an "ignore" entry that Next pops.
												state._g4765.Add(new _g3697(VBBlockType.ForBlock));
												state._g4755._g3727();
												Copyright_LorriVik_g4171.Copyright_LorriVik_g4221(ref line, state._g4755._g3725, lines, index, output, out string counter, out string stepExpression);
												if (stepExpression.Length > 0)
													Copyright_LorriVik_g4171._g4249(ref line, stepExpression, ref counter, lines, index, output);
												state._g4762._g3654.Push("ignore");
												openBrace = true;
												needsSemicolon = false;
											}
										}
										else if (firstWord == _g3907._g3994)
										{
											// Next closes the For with "}" and ends the ForBlock.
											state._g4755._g3728();
											line = Copyright_LorriVik_g3781._g3804(line) + "}";
											endedBlock = VBBlockType.ForBlock;
											state._g4762._g3654.Pop();
											needsSemicolon = false;
											return true;
										}
										else if (firstWord == _g3907._g4033)
										{
											// A While pushes a WhileBlock and opens a brace.
											// ConvertMoveNextLoop may rewrite an enumerator loop.
											state._g4765.Add(new _g3697(VBBlockType.WhileBlock));
											state._g4755._g3727();
											Copyright_LorriVik_g4171._g4203(ref line, lines, index, output);
											ExtensionMethods.EnumeratorLoopConverter.ConvertMoveNextLoop(ref line, lines, index);
											isCondition = true;
											openBrace = true;
											needsSemicolon = false;
										}
										else if (firstWord == _g3907._g3928)
										{
											// Do While and Do Until push false on the Do stack,
											// because their condition stays in the header.
											if (Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3930, false, false, true) || Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3929, false, false, true))
											{
												state._g4765.Add(new _g3697(VBBlockType.DoBlock));
												state._g4755._g3727();
												state._g4763.Push(false);
												if (Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3930, false, false, true))
													ExtensionMethods.EnumeratorLoopConverter.ConvertMoveNextLoop(ref line, lines, index);
												Copyright_LorriVik_g4171._g4203(ref line, lines, index, output);
												isCondition = true;
												openBrace = true;
												needsSemicolon = false;
											}
											else if (trimmed == _g3907._g3928)
											{
												// A bare Do pushes true and becomes "do", so its
												// bare Loop can close with "} while (true);".
												state._g4765.Add(new _g3697(VBBlockType.DoBlock));
												state._g4755._g3727();
												state._g4763.Push(true);
												line = Copyright_LorriVik_g3781._g3829(line, _g3907._g3928, "do", false, false, true);
												openBrace = true;
												needsSemicolon = false;
												return true;
											}
										}
										else if (firstWord == _g3907._g3983)
										{
											if (Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3984, false, false, true))
											{
												// Loop While and Loop Until put the condition at the
												// loop's end and pop the Do stack. Before popping,
												// Count is checked, so a Loop with no open Do does
												// not throw.
												state._g4755._g3728();
												Copyright_LorriVik_g4171.Copyright_LorriVik_g4201(ref line);
												if (state._g4763.Count > 0)
													state._g4763.Pop();
												isCondition = true;
												endedBlock = VBBlockType.DoBlock;
											}
											else if (Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907._g3985, false, false, true))
											{
												state._g4755._g3728();
												Copyright_LorriVik_g4171._g4202(ref line);
												isCondition = true;
												if (state._g4763.Count > 0)
													state._g4763.Pop();
												endedBlock = VBBlockType.DoBlock;
											}
											else if (trimmed == _g3907._g3983)
											{
												// A bare Loop pops the Do stack. For example, "Do
												// ... Loop" gives "do { ... } while (true);", while
												// "Do While x ... Loop" gives just "}".
												if (state._g4763.Count > 0 && state._g4763.Pop())
													line = Copyright_LorriVik_g3781._g3829(line, _g3907._g3983, "} while (true);", false, false, true);
												else
													line = Copyright_LorriVik_g3781._g3829(line, _g3907._g3983, "}", false, false, true);
												state._g4755._g3728();
												endedBlock = VBBlockType.DoBlock;
												needsSemicolon = false;
												return true;
											}
										}
										else if (firstWord == _g3907._g3915)
										{
											// Case lines are converted by ConvertCaseLine. If it
											// reports done, the rest of the chain is skipped.
											ConvertCaseLine(ref line, state, ref needsSemicolon, ref openBrace, ref emitDeferred, ref closeCase, out bool caseDone);
											if (caseDone)
												return true;
										}
										else if (firstWord == "Select")
										{
											// A Select opens a level and marks the next Case as
											// the first. When _g4233 reports the Select converted,
											// the line is dropped; if message SelectCase is
											// pending, it is instead emitted as the _g339 form of
											// App._g0.
											state._g4755._g3727();
											needsSemicolon = false;
											state._g4775 = true;
											Copyright_LorriVik_g4171.Copyright_LorriVik_g4233(ref line, lines, index, state, ref openBrace, out bool selectConverted);
											state._g4765.Add(new _g3697(VBBlockType.SelectBlock, selectConverted));
											if (selectConverted)
											{
												if (_g2762._g2782(_g444.SelectCase))
												{
													_g2762._g2785(_g444.SelectCase);
													line = _g328._g339(App._g0);
													return true;
												}
												return false;
											}
										}
										else if (firstWord == _g3907._g3917)
										{
											// A Catch closes the Try's level and opens its own.
											// emitDeferred lets closing text of the Try part come
											// first.
											state._g4755._g3728();
											state._g4755._g3727();
											_g4650._g4665(ref line, state, out bool catchDone);
											emitDeferred = true;
											openBrace = true;
											needsSemicolon = false;
											if (state._g4778)
												state.Copyright_LorriVik_g4756._g4127(false);
											if (catchDone)
												return true;
										}
										else if (firstWord == _g3907._g4028)
										{
											// Throw becomes "throw" and ends the current path for
											// the tracker. A bare Throw skips the rest of the
											// chain.
											line = Copyright_LorriVik_g3781._g3829(line, _g3907._g4028, "throw", false, false, true);
											if (state._g4778)
												state.Copyright_LorriVik_g4756.Copyright_LorriVik_g4126 = false;
											if (trimmed == _g3907._g4028)
												return true;
										}
										else if (firstWord == _g3907.Copyright_LorriVik_g4036)
										{
											// A With writes any temporary it needs, pushes its
											// target, and drops the line.
											ConvertWithStatement(ref line, state, lines, index, output);
											return false;
										}
										else if (firstWord == _g3907._g4012)
										{
											// The keyword in _g4012 is removed together with the
											// space after it, and the rest of the line is
											// converted normally.
											line = Copyright_LorriVik_g3781._g3829(line, _g3907._g4012 + " ", "", false, false, true);
										}
										else if (firstWord == _g3907._g3908)
										{
											_g2762._g2785(_g444.NoEquivalentToAddHandler);
										}
										else if (firstWord == _g3907.Copyright_LorriVik_g4016)
										{
											_g2762._g2785(_g444.NoEquivalentToRemoveHandler);
										}
										else if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(firstWord, "Yield") && !Copyright_LorriVik_g3781._g3812(line, 0, "Yield =", true, true, true))
										{
											// A Yield word gets message NoEquivalentToYield. A
											// line starting "Yield =" is excluded, since that is
											// an assignment.
											_g2762._g2785(_g444.NoEquivalentToYield);
										}
										else if (firstWord == "Resume")
										{
											_g2762._g2785(_g444.NoEquivalentToResume);
											return true;
										}
										else if (Copyright_LorriVik_g3781._g3812(trimmed, 0, "On Error GoTo", false, false, true))
										{
											// On Error GoTo is rewritten by an active error
											// handler. An empty result is dropped, and with no
											// active handler the line is kept with a message.
											if (state._g4757.IsActive)
											{
												state._g4757.ConvertOnErrorStatement(ref line);
												if (line.Length == 0)
													return false;
											}
											else
												_g2762._g2785(_g444.FollowingOnErrorGotoCannotBeConverted);
											needsSemicolon = false;
											return true;
										}
										else if (Copyright_LorriVik_g911.Copyright_LorriVik_g916(trimmed, ':'))
										{
											// A line ending in ':' is a label. The error handler
											// may append a catch block for it, and if it does, one
											// leading unit is removed from the line. Numeric
											// labels also get a message.
											string label = trimmed.TrimEnd(':');
											state._g4757.AppendCatchBlock(output, label, out bool labelUsed);
											if (labelUsed && Copyright_LorriVik_g911._g917(line, Copyright_LorriVik_g3871._g3883))
												line = line.Substring(Copyright_LorriVik_g3871._g3883.Length);
											if (_g2837._g2838(label))
												_g2762._g2785(_g444.NumericLabels);
											needsSemicolon = false;
											return true;
										}
										else if (firstWord == _g3907.Copyright_LorriVik_g4026)
										{
											// SyncLock pushes a SyncLockBlock and opens a brace.
											state._g4765.Add(new _g3697(VBBlockType.SyncLockBlock));
											_g4650._g4675(ref line);
											openBrace = true;
											needsSemicolon = false;
										}
										else if (firstWord == _g3907._g4032)
										{
											// Using writes its own header line and brace straight
											// into output, pushes a UsingBlock holding the
											// variable, and drops the line.
											state._g4755._g3727();
											_g4650._g4677(ref line, state, out string _, out string usingVariable);
											state._g4765.Add(new _g3697(VBBlockType.UsingBlock, usingVariable));
											output.Append("\r\n" + line + "\r\n" + Copyright_LorriVik_g3781._g3804(line) + "{");
											return false;
										}
										else
											_g4069._g4089(ref line, lines, ref insertIndex);
									}
									// Inside a setter, the setter's parameter name is rewritten to
									// "value". When none was named, VB's implicit "Value" is
									// rewritten to "value".
									state._g4762._g3687(ref line);
									if (state._g4762.InSetter)
									{
										if (state._g4762.SetterParameterName.Length > 0)
											line = Copyright_LorriVik_g3781._g3830(line, state._g4762.SetterParameterName, "value", true, false);
										else
											line = Copyright_LorriVik_g3781._g3830(line, "Value", "value", true, true);
									}
									// Inside a nested type, _g467 gets the enclosing type's name,
									// when there is one, to apply to the line.
									if (Copyright_LorriVik_g4811._g4600._g2934 > 0)
									{
										string enclosingTypeName = Copyright_LorriVik_g4811._g4600._g875;
										if (enclosingTypeName.Length > 0)
											Copyright_LorriVik_g466._g467(ref line, enclosingTypeName);
									}
									Copyright_LorriVik_g4171._g4183(ref line);
								}
								// Steps below run only for statements and field declarations.
								// Headers, delegates and the other declaration kinds skip them.
								if (lineKind == DeclarationLineType.Other || lineKind == DeclarationLineType.FieldDeclaration)
								{
									_g4650._g4684(ref line, output, state, isFragment);
									if (line.IndexOf('0') > -1)
										Copyright_LorriVik_g4171._g4252(ref line);
									if (closeCase | closeSelect)
									{
										Copyright_LorriVik_g4171.Copyright_LorriVik_g4266(output, state._g4758);
										closeCase = false;
									}
									Copyright_LorriVik_g4171._g4224(ref line);
									Copyright_LorriVik_g4171._g4225(ref line);
								}
								if (lineKind == DeclarationLineType.Other || lineKind == DeclarationLineType.FieldDeclaration)
								{
									if (line.IndexOf('(') > -1)
										_g4650._g4659(ref line, lines, index);
								}
								VBToJavaConverter.NamespaceImports.ProcessTypeImports(ref line, isDeclaration);
								_g4292._g4324(ref line);
								if (lineKind == DeclarationLineType.Other || lineKind == DeclarationLineType.FieldDeclaration)
								{
									_g4292._g4333(ref line, lineKind, isDeclaration);
									Copyright_LorriVik_g3756._g3767(ref line, false);
									if (line.IndexOf('.') > -1)
										_g4650._g4682(ref line, lines, index);
									string currentTypeName = Copyright_LorriVik_g4811._g4600._g2942();
									if (line.IndexOf('(') > -1)
										CommonTypeMap.Instance.ConvertConstructorCalls(ref line, output, lines, ref insertIndex, state, localCounters, ref emitDeferred, needsSemicolon);
									if (line.IndexOf('.') > -1)
									{
										CommonTypeMap.Instance.Copyright_LorriVik_g156(ref line, isDeclaration, currentTypeName);
										CommonTypeMap.Instance.ConvertMethodCalls(ref line, output, lines, ref insertIndex, isDeclaration, currentTypeName, localCounters, ref emitDeferred, needsSemicolon, state);
										CommonTypeMap.Instance.ConvertMemberAccesses(ref line, isDeclaration, currentTypeName, lines, ref insertIndex);
									}
									_g1199._g1314(ref line);
									if (Copyright_LorriVik_g4811._g4600._g2934 > 0)
										Copyright_LorriVik_g4171.Copyright_LorriVik_g686(ref line, false);
									if (lineKind == DeclarationLineType.Other)
										_g2559._g2602(ref line, refParameters);
									// Each symbol-table conversion may finish the line itself,
									// writing or queuing replacement code. lineDone then drops the
									// original.
									MemberSymbolTable.Instance.ConvertMethodCalls(ref line, output, currentTypeName, lines, index, ref insertIndex, isDeclaration, localCounters, out bool lineDone, ref emitDeferred, needsSemicolon, state);
									if (lineDone)
										return false;
									MemberSymbolTable.Instance.ConvertOuterTypeMethodCalls(ref line, output, currentTypeName, lines, index, ref insertIndex, isDeclaration, localCounters, out lineDone, ref emitDeferred, needsSemicolon, state);
									if (lineDone)
										return false;
									MemberSymbolTable.Instance.ConvertConstructorCalls(ref line, output, currentTypeName, lines, ref insertIndex, isDeclaration, localCounters, out lineDone, ref emitDeferred, needsSemicolon, state);
									if (lineDone)
										return false;
									if (line.IndexOf('.') > -1)
									{
										MemberSymbolTable.Instance.ConvertQualifiedMethodCalls(ref line, output, currentTypeName, lines, ref insertIndex, isDeclaration, localCounters, out lineDone, ref emitDeferred, needsSemicolon, state);
										if (lineDone)
											return false;
									}
									if (line.IndexOf('(') > -1)
										_g4650._g4664(ref line, output);
								}
							}
							_g4650.Copyright_LorriVik_g4671(ref line);
							// A return ends the current path for the tracker. The member may then
							// rewrite the return statement.
							if (lineKind == DeclarationLineType.Other && Copyright_LorriVik_g3781._g3812(line, 0, "return ", true, false, true))
							{
								if (state._g4778)
									state.Copyright_LorriVik_g4756.Copyright_LorriVik_g4126 = false;
								if (state._g4762 != null)
									state._g4762.ConvertReturnStatement(ref line);
							}
							if (lineKind == DeclarationLineType.Other || lineKind == DeclarationLineType.FieldDeclaration)
							{
								if (line.IndexOf('.') > -1)
									_g1199.Copyright_LorriVik_g1256(ref line);
								string typeName = Copyright_LorriVik_g4811._g4600._g2942();
								if (line.IndexOf('=') > -1)
									Copyright_LorriVik_g4171._g4238(ref line);
								// Field, outer-type, qualified and local-variable references are
								// tried in this order. The first that finishes the assignment
								// itself drops the line.
								MemberSymbolTable.Instance.ConvertFieldReferences(ref line, typeName, output, lines, index, ref insertIndex, isDeclaration, out bool assignmentDone, localCounters, state);
								if (assignmentDone)
									return false;
								MemberSymbolTable.Instance.ConvertOuterTypeFieldReferences(ref line, typeName, output, lines, index, ref insertIndex, isDeclaration, out assignmentDone, localCounters, state);
								if (assignmentDone)
									return false;
								if (line.IndexOf('.') > -1)
								{
									MemberSymbolTable.Instance.ConvertQualifiedFieldReferences(ref line, typeName, output, lines, ref insertIndex, isDeclaration, out assignmentDone, localCounters, state);
									if (assignmentDone)
										return false;
								}
								if (lineKind == DeclarationLineType.Other)
								{
									MemberSymbolTable.Instance.ConvertLocalVariableReferences(ref line, typeName, output, lines, index, ref insertIndex, isDeclaration, out assignmentDone, localCounters, state);
									if (assignmentDone)
										return false;
								}
								Copyright_LorriVik_g4171._g4193(ref line);
								_g4650._g4663(ref line);
								_g1332._g1342(ref line, refParameters);
								if (Copyright_LorriVik_g3781._g3812(line, 0, _g3907._g4014, true, false, true))
									_g2762._g2785(_g444.ReDimCouldNotBeResolved);
								if (line.IndexOf('(') > -1)
								{
									Copyright_LorriVik_g4171._g4215(ref line);
									Copyright_LorriVik_g4171.Copyright_LorriVik_g4216(ref line);
								}
								if (isCondition)
									_g4650._g4688(ref line);
								if (line.IndexOf(':') > -1)
									CheckNamedArguments(line);
								if (line.IndexOf('_') > -1)
									Copyright_LorriVik_g4171.Copyright_LorriVik_g4231(ref line);
								// Like and GoTo are only reported with a message, not converted.
								if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "Like", 0, true) > -1)
									_g2762._g2785(_g444.LikeOperator);
								if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "GoTo", 0, true) > -1)
									_g2762._g2785(_g444.NoGoto);
								if (line.IndexOf('/') > -1)
									Copyright_LorriVik_g4171._g4185(ref line, isDeclaration);
								Copyright_LorriVik_g4171._g4184(ref line);
								if (line.IndexOf('{') > -1)
									_g4650._g4678(ref line, isDeclaration, state._g4762);
								_g1199.Copyright_LorriVik_g1321(ref line);
								if (Copyright_LorriVik_g631._g640)
									Copyright_LorriVik_g4171._g4245(ref line);
								if (line.IndexOf('(') > -1)
									Copyright_LorriVik_g4171._g4220(ref line);
								_g2559._g2615(ref line);
								_g2559._g2613(ref line);
								_g2559.Copyright_LorriVik_g2591(ref line);
								if (line.IndexOf('.') > -1 && Copyright_LorriVik_g911._g922(line, ".OpRightShift(") > -1)
									_g2762._g2783(JavaTargetConversionIssues.RightShiftNotReplacedMessage);
							}
							if (lineKind == DeclarationLineType.Other || lineKind == DeclarationLineType.FieldDeclaration)
							{
								if (line.IndexOf('.') > -1)
									_g2559._g2583(ref line);
								_g1199._g1258(ref line);
							}
							if (!Copyright_LorriVik_g3781._g3812(line, 0, "import ", true, true, true))
							{
								_g1199._g1255(ref line, lines, ref insertIndex);
								if (lineKind == DeclarationLineType.Other || lineKind == DeclarationLineType.FieldDeclaration)
									_g1199._g1303(ref line);
							}
							if (line.IndexOf('.') > -1 && Options.DotNetConversion.ConvertDateTimeToJavaUtilDate && line.Contains(DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified))
								ExtensionMethods.HelperClasses.SetNeeded(_g4710.DateHelper);
							if (lineKind == DeclarationLineType.Other)
								_g1332._g1338(ref line, lines, index);
							if (lineKind == DeclarationLineType.Other || lineKind == DeclarationLineType.FieldDeclaration)
							{
								Copyright_LorriVik_g4171._g4222(ref line);
								_g2559._g2570(ref line);
								if (line.IndexOf('.') > -1)
									_g1199._g1220(ref line);
								_g1199._g1273(ref line);
								_g2559._g2618(ref line);
								if (line.IndexOf('.') > -1)
									_g2559._g2573(ref line);
								Copyright_LorriVik_g1381._g1389(ref line);
								_g1199._g1257(ref line);
							}
							// _g1387 runs only for statements, method headers, abstract headers
							// and fields. _g1290 gets those kinds plus delegates, told whether the
							// line is a header.
							switch (lineKind)
							{
								case DeclarationLineType.Other:
								case DeclarationLineType.MethodHeader:
								case DeclarationLineType.AbstractMethodHeader:
								case DeclarationLineType.FieldDeclaration:
									Copyright_LorriVik_g1381._g1387(line);
									break;
							}
							_g1199._g1328(line);
							switch (lineKind)
							{
								case DeclarationLineType.Other:
								case DeclarationLineType.AbstractMethodHeader:
								case DeclarationLineType.MethodHeader:
								case DeclarationLineType.DelegateDeclaration:
								case DeclarationLineType.FieldDeclaration:
									_g1199._g1290(ref line, lineKind == DeclarationLineType.MethodHeader || lineKind == DeclarationLineType.AbstractMethodHeader);
									break;
							}
							if (lineKind == DeclarationLineType.Other || lineKind == DeclarationLineType.FieldDeclaration)
								_g1199._g1292(ref line);
							if (lineKind == DeclarationLineType.Other && line.IndexOf('.') > -1)
								_g2559._g2578(ref line);
							_g2559._g2617(ref line);
							if (lineKind == DeclarationLineType.Other && Options.LocalJavaConversion.UseRefObject && line.IndexOf('.') > -1)
								_g2559._g2592(ref line);
							MemberSymbolTable.Instance._g4149(ref line, state._g4759);
							if (line.IndexOf('.') > -1)
								VBToJavaConverter.NamespaceImports.FinishTypeImports(ref line);
							_g2559._g2619(ref line);
						}
					}
					// Reached by every line not dropped earlier, so the main loop goes on to write
					// it.
					return true;
				}
			}
			catch (Exception ex)
			{
				// Any exception while converting a line is handed to _g2794 with the output. The
				// loop then continues with the next line.
				_g2762._g2794(output, isFragment, ex);
			}
			// The end of a class or structure leaves member-body mode. A still-pending header gets
			// its body opened here, so an empty type still has "{". Moved static-local fields are
			// inserted at the recorded offset before the type context is popped.
			if (classEnded | structureEnded)
			{
				state._g4773 = false;
				_g990._g114();
				if (state._g4770 || state.Copyright_LorriVik_g4771)
					OpenTypeBody(output, state);
				if (structureEnded && Copyright_LorriVik_g4811._g4600._g2934 > 0)
					_g1332._g1343(Copyright_LorriVik_g4811._g4600._g2942(), output, Copyright_LorriVik_g3781._g3804(line));
				if (classEnded)
					Copyright_LorriVik_g3756.Copyright_LorriVik_g3766(output, Copyright_LorriVik_g3781._g3804(line));
				output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(line) + "}");
				if (trailingComment.Length > 0)
					output.Append(" " + _g328._g330 + trailingComment);
				_g4650._g4683(output, movedStaticLocals, state.Copyright_LorriVik_g4781);
				state.Copyright_LorriVik_g4781 = -1;
				Copyright_LorriVik_g4811._g4600._g2937();
			}
			else if (interfaceEnded)
			{
				// At End Interface a still-pending header gets its brace through
				// HandleInterfaceInherits before the closing brace is written.
				if (state._g4772)
				{
					HandleInterfaceInherits(ref line, state, output, lines, index, ref trailingComment, out bool interfaceInheritsHandled);
					if (interfaceInheritsHandled)
						continue;
				}
				Copyright_LorriVik_g4811._g4600._g2937();
				output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(line) + "}");
			}
			else if (methodEnded)
			{
				// After a member ends, a fresh member object is made so nothing of the last member
				// leaks into the next.
				state._g4773 = false;
				state._g4762 = new MethodDeclaration();
			}
		}
		// Inserts static-local fields still pending at file end when App's flag is set. Any
		// exception from that is ignored, so the main result is still returned.
		if (!isFragment)
		{
			try
			{
				if (App.Copyright_LorriVik_g6 && state.Copyright_LorriVik_g4781 > -1)
					_g4650._g4683(output, movedStaticLocals, state.Copyright_LorriVik_g4781);
			}
			catch
			{
			}
		}
		string header;
		if (isFragment)
			header = "";
		else
		{
			// The _g810 builds header text from the whole output. A non-empty header gets a blank
			// line after it.
			header = state.Copyright_LorriVik_g4761.Copyright_LorriVik_g816(output);
			if (header.Length > 0)
				header += "\r\n\r\n";
		}
		if (!isFragment)
			_g1332._g1334(declareLines, output);
		string packageName = "";
		if (!isFragment)
		{
			// Pops the namespace stack inner first, prefixing each outer name. For example, pushes
			// of "A" then "B" give "B", then "A.B". With no namespace, the configured fallback
			// package name is used.
			if (state._g4767.Count > 0)
			{
				while (state._g4767.Count > 0)
				{
					if (packageName.Length == 0)
						packageName = state._g4767.Pop();
					else
						packageName = state._g4767.Pop() + "." + packageName;
				}
			}
			else if (Options.JavaConversion.PackageNameIfNoNamespace.Length > 0)
				packageName = Options.JavaConversion.PackageNameIfNoNamespace;
		}
		if (profiling)
			Copyright_LorriVik_g1146._g1163(fileName, Environment.TickCount - startTicks, "MP");
		// A full-file result starts with the package statement, if any, then the header. Leading
		// line breaks are trimmed off the body; fragments are returned as they are.
		if (!isFragment && packageName.Length > 0)
			return "package " + packageName + ";\r\n\r\n" + header + output.ToString().TrimStart("\n\r".ToCharArray());
		else if (!isFragment && header.Length > 0)
			return header + output.ToString().TrimStart("\n\r".ToCharArray());
		else
			return output.ToString();
	}

	/// <summary>
	/// Runs the second pass over the main pass's output. Each line gets target-side rewrites and is
	/// appended, and lines a helper fully handles are skipped. Directive, annotation and package
	/// lines pass through without the per-statement rewrites. A failure on one line is reported
	/// through _g2795 and the loop goes on. Returns "" as soon as App._g62 is seen set.
	/// </summary>
	public static string _g4788(string code, string fileName, bool suppressProgress = false)
	{
		int startTicks = Environment.TickCount;
		StringBuilder output = new StringBuilder();
		List<string> lines = new List<string>(Copyright_LorriVik_g3781._g3808(code));
		int progress = 0;
		bool profiling = Copyright_LorriVik_g1146._g1162;
		int index = -1;
		while (index < lines.Count - 1)
		{
			if (App._g62)
				return "";
			index++;
			int lookupIndex = index;
			string line = lines[index].TrimEnd('\r');
			if (line != "ignore")
			{
				if (profiling)
					Copyright_LorriVik_g1146._g1164(line, "FinalPass", fileName, false);
				_g2762._g2777();
				string comment = "";
				try
				{
					bool isComment = false;
					if (line.Trim().Length != 0)
					{
						// Comment, directive, annotation and package lines set passThrough, which
						// skips the statement-only rewrites below.
						bool passThrough = false;
						if (line.Trim().Length > 0)
						{
							_g3339._g3342(ref line);
							if (Copyright_LorriVik_g3781._g3812(line, 0, _g328._g330, true, true, true))
							{
								isComment = true;
								_g2559._g2584(ref line);
								line = line.Replace(_g328._g330 + "Tangible_doc_comment_start", "/**");
								line = line.Replace(_g328._g330 + "Tangible_doc_comment_body", "");
								line = line.Replace(_g328._g330 + "Tangible_doc_comment_end", "*/");
								passThrough = true;
							}
							else
							{
								// Progress is reported only for code lines. When _g57 asks to
								// stop, the loop ends and the output built so far is kept.
								if (!suppressProgress && App._g4)
								{
									if (App._g57(++progress, output))
										break;
								}
								App.Copyright_LorriVik_g1(line);
								if (line.IndexOf('#') > -1 && Copyright_LorriVik_g3781._g3812(line, 0, '#', true))
									passThrough = true;
								else
								{
									_g328._g337(ref line, out comment);
									_g2499._g2509(ref line);
									if (Copyright_LorriVik_g3781._g3812(line, 0, "@Deprecated", true, true, true) || Copyright_LorriVik_g3781._g3812(line, 0, "@WebService", true, true, true) || Copyright_LorriVik_g3781._g3812(line, 0, "@WebMethod", true, true, true) || Copyright_LorriVik_g3781._g3812(line, 0, "package ", true, true, true))
										passThrough = true;
									else
									{
										_g4292._g4335(ref line);
										Copyright_LorriVik_g4171._g4182(ref line);
										if (line.IndexOf('(') > -1)
											Copyright_LorriVik_g4171._g4189(ref line);
										Copyright_LorriVik_g4171._g4194(ref line);
										Copyright_LorriVik_g4171._g4197(ref line);
										_g4650._g4657(ref line);
										Copyright_LorriVik_g4171._g4188(ref line);
										Copyright_LorriVik_g4171._g4187(ref line);
										// "virtual " is removed outright. "override" is removed
										// and, unless attribute conversion is bypassed, an
										// "@Override" line with the same prefix is written above.
										line = Copyright_LorriVik_g3781._g3830(line, "virtual ", "", false, true);
										if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "override", 0, true) > -1)
										{
											line = Copyright_LorriVik_g3781._g3830(line, "override ", "", false, true);
											if (!Options.DotNetConversion.BypassAttributeConversion)
												output.Append("\r\n" + Copyright_LorriVik_g3781._g3862(Copyright_LorriVik_g3781._g3804(line) + "@Override"));
										}
										// "protected internal" is checked before "internal". For
										// example, "protected internal int x" becomes "protected
										// int x", while "internal int x" becomes "public int x".
										if (Copyright_LorriVik_g3781._g3812(line, 0, "protected internal", true, true, true))
											line = Copyright_LorriVik_g3781._g3830(line, "protected internal", "protected", false, true);
										if (Copyright_LorriVik_g3781._g3812(line, 0, "internal ", true, true, true))
											line = Copyright_LorriVik_g3781._g3830(line, "internal", "public", false, true);
										_g1332._g1344(ref line);
										_g2559.Copyright_LorriVik_g2581(ref line);
										_g2559._g2580(ref line);
										_g1199.Copyright_LorriVik_g1326(ref line);
										_g2559._g2605(ref line);
										_g2837._g2870(ref line);
										_g3062.Copyright_LorriVik_g3091(ref line);
										// A line ending in ':' directly before a line starting
										// with '}' gets " ;". A Java label must be followed by a
										// statement.
										if (Copyright_LorriVik_g911.Copyright_LorriVik_g916(line, ':'))
										{
											int nextIndex = _g3062._g3113(lines, index + 1);
											if (nextIndex > -1 && Copyright_LorriVik_g3781._g3812(lines[nextIndex], 0, '}', true))
												line += " ;";
										}
										_g1199._g1307(ref line);
										Copyright_LorriVik_g4171.Copyright_LorriVik_g4226(ref line);
										_g2643._g2677(ref line);
										_g2559.Copyright_LorriVik_g2606(ref line);
										_g2559._g2585(ref line);
										Copyright_LorriVik_g2746._g2749(ref line);
										_g2762._g2778(output);
									}
								}
							}
						}
						if (!passThrough)
						{
							// _g3105 may take the line along with later lines via lookupIndex. The
							// line is then not written here.
							if (_g3062._g3105(line, lines, ref lookupIndex, comment))
								continue;
							Options._g1107._g1140(ref line);
							Options._g1015._g1105(ref line, lines, index);
							Copyright_LorriVik_g4171._g4195(ref line);
							Copyright_LorriVik_g4171._g4253(ref line);
						}
					}
					_g4650._g4689(ref line);
					line = Copyright_LorriVik_g3781._g3862(line);
					if (isComment)
					{
						line = Options._g1107._g1139(line);
						_g2955._g2960(ref line, ref comment);
					}
					else
					{
						Options._g1107._g1122(ref line, lines, index, false);
						if (Options._g1107._g1115)
							Options._g1107.Copyright_LorriVik_g1116(line, lines, index);
						// _g1123 may advance index past lines it handled, and may ask for this
						// line to be skipped.
						Options._g1107._g1123(ref line, lines, ref index, out bool skipLine);
						if (skipLine)
							continue;
					}
					// Removes the global-scope qualifier with its dot. The length check skips
					// lines too short to hold it.
					if (line.IndexOf('.') > -1 && line.Length > "TangibleGlobalScope".Length)
						line = Copyright_LorriVik_g3781._g3830(line, "TangibleGlobalScope.", "", true, true);
					if (output.Length == 0)
						output.Append(line);
					else
						output.Append("\r\n" + line);
					if (comment.Length > 0)
						output.Append(" " + Options._g1107._g1139(_g328._g330 + comment));
				}
				catch
				{
					_g2762._g2795(output);
				}
			}
		}
		// The result ends in a line break unless App's flag is set. All temporary flag prefixes
		// are then stripped in one pass over the text.
		if (!App.Copyright_LorriVik_g6 && !Copyright_LorriVik_g911._g919(output.ToString(), "\r\n"))
			output.Append("\r\n");
		output.Replace("TangibleTempFlag_", "");
		if (profiling)
			Copyright_LorriVik_g1146._g1163(fileName, Environment.TickCount - startTicks, "FP");
		string result = output.ToString();
		_g3257._g3777(ref result);
		// The configured _g1024 text is prepended only to results for a named file.
		if (fileName.Length > 0 && Options._g1015._g1024.Length > 0)
			return Options._g1015._g1024 + result;
		else
			return result;
	}

	/// <summary>
	/// Converts a member header in the main pass. It creates the new member object, marks
	/// member-body mode, and starts return tracking for functions and operators without yield. It
	/// then applies Java naming for collection, comparer and disposable interface members and
	/// handles native and property headers. skipLine drops the line after this method wrote it
	/// itself, and emitLine emits it as ConvertHeader left it.
	/// </summary>
	private static void ConvertMethodHeader(ref string line, ConversionState state, StringBuilder output, List<string> lines, int index, ref int insertIndex, HashSet<string> apiDeclarations, bool isFragment, string modifier, ref bool needsSemicolon, ref bool openBrace, List<string> refParameters, out bool skipLine, out bool emitLine, _g4693 attributes)
	{
		skipLine = false;
		emitLine = false;
		state._g4755.Copyright_LorriVik_g3726();
		state._g4773 = true;
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, _g3907._g4007, 0, true) > -1)
		{
			_g2762._g2785(_g444.PartialMethods);
			line = Copyright_LorriVik_g3781._g3830(line, "Partial ", "", false, true);
		}
		state._g4762 = new MethodDeclaration();
		// Only a header with the _g725 attribute text needs a semicolon, since it becomes a native
		// declaration without a body.
		if (attributes._g725.Length > 0)
			needsSemicolon = true;
		else
			needsSemicolon = false;
		state._g4762._g3680(ref line, isFragment);
		state._g4762._g3682(ref line, out bool overridesBase);
		Copyright_LorriVik_g4171._g4272(ref line, out bool hasHandles, out string _);
		if (hasHandles)
			_g2762._g2785(_g444.NoEquivalentToHandlesClause);
		bool isFinalizer;
		// A finalizer becomes the fixed Java signature "protected void finalize() throws
		// Throwable". ConvertHeader is not run for it.
		if (Copyright_LorriVik_g3781._g3835(line, "Protected Overrides Sub finalize", 0, false, false) > -1)
		{
			line = Copyright_LorriVik_g3781._g3804(line) + "protected void finalize() throws Throwable";
			isFinalizer = true;
		}
		else
		{
			isFinalizer = false;
			Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g881(line);
			// When ConvertHeader sets emitLine, member-body mode is undone at once and the header
			// is emitted as it now stands.
			state._g4762.ConvertHeader(modifier, ref line, false, Copyright_LorriVik_g4811._g4600._g870, Copyright_LorriVik_g4811._g4600._g2935 == TypeKind.DotNetStructType, true, refParameters, lines, index, false, out emitLine);
			if (emitLine)
			{
				state._g4773 = false;
				return;
			}
			string access = _g2559.Copyright_LorriVik_g2601(line);
			// Plain instance methods with a non-private access keyword become final, unless the
			// type's _g4822 is set. For example, "public void Run()" becomes "public final void
			// Run()".
			if (state._g4762.IsPlainInstanceMethod && !Copyright_LorriVik_g4811._g4600._g4822 && access.Length > 0 && access != "private")
				line = Copyright_LorriVik_g3781._g3830(line, access, access + " final", false, true);
			if (refParameters.Count > 0)
				ExtensionMethods.HelperClasses.SetNeeded(_g4710.RefObject);
			if (state._g4762.HasTypeParameters)
				_g2762._g2785(_g444._g362);
			// Functions and operators with no "yield" below them start return tracking with a
			// fresh tracker.
			if ((state._g4762.IsFunction || state._g4762.IsOperator) && !_g4492._g458(lines, "yield", Scope.Local, index, false, true, out int _, ""))
			{
				state._g4778 = true;
				state.Copyright_LorriVik_g4756 = new Copyright_LorriVik_g4121();
			}
		}
		bool chainedConstructor = false;
		if (state._g4762.IsConstructor)
			state._g4762.Copyright_LorriVik_g3681(ref line, out chainedConstructor);
		if (state._g4762.IsFunction || state._g4762.IsParameterizedProperty)
			state._g4762.Copyright_LorriVik_g3676(lines, index, ref insertIndex);
		// The error handler is prepared for every member except non-parameterized properties,
		// whose accessors prepare it on their Get and Set lines.
		if (!state._g4762.IsProperty || state._g4762.IsParameterizedProperty)
			state._g4757.Initialize(lines, index, ref insertIndex, Copyright_LorriVik_g3781._g3860(lines, index + 1), state._g4762.IsProperty);
		// Overloads for optional parameters are written ahead of the header, except for
		// constructors that chain to another constructor.
		if (state._g4762.ParametersModified && !chainedConstructor)
			state._g4762.CreateOptionalParameterOverloads(line, App._g0, output, Copyright_LorriVik_g3781._g3804(line), overridesBase);
		bool propertyToMethod = false;
		bool renamed = false;
		if (!state._g4762.IsConstructor)
		{
			if (overridesBase)
			{
				ConvertedMethod baseMember = MemberSymbolTable.Instance._g3020;
				if (baseMember != null)
					state._g4762.CreateImplementsWrappers(ref line, output, baseMember.ParameterCount, baseMember.Parameters);
			}
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, _g3907._g4020, 0, true) > -1)
			{
				_g2762._g2785(_g444.NoEquivalentToShadows);
				line = Copyright_LorriVik_g3781._g3830(line, _g3907._g4020 + " ", "", false, true);
			}
			// Non-constructor headers open a brace unless they are native. A constructor's brace
			// is written when its body starts.
			if (attributes._g725.Length == 0)
				openBrace = true;
			// In types implementing the listed collection, comparer or disposable interfaces,
			// instance methods are renamed to their Java counterparts. For example, Count in a
			// collection becomes size, and Count and Values are also flagged as properties turned
			// into methods. Remove is renamed only when the type is not a dictionary.
			if (!state._g4762.IsOperator && !state._g4762.IsConstructor && !state._g4762.IsShared)
			{
				HashSet<_g1198> interfaces = Copyright_LorriVik_g4811._g4600._g4823;
				if (interfaces != null)
				{
					if (interfaces.Contains(_g1198.GenericCollection) || interfaces.Contains(_g1198.NonGenericCollection))
					{
						if (state._g4762.MethodName == "Clear")
						{
							state._g4762._g3669("clear");
							line = Copyright_LorriVik_g3781._g3830(line, "Clear(", "clear(", false, true);
							renamed = true;
						}
						else if (state._g4762.MethodName == "Count")
						{
							state._g4762._g3669("size");
							propertyToMethod = true;
							line = Copyright_LorriVik_g3781._g3830(line, "Count(", "size(", false, true);
							renamed = true;
						}
						else if (state._g4762.MethodName == "Contains")
						{
							state._g4762._g3669("contains");
							line = Copyright_LorriVik_g3781._g3830(line, "Contains(", "contains(", false, true);
							renamed = true;
						}
						else if (!interfaces.Contains(_g1198.GenericDictionary) && !interfaces.Contains(_g1198.NonGenericDictionary) && state._g4762.MethodName == "Remove")
						{
							state._g4762._g3669("remove");
							line = Copyright_LorriVik_g3781._g3830(line, "Remove(", "remove(", false, true);
							renamed = true;
						}
					}
					if (interfaces.Contains(_g1198.GenericList) || interfaces.Contains(_g1198.NonGenericList))
					{
						if (state._g4762.MethodName == "Item")
						{
							state._g4762._g3669("get");
							line = Copyright_LorriVik_g3781._g3830(line, "Item(", "get(", false, true);
							renamed = true;
						}
						else if (state._g4762.MethodName == "setget")
						{
							state._g4762._g3669("set");
							line = Copyright_LorriVik_g3781._g3830(line, "setget(", "set(", false, true);
							renamed = true;
						}
						else if (state._g4762.MethodName == "Insert")
						{
							state._g4762._g3669("add");
							line = Copyright_LorriVik_g3781._g3830(line, "Insert(", "add(", false, true);
							renamed = true;
						}
						else if (state._g4762.MethodName == "RemoveAt")
						{
							state._g4762._g3669("remove");
							line = Copyright_LorriVik_g3781._g3830(line, "RemoveAt(", "remove(", false, true);
							renamed = true;
						}
						else if (state._g4762.MethodName == "IndexOf")
						{
							state._g4762._g3669("indexOf");
							line = Copyright_LorriVik_g3781._g3830(line, "IndexOf(", "indexOf(", false, true);
							renamed = true;
						}
					}
					if (interfaces.Contains(_g1198.GenericDictionary) || interfaces.Contains(_g1198.NonGenericDictionary))
					{
						if (state._g4762.MethodName == "ContainsKey")
						{
							state._g4762._g3669("containsKey");
							line = Copyright_LorriVik_g3781._g3830(line, "ContainsKey(", "containsKey(", false, true);
							renamed = true;
						}
						else if (state._g4762.MethodName == "Values")
						{
							state._g4762._g3669("values");
							propertyToMethod = true;
							line = Copyright_LorriVik_g3781._g3830(line, "Values(", "values(", false, true);
							renamed = true;
						}
					}
					// Generic GetEnumerator is renamed only when JavaArrayBrackets is non-empty.
					// The non-generic form is renamed in any case.
					if (interfaces.Contains(_g1198.GenericEnumerable) && state._g4762.MethodName == "GetEnumerator" && state._g4762.JavaArrayBrackets.Length > 0)
					{
						state._g4762._g3669("iterator");
						line = Copyright_LorriVik_g3781._g3830(line, "GetEnumerator(", "iterator(", false, true);
						renamed = true;
					}
					if (interfaces.Contains(_g1198.NonGenericEnumerable) && state._g4762.MethodName == "GetEnumerator")
					{
						state._g4762._g3669("iterator");
						line = Copyright_LorriVik_g3781._g3830(line, "GetEnumerator(", "iterator(", false, true);
						renamed = true;
					}
					if (interfaces.Contains(_g1198.GenericComparer) || interfaces.Contains(_g1198.NonGenericComparer))
					{
						if (state._g4762.MethodName == "Compare")
						{
							state._g4762._g3669("compare");
							line = Copyright_LorriVik_g3781._g3830(line, "Compare(", "compare(", false, true);
							renamed = true;
						}
					}
					if (interfaces.Contains(_g1198.Comparable) && state._g4762.MethodName == "CompareTo")
					{
						state._g4762._g3669("compareTo");
						line = Copyright_LorriVik_g3781._g3830(line, "CompareTo(", "compareTo(", false, true);
						renamed = true;
					}
					// Only a parameterless Dispose is renamed. It becomes close() and gains
					// "throws java.io.IOException".
					if (interfaces.Contains(_g1198.Disposable) && state._g4762.MethodName == "Dispose" && line.Contains("Dispose()"))
					{
						state._g4762._g3669("close");
						line = Copyright_LorriVik_g3781._g3830(line, "Dispose()", "close()", false, true);
						line = line + " throws java.io.IOException";
						renamed = true;
					}
				}
			}
		}
		// When no interface rename applied, the member may take its base name from the symbol
		// table, and other uses are told about the change.
		if (!renamed && !state._g4762.IsConstructor && !state._g4762.IsOperator && !state._g4762.IsProperty && MemberSymbolTable.Instance.Copyright_LorriVik_g3021(out string baseName, out _g4952 baseKind))
		{
			if (baseKind != _g4952.None)
				MemberSymbolTable.Instance.OnNameChanged(state._g4762.MethodName, baseKind);
			line = Copyright_LorriVik_g3781._g3830(line, state._g4762.MethodName, baseName, false, true);
		}
		// A header with the _g725 attribute text becomes a native declaration. "native" goes after
		// the modifier and "native static" is reordered to "static native". The line is written
		// with ";" and _g2607 adds the API details, then the line is dropped.
		if (attributes._g725.Length > 0)
		{
			string javaModifier = _g4725._g4727(modifier);
			line = Copyright_LorriVik_g3781._g3829(line, javaModifier, javaModifier + " native", false, false, true);
			line = Copyright_LorriVik_g3781._g3830(line, "native static", "static native", false, true);
			_g2762._g2778(output);
			output.Append("\r\n" + line + ";");
			_g1199._g1328(line);
			_g4650.Copyright_LorriVik_g4671(ref line);
			_g2559._g2607(line, attributes._g725, apiDeclarations, output);
			skipLine = true;
			return;
		}
		// A property getter header is rewritten. If the member sets _g3665 and takes no
		// parameters, the header line is dropped.
		if (state._g4762.IsProperty)
		{
			state._g4762.ConvertPropertyGetterHeader(ref line, lines, index, _g4725._g4727(modifier), propertyToMethod, output);
			if (state._g4762._g3665 && !state._g4762.IsParameterizedProperty)
			{
				line = "ignore";
				_g2762._g2778(output);
				attributes._g4695();
				skipLine = true;
				return;
			}
		}
		// The first constructor of a structure gets _g2609 output first. This is guarded by _g4824
		// and followed by _g4825.
		if (state._g4762.IsConstructor && Copyright_LorriVik_g4811._g4600._g2934 > 0 && Copyright_LorriVik_g4811._g4600._g2935 == TypeKind.DotNetStructType && !Copyright_LorriVik_g4811._g4600._g4824)
		{
			_g2559._g2609(output, line);
			Copyright_LorriVik_g4811._g4600._g4825();
		}
		// A shared constructor is reduced to "static" with the line's prefix.
		if (state._g4762.IsConstructor && state._g4762.IsShared)
			line = Copyright_LorriVik_g3781._g3804(line) + "static";
		if (!isFinalizer)
			_g2559.Copyright_LorriVik_g2576(ref line, lines, index, _g4492._g4508(lines, index));
		if (!state._g4762.IsConstructor && !isFinalizer)
		{
			string methodName = state._g4762.MethodName;
			_g974._g989(ref line, ref methodName, state._g4762._g3663);
			state._g4762._g3669(methodName);
		}
	}
	/// <summary>
	/// Opens a constructor's body at its first statement. If that statement chains to a base, own
	/// or MyClass constructor, the call becomes super or this with "()" added when missing, the
	/// brace is written before it, and buffered comment lines follow. When the next code line is a
	/// directive, the brace is deferred through _g3670(true). Otherwise held comments go on the
	/// header line, then the brace and buffered lines.
	/// </summary>
	private static void OpenConstructorBody(ref string line, ConversionState state, List<string> lines, int index, StringBuilder output, ref string trailingComment)
	{
		state._g4762._g3670(false);
		if (_g4380._g4455(line, out int superCall, out int thisCall, out int myClassCall))
		{
			if (superCall > -1)
				line = Copyright_LorriVik_g3781._g3829(line, "super.New", "super", false, false, false);
			else if (thisCall > -1)
				line = Copyright_LorriVik_g3781._g3829(line, "this.New", "this", false, false, false);
			else if (myClassCall > -1)
				line = Copyright_LorriVik_g3781._g3829(line, "MyClass.New", "this", false, false, false);
			if (!Copyright_LorriVik_g911.Copyright_LorriVik_g916(line, ')'))
				line = line + "()";
			int nextIndex = _g3062._g3113(lines, index + 1);
			if (nextIndex > -1 && Copyright_LorriVik_g3781._g3812(lines[nextIndex], 0, '#', true))
				state._g4762._g3670(true);
			else
				output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(state._g4758) + "{");
			output.Append(state._g4779);
			state._g4779 = "";
			return;
		}
		else
		{
			if (state._g4780.Length > 0)
			{
				output.Append(" //" + state._g4780);
				state._g4780 = "";
			}
			if (trailingComment.Length > 0)
			{
				output.Append(" //" + trailingComment);
				trailingComment = "";
			}
			output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(state._g4758) + "{");
			output.Append(state._g4779);
			state._g4779 = "";
		}
	}
	/// <summary>
	/// Handles the first line after an interface header. An Inherits line becomes " extends ..." on
	/// the header line, or on a new line when the previous line is a directive. The line is then
	/// dropped and a blank line after it is marked "ignore". Any other line means the header is
	/// complete: held comments, the brace and buffered lines are written and the pending flag is
	/// cleared.
	/// </summary>
	private static void HandleInterfaceInherits(ref string line, ConversionState state, StringBuilder output, List<string> lines, int index, ref string trailingComment, out bool handled)
	{
		handled = false;
		if (Copyright_LorriVik_g3781._g3812(line, 0, _g3907._g3978, true, false, true))
		{
			if (index + 1 < lines.Count && lines[index + 1].Trim().Length == 0)
				lines[index + 1] = "ignore";
			string baseTypes = Copyright_LorriVik_g3781._g3829(line.Trim(), _g3907._g3978 + " ", "", false, false, true);
			_g4650.Copyright_LorriVik_g4671(ref baseTypes);
			string extendsClause = " extends " + baseTypes;
			if (index > 0 && Copyright_LorriVik_g3781._g3812(lines[index - 1], 0, '#', true))
				output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(line) + extendsClause);
			else
				output.Append(extendsClause);
			line = "ignore";
			handled = true;
			return;
		}
		if (state._g4780.Length > 0)
		{
			output.Append(" //" + state._g4780);
			state._g4780 = "";
		}
		if (trailingComment.Length > 0)
		{
			output.Append(" //" + trailingComment);
			trailingComment = "";
		}
		output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(state._g4758) + "{");
		state._g4772 = false;
		output.Append(state._g4779);
		state._g4779 = "";
	}
	/// <summary>
	/// Handles lines after a class or structure header. Inherits (classes only) appends an extends
	/// clause and records the base type. Implements appends an implements clause, or ", ..." once
	/// one has been written. Both record what they found, drop the line, and mark a following blank
	/// line "ignore". Any other line closes the header, adding java.io.Serializable when that
	/// attribute was seen, and opens the body.
	/// </summary>
	private static void HandleClassInheritance(ref string line, ConversionState state, StringBuilder output, List<string> lines, int index, string trailingComment, _g4693 attributes, out bool handled)
	{
		handled = false;
		if (state._g4770 && Copyright_LorriVik_g3781._g3812(line, 0, _g3907._g3978, true, false, true))
		{
			if (index + 1 < lines.Count && lines[index + 1].Trim().Length == 0)
				lines[index + 1] = "ignore";
			string baseType = Copyright_LorriVik_g3781._g3829(line.Trim(), _g3907._g3978 + " ", "", false, false, true);
			_g4650.Copyright_LorriVik_g4671(ref baseType);
			string extendsClause = " extends " + baseType;
			_g1199._g1252(ref extendsClause);
			state.Copyright_LorriVik_g4761._g814(ref extendsClause);
			if (index > 0 && Copyright_LorriVik_g3781._g3812(lines[index - 1], 0, '#', true))
				output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(line) + extendsClause);
			else
				output.Append(extendsClause);
			if (trailingComment.Length > 0)
				output.Append(" " + _g328._g330 + trailingComment);
			// Base type and its type arguments are recorded only when a type context exists.
			if (Copyright_LorriVik_g4811._g4600._g2934 > 0)
			{
				_g4380._g4468(line, out string baseName, out string typeArguments);
				Copyright_LorriVik_g4811._g4600._g872(baseName, typeArguments);
				Copyright_LorriVik_g4811._g4600._g883(baseName, _g2458._g2467(typeArguments));
				string convertedArguments;
				if (typeArguments.Length > 0)
					convertedArguments = _g2458._g2472(typeArguments);
				else
					convertedArguments = "";
				_g974.Copyright_LorriVik_g986(baseName, convertedArguments);
			}
			line = "ignore";
			handled = true;
			_g2762._g2778(output);
			return;
		}
		if (Copyright_LorriVik_g3781._g3812(line, 0, _g3907._g3975, true, false, true))
		{
			if (index + 1 < lines.Count && lines[index + 1].Trim().Length == 0)
				lines[index + 1] = "ignore";
			string interfaceList = Copyright_LorriVik_g3781._g3829(line.Trim(), _g3907._g3975 + " ", "", false, false, true);
			_g4650.Copyright_LorriVik_g4671(ref interfaceList);
			// Any java. interface other than Closeable, Comparator and Comparable gets a message
			// that its methods will need adjusting.
			if (interfaceList.Contains("java.") && !interfaceList.Contains("java.io.Closeable") && !interfaceList.Contains("java.util.Comparator") && !interfaceList.Contains("java.lang.Comparable"))
				_g2762._g2785(_g444.InterfaceMethodsWillNeedAdjustment);
			string implementsClause;
			if (Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g4826)
				implementsClause = ", " + interfaceList;
			else
				implementsClause = " implements " + interfaceList;
			_g1199._g1252(ref implementsClause);
			state.Copyright_LorriVik_g4761._g814(ref implementsClause);
			if (index > 0 && Copyright_LorriVik_g3781._g3812(lines[index - 1], 0, '#', true))
				output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(line) + implementsClause);
			else
				output.Append(implementsClause);
			if (trailingComment.Length > 0)
				output.Append(" " + _g328._g330 + trailingComment);
			List<string> interfaceNames = new List<string>();
			// Interface names are split on commas and trimmed before they are recorded, so later
			// method renames can look them up.
			foreach (string interfaceName in Copyright_LorriVik_g3781._g3832(interfaceList, ',', false))
				interfaceNames.Add(interfaceName.Trim());
			Copyright_LorriVik_g4811._g4600._g880(interfaceNames);
			_g974._g988(interfaceNames);
			Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g4826 = true;
			line = "ignore";
			handled = true;
			_g2762._g2778(output);
			return;
		}
		else
		{
			if (attributes.Copyright_LorriVik_g721)
			{
				if (Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g4826)
					output.Append(", java.io.Serializable");
				else
					output.Append(" implements java.io.Serializable");
				attributes._g4694(false);
			}
			OpenTypeBody(output, state);
		}
	}

	/// <summary>
	/// Converts an interface method header with a throwaway member object, since interface members
	/// have no body to track. skipRest means the header needs no further conversion.
	/// </summary>
	private static void ConvertInterfaceMethodHeader(ref string line, ConversionState state, StringBuilder output, List<string> lines, ref int insertIndex, List<string> refParameters, bool isFragment, out bool skipRest)
	{
		MethodDeclaration method = new MethodDeclaration();
		method._g3680(ref line, isFragment);
		Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g881(line);
		method.ConvertHeader("", ref line, true, false, Copyright_LorriVik_g4811._g4600._g2935 == TypeKind.DotNetStructType, false, refParameters, null, -1, false, out skipRest);
		Copyright_LorriVik_g4811._g4600._g868();
		if (skipRest)
			return;
		if (refParameters.Count > 0)
			ExtensionMethods.HelperClasses.SetNeeded(_g4710.RefObject);
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, _g3907._g4020, 0, true) > -1)
		{
			_g2762._g2785(_g444.NoEquivalentToShadows);
			line = Copyright_LorriVik_g3781._g3830(line, _g3907._g4020 + " ", "", false, true);
		}
		if (method.HasTypeParameters)
			_g2762._g2785(_g444._g362);
		if (method.IsProperty)
			method.ConvertPropertyDeclaration(ref line, lines, ref insertIndex);
		if (method.ParametersModified)
			method.CreateOptionalParameterOverloads(line, App._g0, output, Copyright_LorriVik_g3781._g3804(line), false);
	}

	/// <summary>
	/// Converts an abstract header like ConvertInterfaceMethodHeader. It also keeps the modifier
	/// and, for members overriding a base, writes implementation wrappers from the base member's
	/// parameters.
	/// </summary>
	private static void ConvertAbstractMethodHeader(ref string line, ConversionState state, StringBuilder output, List<string> lines, ref int insertIndex, string modifier, bool isFragment, List<string> refParameters, out bool skipRest)
	{
		MethodDeclaration method = new MethodDeclaration();
		method._g3680(ref line, isFragment);
		method._g3682(ref line, out bool overridesBase);
		Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g881(line);
		method.ConvertHeader(modifier, ref line, false, false, Copyright_LorriVik_g4811._g4600._g2935 == TypeKind.DotNetStructType, false, refParameters, null, -1, false, out skipRest);
		Copyright_LorriVik_g4811._g4600._g868();
		if (skipRest)
			return;
		if (refParameters.Count > 0)
			ExtensionMethods.HelperClasses.SetNeeded(_g4710.RefObject);
		if (method.HasTypeParameters)
			_g2762._g2785(_g444._g362);
		if (method.IsProperty)
			method.ConvertPropertyDeclaration(ref line, lines, ref insertIndex);
		if (method.ParametersModified)
			method.CreateOptionalParameterOverloads(line, App._g0, output, Copyright_LorriVik_g3781._g3804(line), overridesBase);
		if (overridesBase)
		{
			ConvertedMethod baseMember = MemberSymbolTable.Instance._g3020;
			if (baseMember != null)
				method.CreateImplementsWrappers(ref line, output, baseMember.ParameterCount, baseMember.Parameters);
		}
	}

	/// <summary>
	/// Turns a directive line into a comment line. Before that, it opens a pending type body unless
	/// the directive is #endif, #else or #elif, or the following line is Implements or Inherits. It
	/// opens a constructor body at #if unless the next line chains to another constructor. Then
	/// _g3887 may replace the state. Region lines are dropped when the option asks for removal.
	/// </summary>
	private static void ConvertPreprocessorLine(ref string line, ref ConversionState state, StringBuilder output, List<string> lines, int index, Stack<ConversionState> savedStates, Stack<Copyright_LorriVik_g4811> savedTypes, ref bool needsSemicolon, out bool skipLine)
	{
		skipLine = false;
		needsSemicolon = false;
		string directive = line.Trim();
		bool isRegion = Copyright_LorriVik_g911._g917(directive, "#Region") || Copyright_LorriVik_g911._g917(directive, "#End Region");
		if (!isRegion && !Copyright_LorriVik_g911._g917(directive, "#define"))
			Copyright_LorriVik_g4171._g4225(ref line);
		bool openBody = false;
		if (state._g4770 || state.Copyright_LorriVik_g4771 || state._g4772)
		{
			if (!Copyright_LorriVik_g911._g917(directive, "#endif") && !Copyright_LorriVik_g911._g917(directive, "#else") && !Copyright_LorriVik_g911._g917(directive, "#elif"))
			{
				int nextIndex = _g3062._g3115(lines, index, true);
				if (nextIndex > -1 && !Copyright_LorriVik_g3781._g3812(lines[nextIndex], 0, _g3907._g3975, true, false, true) && !Copyright_LorriVik_g3781._g3812(lines[nextIndex], 0, _g3907._g3978, true, false, true))
				{
					if (state._g4772)
					{
						output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(state._g4758) + "{");
						state._g4772 = false;
					}
					else
						openBody = true;
				}
			}
		}
		if (openBody)
			OpenTypeBody(output, state);
		if (state._g4762.IsConstructor && Copyright_LorriVik_g911._g917(directive, "#if"))
		{
			int nextIndex = _g3062._g3115(lines, index + 1, true);
			if (nextIndex > -1 && !_g4380._g4455(lines[nextIndex]))
			{
				string nextLine = lines[nextIndex];
				string noComment = "";
				OpenConstructorBody(ref nextLine, state, lines, nextIndex, output, ref noComment);
			}
		}
		Copyright_LorriVik_g3871._g3887(directive, lines, index, savedStates, ref state, savedTypes);
		if (isRegion)
		{
			if (Options.DotNetConversion.RegionConversion == RegionDirectiveManagementChoice.RemoveRegion)
			{
				skipLine = true;
				return;
			}
			else if (Options.DotNetConversion.RegionConversion == RegionDirectiveManagementChoice.Keep)
				_g2762._g2785(_g444.NoPreprocessor);
		}
		else if (!Copyright_LorriVik_g911._g917(directive, "#else") && !Copyright_LorriVik_g911._g917(directive, "#elif") && !Copyright_LorriVik_g911._g917(directive, "#endif"))
			_g2762._g2785(_g444.NoPreprocessor);
		// _g2582 picks between the plain comment marker and "///" in front of the directive text.
		if (_g2559._g2582(directive))
			line = Copyright_LorriVik_g3781._g3804(line) + _g328._g330 + directive;
		else
			line = Copyright_LorriVik_g3781._g3804(line) + "///" + directive;
	}

	/// <summary>
	/// Converts a local declaration. A multi-variable line is split first, and tuples are only
	/// reported. A Dim may be taken over by the member through _g3685 or _g3688. A Static local is
	/// moved to class level. done stops the statement chain.
	/// </summary>
	private static void ConvertLocalDeclaration(ref string line, ConversionState state, List<string> lines, int index, ref int insertIndex, List<string> movedStaticLocals, ref bool needsSemicolon, out bool done)
	{
		done = false;
		_g4380._g4408(line, out string modifier, out bool isDim, out bool isStatic, out bool isConst);
		_g4069._g4088(modifier, ref line, out string splitLine);
		if (splitLine.Length > 0)
		{
			insertIndex = insertIndex + 1;
			lines.Insert(insertIndex, splitLine);
		}
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, _g3907._g3912 + " (", 0, true) > -1 || Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, _g3907._g3912 + "(", 0, true) > -1)
		{
			_g2762._g2785(_g444.TupleVariable);
			done = true;
			needsSemicolon = false;
			return;
		}
		if (isDim)
		{
			_g4650.Copyright_LorriVik_g4666(ref line, state, out string variableName, out string variableType, lines, index);
			if (_g4380._g4450(variableName, lines, index))
			{
				state._g4762._g3685(ref line, variableName);
				done = true;
				return;
			}
			else if (_g4380.Copyright_LorriVik_g4451(variableName, lines, index))
			{
				state._g4762._g3688(ref line, variableName, lines, index, variableType, out bool replaced);
				if (replaced)
				{
					done = true;
					return;
				}
			}
		}
		else if (isStatic)
		{
			string fieldLine = line;
			if (state._g4762.MethodName.Length > 0)
			{
				string localName = Copyright_LorriVik_g2486._g2495(fieldLine.Trim().Substring("static".Length), 0);
				state._g4762.AddStaticLocal(localName);
				string fieldName = state._g4762.MethodName + "_" + localName;
				fieldLine = Copyright_LorriVik_g3781._g3829(fieldLine, localName, fieldName, false, false, false);
			}
			string declaration = fieldLine;
			_g4650.Copyright_LorriVik_g4666(ref declaration, state, out string _, out string _, lines, index);
			if (state._g4762.IsShared || Copyright_LorriVik_g4811._g4600._g870)
				fieldLine = Copyright_LorriVik_g3781._g3830(fieldLine, _g3907._g4022, "Private Shared", false, true);
			else
				fieldLine = Copyright_LorriVik_g3781._g3830(fieldLine, _g3907._g4022, "Private", false, true);
			fieldLine = state._g4762._g3649 + fieldLine.TrimStart(new char[] {});
			fieldLine = Copyright_LorriVik_g4786(fieldLine, false, null, false);
			if (!movedStaticLocals.Contains(fieldLine))
				movedStaticLocals.Add(fieldLine);
			_g2762._g2785(_g444.LocalStaticVariableMovedToClassLevel);
			// The local's own line is replaced by the _g339 form of App._g0, with no semicolon.
			line = _g328._g339(App._g0);
			needsSemicolon = false;
			done = true;
			return;
		}
		else if (isConst)
			_g4650.Copyright_LorriVik_g4666(ref line, state, out string _, out string _, lines, index);
	}

	/// <summary>
	/// Writes a type body's opening brace. It clears the pending class and structure flags and the
	/// implements-written flag, writes any held trailing comment, then the brace with the previous
	/// line's prefix, then the buffered comment lines.
	/// </summary>
	private static void OpenTypeBody(StringBuilder output, ConversionState state)
	{
		state._g4770 = false;
		state.Copyright_LorriVik_g4771 = false;
		Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g4826 = false;
		if (state._g4780.Length > 0)
		{
			output.Append(" " + _g328._g330 + state._g4780);
			state._g4780 = "";
		}
		output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(state._g4758) + "{");
		output.Append(state._g4779);
		state._g4779 = "";
	}

	/// <summary>
	/// Converts a Case line. Under a Select written as an if-else chain, _g4237 rewrites it; an
	/// empty result becomes the Select's prefix plus "{". Under a switch, the first Case does not
	/// close a previous case, while later ones set closeCase. Qualifiers of the Select's expression
	/// are stripped from unconverted labels. done stops the statement chain.
	/// </summary>
	private static void ConvertCaseLine(ref string line, ConversionState state, ref bool needsSemicolon, ref bool openBrace, ref bool emitDeferred, ref bool closeCase, out bool done)
	{
		done = false;
		bool caseConverted;
		string selectPrefix;
		if (state._g4764.Count > 0)
			selectPrefix = state._g4764.Peek()._g3739;
		else
			selectPrefix = "";
		if (state._g4764.Count > 0)
		{
			if (state._g4764.Peek()._g3744)
			{
				if (_g2762._g2782(_g444.SelectCase))
					_g2762._g2790();
				Copyright_LorriVik_g4171._g4237(ref line, state._g4764.Peek(), state._g4775, out caseConverted);
				if (line.Length == 0)
				{
					line = state._g4764.Peek()._g3743 + "{";
					needsSemicolon = false;
					done = true;
					return;
				}
				else
				{
					openBrace = true;
					if (!state._g4775)
						emitDeferred = true;
				}
			}
			else
			{
				Copyright_LorriVik_g4171.Copyright_LorriVik_g4206(ref line, state._g4764, out caseConverted);
				if (!state._g4775)
				{
					closeCase = true;
					if (state._g4764.Count > 0 && state._g4764.Peek()._g3745)
						emitDeferred = true;
				}
				if (!caseConverted)
				{
					_g2559._g2572(ref line);
					// Strips the full prefix and then each shorter suffix. For example, prefix
					// "A.B.C" removes "A.B.C.", then "B.C.", then "C.". Java requires enum case
					// labels to be unqualified.
					if (!string.IsNullOrEmpty(selectPrefix))
					{
						line = Copyright_LorriVik_g3781._g3830(line, selectPrefix + ".", "", true, true);
						int dotIndex = -1;
						while ((dotIndex = selectPrefix.IndexOf('.', dotIndex + 1)) > -1)
						{
							if (App._g62)
								return;
							string suffix = selectPrefix.Substring(dotIndex + 1);
							line = Copyright_LorriVik_g3781._g3830(line, suffix + ".", "", true, true);
						}
					}
				}
				if (state._g4764.Count > 0 && state._g4764.Peek()._g3745)
					openBrace = true;
			}
		}
		else
			caseConverted = false;
		// The first Case starts a branch for the tracker. A later Case is reported with whether it
		// was converted.
		if (state._g4778)
		{
			if (state._g4775)
				state.Copyright_LorriVik_g4756._g3727(true);
			else
				state.Copyright_LorriVik_g4756._g4127(caseConverted);
		}
		needsSemicolon = false;
		state._g4775 = false;
		if (caseConverted || !string.IsNullOrEmpty(selectPrefix))
			done = true;
	}

	/// <summary>
	/// Re-reads the attributes on the line. A Serializable flag already set while a class or
	/// structure header is pending is carried over into the new attributes. Attribute text that
	/// _g4396 accepts is reset through _g4695.
	/// </summary>
	private static void ProcessAttributes(ref string line, ConversionState state, ref _g4693 attributes)
	{
		bool keepSerializable;
		if (attributes.Copyright_LorriVik_g721)
		{
			if (state._g4770 || state.Copyright_LorriVik_g4771)
				keepSerializable = true;
			else
				keepSerializable = false;
		}
		else
			keepSerializable = false;
		_g4650._g4274(ref line, out attributes);
		if (keepSerializable)
			attributes._g4694(true);
		if (attributes.Copyright_LorriVik_g726.Length > 0 && _g4380.Copyright_LorriVik_g4396(attributes.Copyright_LorriVik_g726))
			attributes._g4695();
	}

	/// <summary>
	/// Converts a With line. When _g4232 names a temporary, a declaration assigning the With target
	/// to it is written, converted as a fragment, typed "var" when no type is known. The temporary
	/// becomes the pushed target. The line is dropped.
	/// </summary>
	private static void ConvertWithStatement(ref string line, ConversionState state, List<string> lines, int index, StringBuilder output)
	{
		Copyright_LorriVik_g4171._g4232(ref line, state._g4755._g3725, lines, index, output, out string withTarget, out string tempName, out string tempType);
		if (tempName.Length > 0)
		{
			string assignment = tempName + " = " + withTarget;
			assignment = Copyright_LorriVik_g4786(assignment, true, null, false).Trim();
			if (string.IsNullOrEmpty(tempType))
				tempType = "var";
			output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(line) + tempType + " " + assignment);
			withTarget = tempName;
		}
		state.Copyright_LorriVik_g4766.Push(withTarget);
		line = "ignore";
	}

	/// <summary>
	/// Imports each parent of a dotted namespace that is known and outside System. For example,
	/// "Acme.Data.Sql" checks "Acme" and "Acme.Data", each as "import X.*;". A blank line goes
	/// before the first one.
	/// </summary>
	private static void AppendParentPackageImports(StringBuilder output)
	{
		if (Copyright_LorriVik_g4811._g4600._g2948.IndexOf('.') > -1)
		{
			bool first = true;
			int dotIndex = -1;
			while ((dotIndex = Copyright_LorriVik_g4811._g4600._g2948.IndexOf('.', dotIndex + 1)) > -1)
			{
				if (App._g62)
					return;
				string parentPackage = Copyright_LorriVik_g4811._g4600._g2948.Substring(0, dotIndex);
				if (VBToJavaConverter.NamespaceImports.IsKnownNamespace(parentPackage) && !Copyright_LorriVik_g911._g917(parentPackage, "System.") && parentPackage != "System")
				{
					if (first)
					{
						first = false;
						output.Append("\r\n");
					}
					output.Append("import " + parentPackage + ".*;\r\n");
					VBToJavaConverter.NamespaceImports.AddImport(ref parentPackage, false, out bool _, out bool _, out bool _, out string _);
				}
			}
		}
	}

	/// <summary>
	/// Writes the collected Imports lines after a blank line. The list is not cleared, so a later
	/// package statement repeats them.
	/// </summary>
	private static void AppendCollectedImports(StringBuilder output, ConversionState state)
	{
		if (state._g4769.Count > 0)
		{
			output.Append("\r\n");
			foreach (string importLine in state._g4769)
				output.Append(importLine + "\r\n");
		}
	}

	/// <summary>
	/// Handles a Namespace line. "Global." names drop that prefix, and a bare Global changes
	/// nothing else. Once a type has been declared in the file, a namespace followed by more code
	/// writes its own package line and imports in place. Otherwise the name is pushed to become
	/// part of the file's package.
	/// </summary>
	private static void ConvertNamespaceStatement(ref string line, List<string> lines, int index, StringBuilder output, ConversionState state)
	{
		string namespaceName = _g4380._g4459(line);
		if (Copyright_LorriVik_g911._g917(namespaceName, "Global.") || namespaceName == "Global")
		{
			if (_g4829._g4600._g608.Length > 0)
				Copyright_LorriVik_g4811._g4600._g2940();
			state._g4784 = true;
			if (Copyright_LorriVik_g911._g917(namespaceName, "Global."))
				namespaceName = namespaceName.Substring("Global.".Length);
			else if (namespaceName == "Global")
				return;
		}
		Copyright_LorriVik_g4811._g4600._g2939(namespaceName);
		if (Options.JavaConversion.LowercasePackageNames)
			_g2499._g2508(Copyright_LorriVik_g4811._g4600._g2948);
		if (state._g4783)
		{
			int nextIndex = _g3062._g3115(lines, index + 1, true);
			if (nextIndex > -1 && !Copyright_LorriVik_g3781._g3812(lines[nextIndex], 0, _g3907.Copyright_LorriVik_g3991, true, false, true))
			{
				if (!Copyright_LorriVik_g911._g919(output.ToString(), "\r\n"))
					output.Append("\r\n");
				if (App.Copyright_LorriVik_g6 && Options.JavaConversion.FilePerType)
				{
					_g2762._g2785(_g444.FollowingPackageShouldBeSavedToSeparateFile);
					_g2762._g2778(output);
				}
				output.Append("\r\npackage " + Copyright_LorriVik_g4811._g4600._g2948 + ";\r\n");
				AppendParentPackageImports(output);
				AppendCollectedImports(output, state);
			}
		}
		else
		{
			AppendParentPackageImports(output);
			state._g4767.Push(namespaceName);
		}
	}

	/// <summary>
	/// Handles an Imports line. Aliases are recorded in the type or namespace map, keeping the
	/// first mapping. System, System. and Microsoft. imports are dropped, as are lines _g4662 marks
	/// for removal. Other imports are kept on the line and also collected with ";" for package
	/// statements written later.
	/// </summary>
	private static void ConvertImportsStatement(ref string line, ConversionState state, ref bool needsSemicolon, out bool handled)
	{
		handled = false;
		_g4650._g4662(ref line, out bool removeLine, out string importedNamespace, out string alias, out bool isTypeAlias);
		if (alias.Length > 0)
		{
			if (isTypeAlias)
			{
				if (!state._g4759.ContainsKey(alias))
					state._g4759.Add(alias, importedNamespace);
			}
			else
			{
				if (!state._g4760.ContainsKey(alias))
					state._g4760.Add(alias, importedNamespace);
				if (removeLine)
				{
					line = "ignore";
					handled = true;
					return;
				}
			}
		}
		if (importedNamespace == "System" || Copyright_LorriVik_g911._g917(importedNamespace, "System.") || Copyright_LorriVik_g911._g917(importedNamespace, "Microsoft."))
		{
			handled = true;
			return;
		}
		if (removeLine)
		{
			line = "ignore";
			handled = true;
			return;
		}
		if (Copyright_LorriVik_g3781._g3812(line, 0, _g328._g330, true, true, true))
			needsSemicolon = false;
		if (!Copyright_LorriVik_g3781._g3812(line, 0, _g328._g330, true, true, true))
			state._g4769.Add(line.TrimStart(new char[] {}) + ";");
	}

	/// <summary>
	/// Starts a structure. It sets the pending structure-header flag, reports that user value types
	/// have no equivalent, and registers the type with its type parameters as a structure.
	/// </summary>
	private static void ConvertStructureHeader(ref string line, ConversionState state, string modifier, ref bool needsSemicolon)
	{
		if (!state._g4784)
			state._g4783 = true;
		state.Copyright_LorriVik_g4771 = true;
		_g2762._g2785(_g444.NoUserDefinedValueTypes);
		string typeName = _g4380._g4423(line);
		List<string> typeParameters;
		Dictionary<string, List<string>> constraints;
		_g2458.Copyright_LorriVik_g2481(line, out typeParameters, out constraints);
		int typeParameterCount;
		if (typeParameters != null)
			typeParameterCount = typeParameters.Count;
		else
			typeParameterCount = 0;
		_g4650._g4672(typeName, modifier, ref line);
		needsSemicolon = false;
		Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g4821(typeName, typeParameters, constraints, TypeKind.DotNetStructType, typeParameterCount, false, true, Copyright_LorriVik_g3781._g3804(line), new HashSet<_g437>());
	}

	/// <summary>
	/// Starts a class or module. It sets the pending class-header flag, qualifies the name with any
	/// outer type, and registers it with the interfaces the symbol table knows for that name. A
	/// module is registered with its module flag set.
	/// </summary>
	private static void ConvertClassOrModuleHeader(ref string line, DeclarationLineType lineKind, ConversionState state, string modifier, ref bool needsSemicolon)
	{
		if (!state._g4784)
			state._g4783 = true;
		state._g4770 = true;
		string typeName;
		if (lineKind == DeclarationLineType.ClassHeader)
			typeName = _g4380._g4448(line);
		else
			typeName = _g4380._g4449(line);
		List<string> typeParameters;
		Dictionary<string, List<string>> constraints;
		_g2458.Copyright_LorriVik_g2481(line, out typeParameters, out constraints);
		int typeParameterCount;
		if (typeParameters != null)
			typeParameterCount = typeParameters.Count;
		else
			typeParameterCount = 0;
		_g4650._g4673(typeName, lineKind, modifier, ref line, out bool isAbstract);
		string outerName = Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g2951;
		string qualifiedName;
		if (outerName.Length == 0)
			qualifiedName = typeName;
		else
			qualifiedName = outerName + "." + typeName;
		HashSet<_g437> knownInterfaces = new HashSet<_g437>();
		MemberSymbolTable.Instance.Copyright_LorriVik_g2996(qualifiedName, typeParameterCount, knownInterfaces);
		Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g4821(typeName, typeParameters, constraints, TypeKind.ClassType, typeParameterCount, lineKind == DeclarationLineType.ModuleHeader, isAbstract, Copyright_LorriVik_g3781._g3804(line), knownInterfaces);
		_g974.Copyright_LorriVik_g986(typeName, _g2458._g2459(typeParameters));
		needsSemicolon = false;
	}

	/// <summary>
	/// Starts an interface. It sets the pending interface-header flag and registers the type with
	/// its type parameters.
	/// </summary>
	private static void ConvertInterfaceHeader(ref string line, ConversionState state, string modifier, ref bool needsSemicolon)
	{
		if (!state._g4784)
			state._g4783 = true;
		state._g4772 = true;
		string typeName = _g4380._g4424(line);
		List<string> typeParameters;
		Dictionary<string, List<string>> constraints;
		_g2458.Copyright_LorriVik_g2481(line, out typeParameters, out constraints);
		int typeParameterCount;
		if (typeParameters != null)
			typeParameterCount = typeParameters.Count;
		else
			typeParameterCount = 0;
		_g4650._g4674(typeName, modifier, ref line);
		Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g4821(typeName, typeParameters, constraints, TypeKind.InterfaceType, typeParameterCount, false, false, Copyright_LorriVik_g3781._g3804(line), new HashSet<_g437>());
		needsSemicolon = false;
	}

	/// <summary>
	/// Rewrites block keywords such as End If, Else, Exit, End Sub, Get, Set and Try. It sets the
	/// caller's flags for braces, semicolons, ended blocks and ended members or types. handled is
	/// false only when _g4466 finds no keyword. skipLine drops the line after this method has
	/// written what it needs or marked it "ignore".
	/// </summary>
	private static void ConvertBlockKeyword(ref string line, ConversionState state, out bool handled, out bool skipLine, StringBuilder output, List<string> lines, int index, ref int insertIndex, out bool methodEnded, out bool classEnded, out bool structureEnded, out bool interfaceEnded, ref bool needsSemicolon, ref bool openBrace, ref bool emitDeferred, ref VBBlockType endedBlock, ref bool closeSelect, List<string> refParameters, Dictionary<string, int> localCounters, HashSet<string> apiDeclarations, _g4693 attributes)
	{
		skipLine = false;
		methodEnded = false;
		classEnded = false;
		structureEnded = false;
		interfaceEnded = false;
		VBKeywordStatement keyword = _g4380.Copyright_LorriVik_g4466(line, state._g4773);
		if (keyword == VBKeywordStatement.None)
		{
			handled = false;
			return;
		}
		handled = true;
		switch (keyword)
		{
			case VBKeywordStatement.ExitFunction:
			case VBKeywordStatement.ExitOperator:
			case VBKeywordStatement.ExitProperty:
			case VBKeywordStatement.ExitSub:
			case VBKeywordStatement.Return:
				// Exit and Return become "yield break" when the top _g4768 entry has _g3737 set.
				// Otherwise the member converts them, reading NextLine and the other state
				// properties.
				if (state._g4768.Count > 0 && state._g4768.Peek()._g3737)
					line = Copyright_LorriVik_g3781._g3804(line) + "yield break";
				else
					state._g4762.ConvertExitStatement(ref line, state);
				break;
			// End If closes the brace, ends the IfBlock and tells the tracker a branch has closed.
			case VBKeywordStatement.EndIf:
				needsSemicolon = false;
				line = Copyright_LorriVik_g3781._g3804(line) + "}";
				endedBlock = VBBlockType.IfBlock;
				state._g4755._g3728();
				if (state._g4778)
					state.Copyright_LorriVik_g4756._g4128();
				break;
			// Else becomes "else" with a new brace at the same depth. While tracking is on, the
			// tracker is told a new branch has started.
			case VBKeywordStatement.Else:
				line = Copyright_LorriVik_g3781._g3804(line) + "else";
				openBrace = true;
				emitDeferred = true;
				needsSemicolon = false;
				state._g4755._g3728();
				state._g4755._g3727();
				if (state._g4778)
					state.Copyright_LorriVik_g4756._g4127(true);
				break;
			case VBKeywordStatement.EndClass:
				classEnded = true;
				needsSemicolon = false;
				apiDeclarations.Clear();
				break;
			case VBKeywordStatement.EndStructure:
				structureEnded = true;
				needsSemicolon = false;
				break;
			case VBKeywordStatement.EndInterface:
				interfaceEnded = true;
				needsSemicolon = false;
				break;
			case VBKeywordStatement.EndEnum:
				needsSemicolon = false;
				line = Copyright_LorriVik_g3781._g3804(line) + "}";
				state._g4774 = false;
				state._g4782.CompleteEnum(line, output);
				break;
			case VBKeywordStatement.EndModule:
				classEnded = true;
				needsSemicolon = false;
				line = Copyright_LorriVik_g3781._g3804(line) + "}";
				break;
			// End Namespace pops the namespace. If a namespace is still open and more code follows
			// that is not another Namespace or _g3942 line, a package statement for it is written
			// with its imports. The line is always dropped. Leaving Global at depth zero restores
			// the root namespace.
			case VBKeywordStatement.EndNamespace:
				needsSemicolon = false;
				line = Copyright_LorriVik_g3781._g3804(line) + "}";
				Copyright_LorriVik_g4811._g4600._g2940();
				if (Copyright_LorriVik_g4811._g4600._g2948.Length > 0)
				{
					int nextIndex = _g3062._g3115(lines, index + 1, true);
					if (nextIndex > -1 && !Copyright_LorriVik_g3781._g3812(lines[nextIndex], 0, _g3907._g3942, true, false, true) && !Copyright_LorriVik_g3781._g3812(lines[nextIndex], 0, _g3907.Copyright_LorriVik_g3991, true, false, true))
					{
						if (!Copyright_LorriVik_g911._g919(output.ToString(), "\r\n"))
							output.Append("\r\n");
						output.Append("\r\npackage " + Copyright_LorriVik_g4811._g4600._g2948 + ";");
						if (index + 1 < lines.Count && lines[index + 1].Trim().Length > 0)
							output.Append("\r\n");
						AppendParentPackageImports(output);
						AppendCollectedImports(output, state);
					}
				}
				skipLine = true;
				if (state._g4784 && Copyright_LorriVik_g4811._g4600._g2938 == 0)
				{
					state._g4784 = false;
					if (_g4829._g4600._g608.Length > 0)
						Copyright_LorriVik_g4811._g4600._g2939(_g4829._g4600._g608);
				}
				break;
			// A member end closes the body and resets per-member context: error handler, ref
			// parameters and local counters. A native member ends silently. A constructor with an
			// empty body still gets its brace. A non-parameterized property is dropped once its
			// setter lines are queued. A function or operator lets _g3675 add final return code.
			case VBKeywordStatement.EndCustomEvent:
			case VBKeywordStatement.EndFunction:
			case VBKeywordStatement.EndOperator:
			case VBKeywordStatement.EndProperty:
			case VBKeywordStatement.EndSub:
				methodEnded = true;
				needsSemicolon = false;
				line = Copyright_LorriVik_g3781._g3804(line) + "}";
				state._g4757.Reset();
				_g990._g993();
				state.Copyright_LorriVik_g4776 = 0;
				state._g4777 = 0;
				refParameters.Clear();
				localCounters.Clear();
				Copyright_LorriVik_g4811._g4600._g868();
				if (attributes._g725.Length > 0)
				{
					line = "ignore";
					attributes.Copyright_LorriVik_g4696();
					state._g4773 = false;
					skipLine = true;
					break;
				}
				if (state._g4762.IsConstructor)
				{
					state._g4762._g3670(false);
					if (state._g4780.Length > 0)
					{
						output.Append(" " + _g328._g330 + state._g4780);
						state._g4780 = "";
					}
					output.Append("\r\n" + Copyright_LorriVik_g3781._g3804(state._g4758) + "{");
					output.Append(state._g4779);
					state._g4779 = "";
				}
				if (state._g4762.IsProperty)
				{
					state._g4762.InsertSetterDeclaration(lines, ref insertIndex, false);
					state._g4773 = false;
					if (!state._g4762.IsParameterizedProperty)
					{
						state._g4762 = new MethodDeclaration();
						line = "ignore";
						skipLine = true;
						break;
					}
				}
				if (state._g4762.IsFunction && keyword == VBKeywordStatement.EndFunction || state._g4762.IsOperator && keyword == VBKeywordStatement.EndOperator)
					state._g4762._g3675(state, Copyright_LorriVik_g3781._g3804(line), output);
				break;
			// Get and Set start an accessor body with member-body mode and a fresh depth. The
			// error handler is prepared unless _g3666 is set. Modifiers before Get or Set are
			// mapped through _g4727.
			case VBKeywordStatement.Get:
			case VBKeywordStatement.Set:
				state._g4773 = true;
				state._g4755.Copyright_LorriVik_g3726();
				if (!state._g4762.Copyright_LorriVik_g3666)
					state._g4757.Initialize(lines, index, ref insertIndex, Copyright_LorriVik_g3781._g3860(lines, index + 1), state._g4762.IsProperty);
				if (keyword == VBKeywordStatement.Get)
				{
					string trimmed = line.Trim();
					if (trimmed == _g3907._g3972)
						line = Copyright_LorriVik_g3781._g3804(line) + "get";
					else
					{
						string accessorModifier = _g4380._g4445(trimmed);
						if (accessorModifier.Length > 0 && Copyright_LorriVik_g3781._g3812(trimmed, 0, accessorModifier + " " + _g3907._g3972, false, false, true))
						{
							line = Copyright_LorriVik_g3781._g3829(line, accessorModifier, _g4725._g4727(accessorModifier), false, false, false);
							line = Copyright_LorriVik_g3781._g3829(line, _g3907._g3972, "get", false, false, true);
						}
					}
					openBrace = true;
					needsSemicolon = false;
					state._g4762._g3673(Copyright_LorriVik_g3781._g3804(line).Length);
					state._g4762.Copyright_LorriVik_g3676(lines, index, ref insertIndex);
					if (state._g4762._g3652.Length > 0)
					{
						insertIndex = insertIndex + 1;
						lines.Insert(insertIndex, Copyright_LorriVik_g3871._g3883 + state._g4762._g3652);
					}
					// A Get with no yield below it starts return tracking with a fresh tracker.
					if (!_g4492._g458(lines, _g3907._g4039, Scope.Local, index, false, true, out int _, ""))
					{
						state._g4778 = true;
						state.Copyright_LorriVik_g4756 = new Copyright_LorriVik_g4121();
					}
				}
				else if (keyword == VBKeywordStatement.Set)
				{
					string trimmed = line.Trim();
					if (Copyright_LorriVik_g3781._g3812(trimmed, 0, _g3907.Copyright_LorriVik_g4011 + " " + _g3907._g4019, false, false, true))
						line = Copyright_LorriVik_g3781._g3829(line, _g3907.Copyright_LorriVik_g4011, "public", false, false, true);
					else
					{
						string accessorModifier = _g4380._g4445(trimmed);
						if (accessorModifier.Length > 0 && Copyright_LorriVik_g3781._g3812(trimmed, 0, accessorModifier + " " + _g3907._g4019, false, false, true))
							line = Copyright_LorriVik_g3781._g3829(line, accessorModifier, _g4725._g4727(accessorModifier), false, false, false);
					}
					// The setter's parameter list is read before the line is cut right after the
					// Set keyword. "value" is then declared as a local with the property's type.
					string setterParameters = GetSetterParameters(line);
					int setIndex = Copyright_LorriVik_g3781._g3835(line, _g3907._g4019, 0, false, true);
					line = line.Substring(0, setIndex + _g3907._g4019.Length);
					line = Copyright_LorriVik_g3781._g3829(line, _g3907._g4019, "set", false, false, true);
					openBrace = true;
					needsSemicolon = false;
					state._g4762.Copyright_LorriVik_g3671(Copyright_LorriVik_g3781._g3804(line).Length, _g4380._g4445(App._g0), setterParameters);
					MemberSymbolTable.Instance.AddLocalVariable("value", state._g4755._g3725, state._g4762.JavaArrayBrackets, state._g4762.GenericArguments, false, state._g4762.VbReturnType, false, false, _g1380.None);
				}
				// In a property, accessor lines are dropped and no brace is written, since the
				// property's own conversion produces them.
				if (state._g4762.IsProperty)
				{
					openBrace = false;
					line = "ignore";
					skipLine = true;
				}
				break;
			// End Get and End Set close the accessor. End Get lets _g3675 add final return code
			// when _g3656 is set. A property's End Set, or any end in a parameterized property, is
			// dropped without a brace.
			case VBKeywordStatement.EndGet:
			case VBKeywordStatement.EndSet:
				needsSemicolon = false;
				line = Copyright_LorriVik_g3781._g3804(line) + "}";
				state._g4757.Reset();
				if (keyword == VBKeywordStatement.EndGet)
				{
					if (state._g4762.Copyright_LorriVik_g3656)
						state._g4762._g3675(state, Copyright_LorriVik_g3781._g3804(line), output);
					state._g4762._g3674();
				}
				else if (keyword == VBKeywordStatement.EndSet)
					state._g4762._g3672();
				if (state._g4762.IsProperty && (keyword == VBKeywordStatement.EndSet || state._g4762.IsParameterizedProperty))
				{
					openBrace = false;
					line = "ignore";
					skipLine = true;
				}
				break;
			case VBKeywordStatement.EndAddHandler:
			case VBKeywordStatement.EndRemoveHandler:
				needsSemicolon = false;
				line = Copyright_LorriVik_g3781._g3804(line) + "}";
				break;
			// A bare End statement becomes "System.exit(0)".
			case VBKeywordStatement.End:
				line = Copyright_LorriVik_g3781._g3804(line) + "System.exit(0)";
				break;
			// End Try tells the tracker a branch has closed when tracking is on, or when the Try's
			// Finally had suspended tracking. Then it ends the TryBlock.
			case VBKeywordStatement.EndTry:
				needsSemicolon = false;
				line = Copyright_LorriVik_g3781._g3804(line) + "}";
				state._g4755._g3728();
				if (state._g4778)
					state.Copyright_LorriVik_g4756._g4128();
				else if (state._g4765.Count > 0)
				{
					_g3697 tryBlock = state._g4765[state._g4765.Count - 1];
					if (tryBlock._g3705 && tryBlock.Copyright_LorriVik_g3706)
						state.Copyright_LorriVik_g4756._g4128();
				}
				endedBlock = VBBlockType.TryBlock;
				break;
			case VBKeywordStatement.EndWhile:
				needsSemicolon = false;
				line = Copyright_LorriVik_g3781._g3804(line) + "}";
				state._g4755._g3728();
				endedBlock = VBBlockType.WhileBlock;
				break;
			// Exit For, Do, While and Try become "break" unless _g4278 rewrites them differently.
			case VBKeywordStatement.ExitFor:
				if (!Copyright_LorriVik_g4171._g4278(ref line, state, VBBlockType.ForBlock, _g3907._g3959))
					line = Copyright_LorriVik_g3781._g3804(line) + "break";
				break;
			case VBKeywordStatement.ExitDo:
				if (!Copyright_LorriVik_g4171._g4278(ref line, state, VBBlockType.DoBlock, _g3907._g3958))
					line = Copyright_LorriVik_g3781._g3804(line) + "break";
				break;
			case VBKeywordStatement.ExitWhile:
				if (!Copyright_LorriVik_g4171._g4278(ref line, state, VBBlockType.WhileBlock, _g3907.Copyright_LorriVik_g3966))
					line = Copyright_LorriVik_g3781._g3804(line) + "break";
				break;
			case VBKeywordStatement.ExitTry:
				if (!Copyright_LorriVik_g4171._g4278(ref line, state, VBBlockType.TryBlock, _g3907._g3965))
					line = Copyright_LorriVik_g3781._g3804(line) + "break";
				break;
			// Under an if-else Select, an Exit Select right before the next Case, _g3916 or _g3945
			// line is dropped. Any other one is reported for manual conversion. Under a switch it
			// becomes "break".
			case VBKeywordStatement.ExitSelect:
				if (state._g4764.Count > 0 && state._g4764.Peek()._g3744)
				{
					int nextIndex = _g3062._g3115(lines, index + 1, true);
					if (nextIndex > -1)
					{
						if (Copyright_LorriVik_g3781._g3812(lines[nextIndex], 0, _g3907._g3915, true, false, true) || Copyright_LorriVik_g3781._g3812(lines[nextIndex], 0, _g3907.Copyright_LorriVik_g3916, true, false, true) || Copyright_LorriVik_g3781._g3812(lines[nextIndex], 0, _g3907._g3945, true, false, true))
						{
							skipLine = true;
							return;
						}
					}
					_g2762._g2785(_g444.ExitSelectMustBeManuallyConverted);
					break;
				}
				if (!Copyright_LorriVik_g4171._g4278(ref line, state, VBBlockType.SelectBlock, _g3907._g3963))
					line = Copyright_LorriVik_g3781._g3829(line, _g3907._g3963, "break", false, false, true);
				break;
			case VBKeywordStatement.ContinueFor:
				if (!Copyright_LorriVik_g4171._g4279(ref line, state, VBBlockType.ForBlock, _g3907.Copyright_LorriVik_g3921))
					line = Copyright_LorriVik_g3781._g3804(line) + "continue";
				break;
			case VBKeywordStatement.ContinueDo:
				if (!Copyright_LorriVik_g4171._g4279(ref line, state, VBBlockType.DoBlock, _g3907._g3920))
					line = Copyright_LorriVik_g3781._g3804(line) + "continue";
				break;
			case VBKeywordStatement.ContinueWhile:
				if (!Copyright_LorriVik_g4171._g4279(ref line, state, VBBlockType.WhileBlock, _g3907._g3922))
					line = Copyright_LorriVik_g3781._g3804(line) + "continue";
				break;
			case VBKeywordStatement.Stop:
				break;
			case VBKeywordStatement.Resume:
				_g2762._g2785(_g444.ResumeStatementNotConverted);
				needsSemicolon = false;
				break;
			case VBKeywordStatement.ResumeNext:
				_g2762._g2785(_g444.ResumeNextStatementNotConverted);
				needsSemicolon = false;
				break;
			case VBKeywordStatement.OnErrorResumeNext:
				_g2762._g2785(_g444.OnErrorResumeNextStatementNotConverted);
				needsSemicolon = false;
				break;
			case VBKeywordStatement.OnErrorGotoMinusOne:
				_g2762._g2785(_g444.OnErrorGotoNegativeOneNotConverted);
				needsSemicolon = false;
				break;
			// End Select closes the brace and pops the Select. Unless the top entry has its third
			// flag set, the depth and tracker are closed and a switch gets closing text. An entry
			// with _g3745 also sets emitDeferred.
			case VBKeywordStatement.EndSelect:
				needsSemicolon = false;
				line = Copyright_LorriVik_g3781._g3804(line) + "}";
				endedBlock = VBBlockType.SelectBlock;
				if (state._g4764.Count > 0)
				{
					if (!state._g4764.Peek().Copyright_LorriVik_g3746)
					{
						state._g4755._g3728();
						if (state._g4778)
							state.Copyright_LorriVik_g4756._g4128();
					}
					if (!state._g4764.Peek()._g3744)
					{
						if (!state._g4764.Peek().Copyright_LorriVik_g3746)
							closeSelect = true;
						if (state._g4764.Peek()._g3745)
							emitDeferred = true;
					}
					state._g4764.Pop();
				}
				break;
			case VBKeywordStatement.EndUsing:
				needsSemicolon = false;
				line = Copyright_LorriVik_g3781._g3804(line) + "}";
				state._g4755._g3728();
				endedBlock = VBBlockType.UsingBlock;
				break;
			// End With pops its target, if any, and is dropped, since With added no braces.
			case VBKeywordStatement.EndWith:
				if (state.Copyright_LorriVik_g4766.Count > 0)
					state.Copyright_LorriVik_g4766.Pop();
				line = "ignore";
				skipLine = true;
				break;
			case VBKeywordStatement.EndSyncLock:
				line = Copyright_LorriVik_g3781._g3804(line) + "}";
				needsSemicolon = false;
				endedBlock = VBBlockType.SyncLockBlock;
				break;
			// Try opens a brace, enters member-body mode, pushes a TryBlock, and starts a branch
			// for the tracker.
			case VBKeywordStatement.Try:
				line = Copyright_LorriVik_g3781._g3804(line) + "try";
				openBrace = true;
				needsSemicolon = false;
				state._g4773 = true;
				state._g4755._g3727();
				if (state._g4778)
					state.Copyright_LorriVik_g4756._g3727(false);
				state._g4765.Add(new _g3697(VBBlockType.TryBlock));
				break;
			// Finally hands the tracking flag to the Try block through _g3707 and turns tracking
			// off. It is turned back on when that block closes.
			case VBKeywordStatement.Finally:
				line = Copyright_LorriVik_g3781._g3804(line) + "finally";
				emitDeferred = true;
				openBrace = true;
				needsSemicolon = false;
				if (state._g4765.Count > 0)
					state._g4765[state._g4765.Count - 1]._g3707(state._g4778);
				state._g4778 = false;
				state._g4755._g3728();
				state._g4755._g3727();
				break;
		}
	}

	/// <summary>
	/// Reports unresolved named arguments once per line: the first ":=" found inside round brackets
	/// raises the message and stops the scan.
	/// </summary>
	private static void CheckNamedArguments(string line)
	{
		int position = -1;
		while ((position = Copyright_LorriVik_g3781._g3835(line, ":=", position + 1, false, true)) > -1)
		{
			if (App._g62)
				return;
			if (_g373._g380(line, position, BracketType.Round) != -1)
			{
				_g2762._g2785(_g444.CouldNotResolveNamedParameters);
				return;
			}
		}
	}

	/// <summary>
	/// Returns the text _g4392 reads from the bracketed part starting at the first '(', or "" when
	/// the line has none.
	/// </summary>
	private static string GetSetterParameters(string line)
	{
		int openParen = line.IndexOf('(');
		if (openParen > -1)
			return _g4380._g4392(_g373._g378(line, openParen));
		return "";
	}
}
