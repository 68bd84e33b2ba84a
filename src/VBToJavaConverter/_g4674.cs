/*
 * Converts VB source text to Java one line at a time. _g4707 classifies each source line, rewrites
 * it in place through a long chain of helper calls and appends it to a StringBuilder. _g4708 is a
 * separate line pass, traced as the final pass, that normalises modifiers, literal suffixes,
 * comments and layout. All per-file conversion memory lives in one _g4675 instance that the
 * private helpers read and mutate, while _g4730._g4458 carries the shared type and namespace
 * scope. Any step can drop a line by setting it to the sentinel "ignore", helpers may insert
 * generated lines after the current one for the loop to process next, and _g4707 calls itself in
 * fragment mode to convert single generated lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace VBToJavaConverter
{
    internal static class _g4674
    {
        /// <summary>
        /// Writes the opening brace of a class or structure whose header line is already in the
        /// output, and clears the flags that kept the header open. It is reached once no further
        /// clause can be appended to the header: from HandleInheritsImplements on the first other
        /// line, from ConvertPreprocessorLine when a directive comes first, and from the main loop
        /// when the type ends with its header still open.
        /// </summary>
        private static void OpenClassBody(System.Text.StringBuilder output, _g4674._g4675 state)
        {
            // Clearing these two flags ends header-pending mode. The main loop then stops
            // buffering comment and blank lines into _g4700 and stops routing lines to
            // HandleInheritsImplements.
            state.Copyright_LorriVik_g4691 = false;
            state._g4692 = false;
            // HandleInheritsImplements reads this flag to join further interfaces with ", "
            // instead of starting " implements ". Clearing it here keeps the next type's first
            // clause from beginning with a comma.
            _g4730._g4458._g4749 = false;

            // The header line's trailing comment was held back so that inherits and implements
            // clauses could still be appended to the header text. It now goes at the end of that
            // text, before the brace.
            if (state.Copyright_LorriVik_g4701.Length > 0)
            {
                output.Append(" " + App._g9 + state.Copyright_LorriVik_g4701);
                state.Copyright_LorriVik_g4701 = "";
            }

            // The brace takes the indentation of _g4679, which the main loop sets from the last
            // code line. Normally that is the header line itself.
            output.Append("\r\n" + _g3670._g3689(state._g4679) + "{");
            // Comment and blank lines buffered while the header was open are written after the
            // brace. That places them inside the body rather than between the header and its
            // brace.
            output.Append(state._g4700);
            state._g4700 = "";
        }

        /// <summary>
        /// Mutable conversion state for one file or fragment. _g4707 creates it, or reuses the
        /// instance passed in for a fragment, and hands it to every helper in this class. The _g602
        /// property returns the copy that TrackConditionalState pushes at #if and restores at #else
        /// or #elif.
        /// </summary>
        internal class _g4675
        {
            /// <summary>
            /// Helper object used across blocks: _g3559 is called wherever a block opens,
            /// _g3560(null) wherever one closes, and _g3558 at method and accessor headers. Its
            /// _g3557 value is handed to the For and With converters.
            /// </summary>
            public Copyright_LorriVik_g3556 Copyright_LorriVik_g4676 = new Copyright_LorriVik_g3556();
            /// <summary>
            /// These three flags are set at the end of the iteration that emitted a class,
            /// structure or interface header. They stay set until that header's opening brace is
            /// written. While any of them is on, comment and blank lines are buffered and inherits
            /// or implements lines are appended to the header.
            /// </summary>
            public bool Copyright_LorriVik_g4691;
            public bool _g4692;
            public bool _g4693;

            /// <summary>
            /// Set by a method header, Try, an accessor or any ordinary statement line, and cleared
            /// at the end of a method or type. While it is set, member-type detection is skipped
            /// and every line is classified as a plain statement. A new state takes its value from
            /// the insideMethod argument.
            /// </summary>
            public bool _g4694;
            /// <summary>
            /// Set by an enum header and cleared by the enum's end keyword. While it is on,
            /// non-empty lines go to the enum converter _g4703 and never receive the statement
            /// semicolon.
            /// </summary>
            public bool _g4695;
            /// <summary>
            /// Set by a Select line and cleared by every Case line. ConvertCaseLine reads it to
            /// tell the first case from the later ones.
            /// </summary>
            public bool Copyright_LorriVik_g4696;
            /// <summary>
            /// Two counters passed by reference to the exit and continue helpers of _g4039. Both
            /// are reset to zero at the end of each method.
            /// </summary>
            public int _g4697;
            public int _g4698;
            /// <summary>
            /// While this flag is set, _g4677 receives block and branch calls. ConvertMethodHeader
            /// and the Get accessor switch it on when the yield search over the member returns
            /// false. Finally saves and clears it, and closing the try entry can switch it back on.
            /// </summary>
            public bool _g4699;

            /// <summary>
            /// Replaced with a new instance each time _g4699 is switched on. Calls on it are
            /// guarded by _g4699 throughout this class.
            /// </summary>
            public _g3990 _g4677 = new _g3990();
            /// <summary>
            /// On Error GoTo tracker. It sees every full-file line through _g4162, is started at
            /// method and accessor headers by _g4158 and stopped at their end lines by _g4159. It
            /// also gets label lines and On Error GoTo lines.
            /// </summary>
            public _g4152 _g4678 = new _g4152();
            /// <summary>
            /// The last code line seen before the current one; comment lines, empty lines and the
            /// "ignore" sentinel never replace it. Brace writers use its indentation.
            /// </summary>
            public string _g4679 = "";
            /// <summary>
            /// Alias maps filled by ConvertImportsStatement: this one for non-type aliases, the
            /// next for type aliases. The first entry for an alias wins. Both are applied to every
            /// code line through _g4017, and this one goes to _g4018 again near the end.
            /// </summary>
            public Dictionary<string, string> _g4680 = new Dictionary<string, string>();
            public Dictionary<string, string> Copyright_LorriVik_g4681 = new Dictionary<string, string>();
            /// <summary>
            /// Applied to every emitted code line at label L7 and to class clauses. At the end of a
            /// full-file pass its _g653 produces the header text placed ahead of the output.
            /// </summary>
            public Copyright_LorriVik_g646 _g4682 = new Copyright_LorriVik_g646();

            /// <summary>
            /// Method-level state for the member being converted. It is replaced with a fresh
            /// instance at each method header and after each method end.
            /// </summary>
            public _g4414 _g4683 = new _g4414();
            /// <summary>
            /// One entry per open Do loop: true for a bare Do, false for a Do with a condition. A
            /// bare closing Loop pops it to choose between "} while (true);" and a plain "}".
            /// </summary>
            public Stack<bool> _g4684 = new Stack<bool>();
            /// <summary>
            /// Entries for open Select blocks, pushed through _g4039._g4103 and popped at End
            /// Select. The top entry supplies the selector expression and the mode of each Case.
            /// </summary>
            public Stack<Copyright_LorriVik_g3571> _g4685 = new Stack<Copyright_LorriVik_g3571>();
            /// <summary>
            /// Open blocks in nesting order, used as a stack whose last entry is the innermost
            /// block. Entries are added when blocks open and removed at emission, after the closing
            /// hooks have run.
            /// </summary>
            public List<_g3529> Copyright_LorriVik_g4686 = new List<_g3529>();
            /// <summary>
            /// _g4704 is set by the first type, enum or delegate header unless _g4705 is on;
            /// ConvertNamespaceStatement then writes a package line in place. _g4705 marks a Global
            /// namespace and is cleared when namespace nesting returns to zero.
            /// </summary>
            public bool _g4704;
            public bool _g4705;

            /// <summary>
            /// Targets of open With blocks, innermost on top. The stack depth scales the
            /// indentation step for lines inside the blocks, and the top is passed to
            /// _g4039._g4130.
            /// </summary>
            public Stack<string> _g4687 = new Stack<string>();
            /// <summary>
            /// Namespace names collected for the single package statement of a full file. After the
            /// loop they are popped and joined with dots.
            /// </summary>
            public Stack<string> _g4688 = new Stack<string>();
            /// <summary>
            /// When the top entry has _g3570 set, Return and Exit statements are rewritten as
            /// "yield break".
            /// </summary>
            public Stack<_g3569> _g4689 = new Stack<_g3569>();
                
            /// <summary>
            /// Import lines with semicolons. They are written after every package line that
            /// ConvertNamespaceStatement or End Namespace emits.
            /// </summary>
            public List<string> _g4690 = new List<string>();

            /// <summary>
            /// Comment and blank lines held while a header, or the case routed to
            /// OpenConstructorBody, waits for its opening brace. Every brace writer appends this
            /// text and empties it.
            /// </summary>
            public string _g4700 = "";
            /// <summary>
            /// Trailing comment of a class, structure or interface header. It is held until that
            /// header's brace is written.
            /// </summary>
            public string Copyright_LorriVik_g4701 = "";
            /// <summary>
            /// Output offset recorded at the first line emitted inside a member, or -1 when none is
            /// recorded. _g4573 receives it with the moved static fields, and it is reset after
            /// each type ends.
            /// </summary>
            public int _g4702 = -1;
            /// <summary>
            /// Enum converter. Its setup runs at the enum header, each non-empty body line passes
            /// through _g4598, and the closing line goes through _g4597.
            /// </summary>
            public Copyright_LorriVik_g4591 _g4703 = new Copyright_LorriVik_g4591();

            /// <summary>
            /// Returns a copy that changes independently in most fields. MemberwiseClone copies
            /// every field, then the method-level objects, stacks and lists are replaced with
            /// copies. Fields not reassigned here stay shared between original and copy: the first
            /// field, the two alias dictionaries, _g4682 and _g4703.
            /// </summary>
            public _g4675 _g602
            {
                get
                {
                    // Value fields and strings are fully separate after this call; reference
                    // fields point at the same objects until reassigned below.
                    _g4675 copy = (_g4675)this.MemberwiseClone();
                    if (this._g4677 != null)
                        copy._g4677 = this._g4677._g602;
                    if (this._g4678 != null)
                        copy._g4678 = this._g4678._g602;
                    if (this._g4683 != null)
                        copy._g4683 = this._g4683._g602;
                    // Each element of these two collections is passed through its own _g602, so
                    // the copy holds element copies rather than the original entries.
                    copy._g4685 = Copyright_LorriVik_g791._g602<Copyright_LorriVik_g3571>(this._g4685, c => c._g602);
                    copy.Copyright_LorriVik_g4686 = Copyright_LorriVik_g791._g602<_g3529>(this.Copyright_LorriVik_g4686, c => c._g602);
                    // Strings and bools need no element copier, so null is passed for them.
                    copy._g4687 = Copyright_LorriVik_g791._g602<string>(this._g4687, null);
                    copy._g4684 = Copyright_LorriVik_g791._g602<bool>(this._g4684, null);
                    copy._g4688 = Copyright_LorriVik_g791._g602<string>(this._g4688, null);
                    copy._g4689 = Copyright_LorriVik_g791._g602<_g3569>(this._g4689, null);
                    copy._g4690 = Copyright_LorriVik_g791._g602<string>(this._g4690, null);
                    return copy;
                }
            }
        }

        /// <summary>
        /// Main conversion pass. For a full file it resets the global scope and helpers, walks all
        /// lines, and returns the output preceded by any package statement and header. For a
        /// fragment it reuses priorState when given, skips the resets and returns the bare output;
        /// reportNotes makes a fragment flush notes as a full file does. ConvertLocalDeclaration
        /// and ConvertWithStatement call it recursively for single lines.
        /// </summary>
        public static string _g4707(string source,
            bool isFragment, bool reportNotes, _g4674._g4675 priorState, bool insideMethod, string fileName)
        {
            // Start time for the trace record written at the end when tracing is on.
            int startTicks = System.Environment.TickCount;

            System.Text.StringBuilder output = new System.Text.StringBuilder();

            // A fragment with a prior state continues that state, so a converted line sees the
            // enclosing method's flags and stacks.
            _g4675 state;
            if (isFragment && priorState != null)
                state = priorState;
            else
            {
                state = new _g4675();
                // Fragments converted as statements pass insideMethod true, so their text is never
                // taken for a member header.
                state._g4694 = insideMethod;
            }

            // Snapshots of the conversion state and of the scope. TrackConditionalState pushes
            // them at each #if and pops them at #endif.
            Stack<_g4675> stateStack = new Stack<_g4675>();
            Stack<_g4730> scopeStack = new Stack<_g4730>();            
            // Library names for native declarations. The set is cleared at each End Class.
            HashSet<string> nativeLibraries = new HashSet<string>();
            // Static locals moved out of methods, already converted to field lines. They are
            // handed to _g4573 with the offset _g4702 when a type ends.
            List<string> movedStatics = new List<string>();

            // Both collections are cleared at the end of every method, so name counts and
            // by-reference parameters never carry over to the next member.
            Dictionary<string, int> nameCounts = new Dictionary<string, int>();
            List<string> refParameters = new List<string>();

            // preambleDone stays false until _g4252._g4270 reports the end of the preamble.
            // indentAdjusted and indentDone drive the one-time namespace indentation removal
            // below.
            bool preambleDone = false;
            bool indentAdjusted = false;
            bool indentDone = false;

            // The lines are held in a List because helpers insert generated lines after the
            // current one and overwrite later ones with "ignore".
            List<string> lines = new List<string>(_g3670.Copyright_LorriVik_g3691(source));
            // _g4585 is called on this attribute state at the start of every line, and its flags
            // add annotations ahead of the emitted line.
            Copyright_LorriVik_g4581 attributes = new Copyright_LorriVik_g4581();
            // Assembly-level lines consumed by _g972._g995. The helper called after the loop
            // writes them into the output.
            List<string> assemblyLines = new List<string>();

            // Only a full file resets the scope object, the _g784 helpers and, when App._g4 is
            // set, the settings. A fragment must keep the surrounding file's state intact.
            if (!isFragment)
            {
                _g4730._g4458._g702();
                _g4730._g4458._g704(fileName);

                // A configured root namespace is pushed both onto the package-name stack and onto
                // the scope, so later namespaces nest under it.
                if (_g4752._g4458._g3627.Length > 0)
                {
                    state._g4688.Push(_g4752._g4458._g3627);
                    _g4730._g4458._g2762(_g4752._g4458._g3627);
                }

                _g784._g785();
                _g784._g140();
                _g784._g787();

                if (App._g4)
                    TangibleSettings._g3084();
            }

            // Tracing is read once per pass.
            bool tracing = _g949.Copyright_LorriVik_g961;
            // At the top of each iteration this variable still holds the previous line's final
            // text. It is recorded into _g4679 before the next line is read.
            string line = "";
            int index = -1;

            // index starts at -1 and is increased inside the loop, so the loop stops after the
            // last line. Count is read again on each test, so lines inserted after the current one
            // are processed in turn.
            while (index < lines.Count - 1)
            {
                // Whenever App._g79 is set, the pass stops and returns an empty string, discarding
                // the output built so far.
                if (App._g79)
                {
                    return "";
                }

                // Notes are reset per line for full files. Fragments reset them only when
                // reportNotes asks for them.
                if (!isFragment || reportNotes)
                    _g2574._g2588();

                // Per-line flags are reset every iteration. Label L7 and the code after the try
                // block read them to decide braces, breaks, semicolons and the follow-up for type
                // headers.
                string trailingComment = "";
                bool isClassHeader = false;
                bool isStructureHeader = false;
                bool isEnumHeader = false;
                bool isInterfaceHeader = false;
                bool endsMethod = false;
                bool endsClass = false;
                bool endsStructure = false;
                bool endsInterface = false;
                bool opensBlock = false;
                bool followsBlock = false;
                bool appendSemicolon = false;
                bool pendingBreak = false;
                _g3528 closedBlock = _g3528.None;
                bool isDeclaration = false;
                string afterBrace = "";
                bool isCondition = false;
                List<_g617> lineItems = new List<_g617>();

                try
                {
                    // Comment lines, empty lines and the "ignore" sentinel are not recorded, so
                    // _g4679 keeps the last real code line for brace indentation.
                    if (line.Length > 0)
                    {
                        // The IndexOf test skips the prefix check when the line contains no slash.
                        if (line.IndexOf('/') <= -1 ||
                            !_g3670._g3694(line, 0, App.Copyright_LorriVik_g1, true, true, true))
                        {
                            if (line != "ignore")
                                state._g4679 = line;
                        }
                    }

                    // insertIndex starts at the current line. Each generated line is inserted at
                    // insertIndex after incrementing it, so several inserts keep their order
                    // directly after this line.
                    index++;
                    int insertIndex = index;
                    line = lines[index].TrimEnd('\r');

                    // Lines set to "ignore" by an earlier step are skipped before any state or
                    // flag is touched.
                    if (line == "ignore")
                        continue;

                    attributes._g4585();                    

                    // Only full-file mode publishes the raw line through App._g3, so fragment
                    // conversions do not overwrite it.
                    if (!isFragment)
                        App._g3 = line;

                    // A line holding only "static" and followed by a braced block is copied
                    // verbatim, block included, with no conversion. Example: the lines "static",
                    // "{", "x = 1;", "}" are appended unchanged, and index moves to the closing
                    // brace.
                    if (line.TrimStart() == "static")
                    {
                        int nextLine = _g2887._g2949(lines, index + 1, true);

                        if (nextLine > -1 && lines[nextLine].TrimStart() == "{")
                        {
                            // _g369._g375 finds the end of the block. When it returns -1 the line
                            // falls through to normal processing.
                            int blockEnd = _g369._g375(lines, nextLine);

                            if (blockEnd > -1)
                            {
                                for (int copyIndex = index; copyIndex <= blockEnd; copyIndex++)
                                    output.Append("\r\n" + lines[copyIndex]);
                                // Setting index to the block end makes the loop's increment resume
                                // after the closing brace.
                                index = blockEnd;
                                continue;
                            }
                        }
                    }                    

                    // The trace records the line before any rewriting.
                    if (tracing)
                        _g949._g963(line, "MainPass", fileName, isFragment);

                    // Full-file mode publishes the line's indentation through _g3670._g3690 for
                    // helpers that build new lines.
                    if (!isFragment)
                        _g3670._g3690 = _g3670._g3689(line);

                    // One-time removal of namespace indentation from the leading lines. The
                    // counter on _g4730._g4458 must exceed 0, or 1 when a root namespace is
                    // configured, matching the extra push made for it above. Example: a counter of
                    // 2 with a root namespace and a four-character indent unit removes (2 - 1) * 4
                    // = 4 characters.
                    if (!indentDone && !isFragment && line.Trim().Length > 0)
                    {
                        if ((_g4752._g4458._g3627.Length == 0 &&
                             _g4730._g4458.Copyright_LorriVik_g2761 > 0) ||
                            (_g4752._g4458._g3627.Length > 0 &&
                             _g4730._g4458.Copyright_LorriVik_g2761 > 1))
                        {
                            // Directive lines are neither adjusted nor allowed to end the
                            // adjustment.
                            if (!_g3670._g3694(line, 0, '#', true))
                            {
                                if (_g750._g754(line, _g3755._g3763))
                                {
                                    if (_g4752._g4458._g3627.Length == 0 &&
                                        _g4730._g4458.Copyright_LorriVik_g2761 > 0)
                                    {
                                        line = _g3670.Copyright_LorriVik_g3746(line,
                                            _g4730._g4458.Copyright_LorriVik_g2761 * _g3755._g3763.Length);
                                    }
                                    else
                                    {
                                        line = _g3670.Copyright_LorriVik_g3746(line,
                                            (_g4730._g4458.Copyright_LorriVik_g2761 - 1) * _g3755._g3763.Length);
                                    }

                                    // Once any line has been adjusted, lines without the indent
                                    // unit no longer end the adjustment. Only an unindented line
                                    // met before any adjustment sets indentDone, which stops these
                                    // checks for the rest of the file.
                                    indentAdjusted = true;
                                }
                                else if (!indentAdjusted)
                                    indentDone = true;
                            }
                        }
                    }

                    // In full-file mode the On Error tracker sees every line before any
                    // conversion.
                    if (!isFragment)
                        state._g4678._g4162(ref line);

                    // While a header, or the case routed to OpenConstructorBody, waits for its
                    // brace, comment and blank lines are buffered into _g4700. They are written
                    // after the brace, because clauses or the brace itself must still follow the
                    // header.
                    if (state.Copyright_LorriVik_g4691 || state._g4692 ||
                        state._g4693 || state._g4683._g3477)
                    {
                        if (_g3670._g3694(line, 0, App._g9, true, true, true))
                        {
                            state._g4700 += "\r\n" + line;
                            continue;
                        }
                        else if (line.Trim().Length == 0)
                        {
                            state._g4700 += "\r\n";
                            continue;
                        }
                    }

                    // The attribute state gets _g4582(false) only when no class or structure
                    // header is open. An open header keeps its attribute flags for
                    // HandleInheritsImplements, which reads _g532 when it opens the body.
                    if (!state.Copyright_LorriVik_g4691 && !state._g4692)
                        attributes._g4582(false);

                    // When _g4683._g338 is set, _g4424 may rewrite the line or ask for it to be
                    // dropped.
                    if (state._g4683._g338)
                    {
                        bool skipLine;
                        state._g4683._g4424(ref line, out skipLine);

                        if (skipLine)
                            continue;
                    }

                    // Comment lines never get a semicolon, take only the With-depth indentation
                    // step, and skip all conversion.
                    if (_g3670._g3694(line, 0, App._g9, true, true, true))
                    {
                        appendSemicolon = false;

                        // The amount is Options._g809._g834 times the With depth, passed to the
                        // same indentation helper as the namespace step. Example: depth 2 and a
                        // value of 4 give 8.
                        if (state._g4687.Count > 0)
                            line = _g3670.Copyright_LorriVik_g3746(line, Options._g809._g834 * state._g4687.Count);
                    }
                    else
                    {
                        // App._g2 keeps the line before its trailing comment is split off and
                        // before any rewriting. Later steps read it as the original source text.
                        if (!isFragment)
                            App._g2 = line;

                        if (line.Trim().Length == 0)
                        {
                            // A blank code line skips conversion and falls through to label L7
                            // with no semicolon.
                            appendSemicolon = false;
                        }
                        else
                        {
                            _g784._g178();

                            // The trailing comment is split off here and appended again after the
                            // converted line at emission.
                            _g2887._g2943(ref line, out trailingComment);

                            // Until _g4252._g4270 sets preambleDone, the lines it accepts are
                            // consumed without output.
                            if (!preambleDone)
                            {
                                if (_g4252._g4270(line, ref preambleDone))
                                    continue;
                            }

                            // These four rewriters run on every non-blank code line, before the
                            // brace and semicolon decisions.
                            _g4915._g4458._g183(ref line, state._g4694);
                            _g4457._g4458._g183(ref line, state._g4694);
                            _g4039._g4080(ref line);
                            _g4039._g4084(ref line);

                            // A line that is only "{" or that starts with "}" needs no semicolon
                            // and skips the rest of the conversion.
                            if ((line.IndexOf('{') > -1 && line.Trim() == "{") ||
                                (line.IndexOf('}') > -1 && _g3670._g3694(line, 0, '}', true)))
                            {
                                appendSemicolon = false;
                            }
                            else
                            {
                                _g3939._g3970(ref line);

                                // Enum body lines get their separators from the enum converter, so
                                // the statement semicolon is turned off.
                                if (state._g4695)
                                    appendSemicolon = false;
                                else
                                    appendSemicolon = true;

                                // Both alias maps are applied before the member and type
                                // replacements, so those replacements see the rewritten names.
                                _g4915._g4458._g4017(ref line, state._g4680);
                                _g4915._g4458._g4017(ref line, state.Copyright_LorriVik_g4681);

                                // Imports lines are left out of the member and type replacements;
                                // ConvertImportsStatement handles them later.
                                if (!_g3670._g3694(line, 0, "Imports ", true, true, true))
                                {
                                    _g4354._g4377(ref line);
                                    MemberReplacements._g2569(ref line, lines, index);
                                    MemberReplacements._g2568(ref line);
                                    TypeReplacements.Copyright_LorriVik_g776(ref line, false);
                                }

                                // On attribute lines, _g972._g995 may consume assembly-level
                                // attributes into assemblyLines. Other attributes go through
                                // ConvertAttributes.
                                if (_g4252.Copyright_LorriVik_g4276(line))
                                {
                                    if (_g972._g995(line, fileName, assemblyLines))
                                        continue;

                                    ConvertAttributes(ref line, state, ref attributes);

                                    // A line that held only attributes is now empty. _g4583 is
                                    // called on the attribute state, a note is recorded, and the
                                    // empty line goes to emission.
                                    if (line.Trim().Length == 0)
                                    {
                                        attributes._g4583();
                                        appendSemicolon = false;
                                        _g2574.Copyright_LorriVik_g2596(_g362.Attributes_DotNetToJava);
                                        goto L7;
                                    }
                                }

                                // The IndexOf test is a cheap filter before checking that '#'
                                // starts the line.
                                if (line.IndexOf('#') > -1)
                                {
                                    if (_g3670._g3694(line, 0, '#', true))
                                    {
                                        bool removeDirective;
                                        // state is passed by reference because #else and #elif
                                        // replace it with a copy of the snapshot taken at #if. The
                                        // rest of this iteration and the loop then use the
                                        // replaced object.
                                        ConvertPreprocessorLine(ref line, ref state,
                                            output, lines, index, stateStack, scopeStack,
                                            ref appendSemicolon, out removeDirective);

                                        // A directive is normally emitted as a comment line. The
                                        // line is skipped only when the region option removes it.
                                        if (!removeDirective)
                                            goto L7;

                                        continue;
                                    }
                                }

                                bool handled;
                                bool skipEmit;
                                // Block keywords such as End, Else, Exit, Try and accessors are
                                // rewritten here. handled tells whether the line matched one, and
                                // skipEmit means the line must not be emitted at all.
                                ConvertBlockKeyword(ref line, state, out handled, out skipEmit,
                                    output, lines, index, ref insertIndex, out endsMethod, out endsClass, out endsStructure, out endsInterface, 
                                    ref appendSemicolon, ref opensBlock, ref followsBlock, ref closedBlock, ref pendingBreak, refParameters,
                                    nameCounts, nativeLibraries, attributes);

                                // skipped lines are never emitted; a suppressed end line is also
                                // never written.
                                if (skipEmit)
                                    continue;

                                // Lines inside With blocks get the With-depth indentation step.
                                // Lines not handled as block keywords also get the innermost With
                                // target applied by _g4039._g4130.
                                if (state._g4687.Count > 0)
                                {
                                    line = _g3670.Copyright_LorriVik_g3746(line, Options._g809._g834 * state._g4687.Count);

                                    if (!handled)
                                        _g4039._g4130(ref line, state._g4687.Peek());
                                }

                                // The member pipeline runs for lines that are not block keywords,
                                // and also for handled lines while _g4683._g3477 is set.
                                if (!handled || state._g4683._g3477)
                                {
                                    string memberType;
                                    _g4250 lineKind;

                                    // Inside a member body or an enum there is no member type.
                                    // Otherwise _g4252._g4328 extracts it, and outside interfaces
                                    // _g4039._g4118 may supply one when the extraction finds none.
                                    if (state._g4694 || state._g4695)
                                        memberType = "";
                                    else
                                    {
                                        memberType = _g4252._g4328(line);

                                        if (memberType.Length == 0 && _g4730._g4458._g2758 != _g332.InterfaceType)
                                            _g4039._g4118(ref line, ref memberType);
                                    }

                                    // While _g4683._g3477 is set, OpenConstructorBody runs first.
                                    // A line that becomes "this()" gets its semicolon and goes
                                    // straight to emission.
                                    if (state._g4683._g3477)
                                    {
                                        OpenConstructorBody(ref line, state, lines, index, output, ref trailingComment);

                                        if (line.Trim() == "this()")
                                        {
                                            line = line + ";";
                                            goto L7;
                                        }
                                    }
                                    else if (state._g4693)
                                    {
                                        // An open interface header takes Inherits lines as extends
                                        // clauses. A consumed line is not emitted; any other line
                                        // opens the interface body first.
                                        bool inheritsConsumed;
                                        HandleInterfaceInherits(ref line, state, output, lines, index, ref trailingComment,
                                            out inheritsConsumed);

                                        if (inheritsConsumed)
                                            continue;
                                    }
                                    else if (state.Copyright_LorriVik_g4691 ||
                                        state._g4692)
                                    {
                                        // An open class or structure header takes inherits and
                                        // implements lines as clauses. Any other line first opens
                                        // the body through HandleInheritsImplements and then
                                        // continues below.
                                        bool baseConsumed;
                                        HandleInheritsImplements(ref line, state, output, lines, index, trailingComment,
                                            attributes, out baseConsumed);

                                        if (baseConsumed)
                                            continue;
                                    }

                                    // Non-empty lines inside an enum are converted by the enum
                                    // converter and skip the statement pipeline.
                                    if (state._g4695 && line.Trim().Length > 0)
                                        state._g4703._g4598(ref line, lines, index);
                                    else
                                    {
                                        // Method headers inside an interface are converted by
                                        // ConvertInterfaceMethodHeader. On success the line jumps
                                        // to L3, skipping the statement-level rewrites; a header
                                        // left as is goes straight to emission.
                                        if (_g4730._g4458._g2758 == _g332.InterfaceType &&
                                            _g4252.Copyright_LorriVik_g4281(line, memberType, lines, index, true) == _g4250.MethodHeader)
                                        {
                                            lineKind = _g4250.MethodHeader;

                                            bool interfaceLeftAsIs;
                                            ConvertInterfaceMethodHeader(ref line, state, output,
                                                lines, ref insertIndex, refParameters, isFragment, out interfaceLeftAsIs);

                                            // L3 still applies the final rewrites that interface
                                            // headers need.
                                            if (!interfaceLeftAsIs)
                                                goto L3;

                                            goto L7;
                                        }
                                        else if ((line.IndexOf('}') > -1 && line.Trim() == "};") ||
                                             (line.IndexOf('(') > -1 && line.Trim() == "void run()"))
                                        {
                                            // A lone "};" or a "void run()" line is emitted
                                            // unchanged without a semicolon.
                                            appendSemicolon = false;
                                            goto L7;
                                        }

                                        // These six rewriters run on every remaining line. Their
                                        // result is what the classification below reads.
                                        Copyright_LorriVik_g1006._g1124(ref line, lines, index);
                                        _g4543.Copyright_LorriVik_g4571(ref line, lines, index, ref appendSemicolon);
                                        Copyright_LorriVik_g1006._g1123(ref line);
                                        _g4039.Copyright_LorriVik_g4106(ref line);
                                        Copyright_LorriVik_g4646.Copyright_LorriVik_g4651(ref line, lines, index, state);
                                        _g4039._g4107(ref line, lines, index);

                                        // Inside a member body every line is treated as a
                                        // statement; otherwise _g4252 classifies the line as a
                                        // member kind.
                                        if (state._g4694)
                                            lineKind = _g4250.Other;
                                        else
                                            lineKind = _g4252.Copyright_LorriVik_g4281(line, memberType, lines, index, false);

                                        if (lineKind != _g4250.Other)
                                        {
                                            // With Options._g1139._g1148 set, automatic properties
                                            // go through _g4039._g4114, which may change lineKind,
                                            // and the member type is extracted again from the
                                            // rewritten line.
                                            if (lineKind == _g4250.AutomaticProperty &&
                                                Options._g1139._g1148)
                                            {
                                                _g4039._g4114(ref line, ref lineKind);
                                                memberType = _g4252._g4328(line);
                                            }

                                            // Each case either finishes the line (continue or goto
                                            // L7) or breaks out to the shared member steps below.
                                            switch (lineKind)
                                            {
                                                // _g4039._g4138 may insert generated lines after
                                                // this one. The property line itself is never
                                                // emitted.
                                                case _g4250.AutomaticProperty:
                                                    _g4039._g4138(line, lines, ref insertIndex);
                                                    continue;
                                                // Abstract headers are converted with their own
                                                // method object. Only a header left as is jumps to
                                                // emission; the others continue through the shared
                                                // steps.
                                                case _g4250.AbstractMethodHeader:

                                                    {
                                                        bool abstractLeftAsIs;
                                                        ConvertAbstractMethodHeader(ref line, state, output, lines, ref insertIndex, memberType, isFragment, refParameters, out abstractLeftAsIs);

                                                        if (abstractLeftAsIs)
                                                            goto L7;
                                                    }
                                                    break;
                                                // A delegate counts as a type header for _g4704.
                                                // _g4915._g4458._g4938 builds a signature from the
                                                // name and parameters; a null signature leaves the
                                                // line as is, otherwise the replacement is written
                                                // to output directly and the source line is dropped.
                                                case _g4250.DelegateDeclaration:

                                                    {
                                                        if (!state._g4705)
                                                            state._g4704 = true;

                                                        string delegateName = _g4252._g4310(line);
                                                        string delegateParameters = _g4252.Copyright_LorriVik_g4311(line);

                                                        Copyright_LorriVik_g4586 delegateSignature =
                                                            _g4915._g4458._g4938(delegateName,
                                                            _g2265._g2274(delegateParameters));

                                                        if (delegateSignature == null)
                                                            goto L7;
                                                    
                                                        Copyright_LorriVik_g1006._g1114(delegateName, output, _g3670._g3689(line), _g4637._g4639(memberType),
                                                            delegateSignature._g4590, delegateSignature._g4587);
                                                    }

                                                    continue;
                                                // API declarations are written to output by _g4543,
                                                // which also adds library names to nativeLibraries.
                                                // The source line itself is dropped.
                                                case _g4250.OlderStyleAPIDeclaration:
                                                    _g4543.Copyright_LorriVik_g4561(memberType, line, output, nativeLibraries);
                                                    continue;
                                                // headerDone means ConvertMethodHeader already wrote
                                                // or discarded everything, as for native and some
                                                // property headers. headerLeftAsIs means the header
                                                // is emitted unchanged; otherwise the line continues
                                                // through the pipeline.
                                                case _g4250.MethodHeader:

                                                    {
                                                        bool headerDone;
                                                        bool headerLeftAsIs;
                                                        ConvertMethodHeader(ref line, state, output, lines, index,
                                                            ref insertIndex, nativeLibraries, isFragment, memberType, ref appendSemicolon,
                                                            ref opensBlock, refParameters, out headerDone, out headerLeftAsIs, attributes);

                                                        if (headerDone)
                                                            continue;
                                                        else if (headerLeftAsIs)
                                                            goto L7;
                                                    }
                                                    break;

                                                // Class and module headers are emitted at once. The
                                                // header-pending flag is set after emission, at the
                                                // end of this iteration, so only the following lines
                                                // see it.
                                                case _g4250.ClassHeader:
                                                case _g4250.ModuleHeader:
                                                    _g784._g140();
                                                    ConvertClassHeader(ref line, lineKind, state, memberType,
                                                        ref appendSemicolon, ref isClassHeader);
                                                    goto L7;

                                                // Structure headers follow the same order as
                                                // classes.
                                                case _g4250.StructureHeader:
                                                    _g784._g140();
                                                    ConvertStructureHeader(ref line, state, memberType, ref appendSemicolon, ref isStructureHeader);
                                                    goto L7;

                                                // Interface headers follow the same order, keeping
                                                // the interface flag for Inherits lines.
                                                case _g4250.InterfaceHeader:
                                                    ConvertInterfaceHeader(ref line, state, memberType, ref appendSemicolon, ref isInterfaceHeader);
                                                    goto L7;

                                                // The enum header opens its own brace at emission,
                                                // and _g4695 routes the body lines to _g4703.
                                                case _g4250.EnumHeader:
                                                    state._g4695 = true;
                                                    state._g4703.Copyright_LorriVik_g4596(ref line, memberType);

                                                    if (!state._g4705)
                                                        state._g4704 = true;

                                                    isEnumHeader = true;
                                                    opensBlock = true;
                                                    appendSemicolon = false;
                                                    goto L7;

                                                // When _g4378._g4394 finds the end of the event
                                                // block, this line and every line up to that end are
                                                // passed through the same _g2887 helper and emitted
                                                // as they come. Otherwise the line continues through
                                                // the remaining shared steps.
                                                case _g4250.CustomEvent:

                                                    {
                                                        _g2574.Copyright_LorriVik_g2596(_g362.EventsNotAvailable_VBToJava);

                                                        int eventEnd = _g4378._g4394(lines, index);

                                                        if (eventEnd > -1)
                                                        {
                                                            line = _g2887.Copyright_LorriVik_g2931(line);

                                                            for (int eventLine = index + 1; eventLine <= eventEnd; eventLine++)
                                                                lines[eventLine] = _g2887.Copyright_LorriVik_g2931(lines[eventLine]);

                                                            goto L7;
                                                        }
                                                    }
                                                    break;
                                                // A plain event declaration goes through the same
                                                // _g2887 helper and is emitted with a note.
                                                case _g4250.EventDeclaration:
                                                    line = _g2887.Copyright_LorriVik_g2931(line);
                                                    _g2574.Copyright_LorriVik_g2596(_g362.EventsNotAvailable_VBToJava);

                                                    goto L7;

                                                // _g3939._g3958 may split off an extra line. That
                                                // line is inserted right after the current one so
                                                // the loop converts it next.
                                                case _g4250.FieldDeclaration:

                                                    {
                                                        isDeclaration = true;
                                                        string extraLine;
                                                        _g3939._g3958(memberType, ref line, out extraLine);

                                                        if (extraLine.Length > 0)
                                                        {
                                                            insertIndex++;
                                                            lines.Insert(insertIndex, extraLine);
                                                        }

                                                        // The enclosing type name and the struct test are
                                                        // passed to _g4543._g4558, which rewrites the field
                                                        // declaration.
                                                        string enclosingType = _g4730._g4458._g2765();

                                                        string fieldName, fieldInitializer;
                                                        bool fieldFlag;
                                                        _g4543._g4558(memberType, ref line, _g4730._g4458._g2758 == _g332.DotNetStructType,
                                                            _g4730._g4458._g705, out fieldName, enclosingType, false, out fieldInitializer, out fieldFlag, lines, index,
                                                            attributes);

                                                        _g4915._g4458._g182(ref line, true);
                                                        _g4457._g4458._g182(ref line, true);
                                                    }

                                                    break;
                                                // importDone means the line must not be emitted, as
                                                // for dropped System or Microsoft imports or removed
                                                // aliases. Otherwise the import line is emitted as
                                                // well as collected.
                                                case _g4250.ImportsStatement:

                                                    {
                                                        bool importDone;
                                                        ConvertImportsStatement(ref line, state, ref appendSemicolon, out importDone);

                                                        if (!importDone)
                                                            goto L7;
                                                    }
                                                    continue;
                                                // Namespace lines are never emitted.
                                                // ConvertNamespaceStatement writes any package and
                                                // import lines itself.
                                                case _g4250.NamespaceStatement:
                                                    ConvertNamespaceStatement(ref line, lines, index, output, state);
                                                    continue;
                                            }
                                        }

                                        // Statements and fields pass through _g4039._g4045 before
                                        // the statement-only branch.
                                        if (lineKind == _g4250.Other || lineKind == _g4250.FieldDeclaration)
                                            _g4039._g4045(ref line);

                                        // Statement branch: it handles declarations and keyword
                                        // statements before the shared lookups.
                                        if (lineKind == _g4250.Other)
                                        {
                                            // Any ordinary statement line marks the pass as inside
                                            // a member body.
                                            state._g4694 = true;
                                            bool isLocalDeclaration = _g4252._g4280(line);

                                            _g4915._g4458._g1019(ref line, isLocalDeclaration);
                                            state._g4683._g4423(ref line);
                                            _g4915._g4458._g182(ref line, isLocalDeclaration);
                                            _g4457._g4458._g182(ref line, isLocalDeclaration);

                                            // Local declarations go to ConvertLocalDeclaration.
                                            // When it reports done, the line goes to emission
                                            // without a semicolon.
                                            if (isLocalDeclaration)
                                            {
                                                isDeclaration = true;

                                                bool declarationDone, isTuple;
                                                ConvertLocalDeclaration(ref line, state, lines,
                                                    index, ref insertIndex, movedStatics, ref appendSemicolon, out declarationDone, out isTuple);

                                                if (declarationDone)
                                                {
                                                    appendSemicolon = false;
                                                    goto L7;
                                                }
                                            }

                                            // _g4683 sees every statement with the current
                                            // yield-stack depth.
                                            state._g4683.Copyright_LorriVik_g3516(ref line, lines, index,
                                                state._g4689.Count);

                                            // Keyword statements are dispatched on the first word
                                            // of the trimmed line. Each block opener adds a
                                            // block-list entry and calls _g3559 on the scope
                                            // helper, and each closer calls _g3560(null).
                                            if (!isLocalDeclaration)
                                            {
                                                string trimmed = line.TrimStart();
                                                string keyword = _g2294._g2304(trimmed, 0);

                                                // Condition block: _g4039._g4067 rewrites the line,
                                                // which is marked as a condition for _g4543._g4578
                                                // later and gets an opening brace at emission.
                                                if (keyword == _g3782._g3849)
                                                {
                                                    state.Copyright_LorriVik_g4686.Add(new _g3529(_g3528.IfBlock));
                                                    _g4039._g4067(ref line);
                                                    state.Copyright_LorriVik_g4676._g3559();

                                                    if (state._g4699)
                                                        state._g4677._g3559(true);

                                                    isCondition = true;
                                                    opensBlock = true;
                                                    appendSemicolon = false;
                                                }
                                                else if (keyword == _g3782._g3807)
                                                {
                                                    // This keyword closes the current scope and opens a
                                                    // new one without adding a block-list entry.
                                                    // followsBlock hands the line to _g4039's follow-on
                                                    // step at emission.
                                                    _g4039._g4068(ref line);
                                                    followsBlock = true;
                                                    state.Copyright_LorriVik_g4676._g3560(null);
                                                    state.Copyright_LorriVik_g4676._g3559();

                                                    if (state._g4699)
                                                        state._g4677.Copyright_LorriVik_g3996(false);

                                                    isCondition = true;
                                                    opensBlock = true;
                                                    appendSemicolon = false;
                                                }
                                                else if (keyword == _g3782._g3843)
                                                {
                                                    // Two loop forms. The one starting with
                                                    // _g3782._g3844 goes through _g4543._g4560 and
                                                    // _g4683._g3519, which can supply afterBrace text
                                                    // written right after the opening brace. The other
                                                    // uses _g4039 helpers for the loop header.
                                                    if (_g3670._g3694(trimmed, 0, _g3782._g3844, false, false, true))
                                                    {
                                                        state.Copyright_LorriVik_g4686.Add(new _g3529(_g3528.ForBlock));
                                                        state.Copyright_LorriVik_g4676._g3559();

                                                        string loopVariable;
                                                        bool loopFlag;
                                                        _g4543._g4560(ref line, state, out loopVariable, out loopFlag,
                                                            lines, index, output);

                                                        opensBlock = true;
                                                        appendSemicolon = false;
                                                        state._g4683._g3519(loopFlag, loopVariable,
                                                            lines, index, ref afterBrace);
                                                    }
                                                    else if (_g3670._g3694(trimmed, 0, _g3782._g3843, false, false, true))
                                                    {
                                                        // The second loop form; a declaration produced by
                                                        // the header helper goes through _g4039._g4120.
                                                        state.Copyright_LorriVik_g4686.Add(new _g3529(_g3528.ForBlock));
                                                        state.Copyright_LorriVik_g4676._g3559();

                                                        string loopHeader, loopDeclaration;
                                                        _g4039.Copyright_LorriVik_g4091(ref line, state.Copyright_LorriVik_g4676._g3557,
                                                            lines, index, output,
                                                            out loopHeader, out loopDeclaration);

                                                        if (loopDeclaration.Length > 0)
                                                            _g4039._g4120(ref line, loopDeclaration, ref loopHeader, lines, index, output);

                                                        // This placeholder keeps balanced the stack of
                                                        // _g4683 that the loop's closing keyword pops.
                                                        state._g4683.Copyright_LorriVik_g3481.Push("ignore");
                                                        opensBlock = true;
                                                        appendSemicolon = false;
                                                    }
                                                }
                                                else if (keyword == _g3782._g3869)
                                                {
                                                    // Loop end: a closing brace is emitted and the block
                                                    // is marked closed, so the last block-list entry is
                                                    // removed at emission.
                                                    state.Copyright_LorriVik_g4676._g3560(null);
                                                    line = _g3670._g3689(line) + "}";
                                                    closedBlock = _g3528.ForBlock;
                                                    state._g4683.Copyright_LorriVik_g3481.Pop();
                                                    appendSemicolon = false;
                                                    goto L7;
                                                }
                                                else if (keyword == _g3782._g3908)
                                                {
                                                    // Pre-test loop: the condition line is rewritten and
                                                    // gets an opening brace.
                                                    state.Copyright_LorriVik_g4686.Add(new _g3529(_g3528.WhileBlock));
                                                    state.Copyright_LorriVik_g4676._g3559();

                                                    _g4039.Copyright_LorriVik_g4071(ref line, lines, index, output);
                                                    Copyright_LorriVik_g4641._g4643(ref line, lines, index);

                                                    isCondition = true;
                                                    opensBlock = true;
                                                    appendSemicolon = false;
                                                }
                                                else if (keyword == _g3782._g3803)
                                                {
                                                    // A Do with a condition pushes false onto the Do
                                                    // stack.
                                                    if (_g3670._g3694(trimmed, 0, _g3782._g3805, false, false, true) ||
                                                        _g3670._g3694(trimmed, 0, _g3782._g3804, false, false, true))
                                                    {
                                                        state.Copyright_LorriVik_g4686.Add(new _g3529(_g3528.DoBlock));
                                                        state.Copyright_LorriVik_g4676._g3559();
                                                        state._g4684.Push(false);

                                                        if (_g3670._g3694(trimmed, 0, _g3782._g3805, false, false, true))
                                                            Copyright_LorriVik_g4641._g4643(ref line, lines, index);
                                                        
                                                        _g4039.Copyright_LorriVik_g4071(ref line, lines, index, output);
                                                        isCondition = true;
                                                        opensBlock = true;
                                                        appendSemicolon = false;
                                                    }
                                                    else if (trimmed == _g3782._g3803)
                                                    {
                                                        // A bare Do pushes true and becomes "do"; the
                                                        // closing Loop reads that value.
                                                        state.Copyright_LorriVik_g4686.Add(new _g3529(_g3528.DoBlock));
                                                        state.Copyright_LorriVik_g4676._g3559();
                                                        state._g4684.Push(true);

                                                        line = _g3670._g3712(line, _g3782._g3803, "do", false, false, true);
                                                        opensBlock = true;
                                                        appendSemicolon = false;
                                                        goto L7;
                                                    }
                                                }
                                                else if (keyword == _g3782._g3858)
                                                {
                                                    // Loop closers with a condition become the closing
                                                    // condition through _g4039 and pop the Do stack when
                                                    // it has entries.
                                                    if (_g3670._g3694(trimmed, 0, _g3782._g3859, false, false, true))
                                                    {
                                                        state.Copyright_LorriVik_g4676._g3560(null);
                                                        _g4039._g4069(ref line);

                                                        if (state._g4684.Count > 0)
                                                            state._g4684.Pop();

                                                        isCondition = true;
                                                        closedBlock = _g3528.DoBlock;
                                                    }
                                                    else if (_g3670._g3694(trimmed, 0, _g3782._g3860, false, false, true))
                                                    {
                                                        state.Copyright_LorriVik_g4676._g3560(null);
                                                        _g4039._g4070(ref line);
                                                        isCondition = true;

                                                        if (state._g4684.Count > 0)
                                                            state._g4684.Pop();

                                                        closedBlock = _g3528.DoBlock;
                                                    }
                                                    else if (trimmed == _g3782._g3858)
                                                    {
                                                        // A bare closer pops too: after a bare Do the pop
                                                        // yields true and the line becomes "} while
                                                        // (true);", otherwise just "}". An empty Do stack
                                                        // also gives "}".
                                                        if (state._g4684.Count > 0 &&
                                                            state._g4684.Pop())
                                                            line = _g3670._g3712(line, _g3782._g3858, "} while (true);", false, false, true);
                                                        else
                                                            line = _g3670._g3712(line, _g3782._g3858, "}", false, false, true);

                                                        state.Copyright_LorriVik_g4676._g3560(null);
                                                        closedBlock = _g3528.DoBlock;
                                                        appendSemicolon = false;
                                                        goto L7;
                                                    }
                                                }
                                                else if (keyword == _g3782._g3790)
                                                {
                                                    // Case lines go to ConvertCaseLine. When it reports
                                                    // done, the line skips the rest of the pipeline.
                                                    bool caseDone;
                                                    ConvertCaseLine(ref line, state, ref appendSemicolon, ref opensBlock,
                                                        ref followsBlock, ref pendingBreak, out caseDone);

                                                    if (caseDone)
                                                        goto L7;
                                                }
                                                else if (keyword == "Select")
                                                {
                                                    // _g4039._g4103 decides whether the Select becomes
                                                    // an if-chain; the choice is stored in the new
                                                    // block-list entry.
                                                    state.Copyright_LorriVik_g4676._g3559();

                                                    appendSemicolon = false;
                                                    state.Copyright_LorriVik_g4696 = true;

                                                    bool selectAsIfChain;
                                                    _g4039._g4103(ref line, lines, index, state._g4685, state._g4687, ref opensBlock, out selectAsIfChain);
                                                    state.Copyright_LorriVik_g4686.Add(new _g3529(_g3528.SelectBlock, selectAsIfChain));

                                                    // In if-chain mode the Select line produces no code.
                                                    // If _g2574._g2593 returns true for the Select note,
                                                    // the note is added and App._g2 is emitted through
                                                    // the _g2887 helper; otherwise the line is dropped.
                                                    if (selectAsIfChain)
                                                    {
                                                        if (_g2574._g2593(_g362.SelectCase_VBSource))
                                                        {
                                                            _g2574.Copyright_LorriVik_g2596(_g362.SelectCase_VBSource);
                                                            line = _g2887.Copyright_LorriVik_g2931(App._g2);
                                                            goto L7;
                                                        }
                                                        else
                                                            continue;
                                                    }
                                                }
                                                else if (keyword == _g3782._g3792)
                                                {
                                                    // Catch closes the try scope, opens a new one and
                                                    // follows the previous block's brace.
                                                    state.Copyright_LorriVik_g4676._g3560(null);
                                                    state.Copyright_LorriVik_g4676._g3559();

                                                    _g4543.Copyright_LorriVik_g4556(ref line, state);

                                                    followsBlock = true;
                                                    opensBlock = true;
                                                    appendSemicolon = false;

                                                    if (state._g4699)
                                                        state._g4677.Copyright_LorriVik_g3996(false);

                                                    // A bare Catch gets a catch-all
                                                    // "(java.lang.Exception e)" parameter and goes
                                                    // straight to emission.
                                                    if (trimmed == _g3782._g3792)
                                                    {
                                                        line = line + " (java.lang.Exception e)";
                                                        goto L7;
                                                    }
                                                }
                                                else if (keyword == _g3782._g3903)
                                                {
                                                    // Throw becomes "throw", and _g4677 tracking is told
                                                    // that this path does not fall through.
                                                    line = _g3670._g3712(line, _g3782._g3903, "throw", false, false, true);

                                                    if (state._g4699)
                                                        state._g4677._g3995 = false;

                                                    // A bare rethrow needs no further conversion.
                                                    if (trimmed == _g3782._g3903)
                                                        goto L7;
                                                }
                                                else if (keyword == _g3782.Copyright_LorriVik_g3911)
                                                {
                                                    // With lines are consumed: ConvertWithStatement
                                                    // pushes the target and may write a temporary
                                                    // declaration.
                                                    ConvertWithStatement(ref line, state, lines, index, output);
                                                    continue;
                                                }
                                                else if (keyword == _g3782._g3887)
                                                {
                                                    // This keyword and its trailing space are removed,
                                                    // leaving the rest of the statement to convert.
                                                    line = _g3670._g3712(line, _g3782._g3887 + " ", "", false, false, true);
                                                }
                                                else if (keyword == _g3782._g3783)
                                                    _g2574.Copyright_LorriVik_g2596(_g362.NoEquivalentToAddHandler_VBToJava);
                                                else if (keyword == _g3782.Copyright_LorriVik_g3891)
                                                    _g2574.Copyright_LorriVik_g2596(_g362.NoEquivalentToRemoveHandler_VBToJava);
                                                else if (_g3670._g3693(keyword, _g3782._g3914))
                                                    _g2574.Copyright_LorriVik_g2596(_g362.NoEquivalentToYield_VBToJava);
                                                else if (keyword == "Resume")
                                                {
                                                    // Resume is noted and emitted without further
                                                    // conversion.
                                                    _g2574.Copyright_LorriVik_g2596(_g362.NoEquivalentToResume_VBToJava);
                                                    goto L7;
                                                }
                                                else if (_g3670._g3694(trimmed, 0, "On Error GoTo", false, false, true))
                                                {
                                                    // On Error GoTo lines: with the tracker's switch on,
                                                    // it rewrites the line and may empty it, which drops
                                                    // the line; otherwise a note is added. Neither case
                                                    // gets a semicolon.
                                                    if (state._g4678.Copyright_LorriVik_g4156)
                                                    {
                                                        state._g4678._g4160(ref line);

                                                        if (line.Length == 0)
                                                            continue;
                                                    }
                                                    else
                                                        _g2574.Copyright_LorriVik_g2596(_g362.FollowingOnErrorGotoCannotBeConverted_VBToJava);

                                                    appendSemicolon = false;
                                                    goto L7;
                                                }
                                                else if (_g750._g753(trimmed, ':'))
                                                {
                                                    // A label line is offered to the On Error tracker,
                                                    // which may write output of its own.
                                                    string label = trimmed.TrimEnd(':');
                                                    bool labelHandled;
                                                    state._g4678.Copyright_LorriVik_g4161(output, label, out labelHandled);

                                                    // When the tracker handled the label and the line
                                                    // starts with one indent unit, that unit is removed.
                                                    if (labelHandled && _g750._g754(line, _g3755._g3763))
                                                        line = line.Substring(_g3755._g3763.Length);

                                                    // Numeric labels get a note.
                                                    if (_g2660.Copyright_LorriVik_g2661(label))
                                                        _g2574.Copyright_LorriVik_g2596(_g362.NumericLabels_VBToJava);

                                                    appendSemicolon = false;
                                                    goto L7;
                                                }
                                                else if (keyword == "Call")
                                                    line = _g3670._g3689(line) + trimmed.Substring("Call".Length).TrimStart();
                                                else if (keyword == _g3782.Copyright_LorriVik_g3901)
                                                {
                                                    // This keyword's line is rewritten by _g4543 and
                                                    // opens a block.
                                                    _g4543.Copyright_LorriVik_g4566(ref line);
                                                    opensBlock = true;
                                                    appendSemicolon = false;
                                                }
                                                else if (keyword == _g3782._g3907)
                                                {
                                                    // Using: the block-list entry keeps the resource for
                                                    // its closing hooks. By option the statement and a
                                                    // brace are written directly, otherwise notes are
                                                    // flushed and any setup text is written; the source
                                                    // line is not emitted either way.
                                                    state.Copyright_LorriVik_g4676._g3559();

                                                    string usingSetup, usingResource;
                                                    _g4543._g4567(ref line, state,
                                                        Options._g1139._g1154, out usingSetup, out usingResource);
                                                    state.Copyright_LorriVik_g4686.Add(new _g3529(_g3528.UsingBlock, usingResource));

                                                    // The statement and its brace are written directly,
                                                    // with the line's own indentation.
                                                    if (Options._g1139._g1154)
                                                        output.Append("\r\n" + line + "\r\n" + _g3670._g3689(line) + "{");
                                                    else
                                                    {
                                                        // Notes are flushed before the setup text so they
                                                        // appear above it.
                                                        _g2574._g2589(output);
                                                        if (usingSetup.Length > 0)
                                                            output.Append(usingSetup);
                                                    }

                                                    continue;
                                                }
                                                else
                                                    _g3939._g3959(ref line, lines, ref insertIndex);
                                            }

                                            // _g4683 gets every statement after keyword handling.
                                            state._g4683._g3520(ref line);

                                            // When _g4683._g3484 is set, the accessor's value
                                            // parameter is renamed to "value": the custom name in
                                            // _g3485 if any, otherwise "Value".
                                            if (state._g4683._g3484)
                                            {
                                                if (state._g4683._g3485.Length > 0)
                                                    line = _g3670._g3713(line, state._g4683._g3485, "value", true, false);
                                                else
                                                    line = _g3670._g3713(line, "Value", "value", true, true);
                                            }

                                            // When _g4730._g4458._g2757 is positive and _g4744 is
                                            // non-empty, _g384._g385 rewrites the line with that
                                            // name.
                                            if (_g4730._g4458._g2757 > 0)
                                            {
                                                string typeName = _g4730._g4458._g4744;

                                                if (typeName.Length > 0)
                                                    _g384._g385(ref line, typeName);
                                            }

                                            _g4039.Copyright_LorriVik_g4051(ref line);
                                        }

                                        // Statements and fields go through _g4574, which may write
                                        // to output, and lines containing the digit '0' also get
                                        // _g4039._g4123.
                                        if (lineKind == _g4250.Other || lineKind == _g4250.FieldDeclaration)
                                        {
                                            _g4543._g4574(ref line, output, state, isFragment);

                                            if (line.IndexOf('0') > -1)
                                                _g4039._g4123(ref line);

                                            // A break queued earlier is written here and cleared,
                                            // so it is not written a second time at emission.
                                            if (pendingBreak)
                                            {
                                                _g4039._g4137(output, state._g4679);
                                                pendingBreak = false;
                                            }

                                            _g4039._g4094(ref line);
                                            _g4039._g4095(ref line);
                                        }

                                        // Bracketed statements and fields go through
                                        // _g4543._g4550, which may write to output.
                                        if (lineKind == _g4250.Other || lineKind == _g4250.FieldDeclaration)
                                        {
                                            if (line.IndexOf('(') > -1)
                                                _g4543._g4550(ref line, output, lines, index);
                                        }

                                        // These two steps run for every line kind, declarations
                                        // included.
                                        _g4354._g615(ref line, isDeclaration);
                                        _g4164._g4197(ref line);

                                        // Statement and field lines go through the shared lookup
                                        // stages below.
                                        if (lineKind == _g4250.Other || lineKind == _g4250.FieldDeclaration)
                                        {
                                            _g4164.Copyright_LorriVik_g4206(ref line, lineKind, isDeclaration);
                                            _g3589._g3600(ref line, false);

                                            if (line.IndexOf('.') > -1)
                                                _g4543._g4572(ref line, lines, index, output);

                                            Copyright_LorriVik_g1006._g1108(ref line);

                                            if (_g4730._g4458._g2757 > 0)
                                                _g4039._g497(ref line, false);

                                            // The type names default to empty outside a type, so
                                            // the lookups always get a defined value.
                                            string currentType = "";
                                            string currentBaseType = "";
                                            string currentValueName = "";

                                            if (_g4730._g4458._g2757 > 0) {
                                                currentType = _g4730._g4458._g2765();
                                                currentBaseType = _g4730._g4458._g4743;
                                                currentValueName = _g4730._g4458._g4744;
                                            }                                        

                                            // By-reference parameters are rewritten in statements
                                            // only.
                                            if (lineKind == _g4250.Other)
                                                _g2368._g2428(ref line, refParameters);

                                            {
                                                // Four lookup stages, each of which can fully
                                                // consume the line and write its own output; a
                                                // consumed line is not emitted. The fourth stage
                                                // runs only on lines containing a dot.
                                                bool consumed;

                                                _g4915._g4458.Copyright_LorriVik_g4806(ref line, output, currentType, lines, index, ref insertIndex, isDeclaration,
                                                    nameCounts, out consumed, ref followsBlock, appendSemicolon, lineItems,
                                                    state);
                                                if (consumed)
                                                    continue;

                                                _g4915._g4458._g4807(ref line, output, currentType, lines, index, ref insertIndex, isDeclaration,
                                                    nameCounts, out consumed, ref followsBlock, appendSemicolon, lineItems,
                                                    state);
                                                if (consumed)
                                                    continue;

                                                _g4915._g4458._g4918(ref line, output, currentBaseType, currentValueName, currentType, lines,
                                                    ref insertIndex, isDeclaration, nameCounts, out consumed, ref followsBlock, appendSemicolon, lineItems,
                                                    state);
                                                if (consumed)
                                                    continue;

                                                if (line.IndexOf('.') > -1)
                                                {
                                                    _g4915._g4458._g4919(ref line, output, currentType, lines, ref insertIndex, isDeclaration,
                                                        nameCounts, out consumed, ref followsBlock, appendSemicolon, lineItems,
                                                        state);
                                                    if (consumed)
                                                        continue;
                                                }

                                                // Any remaining call syntax goes to _g4543._g4555.
                                                if (line.IndexOf('(') > -1)
                                                    _g4543._g4555(ref line, output);
                                            }
                                        }

                                        // Interface method headers jump here from above, skipping
                                        // the statement-level rewrites.
                                        L3:

                                        _g4543._g4562(ref line);

                                        // Return statements tell _g4677 tracking that this path
                                        // does not fall through, and let _g4683._g4420 rewrite the
                                        // returned value.
                                        if (lineKind == _g4250.Other && _g3670._g3694(line, 0, "return ", true, false, true))
                                        {
                                            if (state._g4699)
                                                state._g4677._g3995 = false;

                                            if (state._g4683 != null)
                                                state._g4683._g4420(ref line);
                                        }

                                        // Further rewrites for statements and fields, several
                                        // guarded by a cheap character test first.
                                        if (lineKind == _g4250.Other || lineKind == _g4250.FieldDeclaration)
                                        {
                                            if (line.IndexOf('.') > -1)
                                                Copyright_LorriVik_g1006._g1060(ref line);

                                            _g4039.Copyright_LorriVik_g4061(ref line);

                                            // The owner type name is empty when
                                            // _g4730._g4458._g2757 is not positive.
                                            string ownerType;
                                            if (_g4730._g4458._g2757 > 0)
                                                ownerType = _g4730._g4458._g2765();
                                            else
                                                ownerType = "";

                                            if (line.IndexOf('.') > -1)
                                                _g4457._g4458._g179(ref line, isDeclaration, ownerType);

                                            _g4543._g4554(ref line);

                                            // Lines containing '=' go through _g4039._g4109.
                                            if (line.IndexOf('=') > -1)
                                                _g4039._g4109(ref line);

                                            if (line.IndexOf('.') > -1)
                                            {
                                                _g4457._g4458._g4474(ref line, output, lines, ref insertIndex, isDeclaration, ownerType,
                                                    nameCounts, ref followsBlock, appendSemicolon, state);
                                                _g4457._g4458._g4475(ref line, isDeclaration, ownerType, output, lines, ref insertIndex, state);
                                            }

                                            {
                                                // Second set of lookups: a replaced line is not
                                                // emitted. The third needs a dot, and the fourth
                                                // runs only for statements.
                                                bool replaced;
                                                _g4915._g4458._g4833(ref line, ownerType, output, lines, index, ref insertIndex, isDeclaration,
                                                    out replaced, nameCounts, lineItems, state);
                                                if (replaced)
                                                    continue;

                                                _g4915._g4458._g4834(ref line, ownerType, output, lines, index, ref insertIndex, isDeclaration,
                                                    out replaced, nameCounts, lineItems, state);
                                                if (replaced)
                                                    continue;

                                                if (line.IndexOf('.') > -1)
                                                {
                                                    _g4915._g4458._g4925(ref line, ownerType, output, lines, ref insertIndex, isDeclaration,
                                                        out replaced, nameCounts, lineItems, state);
                                                    if (replaced)
                                                        continue;
                                                }

                                                if (lineKind == _g4250.Other)
                                                {
                                                    _g4915._g4458._g4835(ref line, ownerType, output, lines, index, ref insertIndex, isDeclaration,
                                                        out replaced, nameCounts, lineItems, state);
                                                    if (replaced)
                                                        continue;
                                                }
                                            }

                                            // By-reference parameter access is rewritten through
                                            // this step.
                                            Copyright_LorriVik_g1006._g1132(ref line, refParameters);

                                            // A ReDim line still present at this point gets a
                                            // note.
                                            if (_g3670._g3694(line, 0, _g3782._g3889, true, false, true))
                                                _g2574.Copyright_LorriVik_g2596(_g362.ReDimCouldNotBeResolved_VBSource);

                                            if (line.IndexOf('(') > -1)
                                            {
                                                _g4039._g4085(ref line);
                                                _g4039.Copyright_LorriVik_g4086(ref line);
                                            }

                                            // Lines flagged as conditions above get _g4543._g4578.
                                            if (isCondition)
                                                _g4543._g4578(ref line);

                                            // The named-argument check runs on lines containing a
                                            // colon, except lines starting with "foo = new ".
                                            if (line.IndexOf(':') > -1 && !_g750._g754(line, "foo = new "))
                                                CheckNamedArguments(line);

                                            if (line.IndexOf('_') > -1)
                                                _g4039.Copyright_LorriVik_g4101(ref line);

                                            // Like operators and GoTo anywhere in the line only
                                            // produce notes; the text is left for the user.
                                            if (_g3670._g3717(line, "Like", 0, true) > -1)
                                                _g2574.Copyright_LorriVik_g2596(_g362.LikeOperator_VBSource);

                                            if (_g3670._g3717(line, "GoTo", 0, true) > -1)
                                                _g2574.Copyright_LorriVik_g2596(_g362.NoGoto_VBToJava);

                                            // Lines with a slash go through the division rewrite,
                                            // which is told whether this is a declaration.
                                            if (line.IndexOf('/') > -1)                                       
                                                _g4039._g4053(ref line, isDeclaration);

                                            _g4039._g4052(ref line);

                                            if (lineKind == _g4250.Other || lineKind == _g4250.FieldDeclaration)
                                            {
                                                if (line.IndexOf('{') > -1)
                                                    _g4543._g4568(ref line, isDeclaration, state._g4683);
                                            }

                                            Copyright_LorriVik_g1006.Copyright_LorriVik_g1126(ref line);

                                            // When _g4252._g4263 is set, _g4039 gets another pass
                                            // at the line.
                                            if (_g4252._g4263)
                                                _g4039.Copyright_LorriVik_g4116(ref line);

                                            if (line.IndexOf('(') > -1)
                                                _g4039._g4090(ref line);

                                            _g2368._g2443(ref line);
                                            _g2368.Copyright_LorriVik_g2441(ref line);
                                            _g2368._g2417(ref line);

                                            if (line.IndexOf('.') > -1 && _g750._g759(line, ".OpRightShift(") > -1)
                                                _g2574._g2594(_g2473._g2474);
                                        }

                                        if (line.IndexOf('.') > -1)
                                        {
                                            if (lineKind == _g4250.Other || lineKind == _g4250.FieldDeclaration)
                                            {
                                                _g2368._g2409(ref line);
                                                Copyright_LorriVik_g1006._g1062(ref line);
                                            }
                                        }

                                        if (!_g3670._g3694(line, 0, "import ", true, true, true))
                                        {
                                            Copyright_LorriVik_g1006._g1059(ref line, lines, ref insertIndex);

                                            if (lineKind == _g4250.Other || lineKind == _g4250.FieldDeclaration)
                                                Copyright_LorriVik_g1006._g1095(ref line);
                                        }

                                        // A reference to the date helper class registers it
                                        // through _g4622._g4630 when Options._g1139._g1162 is set.
                                        if (line.IndexOf('.') > -1 && Options._g1139._g1162 && line.Contains(DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified))
                                            _g4622._g4630(Copyright_LorriVik_g4621.DateHelper);

                                        // Statements only: a further rewrite that reads the
                                        // surrounding lines.
                                        if (lineKind == _g4250.Other)
                                            Copyright_LorriVik_g1006._g1112(ref line, lines, index);

                                        // Rewrites a call on a call result into a getItem call.
                                        // Example: "items(0)(1)" becomes "items(0).getItem(1)"
                                        // when the text before the second bracket passes the
                                        // lookups.
                                        if (lineKind == _g4250.Other || lineKind == _g4250.FieldDeclaration)
                                        {
                                            if (line.IndexOf('(') > -1)
                                            {
                                                int position = -1;

                                                // Each search starts one past the last match.
                                                // position is the ')' of the match and position + 1
                                                // is the '(' that gets replaced.
                                                while ((position = _g3670.Copyright_LorriVik_g3716(line, ")(", position + 1, false, true)) > -1)
                                                {
                                                    if (App._g79)
                                                    {
                                                        return "";
                                                    }

                                                    // The expression before the second bracket, as read
                                                    // by _g2887._g2957.
                                                    string preceding = _g2887._g2957(line, position + 1, _g2885.None);

                                                    // Matches are skipped when that text is empty, fails
                                                    // the '(' test or fails the "new " test.
                                                    if (preceding.Length > 0 && !_g750._g752(preceding, '(') && !_g750._g754(preceding, "new "))
                                                    {
                                                        if (_g4915._g4458._g4495(preceding) || _g4457._g4458._g4463(preceding) ||
                                                            (Options._g1139._g1150 && _g4457._g4458._g4462(preceding)))
                                                        {
                                                            // closing is the bracket that matches the '(' at
                                                            // position + 1; when none is found the match is left
                                                            // alone.
                                                            int closing = _g295._g303(line, position + 1);

                                                            if (closing > -1)
                                                            {
                                                                // The closing bracket is edited first, because the
                                                                // next replacement lengthens the line and would
                                                                // shift the index held in closing.
                                                                line = _g3670.Copyright_LorriVik_g3711(line, closing, 1, ")");
                                                                line = _g3670.Copyright_LorriVik_g3711(line, position + 1, 1, ".getItem(");
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Headers of methods, abstract methods and automatic
                                        // properties carry getItem and setItem names, which become
                                        // get and set.
                                        if (lineKind == _g4250.MethodHeader || lineKind == _g4250.AbstractMethodHeader ||
                                            lineKind == _g4250.AutomaticProperty)
                                        {
                                            if (line.IndexOf('(') > -1)
                                            {
                                                line = _g3670._g3713(line, "getItem(", "get(", false, true);
                                                line = _g3670._g3713(line, "setItem(", "set(", false, true);
                                            }
                                        }
                                
                                        // Statements and fields get another ordered series of
                                        // _g2368 and _g1006 rewrites.
                                        if (lineKind == _g4250.Other || lineKind == _g4250.FieldDeclaration)
                                        {
                                            _g4039._g4092(ref line);
                                            _g2368._g2383(ref line);

                                            if (line.IndexOf('.') > -1)
                                                Copyright_LorriVik_g1006._g1020(ref line);

                                            Copyright_LorriVik_g1006._g1065(ref line);
                                            _g2368._g2448(ref line);

                                            if (line.IndexOf('.') > -1)
                                                _g2368._g2392(ref line);

                                            _g1177._g1184(ref line);
                                            Copyright_LorriVik_g1006.Copyright_LorriVik_g1061(ref line);
                                            _g2368.Copyright_LorriVik_g2391(ref line);
                                        }

                                        // _g1177._g1183 inspects the line without changing it.
                                        if (lineKind == _g4250.Other || lineKind == _g4250.MethodHeader ||
                                            lineKind == _g4250.AbstractMethodHeader || lineKind == _g4250.FieldDeclaration)
                                        {
                                            _g1177._g1183(line);
                                        }

                                        // These last steps run for every line kind; only some of
                                        // them change the line.
                                        Copyright_LorriVik_g1006._g1135(line);
                                        Copyright_LorriVik_g1006._g1084(ref line, lineKind == _g4250.MethodHeader || lineKind == _g4250.AbstractMethodHeader);
                                
                                        if (lineKind == _g4250.Other && line.IndexOf('.') > -1)
                                            _g2368._g2404(ref line);

                                        _g2368._g2445(ref line);

                                        if (lineKind == _g4250.Other && line.IndexOf('.') > -1)
                                            _g2368._g2418(ref line);

                                        // lineItems collected by the lookup stages are applied to
                                        // the line here.
                                        _g625._g627(ref line, lineItems);

                                        // The non-type alias map that was applied at the start of
                                        // the pipeline is passed again, this time to _g4018.
                                        _g4915._g4458._g4018(ref line, state._g4680);

                                        if (line.IndexOf('.') > -1)
                                            _g4354.Copyright_LorriVik_g616(ref line);

                                        _g2368._g2449(ref line);
                                    }
                                }
                            }
                        }
                    }

                    // Emission, reached by converted lines and by lines sent here as they are.
                    L7:

                    if (!_g3670._g3694(line, 0, App._g9, true, true, true))
                    {
                        // Comment lines are left alone; code lines get final rewrites, including
                        // _g4682's.
                        Copyright_LorriVik_g1006.Copyright_LorriVik_g1056(ref line);
                        state._g4682.Copyright_LorriVik_g651(ref line);
                    }

                    // The semicolon is added only when the line does not already end with one;
                    // trailing whitespace is trimmed first.
                    if (appendSemicolon && !_g750._g753(line, ';'))
                        line = line.TrimEnd() + ";";

                    // A break queued by Case or End Select is written before the line, so it ends
                    // the previous case.
                    if (pendingBreak)
                        _g4039._g4137(output, state._g4679);

                    // followsBlock hands the line to _g4039's follow-on step before the line is
                    // appended.
                    if (followsBlock)
                        _g4039.Copyright_LorriVik_g4136(line, output);

                    // Records output.Length just before the first line emitted inside a member
                    // body; _g4573 later receives this offset.
                    if (state._g4694)
                    {
                        if (state._g4702 == -1)
                            state._g4702 = output.Length;
                    }

                    // Any attribute text still left on the state produces a note.
                    if (attributes._g537.Length > 0)
                        _g2574.Copyright_LorriVik_g2596(_g362.Attributes_DotNetToJava);

                    if (!isFragment || reportNotes)
                        _g2574._g2589(output);

                    // Annotations go on their own lines before the member, with the member's
                    // indentation.
                    if (attributes.Copyright_LorriVik_g531)                    
                        output.Append("\r\n" + _g3670._g3689(line) + "@Deprecated");

                    if (attributes._g534)
                        output.Append("\r\n" + _g3670._g3689(line) + "@WebService");

                    if (attributes._g535)
                        output.Append("\r\n" + _g3670._g3689(line) + "@WebMethod");

                    // The innermost open block gets two hooks around the closing line: _g3542
                    // before it is appended and _g3543 after.
                    if (state.Copyright_LorriVik_g4686.Count > 0 &&
                        closedBlock != _g3528.None)
                        state.Copyright_LorriVik_g4686[state.Copyright_LorriVik_g4686.Count - 1]._g3542(line, output, closedBlock);

                    // Type end lines are written by the code after the try block, once any opening
                    // brace and helper output are in place.
                    if (!endsClass && !endsStructure && !endsInterface)
                    {
                        // When _g4652 returns true it has taken care of the line, so it is not
                        // appended here.
                        if (!Copyright_LorriVik_g4646._g4652(ref line, output, state))
                        {
                            // The first output line gets no leading line break.
                            if (output.Length == 0)
                                output.Append(line);
                            else
                                output.Append("\r\n" + line);
                        }

                        // A header's trailing comment is held in state until its brace is written;
                        // other lines get theirs at once.
                        if (trailingComment.Length > 0)
                        {
                            if (isClassHeader || isStructureHeader || isInterfaceHeader)
                                state.Copyright_LorriVik_g4701 = trailingComment;
                            else
                                output.Append(" " + App._g9 + trailingComment);
                        }

                        trailingComment = "";
                    }

                    // The innermost entry is removed after its closing hook has run.
                    if (state.Copyright_LorriVik_g4686.Count > 0 &&
                        closedBlock != _g3528.None)
                    {
                        _g3529 block = state.Copyright_LorriVik_g4686[state.Copyright_LorriVik_g4686.Count - 1];
                        block._g3543(line, output, closedBlock);

                        state.Copyright_LorriVik_g4686.RemoveAt(state.Copyright_LorriVik_g4686.Count - 1);

                        // When the closed entry has _g3537 and _g3538 set while _g4699 is off,
                        // _g4699 is switched back on, unless an outer try entry with _g3537 is
                        // still open. Finally saved the flag in the entry and cleared it.
                        if (block._g3537 && !state._g4699 && block._g3538)
                        {
                            bool insideTry = false;

                            foreach (_g3529 outerBlock in state.Copyright_LorriVik_g4686)
                            {
                                if (outerBlock._g3533 == _g3528.TryBlock && outerBlock._g3537)
                                {
                                    insideTry = true;
                                    break;
                                }
                            }

                            if (!insideTry)
                                state._g4699 = block._g3538;
                        }
                    }

                    // The brace goes on its own line with the line's indentation, followed by any
                    // afterBrace text from the loop converters.
                    if (opensBlock)
                    {
                        // afterBrace is emptied once written, so it cannot repeat.
                        output.Append("\r\n" + _g3670._g3689(line) + "{");

                        if (afterBrace.Length > 0)
                        {
                            output.Append("\r\n" + afterBrace);
                            afterBrace = "";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception while converting one line is recorded into the output by
                    // _g2574._g2634, and the loop goes on with the next line.
                    _g2574._g2634(output, isFragment, ex);
                }

                // End of a class, module or structure. A header still open means no other line
                // opened the body, so its brace is written first; struct and class extras, the
                // closing brace and the moved statics follow, then the scope is popped. The
                // branches at the end of this chain set the header flags after emission, so only
                // the following lines see an open header.
                if (endsClass || endsStructure)
                {
                    state._g4694 = false;
                    _g784._g140();

                    // An empty type still needs its opening brace before the closing one.
                    if (state.Copyright_LorriVik_g4691 || state._g4692)
                        OpenClassBody(output, state);

                    // Structures get extra members written from their registered type name before
                    // the closing brace.
                    if (endsStructure && _g4730._g4458._g2757 > 0)
                        Copyright_LorriVik_g1006._g1120(_g4730._g4458._g2765(), output, _g3670._g3689(line));

                    if (endsClass)
                        _g3589._g3599(output, _g3670._g3689(line));

                    // The closing brace uses the end line's indentation.
                    output.Append("\r\n" + _g3670._g3689(line) + "}");

                    if (trailingComment.Length > 0)
                        output.Append(" " + App._g9 + trailingComment);

                    // The moved statics are handed over with the offset recorded inside the type,
                    // and the offset is reset for the next type.
                    _g4543._g4573(output, movedStatics, state._g4702);
                    state._g4702 = -1;
                    // The type scope is popped after all output for the type is written.
                    _g4730._g4458._g2760();
                }
                else if (endsInterface)
                {
                    // An interface header still open is finished by HandleInterfaceInherits, which
                    // writes its brace, before the scope is popped and the closing brace written.
                    if (state._g4693)
                    {
                        bool interfaceConsumed;
                        HandleInterfaceInherits(ref line, state, output, lines, index, ref trailingComment,
                            out interfaceConsumed);

                        if (interfaceConsumed)
                            continue;
                    }

                    _g4730._g4458._g2760();
                    output.Append("\r\n" + _g3670._g3689(line) + "}");
                }
                else if (endsMethod)
                {
                    // End of a method: the body flag clears and the method state starts fresh.
                    state._g4694 = false;
                    state._g4683 = new _g4414();
                }
                else if (isEnumHeader)
                    state._g4695 = true;
                else if (isClassHeader)
                    state.Copyright_LorriVik_g4691 = true;
                else if (isStructureHeader)
                    state._g4692 = true;
                else if (isInterfaceHeader)
                    state._g4693 = true;
            }

            // For full files with App._g4 set, statics still waiting at a recorded offset are
            // written after the loop. Any exception here is swallowed.
            if (!isFragment)
            {
                try
                {
                    if (App._g4 && state._g4702 > -1)
                        _g4543._g4573(output, movedStatics, state._g4702);
                }
                catch
                {
                }
            }

            // Fragments get no header. A full file gets _g4682's header text followed by a blank
            // line when that text is not empty.
            string header;
            if (isFragment)
            {
                header = "";
            }
            else
            {
                header = state._g4682._g653(output);
                if (header.Length > 0)
                    header += "\r\n\r\n";
            }
  
            // Assembly-level lines collected during the pass are written by this helper.
            if (!isFragment)
                Copyright_LorriVik_g1006.Copyright_LorriVik_g1021(assemblyLines, output);                       

            // The package name joins the collected namespaces outward. Example: a stack holding
            // "Root" then "A.B" pops "A.B" first and yields "Root.A.B". Without namespaces the
            // package option is used.
            string packageName = "";

            if (!isFragment)
            {
                if (state._g4688.Count > 0)
                {
                    while (state._g4688.Count > 0)
                    {
                        if (packageName.Length == 0)
                            packageName = state._g4688.Pop();
                        else
                            packageName = state._g4688.Pop() + "." + packageName;
                    }
                }
                else if (Options._g2450._g2472.Length > 0)
                    packageName = Options._g2450._g2472;
            }

            // The trace records the elapsed ticks for this pass.
            if (tracing)
                _g949._g962(fileName, System.Environment.TickCount - startTicks, "MP");

            // Full files have leading line breaks trimmed so the package statement or header
            // begins the text.
            if (!isFragment && packageName.Length > 0)
                return "package " + packageName + ";\r\n\r\n" + header + output.ToString().TrimStart('\n', '\r');
            else if (!isFragment && header.Length > 0)
                return header + output.ToString().TrimStart('\n', '\r');
            else
                return output.ToString();
        }

        /// <summary>
        /// Line pass over already converted text. Each non-blank line is normalised by settings,
        /// helpers and options, and comment lines get their doc-comment markers turned into Java
        /// delimiters. ignoreLimit bypasses the App._g70 line limit, and the pass returns an empty
        /// string whenever App._g79 is set.
        /// </summary>
        public static string _g4708(string source, string fileName, bool ignoreLimit = false)
        {
            int startTicks = System.Environment.TickCount;

            System.Text.StringBuilder output = new System.Text.StringBuilder();

            List<string> lines = new List<string>(_g3670.Copyright_LorriVik_g3691(source));

            // Counts code lines only, for the limit check.
            int codeLineCount = 0;
            bool tracing = _g949.Copyright_LorriVik_g961;
            int index = -1;

            while (index < lines.Count - 1)
            {
                if (App._g79)
                {
                    return "";
                }

                index++;
                // A copy of index for _g2887._g2934, so that helper cannot move the loop position.
                int lineIndex = index;
                string line = lines[index].TrimEnd('\r');

                // Lines marked "ignore" are skipped here as in the main pass.
                if (line == "ignore")
                    continue;

                if (tracing)
                    _g949._g963(line, "FinalPass", fileName, false);

                // Notes are reset for each line.
                _g2574._g2588();

                string trailingComment = "";

                try
                {
                    bool isComment = false;

                    // Whitespace-only lines fall past this block and add nothing to the output.
                    if (line.Trim().Length != 0)
                    {
                        if (line.Trim().Length > 0)
                        {
                            // Settings rewrites run before the comment test, on every non-blank
                            // line.
                            TangibleSettings._g3080(ref line);

                            if (_g3670._g3694(line, 0, App._g9, true, true, true))
                            {
                                isComment = true;

                                _g2368._g2410(ref line);
                                line = line.Replace(App._g9 + "Tangible_doc_comment_start", "/**");
                                line = line.Replace(App._g9 + "Tangible_doc_comment_body", "");
                                line = line.Replace(App._g9 + "Tangible_doc_comment_end", "*/");
                            }
                            else
                            {
                                // When the limit applies, App._g70 receives the running count and
                                // the output; a true result stops the pass and keeps what was
                                // written so far.
                                if (!ignoreLimit && App._g0)
                                {
                                    if (App._g70(++codeLineCount, output))
                                        break;
                                }

                                // App._g2 holds the code line for later steps.
                                App._g2 = line;

                                // Directive lines skip the code rewrites and go to the shared
                                // formatting at L0.
                                if (line.IndexOf('#') > -1)
                                {
                                    if (_g3670._g3694(line, 0, '#', true))
                                        goto L0;
                                }

                                // The trailing comment is split off here and appended again after
                                // the line.
                                _g2887._g2943(ref line, out trailingComment);

                                _g2308.Copyright_LorriVik_g2316(ref line);

                                // Annotation and package lines written by the main pass need no
                                // further rewriting.
                                if (_g3670._g3694(line, 0, "@Deprecated", true, true, true) ||
                                    _g3670._g3694(line, 0, "@WebService", true, true, true) ||
                                    _g3670._g3694(line, 0, "@WebMethod", true, true, true) ||
                                    _g3670._g3694(line, 0, "package ", true, true, true))
                                {
                                    goto L0;
                                }

                                _g4164._g4208(ref line);

                                _g4039.Copyright_LorriVik_g4046(ref line);
                                _g4039._g4050(ref line);

                                if (line.IndexOf('(') > -1)
                                    _g4039._g4057(ref line);

                                _g4039._g4062(ref line);
                                _g4039._g4065(ref line);
                                _g4543._g4549(ref line);
                                _g4039.Copyright_LorriVik_g4056(ref line);
                                _g4039._g4055(ref line);

                                // "virtual " is removed wherever it appears.
                                line = _g3670._g3713(line, "virtual ", "", false, true);

                                // "override " is removed too and, unless Options._g1139._g1168 is
                                // set, an @Override line with the line's indentation is written
                                // first.
                                if (_g3670._g3717(line, "override", 0, true) > -1)
                                {
                                    line = _g3670._g3713(line, "override ", "", false, true);

                                    if (!Options._g1139._g1168)
                                        output.Append("\r\n" + _g3670._g3743(_g3670._g3689(line) + "@Override"));
                                }

                                // "protected internal" at the start becomes "protected".
                                if (_g3670._g3694(line, 0, "protected internal", true, true, true))
                                    line = _g3670._g3713(line, "protected internal", "protected", false, true);

                                // A leading "internal" becomes "public".
                                if (_g3670._g3694(line, 0, "internal ", true, true, true))
                                    line = _g3670._g3713(line, "internal", "public", false, true);
                                
                                Copyright_LorriVik_g1006._g1134(ref line);

                                _g2368._g2407(ref line);
                                _g2368.Copyright_LorriVik_g2406(ref line);
                                Copyright_LorriVik_g1006.Copyright_LorriVik_g1131(ref line);
                                _g2368.Copyright_LorriVik_g2431(ref line);

                                // Each suffix pair is passed to _g2660._g2695; "R" is mapped to
                                // "D" and the rest map to empty.
                                _g2660._g2695(ref line, "SB", "");
                                _g2660._g2695(ref line, "UB", "");
                                _g2660._g2695(ref line, "D", "");
                                _g2660._g2695(ref line, "R", "D");
                                _g2660._g2695(ref line, "S", "");
                                _g2660._g2695(ref line, "I", "");
                                _g2660._g2695(ref line, "UI", "");
                                _g2660._g2695(ref line, "US", "");
                                _g2660._g2695(ref line, "UL", "");

                                _g2887._g2918(ref line);

                                // Java requires a statement after a label, so a label followed by
                                // a closing brace gets an empty statement " ;".
                                if (_g750._g753(line, ':'))
                                {
                                    int nextLine = _g2887._g2947(lines, index + 1);

                                    if (nextLine > -1 && _g3670._g3694(lines[nextLine], 0, '}', true))
                                        line += " ;";
                                }

                                Copyright_LorriVik_g1006._g1099(ref line);
                                _g4039.Copyright_LorriVik_g4096(ref line);
                                _g2475._g2509(ref line);
                                _g2368._g2432(ref line);
                                _g2368.Copyright_LorriVik_g2411(ref line);
                                MemberReplacements._g2558(ref line);
                                // Notes are flushed before the line is appended.
                                _g2574._g2589(output);

                                // When _g2887._g2934 returns true, the line has been dealt with
                                // there and is not appended.
                                if (_g2887._g2934(line, lines, ref lineIndex, trailingComment))
                                    continue;

                                // Option-driven rewrites run last, after all language rewrites.
                                Options.Copyright_LorriVik_g906._g939(ref line);
                                Options._g809._g904(ref line, lines, index);

                                _g4039._g4063(ref line);
                                _g4039._g4124(ref line);
                            }
                        }

                        // Shared formatting for code, directive and comment lines.
                        L0:

                        _g4543._g4579(ref line);

                        line = _g3670._g3743(line);

                        // Comment lines are formatted by the comment option, which may also change
                        // the trailing comment; code lines go through the layout options.
                        if (isComment)
                        {
                            line = Options.Copyright_LorriVik_g906._g938(line);
                            _g2778._g2783(ref line, ref trailingComment);
                        }
                        else
                        {
                            Options.Copyright_LorriVik_g906.Copyright_LorriVik_g921(ref line, lines, index, false);

                            if (Options.Copyright_LorriVik_g906._g914)
                                Options.Copyright_LorriVik_g906._g915(line, lines, index);

                            bool removed;
                            // index is passed by reference, so _g922 may move the loop position;
                            // removed means the line is not appended.
                            Options.Copyright_LorriVik_g906._g922(ref line, lines, ref index, out removed);

                            if (removed)
                                continue;
                        }

                        // The global-scope qualifier prefix is removed wherever it appears; the
                        // length test skips lines too short to hold it.
                        if (line.IndexOf('.') > -1 && line.Length > "TangibleGlobalScope".Length)
                            line = _g3670._g3713(line, "TangibleGlobalScope.", "", true, true);

                        // The first output line gets no leading line break.
                        if (output.Length == 0)
                            output.Append(line);
                        else
                            output.Append("\r\n" + line);

                        // The trailing comment is formatted by the comment option before it is
                        // appended.
                        if (trailingComment.Length > 0)
                            output.Append(" " + Options.Copyright_LorriVik_g906._g938(App._g9 + trailingComment));
                    }
                }
                catch
                {
                    // A failure on one line is recorded by _g2635, and the loop continues.
                    _g2574._g2635(output);
                }
            }

            // Temporary flag markers are removed from the whole output at once.
            output.Replace("TangibleTempFlag_", "");

            if (tracing)
                _g949._g962(fileName, System.Environment.TickCount - startTicks, "FP");

            string result = output.ToString();

            // Whole-text replacements run after the line pass.
            StringReplacements.Copyright_LorriVik_g3666(ref result);

            // A non-empty Options._g809._g818 is prefixed only when a file name is given.
            if (fileName.Length > 0 && Options._g809._g818.Length > 0)
                return Options._g809._g818 + result;

            return result;
        }

        /// <summary>
        /// Converts a member header and prepares _g4683 for the body. On return, handled means the
        /// caller must not emit the line because it was written or discarded here, and leaveAsIs
        /// means the header is emitted unchanged; otherwise the caller continues converting it. The
        /// method state is replaced here, so callers must not keep the old _g4683.
        /// </summary>
        private static void ConvertMethodHeader(ref string line, _g4675 state, System.Text.StringBuilder output,
            List<string> lines, int index, ref int insertIndex, HashSet<string> nativeLibraries, bool isFragment, string returnType, ref bool appendSemicolon,
            ref bool opensBlock, List<string> refParameters, out bool handled, out bool leaveAsIs, Copyright_LorriVik_g4581 attributes)
        {
            handled = false;
            leaveAsIs = false;

            // A new scope starts, and the pass is marked as inside a member body.
            state.Copyright_LorriVik_g4676._g3558();
            state._g4694 = true;

            // Partial methods get a note only.
            if (_g3670._g3717(line, _g3782._g3882, 0, true) > -1)
            {                
                _g2574.Copyright_LorriVik_g2596(_g362.PartialMethods_DotNetToJava);
            }

            state._g4683 = new _g4414();

            // A header carrying the native attribute text is written as a declaration ending in a
            // semicolon; every other header gets a body brace instead.
            if (attributes.Copyright_LorriVik_g536.Length > 0)
                appendSemicolon = true;
            else
                appendSemicolon = false;

            // _g3513 and _g3515 parse the header; isExtension reports an extension method, used
            // below with the extended type from _g4915.
            state._g4683._g3513(ref line, isFragment);

            bool isExtension;
            state._g4683._g3515(ref line, out isExtension);

            bool hasHandles;
            string handlesClause;
            // A Handles clause is taken out of the header and only noted.
            _g4039._g4143(ref line, out hasHandles, out handlesClause);

            if (hasHandles)
                _g2574.Copyright_LorriVik_g2596(_g362.NoEquivalentToHandlesClause_VBToJava);

            bool isFinalizer;
            string finalizerHeader = "Protected Overrides Sub finalize";

            // The finalizer header is replaced by Java's finalize signature, which declares
            // Throwable as Object.finalize does, and it skips the usual signature conversion.
            if (_g3670.Copyright_LorriVik_g3716(line, finalizerHeader, 0, false, false) > -1)
            {
                line = _g3670._g3689(line) + "protected void finalize() throws Throwable";
                isFinalizer = true;
            }
            else
            {
                isFinalizer = false;
                _g4730._g4458._g714(line);
                state._g4683.Copyright_LorriVik_g4431(returnType, ref line,
                    false, _g4730._g4458._g705,
                    _g4730._g4458._g2758 == _g332.DotNetStructType, true, refParameters,
                    lines, index, false, out leaveAsIs);

                // When the signature cannot be converted, the body flag is cleared again and the
                // header is emitted unchanged.
                if (leaveAsIs)
                {
                    state._g4694 = false;
                    return;
                }

                string access = _g2368._g2427(line);

                // When _g4433 is set and _g4742 is not, "final" follows any non-private access
                // modifier. Example: "public int Foo()" becomes "public final int Foo()".
                if (state._g4683._g4433 && !_g4730._g4458._g4742 &&
                    access.Length > 0 && (access != "private"))
                    line = _g3670._g3713(line, access, access + " final", false, true);

                // By-reference parameters need the helper class registered with _g4622.
                if (refParameters.Count > 0)
                    _g4622._g4630(Copyright_LorriVik_g4621.RefObject);

                if (state._g4683.Copyright_LorriVik_g4421)
                    _g2574.Copyright_LorriVik_g2596(_g362.Attributes_DotNetToJava);

                // When the yield search from this header returns false, _g4699 is switched on with
                // a new _g3990.
                if (state._g4683.Copyright_LorriVik_g336)
                {
                    int yieldLine;
                    if (!_g4378.Copyright_LorriVik_g376(lines, "yield", _g330.Local, index, false, true, out yieldLine, ""))
                    {
                        state._g4699 = true;
                        state._g4677 = new _g3990();
                    }
                }
            }

            bool chainsConstructor = false;

            // For the case routed to OpenConstructorBody, _g3514 reports whether the header chains
            // to another constructor; that suppresses _g4425 below.
            if (state._g4683._g3477)
            {
                state._g4683._g3514(ref line, out chainsConstructor);
            }

            // These setup calls receive the next code line after the header. The On Error tracker
            // starts unless the method has _g338 without _g3497.
            if (state._g4683.Copyright_LorriVik_g336 ||
                state._g4683._g3497)
            {
                state._g4683._g3509(lines, index, ref insertIndex, _g3670.Copyright_LorriVik_g3741(lines, index + 1));
            }

            if (!state._g4683._g338 || state._g4683._g3497)
            {
                state._g4678._g4158(lines, index, ref insertIndex, _g3670.Copyright_LorriVik_g3741(lines, index + 1),
                    state._g4683._g338);
            }

            if (state._g4683._g4419 && !chainsConstructor)
            {
                state._g4683._g4425(line, App._g2, output, _g3670._g3689(line), isExtension);
            }

            bool isPropertyLike = false;
            bool renamed = false;

            // Collection renames: when the enclosing type implements a known collection, list,
            // dictionary, enumerable, comparer, comparable or disposable interface, a matching
            // method name becomes its Java counterpart and is recorded through _g3502. Example:
            // Count in a collection becomes size and is marked property-like.
            if (!state._g4683._g3477)
            {
                if (isExtension)
                {
                    Copyright_LorriVik_g4796 extendedType = _g4915._g4458._g2847;

                    if (extendedType != null)
                        state._g4683._g4432(ref line, output, extendedType._g490, extendedType.Copyright_LorriVik_g731);
                }

                if (_g3670._g3717(line, _g3782._g3895, 0, true) > -1)
                {
                    _g2574.Copyright_LorriVik_g2596(_g362.NoEquivalentToShadows_VBToJava);
                    line = _g3670._g3713(line, _g3782._g3895 + " ", "", false, true);
                }

                if (attributes.Copyright_LorriVik_g536.Length == 0)
                    opensBlock = true;

                if (!state._g4683._g3478 && !state._g4683._g3477 &&
                    !state._g4683._g339)
                {
                    HashSet<_g1005> interfaces = _g4730._g4458._g4745;

                    if (interfaces != null)
                    {
                        if (interfaces.Contains(_g1005.GenericCollection) || interfaces.Contains(_g1005.NonGenericCollection))
                        {
                            switch (state._g4683._g3475)
                            {
                                case "Clear":

                                    {
                                        state._g4683._g3502("clear");
                                        line = _g3670._g3713(line, "Clear(", "clear(", false, true);
                                        renamed = true;
                                    }
                                    break;
                                case "Count":

                                    {
                                        state._g4683._g3502("size");
                                        isPropertyLike = true;
                                        line = _g3670._g3713(line, "Count(", "size(", false, true);
                                        renamed = true;
                                    }
                                    break;
                                case "Contains":

                                    {
                                        state._g4683._g3502("contains");
                                        line = _g3670._g3713(line, "Contains(", "contains(", false, true);
                                        renamed = true;
                                    }
                                    break;
                                // Remove is renamed only when the type is not a dictionary.
                                case "Remove":

                                    if (!interfaces.Contains(_g1005.GenericDictionary) && !interfaces.Contains(_g1005.NonGenericDictionary))
                                    {
                                        state._g4683._g3502("remove");
                                        line = _g3670._g3713(line, "Remove(", "remove(", false, true);
                                        renamed = true;
                                    }

                                    break;
                            }
                        }

                        // List members map onto Java list method names.
                        if (interfaces.Contains(_g1005.GenericList) || interfaces.Contains(_g1005.NonGenericList))
                        {
                            switch (state._g4683._g3475)
                            {
                                case "Item":

                                    {
                                        state._g4683._g3502("get");
                                        line = _g3670._g3713(line, "Item(", "get(", false, true);
                                        renamed = true;
                                    }
                                    break;
                                case "setget":

                                    {
                                        state._g4683._g3502("set");
                                        line = _g3670._g3713(line, "setget(", "set(", false, true);
                                        renamed = true;
                                    }
                                    break;
                                case "Insert":

                                    {
                                        state._g4683._g3502("add");
                                        line = _g3670._g3713(line, "Insert(", "add(", false, true);
                                        renamed = true;
                                    }
                                    break;
                                case "RemoveAt":

                                    {
                                        state._g4683._g3502("remove");
                                        line = _g3670._g3713(line, "RemoveAt(", "remove(", false, true);
                                        renamed = true;
                                    }
                                    break;
                                case "IndexOf":

                                    {
                                        state._g4683._g3502("indexOf");
                                        line = _g3670._g3713(line, "IndexOf(", "indexOf(", false, true);
                                        renamed = true;
                                    }
                                    break;
                            }
                        }

                        // Dictionary members map onto Java map method names.
                        if (interfaces.Contains(_g1005.GenericDictionary) || interfaces.Contains(_g1005.NonGenericDictionary))
                        {
                            switch (state._g4683._g3475)
                            {
                                case "ContainsKey":

                                    {
                                        state._g4683._g3502("containsKey");
                                        line = _g3670._g3713(line, "ContainsKey(", "containsKey(", false, true);
                                        renamed = true;
                                    }
                                    break;
                                case "Values":

                                    {
                                        state._g4683._g3502("values");
                                        isPropertyLike = true;
                                        line = _g3670._g3713(line, "Values(", "values(", false, true);
                                        renamed = true;
                                    }
                                    break;
                            }
                        }

                        // The generic form also needs a non-empty _g3494; the non-generic form
                        // does not.
                        if (interfaces.Contains(_g1005.GenericEnumerable) && state._g4683._g3475 == "GetEnumerator" &&
                            state._g4683._g3494.Length > 0)
                        {
                            state._g4683._g3502("iterator");
                            line = _g3670._g3713(line, "GetEnumerator(", "iterator(", false, true);
                            renamed = true;
                        }

                        if (interfaces.Contains(_g1005.NonGenericEnumerable) && state._g4683._g3475 == "GetEnumerator")
                        {
                            state._g4683._g3502("iterator");
                            line = _g3670._g3713(line, "GetEnumerator(", "iterator(", false, true);
                            renamed = true;
                        }

                        if (interfaces.Contains(_g1005.GenericComparer) || interfaces.Contains(_g1005.NonGenericComparer))
                        {
                            if (state._g4683._g3475 == "Compare")
                            {
                                state._g4683._g3502("compare");
                                line = _g3670._g3713(line, "Compare(", "compare(", false, true);
                                renamed = true;
                            }
                        }

                        if (interfaces.Contains(_g1005.Comparable) && state._g4683._g3475 == "CompareTo")
                        {
                            state._g4683._g3502("compareTo");
                            line = _g3670._g3713(line, "CompareTo(", "compareTo(", false, true);
                            renamed = true;
                        }

                        // Dispose() becomes close() and declares java.io.IOException, as
                        // java.io.Closeable.close does.
                        if (interfaces.Contains(_g1005.Disposable) && state._g4683._g3475 == "Dispose" && line.Contains("Dispose()"))
                        {
                            state._g4683._g3502("close");
                            line = _g3670._g3713(line, "Dispose()", "close()", false, true);
                            line = line + " throws java.io.IOException";
                            renamed = true;
                        }
                    }
                }
            }

            // Without a collection rename, _g4915._g4458._g2848 may supply a Java name, and
            // registers the member kind when one is given.
            if (!renamed && !state._g4683._g3477 && !state._g4683._g3478 &&
                !state._g4683._g338)
            {
                string javaName;
                _g4914 memberKind;
                if (_g4915._g4458._g2848(out javaName, out memberKind))
                {
                    if (memberKind != _g4914.None)
                        _g4915._g4458._g4932(state._g4683._g3475, memberKind);

                    line = _g3670._g3713(line, state._g4683._g3475, javaName, false, true);
                }
            }

            // Native declaration: " native" is added after the return type, "native static" is
            // reordered, and the header is written with a semicolon directly. _g2368._g2433
            // records the library, and the caller must not emit the line.
            if (attributes.Copyright_LorriVik_g536.Length > 0)
            {
                string javaReturnType = _g4637._g4639(returnType);

                line = _g3670._g3712(line, javaReturnType, javaReturnType + " native", false, false, true);
                line = _g3670._g3713(line, "native static", "static native", false, true);

                _g2574._g2589(output);

                output.Append("\r\n" + line + ";");

                Copyright_LorriVik_g1006._g1135(line);
                _g4543._g4562(ref line);
                _g2368._g2433(line, attributes.Copyright_LorriVik_g536, nativeLibraries, output);

                handled = true;
                return;
            }

            // _g4427 rewrites property headers. When _g3498 is set without _g3497, the header is
            // dropped and the attributes cleared.
            if (state._g4683._g338)
            {
                state._g4683._g4427(ref line, lines, index, _g4637._g4639(returnType), isPropertyLike);

                if (state._g4683._g3498 && !state._g4683._g3497)
                {
                    line = "ignore";

                    _g2574._g2589(output);
                    attributes._g4583();

                    handled = true;
                    return;
                }
            }

            // Structure constructors get helper text from _g2368._g2435 once per type; _g4747
            // records that it was written.
            if (state._g4683._g3477 && _g4730._g4458._g2757 > 0 &&
                _g4730._g4458._g2758 == _g332.DotNetStructType && !_g4730._g4458.Copyright_LorriVik_g4746)
            {
                _g2368._g2435(output, line);
                _g4730._g4458._g4747();
            }

            // When _g339 is set the constructor header becomes a bare "static", Java's static
            // initializer.
            if (state._g4683._g3477 && state._g4683._g339)
            {
                line = _g3670._g3689(line) + "static";
            }

            // Finalizer headers already have their final form and skip this step and the type
            // replacement.
            if (!isFinalizer)
                _g2368._g2395(ref line, lines, index, _g4378._g4393(lines, index));

            if (!state._g4683._g3477 && !isFinalizer)
            {
                string methodName = state._g4683._g3475;

                // The method name may be changed by the type replacements and is recorded
                // afterwards.
                TypeReplacements._g783(ref line, ref methodName, state._g4683.Copyright_LorriVik_g3496);

                state._g4683._g3502(methodName);
            }
        }

        /// <summary>
        /// Writes the opening brace for the case routed here and places the buffered comments after
        /// it. A constructor-chaining call is handled first: its line becomes super(...) or
        /// this(...), and the brace is written before it, so the call ends up as the first
        /// statement of the body.
        /// </summary>
        private static void OpenConstructorBody(ref string line, _g4675 state, List<string> lines, int index, System.Text.StringBuilder output, ref string trailingComment)
        {
            // The deferral flag starts off; only the directive case below sets it.
            state._g4683._g3503(false);

            int superIndex;
            int thisIndex;
            int myClassIndex;

            // _g4252._g4340 reports the position of each chaining form, and the first one found
            // picks the rewrite.
            if (_g4252._g4340(line, out superIndex, out thisIndex, out myClassIndex))
            {
                if (superIndex > -1)
                    line = _g3670._g3712(line, "super.New", "super", false, false, false);
                else if (thisIndex > -1)
                    line = _g3670._g3712(line, "this.New", "this", false, false, false);
                else if (myClassIndex > -1)
                    line = _g3670._g3712(line, "MyClass.New", "this", false, false, false);

                // A call written without arguments gains empty brackets. Example: "super.New"
                // becomes "super" and then "super()".
                if (!_g750._g753(line, ')'))
                    line = line + "()";

                int nextLine = _g2887._g2947(lines, index + 1);

                // With a directive next, the brace is not written now; _g3503(true) is recorded
                // instead.
                if (nextLine > -1 && _g3670._g3694(lines[nextLine], 0, '#', true))
                    state._g4683._g3503(true);
                else
                    output.Append("\r\n" + _g3670._g3689(state._g4679) + "{");

                output.Append(state._g4700);
                state._g4700 = "";
                return;
            }

            // Without chaining, the held comments are appended to the end of the output, where the
            // header line was the last text written.
            if (state.Copyright_LorriVik_g4701.Length > 0)
            {
                output.Append(" //" + state.Copyright_LorriVik_g4701);
                state.Copyright_LorriVik_g4701 = "";
            }

            if (trailingComment.Length > 0)
            {
                output.Append(" //" + trailingComment);
                trailingComment = "";
            }

            // The brace uses the indentation of the last code line.
            output.Append("\r\n" + _g3670._g3689(state._g4679) + "{");
            output.Append(state._g4700);
            state._g4700 = "";
        }

        /// <summary>
        /// Handles the lines after an interface header. An Inherits line becomes an extends clause
        /// appended to the header; any other line ends the header by writing the held comments and
        /// the brace. consumed tells the caller the line was absorbed.
        /// </summary>
        private static void HandleInterfaceInherits(ref string line, _g4674._g4675 state, System.Text.StringBuilder output, List<string> lines, int index,
            ref string trailingComment, out bool consumed)
        {
            consumed = false;

            if (_g3670._g3694(line, 0, _g3782._g3853, true, false, true))
            {
                // A blank line right after the clause is marked "ignore", so the loop skips it.
                if (index + 1 < lines.Count && lines[index + 1].Trim().Length == 0)
                    lines[index + 1] = "ignore";

                string clause;
                // The first clause starts with " extends "; later ones continue the list with ", "
                // because _g4748 is set after the first.
                if (_g4730._g4458._g4748)
                    clause = ", " + _g3670._g3712(line.Trim(), _g3782._g3853 + " ", "", false, false, true);
                else
                    clause = " " + _g3670._g3712(line.Trim(), _g3782._g3853 + " ", "extends ", false, false, true);

                _g4543._g4562(ref clause);

                // After a directive line the header is no longer the last output line, so the
                // clause starts a new indented line.
                if (index > 0 && _g3670._g3694(lines[index - 1], 0, '#', true))
                    output.Append("\r\n" + _g3670._g3689(line) + clause);
                else
                    output.Append(clause);

                _g4730._g4458._g4748 = true;
                line = "ignore";
                consumed = true;
                return;
            }

            // Any other line ends the extends list.
            _g4730._g4458._g4748 = false;

            if (state.Copyright_LorriVik_g4701.Length > 0)
            {
                output.Append(" //" + state.Copyright_LorriVik_g4701);
                state.Copyright_LorriVik_g4701 = "";
            }

            if (trailingComment.Length > 0)
            {
                output.Append(" //" + trailingComment);
                trailingComment = "";
            }

            // The body opens and the interface header flag clears.
            output.Append("\r\n" + _g3670._g3689(state._g4679) + "{");
            state._g4693 = false;
            output.Append(state._g4700);
            state._g4700 = "";
        }

        /// <summary>
        /// Handles the lines after a class or structure header. Implements lines, and inherits
        /// lines only for classes, become clauses on the header. Any other line first adds
        /// Serializable when the attributes ask for it and then opens the body through
        /// OpenClassBody.
        /// </summary>
        private static void HandleInheritsImplements(ref string line, _g4675 state, System.Text.StringBuilder output,
            List<string> lines, int index, string trailingComment, Copyright_LorriVik_g4581 attributes, out bool consumed)
        {
            consumed = false;

            // Structures take no inherits clause, so only an open class header accepts that
            // keyword.
            if (_g3670._g3694(line, 0, _g3782._g3850, true, false, true) ||
                (state.Copyright_LorriVik_g4691 &&
                _g3670._g3694(line, 0, _g3782._g3853, true, false, true)))
            {
                // A blank line right after the clause is marked "ignore", so the loop skips it.
                if (index + 1 < lines.Count && lines[index + 1].Trim().Length == 0)
                    lines[index + 1] = "ignore";

                string keyword;
                if (_g3670._g3694(line, 0, _g3782._g3850, true, false, true))
                    keyword = _g3782._g3850;
                else
                    keyword = _g3782._g3853;

                string typeList = _g3670._g3712(line.Trim(), keyword + " ", "", false, false, true);

                _g4543._g4562(ref typeList);

                // Implementing a java. interface other than Closeable, Comparator or Comparable
                // gets a note.
                if (keyword == _g3782._g3850 &&
                    typeList.Contains("java.") &&
                    !typeList.Contains("java.io.Closeable") &&
                    !typeList.Contains("java.util.Comparator") &&
                    !typeList.Contains("java.lang.Comparable"))
                {
                    _g2574.Copyright_LorriVik_g2596(_g362.InterfaceMethodsWillNeedAdjustment_DotNetToJava);
                }

                string clause;
                // Once an implements clause is written, further ones continue the list with ", ".
                if (_g4730._g4458._g4749)
                    clause = ", " + typeList;
                else if (keyword == _g3782._g3853)
                    clause = " extends " + typeList;
                else
                    clause = " implements " + typeList;

                // The clause gets the same final rewrites as an emitted code line.
                Copyright_LorriVik_g1006.Copyright_LorriVik_g1056(ref clause);
                state._g4682.Copyright_LorriVik_g651(ref clause);

                // After a directive line the clause starts a new indented line instead of
                // extending the header.
                if (index > 0 && _g3670._g3694(lines[index - 1], 0, '#', true))
                    output.Append("\r\n" + _g3670._g3689(line) + clause);
                else
                    output.Append(clause);

                if (trailingComment.Length > 0)
                    output.Append(" " + App._g9 + trailingComment);

                // The base type and its type arguments are recorded on the scope and in the type
                // replacements; with no arguments an empty string is passed.
                if (keyword == _g3782._g3853)
                {
                    if (_g4730._g4458._g2757 > 0)
                    {
                        string baseName;
                        string baseArguments;
                        _g4252._g4352(line, out baseName, out baseArguments);

                        _g4730._g4458._g707(baseName, baseArguments);
                        _g4730._g4458.Copyright_LorriVik_g716(baseName, _g2265._g2274(baseArguments));

                        string convertedArguments;
                        if (baseArguments.Length > 0)
                            convertedArguments = _g2265._g2279(baseArguments);
                        else
                            convertedArguments = "";

                        TypeReplacements._g780(baseName, convertedArguments);
                    }
                }
                else
                {
                    // Interface names are split on commas and trimmed before being recorded.
                    List<string> interfaceNames = new List<string>();

                    foreach (string interfaceName in _g3670._g3715(typeList, ',', false))
                        interfaceNames.Add(interfaceName.Trim());

                    _g4730._g4458._g713(interfaceNames);
                    TypeReplacements._g782(interfaceNames);
                }

                if (keyword == _g3782._g3850)
                    _g4730._g4458._g4749 = true;

                // The clause line itself is never emitted.
                line = "ignore";
                consumed = true;

                _g2574._g2589(output);
                return;
            }

            // A Serializable attribute becomes " implements java.io.Serializable", or ",
            // java.io.Serializable" after an existing implements list.
            if (attributes._g532)
            {
                if (_g4730._g4458._g4749)
                    output.Append(", java.io.Serializable");
                else
                    output.Append(" implements java.io.Serializable");

                attributes._g4582(false);
            }

            OpenClassBody(output, state);
        }

        /// <summary>
        /// Converts an interface method header with a fresh method object that is not stored in
        /// state, since no body follows. _g4730._g4458._g703 is called whatever the result;
        /// leaveAsIs means the header is emitted unchanged.
        /// </summary>
        private static void ConvertInterfaceMethodHeader(ref string line, _g4675 state, System.Text.StringBuilder output,
            List<string> lines, ref int insertIndex, List<string> refParameters, bool isFragment, out bool leaveAsIs)
        {
            _g4414 method = new _g4414();

            method._g3513(ref line, isFragment);
            _g4730._g4458._g714(line);

            method.Copyright_LorriVik_g4431("", ref line, true, false,
                _g4730._g4458._g2758 == _g332.DotNetStructType,
                false, refParameters, null, -1, false, out leaveAsIs);

            _g4730._g4458._g703();

            if (leaveAsIs)
                return;

            if (refParameters.Count > 0)
                _g4622._g4630(Copyright_LorriVik_g4621.RefObject);

            if (_g3670._g3717(line, _g3782._g3895, 0, true) > -1)
            {
                _g2574.Copyright_LorriVik_g2596(_g362.NoEquivalentToShadows_VBToJava);
                line = _g3670._g3713(line, _g3782._g3895 + " ", "", false, true);
            }

            if (method.Copyright_LorriVik_g4421)
                _g2574.Copyright_LorriVik_g2596(_g362.Attributes_DotNetToJava);

            if (method._g338)
                method._g4428(ref line, lines, ref insertIndex);

            if (method._g4419)
                method._g4425(line, App._g2, output, _g3670._g3689(line), false);

            // Indexer accessors named getItem and setItem become get and set.
            line = _g3670._g3713(line, "getItem(", "get(", false, true);
            line = _g3670._g3713(line, "setItem(", "set(", false, true);
        }

        /// <summary>
        /// Converts an abstract method header in the same way as interface headers, with a fresh
        /// method object and no body. It also parses the extension marker and applies the extended
        /// type from _g4915.
        /// </summary>
        private static void ConvertAbstractMethodHeader(ref string line, _g4675 state, System.Text.StringBuilder output, List<string> lines, ref int insertIndex,
            string returnType, bool isFragment, List<string> refParameters, out bool leaveAsIs)
        {
            _g4414 method = new _g4414();

            method._g3513(ref line, isFragment);

            bool isExtension;

            method._g3515(ref line, out isExtension);

            _g4730._g4458._g714(line);

            method.Copyright_LorriVik_g4431(returnType, ref line, false, false,
                _g4730._g4458._g2758 == _g332.DotNetStructType,
                false, refParameters, null, -1, false, out leaveAsIs);

            _g4730._g4458._g703();

            if (leaveAsIs)
                return;

            if (refParameters.Count > 0)
                _g4622._g4630(Copyright_LorriVik_g4621.RefObject);

            if (method.Copyright_LorriVik_g4421)
                _g2574.Copyright_LorriVik_g2596(_g362.Attributes_DotNetToJava);

            if (method._g338)
                method._g4428(ref line, lines, ref insertIndex);

            if (method._g4419)
                method._g4425(line, App._g2, output, _g3670._g3689(line), isExtension);

            if (isExtension)
            {
                Copyright_LorriVik_g4796 extendedType = _g4915._g4458._g2847;

                if (extendedType != null)
                    method._g4432(ref line, output, extendedType._g490, extendedType.Copyright_LorriVik_g731);
            }
        }

        /// <summary>
        /// Turns a preprocessor line into a comment line and keeps the conversion state consistent
        /// across conditional branches. Any open header or constructor brace is finished first,
        /// then the branch is recorded in TrackConditionalState. remove means the line is dropped,
        /// which happens only for regions under the remove option.
        /// </summary>
        private static void ConvertPreprocessorLine(ref string line, ref _g4674._g4675 state, System.Text.StringBuilder output,
            List<string> lines, int index, Stack<_g4674._g4675> stateStack, Stack<_g4730> scopeStack,
            ref bool appendSemicolon, out bool remove)
        {
            // Directives never get a semicolon.
            remove = false;
            appendSemicolon = false;

            string directive = line.Trim();

            bool isRegion = (_g750._g754(directive, "#Region") || _g750._g754(directive, "#End Region"));

            // Every directive except regions and #define goes through _g4039._g4095.
            if (!isRegion && !_g750._g754(directive, "#define"))
                _g4039._g4095(ref line);

            bool openBody = false;

            // Under an open header, opening directives close the header early when the next code
            // line is neither of the two clause keywords HandleInheritsImplements accepts. Closing
            // directives leave the header open.
            if (state.Copyright_LorriVik_g4691 || state._g4692 || state._g4693)
            {
                if (!_g750._g754(directive, "#endif") && !_g750._g754(directive, "#else") && !_g750._g754(directive, "#elif"))
                {
                    int nextLine = _g2887._g2949(lines, index, true);

                    if (nextLine > -1 && !_g3670._g3694(lines[nextLine], 0, _g3782._g3850, true, false, true) && !_g3670._g3694(lines[nextLine], 0, _g3782._g3853, true, false, true))
                    {
                        // Interfaces write their brace here directly and reset the extends list.
                        if (state._g4693)
                        {
                            output.Append("\r\n" + _g3670._g3689(state._g4679) + "{");
                            state._g4693 = false;
                            _g4730._g4458._g4748 = false;
                        }
                        else
                            openBody = true;
                    }
                }
            }

            if (openBody)
                OpenClassBody(output, state);

            // For the case routed to OpenConstructorBody, an #if followed by a non-chaining code
            // line opens the constructor body now. The copies passed in leave the real lines
            // unchanged.
            if (state._g4683._g3477 && _g750._g754(directive, "#if"))
            {
                int firstCodeLine = _g2887._g2949(lines, index + 1, true);

                if (firstCodeLine > -1 && !_g4252._g4340(lines[firstCodeLine]))
                {
                    string codeLine = lines[firstCodeLine];
                    string noComment = "";

                    OpenConstructorBody(ref codeLine, state, lines, firstCodeLine, output, ref noComment);
                }
            }

            // Runs after the brace handling, so the snapshot taken at #if already has the header
            // closed.
            TrackConditionalState(directive, lines, index, stateStack, ref state, scopeStack);

            // Regions are removed or noted according to Options._g1139._g1173.
            if (isRegion)
            {
                if (Options._g1139._g1173 == _g1138.RemoveRegion)
                {
                    remove = true;
                    return;
                }
                else if (Options._g1139._g1173 == _g1138.StandardJDKRegion)
                    _g2574.Copyright_LorriVik_g2596(_g362.NoPreprocessor_JavaTarget);
            }
            else if (!_g750._g754(directive, "#else") && !_g750._g754(directive, "#elif") && !_g750._g754(directive, "#endif"))
                _g2574.Copyright_LorriVik_g2596(_g362.NoPreprocessor_JavaTarget);

            // The directive is kept as a comment: behind App._g9 when _g2368._g2408 accepts it,
            // otherwise behind "///".
            if (_g2368._g2408(directive))
                line = _g3670._g3689(line) + App._g9 + directive;
            else
                line = _g3670._g3689(line) + "///" + directive;
        }

        /// <summary>
        /// Converts a local declaration line. done means the caller emits the line as it is now
        /// without a semicolon; otherwise the line continues through the statement pipeline. Static
        /// locals are moved to class level and their local line is replaced.
        /// </summary>
        private static void ConvertLocalDeclaration(ref string line, _g4674._g4675 state, List<string> lines, int index, ref int insertIndex, List<string> movedStatics, ref bool appendSemicolon, out bool done, out bool isTuple)
        {
            done = false;
            isTuple = false;

            string declaredType;
            bool isPlainDeclaration, isStaticDeclaration, isOtherDeclaration;
            _g4252._g4290(line, out declaredType, out isPlainDeclaration, out isStaticDeclaration, out isOtherDeclaration);

            string extraLine;
            // A split-off extra line is inserted right after the current one.
            _g3939._g3958(declaredType, ref line, out extraLine);

            if (extraLine.Length > 0)
            {
                insertIndex++;
                lines.Insert(insertIndex, extraLine);
            }

            // Declarations involving a tuple are noted and left unconverted.
            if (_g3670._g3717(line, _g3782._g3787 + " (", 0, true) > -1 || _g3670._g3717(line, _g3782._g3787 + "(", 0, true) > -1)
            {
                isTuple = true;
                _g2574.Copyright_LorriVik_g2596(_g362.TupleVariable_VBToJava);
                done = true;
                appendSemicolon = false;
                return;
            }

            // Plain declarations: depending on the two _g4252 tests on the variable name, the
            // method state may rewrite the whole line.
            if (isPlainDeclaration)
            {
                string variableName, variableInitializer;

                _g4543._g4557(ref line, state, out variableName, out variableInitializer, lines, index);

                if (_g4252._g4334(variableName, lines, index))
                {
                    state._g4683._g3518(ref line, variableName);

                    done = true;
                    return;
                }
                else if (_g4252._g4335(variableName, lines, index))
                {
                    bool replaced;
                    state._g4683.Copyright_LorriVik_g3521(ref line, variableName, lines, index, variableInitializer, out replaced);

                    if (replaced)
                    {
                        done = true;
                        return;
                    }
                }
            }
            else if (isStaticDeclaration)
            {
                // Static local inside a named method: the name gets the method name as a prefix,
                // so each method's statics get distinct field names. Example: "Counter" in method
                // "Tick" becomes "Tick_Counter".
                string fieldLine = line;

                if (state._g4683._g3475.Length > 0)
                {
                    string staticName = _g2294._g2303(fieldLine.Trim().Substring("static".Length), 0);

                    state._g4683._g4422(staticName);

                    string qualifiedName = state._g4683._g3475 + "_" + staticName;

                    fieldLine = _g3670._g3712(fieldLine, staticName, qualifiedName, false, false, false);
                }

                string declarationCopy = fieldLine;

                string copyName;
                string copyInitializer;
                // _g4557 runs on a copy, leaving fieldLine itself unchanged.
                _g4543._g4557(ref declarationCopy, state, out copyName, out copyInitializer, lines, index);

                // The static keyword becomes "Private Shared" for shared methods or when
                // _g4730._g4458._g705 is set, otherwise "Private".
                if (state._g4683._g339 || _g4730._g4458._g705)
                    fieldLine = _g3670._g3713(fieldLine, _g3782._g3897, "Private Shared", false, true);
                else
                    fieldLine = _g3670._g3713(fieldLine, _g3782._g3897, "Private", false, true);

                fieldLine = state._g4683.Copyright_LorriVik_g3476 + fieldLine.TrimStart();
                // The field line is converted recursively as a fragment with a fresh state and
                // stored once in movedStatics; the end of the type writes it out.
                fieldLine = _g4707(fieldLine, true, false, null, false, "");

                if (!movedStatics.Contains(fieldLine))
                    movedStatics.Add(fieldLine);

                _g2574.Copyright_LorriVik_g2596(_g362.LocalStaticVariableMovedToClassLevel_VBToJava);

                // The local line is replaced by the _g2887 helper applied to App._g2 and emitted
                // without a semicolon.
                line = _g2887.Copyright_LorriVik_g2931(App._g2);
                appendSemicolon = false;
                done = true;
                return;
            }
            else if (isOtherDeclaration)
            {
                string otherName, otherInitializer;
                _g4543._g4557(ref line, state, out otherName, out otherInitializer, lines, index);
            }
        }

        /// <summary>
        /// Converts a Case line of the innermost Select. In if-chain mode, when the top entry's
        /// _g3577 is set, each Case becomes a branch of the chain; otherwise it becomes a case
        /// label with a break queued before the later ones. done means the line skips the rest of
        /// the pipeline.
        /// </summary>
        private static void ConvertCaseLine(ref string line, _g4675 state,
            ref bool appendSemicolon, ref bool opensBlock, ref bool followsBlock, ref bool pendingBreak, out bool done)
        {
            done = false;

            string selectExpression;

            // The selector expression of the innermost Select, or empty when none is open.
            if (state._g4685.Count > 0)
                selectExpression = state._g4685.Peek()._g3572;
            else
                selectExpression = "";

            bool isDefaultCase;

            if (state._g4685.Count > 0)
            {
                if (state._g4685.Peek()._g3577)
                {
                    if (_g2574._g2593(_g362.SelectCase_VBSource))
                        _g2574.Copyright_LorriVik_g2601();

                    _g4039._g4108(ref line, state._g4685.Peek()._g3575, state.Copyright_LorriVik_g4696, state._g4685.Peek().Copyright_LorriVik_g3576, out isDefaultCase);

                    // When _g4108 leaves nothing, the line becomes the select entry's prefix
                    // string followed by an opening brace.
                    if (line.Length == 0)
                    {
                        line = state._g4685.Peek().Copyright_LorriVik_g3576 + "{";
                        appendSemicolon = false;

                        done = true;
                        return;
                    }

                    opensBlock = true;

                    // Later branches follow the previous branch's closing brace; the first one
                    // does not.
                    if (!state.Copyright_LorriVik_g4696)
                        followsBlock = true;
                }
                else
                {
                    _g4039._g4074(ref line, state._g4685, out isDefaultCase);

                    // From the second case on, a break is queued before the label.
                    if (!state.Copyright_LorriVik_g4696)
                    {
                        pendingBreak = true;

                        if (state._g4685.Count > 0 && state._g4685.Peek()._g3578)
                            followsBlock = true;
                    }

                    // In non-default labels, qualifiers of the selector are removed from the line.
                    // Example: selector "a.b" removes "a.b." and then "b.".
                    if (!isDefaultCase)
                    {
                        _g2368._g2390(ref line);

                        if (!String.IsNullOrEmpty(selectExpression))
                        {
                            line = _g3670._g3713(line, selectExpression + ".", "", true, true);

                            int dotIndex = -1;

                            while ((dotIndex = selectExpression.IndexOf('.', dotIndex + 1)) > -1)
                            {
                                if (App._g79)
                                {
                                    return;
                                }

                                string qualifier = selectExpression.Substring(dotIndex + 1);
                                line = _g3670._g3713(line, qualifier + ".", "", true, true);
                            }
                        }
                    }

                    if (state._g4685.Count > 0 && state._g4685.Peek()._g3578)
                        opensBlock = true;
                }
            }
            else
                isDefaultCase = false;

            // With _g4699 on, the first case opens a block on _g4677 and later ones act as
            // branches.
            if (state._g4699)
            {
                if (state.Copyright_LorriVik_g4696)
                    state._g4677._g3559(true);
                else
                    state._g4677.Copyright_LorriVik_g3996(isDefaultCase);
            }

            // The first-case flag is cleared after every Case line.
            appendSemicolon = false;
            state.Copyright_LorriVik_g4696 = false;

            // Default labels and labels of a Select with a selector need no further conversion.
            if (isDefaultCase || !String.IsNullOrEmpty(selectExpression))
            {
                done = true;
                return;
            }
        }

        /// <summary>
        /// Parses the attributes on the line into a new attribute object that replaces the caller's
        /// one. A Serializable flag set while a class or structure header is open survives the
        /// replacement, so HandleInheritsImplements can still add the interface.
        /// </summary>
        private static void ConvertAttributes(ref string line, _g4675 state,
            ref Copyright_LorriVik_g4581 attributes)
        {
            bool keepSerializable;
            if (attributes._g532 && (state.Copyright_LorriVik_g4691 || state._g4692))
                keepSerializable = true;
            else
                keepSerializable = false;

            _g4543._g4145(ref line, out attributes);

            if (keepSerializable)
                attributes._g4582(true);

            // When _g4252._g4279 accepts the attribute text, the attribute state is cleared.
            if (_g4252._g4279(attributes._g537, true))
                attributes._g4583();
        }

        /// <summary>
        /// Starts a With block. If _g4039._g4102 needs a temporary, its assignment is converted as
        /// a fragment, written with type "var" when no type is known, and the temporary becomes the
        /// target. The target is pushed for the body lines, and the With line is dropped.
        /// </summary>
        private static void ConvertWithStatement(ref string line, _g4675 state,
            List<string> lines, int index, System.Text.StringBuilder output)
        {
            string withTarget;
            string tempName;
            string tempType;

            _g4039._g4102(ref line, state.Copyright_LorriVik_g4676._g3557, lines, index, output, out withTarget, out tempName, out tempType);

            if (tempName.Length > 0)
            {
                string assignment = tempName + " = " + withTarget;

                // The assignment is converted as an inside-method fragment so it follows statement
                // rules.
                assignment = _g4707(assignment, true, false, null, true, "").Trim();

                if (String.IsNullOrEmpty(tempType))
                    tempType = "var";

                output.Append("\r\n" + _g3670._g3689(line) + tempType + " " + assignment);
                withTarget = tempName;
            }

            state._g4687.Push(withTarget);

            line = "ignore";
        }

        /// <summary>
        /// Writes "import X.*;" lines for each enclosing package of the current namespace, except
        /// System ones and those rejected by _g4354._g4367. Example: namespace "A.B.C" offers "A"
        /// and "A.B"; the full name itself is not imported. A blank line precedes the first import.
        /// </summary>
        public static void _g4720(System.Text.StringBuilder output)
        {
            if (_g4730._g4458.Copyright_LorriVik_g2771.IndexOf('.') > -1)
            {
                bool first = true;
                int dotIndex = -1;

                while ((dotIndex = _g4730._g4458.Copyright_LorriVik_g2771.IndexOf('.', dotIndex + 1)) > -1)
                {
                    if (App._g79)
                    {
                        return;
                    }

                    string parentPackage = _g4730._g4458.Copyright_LorriVik_g2771.Substring(0, dotIndex);

                    if (_g4354._g4367(parentPackage) && !_g750._g754(parentPackage, "System.") && parentPackage != "System")
                    {
                        if (first)
                        {
                            first = false;
                            output.Append("\r\n");
                        }

                        output.Append("import " + parentPackage + ".*;\r\n");

                        bool flagA, flagB, flagC;
                        string mapped;
                        _g4354._g4373(ref parentPackage, false, out flagA, out flagB, out flagC, out mapped);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the collected import lines after a blank line, and nothing when none were
        /// collected.
        /// </summary>
        public static void Copyright_LorriVik_g4721(System.Text.StringBuilder output, _g4675 state)
        {
            if (state._g4690.Count > 0)
            {
                output.Append("\r\n");

                foreach (string importLine in state._g4690)
                    output.Append(importLine + "\r\n");
            }
        }

        /// <summary>
        /// Handles a namespace line. A Global namespace leaves the configured root namespace;
        /// otherwise the name is pushed on the scope. Before any type header the name is kept for
        /// the final package line; after one, a package line and imports are written at once.
        /// </summary>
        private static void ConvertNamespaceStatement(ref string line, List<string> lines, int index, System.Text.StringBuilder output, _g4675 state)
        {
            string namespaceName = _g4252._g4344(line);

            // "Global" alone only sets _g4705, while "Global.X" continues as X.
            if (_g750._g754(namespaceName, "Global.") || namespaceName == "Global")
            {
                if (_g4752._g4458._g3627.Length > 0)
                    _g4730._g4458._g2763();

                state._g4705 = true;

                if (_g750._g754(namespaceName, "Global."))
                    namespaceName = namespaceName.Substring("Global.".Length);
                else if (namespaceName == "Global")
                    return;
            }

            // Nested namespace names accumulate on the scope.
            _g4730._g4458._g2762(namespaceName);

            if (Options._g2450._g2470)
                _g2308._g2315(_g4730._g4458.Copyright_LorriVik_g2771);

            // _g4704 shows a type was already seen, so this namespace gets its own package line
            // here unless the next code line starts with _g3782's end-related keyword checked
            // below.
            if (state._g4704)
            {
                int nextLine = _g2887._g2949(lines, index + 1, true);

                if (nextLine > -1 && !_g3670._g3694(lines[nextLine], 0, _g3782.Copyright_LorriVik_g3866, true, false, true))
                {
                    // A line break is added unless the output already ends with one.
                    if (!_g750.Copyright_LorriVik_g756(output.ToString(), "\r\n"))
                        output.Append("\r\n");

                    // With App._g4 and the option set, a note asks for the package to go into a
                    // separate file.
                    if (App._g4 && Options._g2450.Copyright_LorriVik_g2466)
                    {
                        _g2574.Copyright_LorriVik_g2596(_g362.FollowingPackageShouldBeSavedToSeparateFile_JavaTarget);
                        _g2574._g2589(output);
                    }

                    output.Append("\r\npackage " + _g4730._g4458.Copyright_LorriVik_g2771 + ";\r\n");

                    _g4720(output);
                    Copyright_LorriVik_g4721(output, state);
                }
            }
            else
            {
                // Before any type, imports are written now and the name is kept for the final
                // package statement.
                _g4720(output);

                state._g4688.Push(namespaceName);
            }
        }

        /// <summary>
        /// Processes an Imports line. Aliases are stored, with the first entry winning, and System
        /// and Microsoft imports and lines marked for removal are dropped by setting done. Other
        /// imports are collected with a semicolon for later package lines, while done false lets
        /// the caller emit the line as well.
        /// </summary>
        private static void ConvertImportsStatement(ref string line, _g4675 state, ref bool appendSemicolon, out bool done)
        {
            done = false;

            bool removeLine, isTypeAlias;
            string importedName, alias;

            _g4543._g4553(ref line, out removeLine, out importedName, out alias, out isTypeAlias);

            if (alias.Length > 0)
            {
                if (isTypeAlias)
                {
                    if (!state.Copyright_LorriVik_g4681.ContainsKey(alias))
                        state.Copyright_LorriVik_g4681.Add(alias, importedName);

                    if (removeLine)
                    {
                        line = "ignore";
                        done = true;
                        return;
                    }
                }
                else
                {
                    if (!state._g4680.ContainsKey(alias))
                        state._g4680.Add(alias, importedName);
                }
            }

            if (importedName == "System" || _g750._g754(importedName, "System.") || _g750._g754(importedName, "Microsoft."))
            {
                done = true;
                return;
            }

            if (removeLine)
            {
                line = "ignore";
                done = true;
                return;
            }

            // A commented-out import gets no semicolon and is not collected.
            if (_g3670._g3694(line, 0, App._g9, true, true, true))
                appendSemicolon = false;

            if (!_g3670._g3694(line, 0, App._g9, true, true, true))
            {
                state._g4690.Add(line.TrimStart() + ";");
            }
        }

        /// <summary>
        /// Registers a structure header: a note says user value types do not exist in Java,
        /// _g4543._g4563 rewrites the line, and the type is pushed on the scope with its type
        /// parameters. The header-pending flag is set later by the main loop.
        /// </summary>
        private static void ConvertStructureHeader(ref string line, _g4675 state, string memberType,
            ref bool appendSemicolon, ref bool isStructureHeader)
        {
            if (!state._g4705)
                state._g4704 = true;

            isStructureHeader = true;

            _g2574.Copyright_LorriVik_g2596(_g362.NoUserDefinedValueTypes_DotNetToJava);

            string structureName = _g4252._g4305(line);

            List<string> typeParameters;
            Dictionary<string, List<string>> constraints;
            _g2265._g2289(line, out typeParameters, out constraints);

            int typeParameterCount;

            // A header without type parameters yields a null list, counted as zero.
            if (typeParameters != null)
                typeParameterCount = typeParameters.Count;
            else
                typeParameterCount = 0;

            _g4543._g4563(structureName, memberType, ref line);

            appendSemicolon = false;

            _g4730._g4458.Copyright_LorriVik_g4741(structureName, typeParameters, constraints, _g332.DotNetStructType, typeParameterCount, false, true, _g3670._g3689(line),
                new HashSet<_g354>());
        }

        /// <summary>
        /// Class or module header: one of two _g4252 readers extracts the name and _g4543._g4564
        /// rewrites the line, reporting abstractness. The type is then registered under its
        /// qualified name. Example: class "Inner" inside "Outer" is looked up as "Outer.Inner".
        /// </summary>
        private static void ConvertClassHeader(ref string line, _g4250 headerKind, _g4675 state, string memberType,
            ref bool appendSemicolon, ref bool isClassHeader)
        {
            if (!state._g4705)
                state._g4704 = true;

            isClassHeader = true;

            string className;

            if (headerKind == _g4250.ClassHeader)
                className = _g4252._g4332(line);
            else
                className = _g4252._g4333(line);

            List<string> typeParameters;
            Dictionary<string, List<string>> constraints;
            _g2265._g2289(line, out typeParameters, out constraints);

            int typeParameterCount;

            if (typeParameters != null)
                typeParameterCount = typeParameters.Count;
            else
                typeParameterCount = 0;

            bool isAbstract;
            _g4543._g4564(className, headerKind, memberType, ref line, out isAbstract);

            string outerName = _g4730._g4458._g2774;
            string qualifiedName;

            if (outerName.Length == 0)
                qualifiedName = className;
            else
                qualifiedName = outerName + "." + className;

            HashSet<_g354> members = new HashSet<_g354>();
            _g4915._g4458._g2824(qualifiedName, typeParameterCount, members);

            _g4730._g4458.Copyright_LorriVik_g4741(className, typeParameters, constraints, _g332.ClassType, typeParameterCount, headerKind == _g4250.ModuleHeader, isAbstract,
                _g3670._g3689(line), members);

            TypeReplacements._g780(className, _g2265.Copyright_LorriVik_g2266(typeParameters));

            appendSemicolon = false;
        }

        /// <summary>
        /// Interface header: it is registered on the scope like a class, with no members and not
        /// marked abstract.
        /// </summary>
        private static void ConvertInterfaceHeader(ref string line, _g4675 state, string memberType,
            ref bool appendSemicolon, ref bool isInterfaceHeader)
        {
            if (!state._g4705)
                state._g4704 = true;

            isInterfaceHeader = true;

            string interfaceName = _g4252.Copyright_LorriVik_g4306(line);
            List<string> typeParameters;
            Dictionary<string, List<string>> constraints;
            _g2265._g2289(line, out typeParameters, out constraints);

            int typeParameterCount;

            if (typeParameters != null)
                typeParameterCount = typeParameters.Count;
            else
                typeParameterCount = 0;

            _g4543._g4565(interfaceName, memberType, ref line);

            _g4730._g4458.Copyright_LorriVik_g4741(interfaceName, typeParameters, constraints, _g332.InterfaceType, typeParameterCount, false, false, _g3670._g3689(line),
                new HashSet<_g354>());

            appendSemicolon = false;
        }

        /// <summary>
        /// Classifies the line with _g4252._g4350 and rewrites block keywords. The out flags report
        /// type and method ends to the main loop, skipEmit drops the line, and handled false means
        /// no keyword matched.
        /// </summary>
        private static void ConvertBlockKeyword(ref string line, _g4675 state,
            out bool handled, out bool skipEmit, System.Text.StringBuilder output, List<string> lines, int index, ref int insertIndex,
            out bool endsMethod, out bool endsClass, out bool endsStructure, out bool endsInterface, ref bool appendSemicolon,
            ref bool opensBlock, ref bool followsBlock, ref _g3528 closedBlock, ref bool pendingBreak,
            List<string> refParameters, Dictionary<string, int> nameCounts, HashSet<string> nativeLibraries, Copyright_LorriVik_g4581 attributes)
        {
            skipEmit = false;
            endsMethod = false;
            endsClass = false;
            endsStructure = false;
            endsInterface = false;

            Copyright_LorriVik_g4251 keyword = _g4252._g4350(line, state._g4694);

            if (keyword == Copyright_LorriVik_g4251.None)
            {
                handled = false;
                return;
            }

            handled = true;

            switch (keyword)
            {
                case Copyright_LorriVik_g4251.ExitFunction:
                case Copyright_LorriVik_g4251.ExitOperator:
                case Copyright_LorriVik_g4251.ExitProperty:
                case Copyright_LorriVik_g4251.ExitSub:
                case Copyright_LorriVik_g4251.Return:

                    // When the top _g4689 entry has _g3570 set, Return and Exit statements become
                    // "yield break"; otherwise _g4683 rewrites them.
                    if (state._g4689.Count > 0 && state._g4689.Peek()._g3570)
                        line = _g3670._g3689(line) + "yield break";
                    else
                        state._g4683.Copyright_LorriVik_g4426(ref line, state);

                    break;
                // Closing an If emits a brace, marks the block closed, closes the scope and ends
                // the _g4677 block.
                case Copyright_LorriVik_g4251.EndIf:
                    appendSemicolon = false;
                    line = _g3670._g3689(line) + "}";
                    closedBlock = _g3528.IfBlock;
                    state.Copyright_LorriVik_g4676._g3560(null);

                    if (state._g4699)
                        state._g4677._g3997();

                    break;
                // Else follows the If brace and opens its own block; the If entry stays in the
                // block list until End If.
                case Copyright_LorriVik_g4251.Else:
                    line = _g3670._g3689(line) + "else";
                    opensBlock = true;
                    followsBlock = true;
                    appendSemicolon = false;
                    state.Copyright_LorriVik_g4676._g3560(null);
                    state.Copyright_LorriVik_g4676._g3559();

                    if (state._g4699)
                        state._g4677.Copyright_LorriVik_g3996(true);

                    break;
                // Type ends only set flags; the main loop writes the closing brace after the try
                // block. Native library names are cleared per class.
                case Copyright_LorriVik_g4251.EndClass:
                    endsClass = true;
                    appendSemicolon = false;
                    nativeLibraries.Clear();
                    break;
                case Copyright_LorriVik_g4251.EndStructure:
                    endsStructure = true;
                    appendSemicolon = false;
                    break;
                case Copyright_LorriVik_g4251.EndInterface:
                    endsInterface = true;
                    appendSemicolon = false;
                    break;
                // Enum end leaves enum mode and lets _g4703 write its closing output.
                case Copyright_LorriVik_g4251._g4597:
                    appendSemicolon = false;
                    line = _g3670._g3689(line) + "}";
                    state._g4695 = false;

                    state._g4703._g4597(line, output);

                    break;
                // Modules end like classes; the line keeps its indentation for the brace the main
                // loop writes.
                case Copyright_LorriVik_g4251.EndModule:
                    endsClass = true;
                    appendSemicolon = false;
                    line = _g3670._g3689(line) + "}";
                    break;
                // End Namespace pops the namespace and drops the closing line, since Java packages
                // have no braces. When an outer namespace remains and more code follows, a package
                // line for it is written here together with imports.
                case Copyright_LorriVik_g4251.EndNamespace:
                    appendSemicolon = false;
                    line = _g3670._g3689(line) + "}";

                    _g4730._g4458._g2763();

                    if (_g4730._g4458.Copyright_LorriVik_g2771.Length > 0)
                    {
                        int nextLine = _g2887._g2949(lines, index + 1, true);

                        if (nextLine > -1 &&
                            !_g3670._g3694(lines[nextLine], 0, _g3782._g3817, true, false, true) &&
                            !_g3670._g3694(lines[nextLine], 0, _g3782.Copyright_LorriVik_g3866, true, false, true))
                        {
                            if (!_g750.Copyright_LorriVik_g756(output.ToString(), "\r\n"))
                                output.Append("\r\n");

                            output.Append("\r\npackage " + _g4730._g4458.Copyright_LorriVik_g2771 + ";");

                            if (index + 1 < lines.Count && lines[index + 1].Trim().Length > 0)
                                output.Append("\r\n");

                            _g4720(output);
                            Copyright_LorriVik_g4721(output, state);
                        }
                    }

                    skipEmit = true;

                    // Leaving a Global namespace at zero nesting restores the configured root
                    // namespace.
                    if (state._g4705 && _g4730._g4458.Copyright_LorriVik_g2761 == 0)
                    {
                        state._g4705 = false;

                        if (_g4752._g4458._g3627.Length > 0)
                            _g4730._g4458._g2762(_g4752._g4458._g3627);
                    }
                    break;
                // End of a method-like member: the brace is emitted, per-method trackers are
                // ended, the counters are zeroed, and the by-reference and name lists are cleared.
                case Copyright_LorriVik_g4251.EndCustomEvent:
                case Copyright_LorriVik_g4251.EndFunction:
                case Copyright_LorriVik_g4251.EndOperator:
                case Copyright_LorriVik_g4251.EndProperty:
                case Copyright_LorriVik_g4251.EndSub:
                    endsMethod = true;
                    appendSemicolon = false;
                    line = _g3670._g3689(line) + "}";
                    state._g4678._g4159();
                    _g784._g787();

                    state._g4697 = 0;
                    state._g4698 = 0;
                    refParameters.Clear();
                    nameCounts.Clear();
                    _g4730._g4458._g703();

                    // A native method was written with a semicolon and no body brace, so its end
                    // line is dropped.
                    if (attributes.Copyright_LorriVik_g536.Length > 0)
                    {
                        line = "ignore";
                        attributes._g4584();

                        state._g4694 = false;

                        skipEmit = true;
                        return;
                    }

                    // A constructor whose body was never opened is opened now, so the brace pair
                    // is complete.
                    if (state._g4683._g3477)
                    {
                        state._g4683._g3503(false);

                        if (state.Copyright_LorriVik_g4701.Length > 0)
                        {
                            output.Append(" " + App._g9 + state.Copyright_LorriVik_g4701);
                            state.Copyright_LorriVik_g4701 = "";
                        }

                        output.Append("\r\n" + _g3670._g3689(state._g4679) + "{");
                        output.Append(state._g4700);
                        state._g4700 = "";
                    }

                    // For _g338 members the end goes through _g4429; unless _g3497 is set, the
                    // member was fully replaced and its end line is dropped.
                    if (state._g4683._g338)
                    {
                        state._g4683._g4429(lines, ref insertIndex, false);
                        state._g4694 = false;

                        if (!state._g4683._g3497)
                        {
                            state._g4683 = new _g4414();
                            line = "ignore";
                            skipEmit = true;
                            return;
                        }
                    }

                    // Functions with yield tracking and operators with _g3478 finish the _g4677
                    // tracking through _g3508.
                    if ((state._g4683.Copyright_LorriVik_g336 && keyword == Copyright_LorriVik_g4251.EndFunction) ||
                        (state._g4683._g3478 && keyword == Copyright_LorriVik_g4251.EndOperator))
                    {
                        state._g4683._g3508(state._g4677,
                            ref state._g4699, state._g4679, output, false);
                    }

                    break;
                // Accessor headers enter a member body, start a scope and, unless _g3499 is set,
                // start the On Error tracker. Get maps its access modifier to Java; Set maps it
                // and loses its parameter list.
                case Copyright_LorriVik_g4251.Get:
                case Copyright_LorriVik_g4251.Set:

                    state._g4694 = true;
                    state.Copyright_LorriVik_g4676._g3558();

                    if (!state._g4683._g3499)
                        state._g4678._g4158(lines, index, ref insertIndex, _g3670.Copyright_LorriVik_g3741(lines, index + 1), state._g4683._g338);

                    if (keyword == Copyright_LorriVik_g4251.Get)
                    {
                        string trimmed = line.Trim();

                        if (trimmed == _g3782._g3847)
                            line = _g3670._g3689(line) + "get";
                        else
                        {
                            string accessor = _g4252._g4328(trimmed);

                            if (accessor.Length > 0 && _g3670._g3694(trimmed, 0, accessor + " " + _g3782._g3847, false, false, true))
                            {
                                line = _g3670._g3712(line, accessor, _g4637._g4639(accessor), false, false, false);
                                line = _g3670._g3712(line, _g3782._g3847, "get", false, false, true);
                            }
                        }

                        opensBlock = true;
                        appendSemicolon = false;
                        state._g4683.Copyright_LorriVik_g3506(_g3670._g3689(line).Length);

                        // Text from _g4683._g3479 is inserted as an indented line after the
                        // accessor header.
                        if (state._g4683._g3479.Length > 0)
                        {
                            insertIndex++;
                            lines.Insert(insertIndex, _g3755._g3763 + state._g4683._g3479);
                        }

                        int yieldLine;
                        if (!_g4378.Copyright_LorriVik_g376(lines, _g3782._g3914, _g330.Local, index, false, true, out yieldLine, ""))
                        {
                            state._g4699 = true;
                            state._g4677 = new _g3990();
                        }
                    }
                    else if (keyword == Copyright_LorriVik_g4251.Set)
                    {
                        string trimmed = line.Trim();

                        if (_g3670._g3694(trimmed, 0, _g3782.Copyright_LorriVik_g3886 + " " + _g3782._g3894, false, false, true))
                            line = _g3670._g3712(line, _g3782.Copyright_LorriVik_g3886, "public", false, false, true);
                        else
                        {
                            string accessor = _g4252._g4328(trimmed);

                            if (accessor.Length > 0 && _g3670._g3694(trimmed, 0, accessor + " " + _g3782._g3894, false, false, true))
                                line = _g3670._g3712(line, accessor, _g4637._g4639(accessor), false, false, false);
                        }

                        // The parameter name is read before the list is cut off right after the
                        // keyword; "value" is then registered on the scope with the property's
                        // type.
                        string valueParameter = _g4252._g4325(line);
                        int setPosition = _g3670.Copyright_LorriVik_g3716(line, _g3782._g3894, 0, false, true);

                        line = line.Substring(0, setPosition + _g3782._g3894.Length);
                        line = _g3670._g3712(line, _g3782._g3894, "set", false, false, true);
                        opensBlock = true;
                        appendSemicolon = false;

                        state._g4683._g3504(_g3670._g3689(line).Length, _g4252._g4328(App._g2), valueParameter);
                        _g4915._g4458._g4920("value", state.Copyright_LorriVik_g4676._g3557, state._g4683._g3494,
                            state._g4683._g3495, false, state._g4683._g4434, false, false, Copyright_LorriVik_g1176.None);
                    }

                    // Accessors of _g338 members are not emitted.
                    if (state._g4683._g338)
                    {
                        opensBlock = false;
                        line = "ignore";
                        skipEmit = true;
                    }
                    break;
                // Accessor end: a brace, the end of On Error tracking, an optional yield finish,
                // then the accessor end hooks on _g4683.
                case Copyright_LorriVik_g4251.EndGet:
                case Copyright_LorriVik_g4251.EndSet:
                    appendSemicolon = false;
                    line = _g3670._g3689(line) + "}";
                    state._g4678._g4159();

                    if (keyword == Copyright_LorriVik_g4251.EndGet)
                    {
                        if (state._g4683._g3483)
                            state._g4683._g3508(state._g4677,
                                ref state._g4699, state._g4679, output, false);

                        state._g4683.Copyright_LorriVik_g3507();
                    }
                    else if (keyword == Copyright_LorriVik_g4251.EndSet)
                        state._g4683.Copyright_LorriVik_g3505();

                    if (state._g4683._g338)
                    {
                        opensBlock = false;
                        line = "ignore";
                        skipEmit = true;
                    }
                    break;
                case Copyright_LorriVik_g4251.EndAddHandler:
                case Copyright_LorriVik_g4251.EndRemoveHandler:
                    appendSemicolon = false;
                    line = _g3670._g3689(line) + "}";
                    break;
                // An End statement becomes System.exit(0).
                case Copyright_LorriVik_g4251.End:
                    line = _g3670._g3689(line) + "System.exit(0)";
                    break;
                // Try end: the _g4677 block ends when _g4699 is on, or when the try entry has both
                // _g3537 and _g3538.
                case Copyright_LorriVik_g4251.EndTry:
                    appendSemicolon = false;
                    line = _g3670._g3689(line) + "}";
                    state.Copyright_LorriVik_g4676._g3560(null);

                    if (state._g4699)
                        state._g4677._g3997();
                    else
                    {
                        if (state.Copyright_LorriVik_g4686.Count > 0)
                        {
                            _g3529 tryBlock = state.Copyright_LorriVik_g4686[state.Copyright_LorriVik_g4686.Count - 1];

                            if (tryBlock._g3537 && tryBlock._g3538)
                                state._g4677._g3997();
                        }
                    }

                    closedBlock = _g3528.TryBlock;
                    break;
                case Copyright_LorriVik_g4251.EndWhile:
                    appendSemicolon = false;
                    line = _g3670._g3689(line) + "}";
                    state.Copyright_LorriVik_g4676._g3560(null);
                    closedBlock = _g3528.WhileBlock;
                    break;
                // Loop exits: _g4039._g4150 may rewrite the line using the counter; when it
                // returns false, the line becomes a plain break.
                case Copyright_LorriVik_g4251.ExitFor:
                    if (!_g4039._g4150(ref line, ref state._g4697, state.Copyright_LorriVik_g4686, _g3528.ForBlock, _g3782._g3834))
                        line = _g3670._g3689(line) + "break";
                    break;
                case Copyright_LorriVik_g4251.ExitDo:
                    if (!_g4039._g4150(ref line, ref state._g4697, state.Copyright_LorriVik_g4686, _g3528.DoBlock, _g3782._g3833))
                        line = _g3670._g3689(line) + "break";
                    break;
                case Copyright_LorriVik_g4251.ExitWhile:
                    if (!_g4039._g4150(ref line, ref state._g4697, state.Copyright_LorriVik_g4686, _g3528.WhileBlock, _g3782.Copyright_LorriVik_g3841))
                        line = _g3670._g3689(line) + "break";
                    break;
                case Copyright_LorriVik_g4251.ExitTry:
                    if (!_g4039._g4150(ref line, ref state._g4697, state.Copyright_LorriVik_g4686, _g3528.TryBlock, _g3782._g3840))
                        line = _g3670._g3689(line) + "break";
                    break;
                // In if-chain mode, an Exit Select right before a line starting with one of three
                // keywords, the Case keyword among them, is dropped, since an if-else branch needs
                // no exit. Anywhere else it is noted for manual work; in switch mode it becomes
                // break.
                case Copyright_LorriVik_g4251.ExitSelect:
                    {
                        if (state._g4685.Count > 0 && state._g4685.Peek()._g3577)
                        {
                            int nextLine = _g2887._g2949(lines, index + 1, true);

                            if (nextLine > -1)
                            {
                                if (_g3670._g3694(lines[nextLine], 0, _g3782._g3790, true, false, true) ||
                                    _g3670._g3694(lines[nextLine], 0, _g3782.Copyright_LorriVik_g3791, true, false, true) ||
                                    _g3670._g3694(lines[nextLine], 0, _g3782._g3820, true, false, true))
                                {
                                    skipEmit = true;
                                    return;
                                }
                            }

                            _g2574.Copyright_LorriVik_g2596(_g362.ExitSelectMustBeManuallyConverted_VBSource);
                        }
                        else
                        {
                            if (!_g4039._g4150(ref line, ref state._g4697, state.Copyright_LorriVik_g4686, _g3528.SelectBlock, _g3782._g3838))
                                line = _g3670._g3712(line, _g3782._g3838, "break", false, false, true);
                        }
                    }
                    break;
                // Continue statements fall back to a plain continue in the same way.
                case Copyright_LorriVik_g4251.ContinueFor:
                    if (!_g4039.Copyright_LorriVik_g4151(ref line, ref state._g4698, state.Copyright_LorriVik_g4686, _g3528.ForBlock, _g3782.Copyright_LorriVik_g3796))
                        line = _g3670._g3689(line) + "continue";
                    break;
                case Copyright_LorriVik_g4251.ContinueDo:
                    if (!_g4039.Copyright_LorriVik_g4151(ref line, ref state._g4698, state.Copyright_LorriVik_g4686, _g3528.DoBlock, _g3782._g3795))
                        line = _g3670._g3689(line) + "continue";
                    break;
                case Copyright_LorriVik_g4251.ContinueWhile:
                    if (!_g4039.Copyright_LorriVik_g4151(ref line, ref state._g4698, state.Copyright_LorriVik_g4686, _g3528.WhileBlock, _g3782._g3797))
                        line = _g3670._g3689(line) + "continue";
                    break;
                // Stop is left unchanged.
                case Copyright_LorriVik_g4251.Stop:
                    break;
                // These error-handling statements are noted and emitted without a semicolon.
                case Copyright_LorriVik_g4251.Resume:
                    _g2574.Copyright_LorriVik_g2596(_g362.ResumeStatementNotConverted_VBSource);
                    appendSemicolon = false;
                    break;
                case Copyright_LorriVik_g4251.ResumeNext:
                    _g2574.Copyright_LorriVik_g2596(_g362.ResumeNextStatementNotConverted_VBSource);
                    appendSemicolon = false;
                    break;
                case Copyright_LorriVik_g4251.OnErrorResumeNext:
                    _g2574.Copyright_LorriVik_g2596(_g362.OnErrorResumeNextStatementNotConverted_VBSource);
                    appendSemicolon = false;
                    break;
                case Copyright_LorriVik_g4251.OnErrorGotoMinusOne:
                    _g2574.Copyright_LorriVik_g2596(_g362.OnErrorGotoNegativeOneNotConverted_VBSource);
                    appendSemicolon = false;
                    break;
                // End Select: unless the entry's _g3579 is set, the scope closes and, in switch
                // mode, a break is queued for the last case. The line follows the previous block
                // when _g3578 is set, and the entry is popped.
                case Copyright_LorriVik_g4251.EndSelect:
                    appendSemicolon = false;
                    line = _g3670._g3689(line) + "}";
                    closedBlock = _g3528.SelectBlock;

                    if (state._g4685.Count > 0)
                    {
                        if (!state._g4685.Peek()._g3579)
                        {
                            state.Copyright_LorriVik_g4676._g3560(null);

                            if (state._g4699)
                                state._g4677._g3997();
                        }

                        if (!state._g4685.Peek()._g3577)
                        {
                            if (!state._g4685.Peek()._g3579)
                                pendingBreak = true;

                            if (state._g4685.Peek()._g3578)
                                followsBlock = true;
                        }

                        state._g4685.Pop();
                    }
                    break;
                // End Using closes the Using entry, so its hooks run at emission.
                case Copyright_LorriVik_g4251.EndUsing:
                    appendSemicolon = false;
                    line = _g3670._g3689(line) + "}";
                    state.Copyright_LorriVik_g4676._g3560(null);
                    closedBlock = _g3528.UsingBlock;
                    break;
                // End With pops the target, and nothing is emitted.
                case Copyright_LorriVik_g4251.EndWith:
                    if (state._g4687.Count > 0)
                        state._g4687.Pop();

                    line = "ignore";
                    skipEmit = true;
                    break;
                case Copyright_LorriVik_g4251.EndSyncLock:
                    line = _g3670._g3689(line) + "}";
                    appendSemicolon = false;
                    break;
                // Try opens a block, enters a member body, starts a scope and adds a try entry.
                case Copyright_LorriVik_g4251.Try:
                    line = _g3670._g3689(line) + "try";
                    opensBlock = true;
                    appendSemicolon = false;
                    state._g4694 = true;

                    state.Copyright_LorriVik_g4676._g3559();

                    if (state._g4699)
                        state._g4677._g3559(false);

                    state.Copyright_LorriVik_g4686.Add(new _g3529(_g3528.TryBlock));
                    break;
                // Finally saves _g4699 into the innermost entry through _g3539 and clears it; the
                // flag can come back when that entry closes.
                case Copyright_LorriVik_g4251.Finally:
                    line = _g3670._g3689(line) + "finally";
                    followsBlock = true;
                    opensBlock = true;
                    appendSemicolon = false;

                    if (state.Copyright_LorriVik_g4686.Count > 0)
                        state.Copyright_LorriVik_g4686[state.Copyright_LorriVik_g4686.Count - 1]._g3539(state._g4699);

                    state._g4699 = false;
                    state.Copyright_LorriVik_g4676._g3560(null);
                    state.Copyright_LorriVik_g4676._g3559();
                    break;
            }
        }

        /// <summary>
        /// Adds a note when any ":=" in the line sits where _g295._g302 reports a round-bracket
        /// position, then stops, so each line gets at most one note.
        /// </summary>
        private static void CheckNamedArguments(string line)
        {
            int position = -1;

            while ((position = _g3670.Copyright_LorriVik_g3716(line, ":=", position + 1, false, true)) > -1)
            {
                if (App._g79)
                {
                    return;
                }

                if (_g295._g302(line, position, _g293.Round) != -1)
                {
                    _g2574.Copyright_LorriVik_g2596(_g362.CouldNotResolveNamedParameters_VBToJava);
                    return;
                }
            }
        }

        /// <summary>
        /// Keeps conversion state consistent across conditional branches. At #if the state and
        /// scope are copied and pushed, or null is pushed when _g2887._g2945 rejects the next line,
        /// which keeps pushes and pops balanced. #else and #elif restore a fresh copy of the
        /// snapshot, so each branch starts from the state before #if; #endif pops without
        /// restoring, so the state of the last branch continues.
        /// </summary>
        private static void TrackConditionalState(string directive, List<string> lines, int index,
            Stack<_g4674._g4675> stateStack, ref _g4674._g4675 state, Stack<_g4730> scopeStack)
        {
            if (_g750._g754(directive, "#if"))
            {
                if (_g2887._g2945(lines, index + 1))
                {
                    stateStack.Push(state._g602);
                    scopeStack.Push(_g4730._g4458._g602);
                }
                else
                {
                    stateStack.Push(null);
                    scopeStack.Push(null);
                }
            }
            else if (_g750._g754(directive, "#else") || _g750._g754(directive, "#elif"))
            {
                // A copy is restored, not the snapshot itself, so later #elif or #else branches
                // can restore the same starting point. Example: branches under #if, #elif and
                // #else all start from the state before #if.
                if (stateStack.Count > 0 && stateStack.Peek() != null)
                    state = stateStack.Peek()._g602;

                // The shared scope object is replaced with a copy of its snapshot in the same way.
                if (scopeStack.Count > 0 && scopeStack.Peek() != null)
                    _g4730._g4458 = scopeStack.Peek()._g602;
            }
            else if (_g750._g754(directive, "#endif"))
            {
                // Only the snapshots are discarded; the state reached in the last branch stays in
                // use.
                if (stateStack.Count > 0)
                    stateStack.Pop();

                if (scopeStack.Count > 0)
                    scopeStack.Pop();
            }
        }
    }
}
