/*
 * Collapses multi-line lambda bodies into tokens and expands them back, and rewrites calls to
 * typed methods and properties inside a source line.
 * LambdaBlocks.saveLambdaAddMissingBreaksGetLambdaInfo cuts a lambda body out of the line list,
 * appends a numbered token to the opening line and stores the body under that token in a shared
 * static dictionary. Later, addLambdaLinesAndToken finds each token, converts the stored body
 * through StatementStructure.convertCodeAddMissingBreaks, wraps it in braces and writes it after
 * the line. The two steps must run in that order, and clear resets the shared counter and
 * dictionary between runs. TypedMethodCall locates a matching call at index i, adjusts its name,
 * arguments and return-type handling, and moves i so it still points at the call after the line
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Text;

internal static class LambdaBlocks
{

    /// <summary>
    /// Prefix of each placeholder token; the counter is appended to it, so the first saved lambda
    /// becomes "TangibleLambdaToken1".
    /// </summary>
    private const string lambdaToken = "TangibleLambdaToken";
    /// <summary>
    /// Incremented before use for every saved lambda and reset only by clear, so tokens stay
    /// distinct across lines until then.
    /// </summary>
    private static int lambdaVarCounter;
    /// <summary>
    /// Maps each token to its saved body lines; an entry is removed as soon as
    /// addLambdaLinesAndToken expands it, so each token is expanded at most once.
    /// </summary>
    private static readonly Dictionary<string, List<string>> _stringLambdas = new Dictionary<string, List<string>>();

    /// <summary>
    /// Resets the token numbering and drops any bodies still stored, so leftovers from an earlier
    /// run cannot be matched by a later token.
    /// </summary>
    public static void clear()
    {
        lambdaVarCounter = 0;
        _stringLambdas.Clear();
    }

    /// <summary>
    /// Returns true only when the line ends in a parenthesised group whose preceding text ends in
    /// Keywords.Sub or Keywords.Function (and not the matching end keyword). For example, "Dim f =
    /// Function(a)" finds the "(" before "a", the text before it ends in Keywords.Function, and
    /// bracesOnOwnLine is set; the out flags tell the caller which end keyword closes the body.
    /// </summary>
    public static bool getLambdaFirstAndLastLines(string curLambda, out bool multipleStatements, out bool bracesOnOwnLine, out bool hasSuffixKeyword)
    {
        multipleStatements = false;
        bracesOnOwnLine = false;
        hasSuffixKeyword = false;

        if (curLambda.EndsWith(")", StringComparison.Ordinal))
        {
            int pos = Parens.getMatchingOpenParen(curLambda, curLambda.Length - 1);
            // A match at index 0 leaves no text before the parenthesis for a keyword, so such
            // lines are rejected.
            if (pos > 0)
            {
                string str = curLambda.Substring(0, pos).TrimEnd();
                // The Sub form takes priority; bracesOnOwnLine is tested only when
                // multipleStatements is false, so at most one of the two flags is ever true.
                multipleStatements = Statements.keywordEndsAt(str, -1, Keywords.Sub, false, false, true) && !Statements.keywordEndsAt(str, -1, Keywords.EndSub, false, false, true);
                bracesOnOwnLine = !multipleStatements && Statements.keywordEndsAt(str, -1, Keywords.Function, false, false, true) && !Statements.keywordEndsAt(str, -1, Keywords.EndFunction, false, false, true);
                if (multipleStatements || bracesOnOwnLine)
                {
                    // Checks the full line, ending just before the open parenthesis, for
                    // Keywords.LambdaSuffix; the result is stored with the identifiers pushed for
                    // this lambda.
                    hasSuffixKeyword = Statements.keywordEndsAt(curLambda, pos - 1, Keywords.LambdaSuffix, true, false, true);
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// If line opens a lambda, scans the following lines up to the matching end keyword. It then
    /// appends a new token (plus any text after the end keyword) to line, deletes the body lines
    /// from lines and stores them under the token. If no end line is found, lines is left unchanged
    /// and the collected body is dropped. The pushed identifiers entry is popped later by
    /// convertLambdasAddBreaks.
    /// </summary>
    public static void saveLambdaAddMissingBreaksGetLambdaInfo(ref string line, List<string> lines, int i, StatementStructure.LambdaRecursionState state)
    {
        if (getLambdaFirstAndLastLines(line, out bool multipleStatements, out bool bracesOnOwnLine, out bool hasSuffixKeyword))
        {
            List<string> lambdaLines = new List<string>();
            state.identifiers.Push(new LambdaInfoIdentifiers(hasSuffixKeyword));

            for (int j = i + 1; j < lines.Count; j++)
            {
                string saveLine = lines[j].TrimEnd();

                // Blank lines, comment-only lines, '#' lines and "ignore" lines are kept as they
                // are, with no recursion and no end-keyword test; TrimEnd ensures a non-zero
                // length means there is a non-space character to index.
                if (saveLine.Length > 0 && !Statements.keywordStartsAt(saveLine, 0, Comments.CommentStart, true, true, true) && !(saveLine.TrimStart()[0] == '#') && saveLine != "ignore")
                {
                    // Splits off the trailing comment so the keyword tests see only code; the
                    // comment is put back with Comments.LineComment when the line is stored.
                    Comments.separateCommentsFromCode(ref saveLine, out string comment);

                    // On a stop request, returns without changing line or lines; the partly
                    // collected body is discarded.
                    if (App.stopConverting)
                    {
                        return;
                    }

                    // Recursion collapses a nested lambda that opens on this line first and
                    // deletes its body lines. The next j then lands on the line after the nested
                    // end, so the inner end keyword is never mistaken for this lambda's end.
                    saveLambdaAddMissingBreaksGetLambdaInfo(ref saveLine, lines, j, state);

                    bool removedStatement = false;
                    string statement = "";
                    string trimmedSaveLine = saveLine.TrimStart();

                    // Only the end keyword matching the opening form closes the body; an end
                    // keyword of the other form is stored as an ordinary body line.
                    if (multipleStatements && Statements.keywordStartsAt(trimmedSaveLine, 0, Keywords.EndSub, false, false, true))
                    {
                        removedStatement = true;
                        if (trimmedSaveLine.Length > Keywords.EndSub.Length)
                        {
                            // Keeps whatever follows the end keyword on that line, such as the
                            // closing parenthesis of an enclosing call, so it can be re-attached
                            // after the token.
                            statement = trimmedSaveLine.Substring(Keywords.EndSub.Length);
                        }
                    }
                    else if (bracesOnOwnLine && Statements.keywordStartsAt(trimmedSaveLine, 0, Keywords.EndFunction, false, false, true))
                    {
                        removedStatement = true;
                        if (trimmedSaveLine.Length > Keywords.EndFunction.Length)
                        {
                            statement = trimmedSaveLine.Substring(Keywords.EndFunction.Length);
                        }
                    }

                    if (removedStatement)
                    {
                        // Pre-increment means the first token is numbered 1; the token goes after
                        // a space so getIdentifier can later read it as a separate word.
                        lambdaVarCounter++;
                        string tempVar = lambdaToken + lambdaVarCounter;
                        line += " " + tempVar;

                        if (statement.Length > 0)
                        {
                            line += statement;
                        }

                        // Deletes from j down to i + 1, including the end line, so each removal
                        // leaves the indices still to be removed unchanged; line i itself stays
                        // and is updated through ref.
                        for (int k = j; k >= i + 1; k--)
                        {
                            lines.RemoveAt(k);
                        }

                        // Dictionary.Add throws on a duplicate key; the counter makes each token
                        // new unless clear was skipped after entries were stored.
                        _stringLambdas.Add(tempVar, lambdaLines);
                        return;
                    }
                    else
                    {
                        if (comment.Length > 0)
                        {
                            lambdaLines.Add(saveLine + " " + Comments.LineComment + comment);
                        }
                        else
                        {
                            lambdaLines.Add(saveLine);
                        }
                    }
                }
                else
                {
                    lambdaLines.Add(saveLine);
                }
            }
        }
    }

    /// <summary>
    /// Expands every token in line, working right to left. Each token cuts line at the token, and
    /// the stored body is converted, wrapped in braces indented like line, and given any text that
    /// followed the token on its closing brace. It returns true only if at least one token was
    /// expanded, after writing the remaining line and then each body to sb. An early false leaves
    /// line already truncated at the tokens handled so far.
    /// </summary>
    public static bool addLambdaLinesAndToken(ref string line, StringBuilder sb, StatementStructure.LambdaRecursionState state)
    {
        List<List<string>> lambdaLines = null;
        int tempVarIndex;

        // LastIndexOf searches from the end; because line is cut at each found token, the next
        // pass finds the next token to the left.
        while ((tempVarIndex = line.LastIndexOf(lambdaToken, line.Length - 1, StringComparison.Ordinal)) > -1)
        {
            if (App.stopConverting)
            {
                return false;
            }

            // Reads the whole identifier at the match, so the counter digits are included and
            // "TangibleLambdaToken1" is not confused with "TangibleLambdaToken12".
            string tempVar = Identifiers.getIdentifier(line, tempVarIndex);

            if (tempVar.Length == 0)
            {
                return false;
            }

            // A token-like word with no stored body was not produced by the save step, so
            // expansion stops.
            if (!_stringLambdas.ContainsKey(tempVar))
            {
                return false;
            }

            string end;
            int varEnd = tempVarIndex + tempVar.Length;

            if (varEnd < line.Length)
            {
                end = line.Substring(varEnd);
            }
            else
            {
                end = "";
            }

            // Text before the token stays on the line; the text after it (end) goes onto the
            // closing brace instead.
            line = line.Substring(0, tempVarIndex).TrimEnd();
            List<string> lambda = _stringLambdas[tempVar];

            bool topLevelLambda;
            // Only the outermost expansion sets and later clears inLambdaStatement, so nested
            // expansions run during the body conversion see the flag as already set and leave it
            // set.
            if (state.inLambdaStatement)
            {
                topLevelLambda = false;
            }
            else
            {
                state.inLambdaStatement = true;
                topLevelLambda = true;
            }

            // Converts the body in place first, so nested tokens inside it are already expanded
            // before the braces are added.
            convertLambdasAddBreaks(lambda, state);
            string leadingWhitespace = Statements.getLeadingWhitespace(line);
            // Braces take the indentation of the line that held the token, so the block lines up
            // under it.
            lambda.Insert(0, leadingWhitespace + "{");
            lambda.Add(leadingWhitespace + "}");

            if (end.Length > 0)
            {
                // For example, a stored end of ")" turns the closing line into "})", closing the
                // enclosing call after the block.
                lambda[lambda.Count - 1] += end;
            }

            if (topLevelLambda)
            {
                state.inLambdaStatement = false;
            }

            if (lambdaLines == null)
            {
                lambdaLines = new List<List<string>>();
            }

            lambdaLines.Add(lambda);
            // Consumes the token so it cannot be expanded twice, and the dictionary does not keep
            // finished bodies.
            _stringLambdas.Remove(tempVar);
        }

        if (lambdaLines != null)
        {
            if (line.Length > 0)
            {
                // Each written line is prefixed with "\r\n"; an empty remainder (token alone on
                // its line) is not written.
                sb.Append("\r\n" + line);
            }

            // Bodies were collected right to left, so taking them from the end writes them in
            // left-to-right order. For example, tokens 1 then 2 on one line are collected as [2,
            // 1] and written as 1, then 2.
            while (lambdaLines.Count > 0)
            {
                List<string> curLambdaLines = lambdaLines[lambdaLines.Count - 1];
                lambdaLines.RemoveAt(lambdaLines.Count - 1);

                for (int i = 0; i < curLambdaLines.Count; i++)
                {
                    sb.Append("\r\n" + curLambdaLines[i]);
                }
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Joins the body lines with "\r\n", runs the statement conversion on that text, and replaces
    /// the list contents with the converted lines. Marked array parameters are saved before and
    /// restored in finally, so the nested conversion cannot leave them changed, even when it
    /// throws.
    /// </summary>
    private static void convertLambdasAddBreaks(List<string> lines, StatementStructure.LambdaRecursionState state)
    {
        state.language.saveMarkedArrayParameters();

        try
        {
            string text = "";

            for (int i = 0; i < lines.Count; i++)
            {
                string str = lines[i];

                if (i > 0)
                {
                    text += "\r\n";
                }

                text += str;
            }

            VisualBasicStatements.ConvertVBCodeToPartialJava();
            // Trimming the ends leaves no blank lines between the body and the braces that
            // addLambdaLinesAndToken puts around it.
            text = StatementStructure.convertCodeAddMissingBreaks(text, state.inLambdaStatement, state, true).TrimEnd().TrimStart('\n', '\r');

            // Pops the identifiers entry pushed when this lambda was saved; the count check avoids
            // popping an empty stack.
            if (state.identifiers.Count > 0)
            {
                state.identifiers.Pop();
            }

            lines.Clear();
            // Replaces the contents rather than the list itself, so the caller's reference (the
            // list stored for the token) sees the converted lines.
            lines.AddRange((IEnumerable<string>) Statements.splitLines(text));
        }
        finally
        {
            state.language.restoreMarkedArrayParameters();
        }
    }
}

/// <summary>
/// Method call whose return type information is built on first use. Each convert method first finds
/// and matches the call at index i, then edits the line and moves i by the distance the call's
/// start moved.
/// </summary>
internal sealed class TypedMethodCall : MethodCall
{
    private ReturnTypeInfo returnType;
    private readonly string returnTypeName;
    private readonly string returnTypeGenerics;
    private readonly string returnTypeArraySuffix;
    private readonly bool returnTypeIsGeneric;
    /// <summary>
    /// Set once the lazy ReturnType has been built, so later reads reuse the same instance.
    /// </summary>
    private bool returnTypeInitialized;

    public TypedMethodCall(MethodDefinition method, string file, string returnTypeName, bool isByRef, bool isMethodPointer, string qualifier, string newClassName, int arguments, bool outermostInDeclaration, bool innermostInDeclaration, string returnTypeGenerics, string returnTypeArraySuffix, List<TypedParameter> parameters, int identifierIndex, TypeContext context, bool containsMethodInvocation, bool returnTypeIsGeneric, bool isEvent, bool matchingSyntax) : base(method, file, isByRef, isMethodPointer, qualifier, newClassName, arguments, outermostInDeclaration, innermostInDeclaration, parameters, identifierIndex, context, containsMethodInvocation, isEvent, matchingSyntax)
    {
        this.returnTypeName = returnTypeName;
        this.returnTypeIsGeneric = returnTypeIsGeneric;
        this.returnTypeGenerics = returnTypeGenerics;
        this.returnTypeArraySuffix = returnTypeArraySuffix;
    }

    public override ReturnTypeInfo ReturnType
    {
        get
        {
            // Procedures that are not functions, or have an empty return type name, leave
            // ReturnType null.
            if (IsFunction && !returnTypeInitialized && returnTypeName.Length > 0)
            {
                returnType = new ReturnTypeInfo(returnTypeName, returnTypeGenerics, returnTypeArraySuffix, TypeContext, returnTypeIsGeneric, TypeFlags.None);
                returnTypeInitialized = true;
            }

            return returnType;
        }
    }

    /// <summary>
    /// Reads ReturnType, so it needs a function with a non-empty return type name. When the type
    /// parameters can be substituted for the found qualifier and name, it returns a new
    /// ReturnTypeInfo with an empty TypeContext; otherwise it returns the shared instance
    /// unchanged.
    /// </summary>
    private ReturnTypeInfo resolveReturnType(string foundName, string qualifier)
    {
        ReturnTypeInfo info = ReturnType;
        string newTypeName = info.TypeName;
        string newGenericPart = info.GenericPart;
        string newArraySuffix = info.ArraySuffix;

        if (TypeResolution.substituteTypeParameters(qualifier, info.OriginalType, foundName, ref newTypeName, ref newGenericPart, ref newArraySuffix, true))
        {
            info = new ReturnTypeInfo(newTypeName, newGenericPart, newArraySuffix, new TypeContext(), false, TypeFlags.None);
        }

        return info;
    }

    /// <summary>
    /// Returns true only when the qualified name at i matches this method's definition, parameters
    /// and overload state. It then rewrites the spelling to Name, infers a qualifier from the
    /// arguments when none was written, and adjusts the call for the resolved return type.
    /// </summary>
    public bool convertCall(ref string line, bool isStaticContext, bool isMethodReference, string name, List<string> locals, ref int addedToCount, string simpleName, ref int i)
    {
        if (MethodHandling.qualifiedMethodNameFound(line, Name, i, TypeArguments, out string foundName, out int index, out int nameIndex, out string foundQualifier))
        {
            if (MethodHandling.qualifiedMethodCallMatches(line, Name, i, Scope.Global, Definition, ClassName, ClassQualifier, null, foundName, name, TypeArguments, isStaticContext, isMethodReference ? CallKind.MethodReference : CallKind.Invocation, Parameters, IsOverloaded, false, false, ReturnType != null && ReturnType.MatchingSyntax))
            {
                // Spelling is normalised to Name unless it already matches; "compareTo" is left as
                // written.
                if (simpleName != Name && simpleName != "compareTo")
                {
                    line = StringHandling.replaceSubstring(line, i, Name.Length, Name);
                }

                if (foundQualifier.Length == 0 && ParameterCount > 0)
                {
                    foundQualifier = TypeResolution.inferQualifier(line, i, nameIndex, Parameters);
                }

                ReturnTypeInfo newReturnType = resolveReturnType(foundName, foundQualifier);
                int iBefore = index;

                ReturnTypeInfo.adjustCall(newReturnType, ref line, true, ref index, ref nameIndex, foundQualifier, Definition, locals, addedToCount, out bool nameChanged, out bool argumentsChanged);
                // Keeps i on the same call: if adjustCall moved the call's start from 10 to 14, i
                // also grows by 4.
                i = i + (index - iBefore);

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Matches the call as a property access (no parameter check). A method reference with
    /// propertiesToMethods off only adjusts the return type. Otherwise a property other than Item
    /// can be turned into getter or setter calls; setter calls then get their argument fixed and
    /// are wrapped, unwrapped or cast by the kind of return type.
    /// </summary>
    public bool convertPropertyCall(ref string line, bool isStaticContext, bool isMethodReference, string name, List<string> locals, ref int addedToCount, string simpleName, ref int i)
    {
        if (MethodHandling.qualifiedMethodNameFound(line, Name, i, TypeArguments, out string foundName, out int index, out int nameIndex, out string foundQualifier))
        {
            if (MethodHandling.qualifiedMethodCallMatches(line, Name, i, Scope.Global, Definition, ClassName, ClassQualifier, null, foundName, name, TypeArguments, isStaticContext, isMethodReference ? CallKind.MethodReference : CallKind.Invocation, null, false, false, false, ReturnType != null && ReturnType.MatchingSyntax))
            {
                if (simpleName != Name)
                {
                    line = StringHandling.replaceSubstring(line, i, Name.Length, Name);
                }

                MethodNames.adjustCallName(ref line, Name, i, ref nameIndex);
                int iBefore = index;
                ReturnTypeInfo newReturnType = resolveReturnType(foundName, foundQualifier);

                if (isMethodReference && !Options.Settings.propertiesToMethods)
                {
                    ReturnTypeInfo.adjustCall(newReturnType, ref line, false, ref index, ref nameIndex, "", Definition, locals, addedToCount, out bool nameChanged, out bool argumentsChanged);
                    i = i + (index - iBefore);
                }
                else
                {
                    bool setterCall = false;

                    if (!Statements.sameName(Name, "Item"))
                    {
                        if (Options.Settings.propertiesToMethods)
                        {
                            // Accessor conversion is skipped for a value-type property unless the
                            // line assigns to it.
                            if (!newReturnType.IsValueType || Assignments.isAssignmentTarget(line, Name, i))
                            {
                                string getterName;
                                if (HasGetter)
                                {
                                    // An empty getter or setter name tells convertToAccessorCall
                                    // that the property has no such accessor.
                                    getterName = AccessorNames.getterName(Name);
                                }
                                else
                                {
                                    getterName = "";
                                }

                                string setterName;
                                if (HasSetter)
                                {
                                    setterName = AccessorNames.setterName(Name);
                                }
                                else
                                {
                                    setterName = "";
                                }

                                PropertyCalls.convertToAccessorCall(ref line, Name, setterName, getterName, i);
                            }
                        }

                        // A setter call is recognised only if the setter name now starts exactly
                        // at i, which is the case after convertToAccessorCall has rewritten an
                        // assignment.
                        setterCall = HasSetter && Statements.keywordStartsAt(line, i, AccessorNames.setterName(Name), false, true, true);

                        if (setterCall)
                        {
                            ArgumentFixes.fixSetterArgument(ref line, newReturnType.ConversionType, i, ref nameIndex);
                        }
                    }

                    if (setterCall)
                    {
                        string setter = AccessorNames.setterName(Name);

                        if (newReturnType.IsRefWrapped)
                        {
                            // Finds the setter call and the expression just before it; the span
                            // from that expression's start to just past the matching ")" is what
                            // gets wrapped. Nothing is changed if no matching ")" exists.
                            int setterIndex = Statements.indexOfWord(line, setter + "(", 0, false, true);
                            if (setterIndex > -1 && Identifiers.isIdentifierStart(line, setterIndex))
                            {
                                string target = Expressions.getPrecedingExpression(line, setterIndex - 1, SearchOptions.None);
                                int openParen = line.IndexOf('(', setterIndex);
                                int closeParen = Parens.getMatchingCloseParen(line, openParen);

                                if (closeParen > -1)
                                {
                                    int afterCloseParen = closeParen + 1;
                                    int targetIndex = StringHandling.lastIndexOf(line, target, setterIndex);
                                    Wrappers.wrap(ref line, setter, true, ref targetIndex, ref afterCloseParen);
                                }
                            }
                        }
                        else if (newReturnType.IsOutWrapped)
                        {
                            // Same span search as the ref-wrapped case, but the span is unwrapped
                            // instead.
                            int setterIndex = Statements.indexOfWord(line, setter + "(", 0, false, true);
                            if (setterIndex > -1 && Identifiers.isIdentifierStart(line, setterIndex))
                            {
                                string target = Expressions.getPrecedingExpression(line, setterIndex - 1, SearchOptions.None);
                                int openParen = line.IndexOf('(', setterIndex);
                                int closeParen = Parens.getMatchingCloseParen(line, openParen);

                                if (closeParen > -1)
                                {
                                    int afterCloseParen = closeParen + 1;
                                    int targetIndex = StringHandling.lastIndexOf(line, target, setterIndex);
                                    Wrappers.unwrap(ref line, setter, true, ref targetIndex, ref afterCloseParen);
                                }
                            }
                        }
                        else if (newReturnType.IsValueType)
                        {
                            // Neither wrapped form but a value type, so the setter argument gets a
                            // cast to the type name.
                            Casts.addSetterCast(ref line, setter, newReturnType.TypeName);
                        }
                    }
                    else
                    {
                        // For a getter or plain access, the return type is adjusted with no
                        // qualifier, and i follows the shift.
                        ReturnTypeInfo.adjustCall(newReturnType, ref line, true, ref index, ref nameIndex, "", Definition, locals, addedToCount, out bool nameChanged, out bool argumentsChanged);
                        i = i + (index - iBefore);
                    }
                }

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Like convertCall but for an unqualified name without type arguments or parameter checks; an
    /// empty qualifier is used both for return-type substitution and for the adjustment.
    /// </summary>
    public bool convertParameterlessCall(ref string line, bool isStaticContext, bool isMethodReference, string name, List<string> locals, ref int addedToCount, string simpleName, ref int i)
    {
        if (MethodHandling.methodNameFound(line, Name, i, out string foundName, out int index, out int nameIndex))
        {
            if (MethodHandling.methodCallMatches(line, Name, i, Scope.Global, Definition, ClassName, ClassQualifier, null, foundName, name, isStaticContext, isMethodReference ? CallKind.MethodReference : CallKind.Invocation, ReturnType != null && ReturnType.MatchingSyntax))
            {
                if (simpleName != Name)
                {
                    line = StringHandling.replaceSubstring(line, i, Name.Length, Name);
                }

                ReturnTypeInfo newReturnType = resolveReturnType(foundName, "");
                int iBefore = index;

                ReturnTypeInfo.adjustCall(newReturnType, ref line, false, ref index, ref nameIndex, "", Definition, locals, addedToCount, out bool nameChanged, out bool argumentsChanged);
                i = i + (index - iBefore);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Applies only when memberName is the default member of ClassName and the parentheses hold
    /// text. The argument count must fit the parameter range: with 3 parameters of which 1 is
    /// required, 1 to 3 arguments pass. Conversion then uses OriginalName.
    /// </summary>
    public bool convertDefaultMemberCall(ref string line, int i, string memberName, int openParen, StringBuilder sb, List<string> lines, ref int lineIndex, Dictionary<string, int> tempVarCounts, ref bool linesAdded, bool inLambda, bool isMethodReference, StatementStructure.LambdaRecursionState state)
    {
        if (TypeNames.isDefaultMemberOf(memberName, ClassName))
        {
            string arguments = Parens.getTextInsideParens(line, openParen);
            if (arguments.Length > 0)
            {
                int argumentCount = Statements.splitArguments(arguments, ',', false).Length;
                if (argumentCount <= ParameterCount && argumentCount >= RequiredParameterCount && convertArguments(ref line, "", true, i, sb, lines, ref lineIndex, tempVarCounts, ref linesAdded, inLambda, isMethodReference, state))
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Same match as convertCall, but gated also by CheckSyntax. An empty found name returns false
    /// before any edit; otherwise only the argument list is converted.
    /// </summary>
    public bool convertCallArguments(ref string line, int i, string name, bool isStaticContext, StringBuilder sb, List<string> lines, ref int lineIndex, Dictionary<string, int> tempVarCounts, ref bool linesAdded, bool inLambda, bool isMethodReference, StatementStructure.LambdaRecursionState state)
    {
        if (MethodHandling.qualifiedMethodNameFound(line, Name, i, TypeArguments, out string foundName, out int index, out int nameIndex, out string foundQualifier))
        {
            if (MethodHandling.qualifiedMethodCallMatches(line, Name, i, Scope.Global, Definition, ClassName, ClassQualifier, null, foundName, name, TypeArguments, isStaticContext, isMethodReference ? CallKind.MethodReference : CallKind.Invocation, Parameters, IsOverloaded, false, false, CheckSyntax && ReturnType != null && ReturnType.MatchingSyntax))
            {
                if (foundName.Length == 0)
                {
                    return false;
                }

                if (convertArguments(ref line, foundName, false, i, sb, lines, ref lineIndex, tempVarCounts, ref linesAdded, inLambda, isMethodReference, state))
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Rewrites the argument list of the call at i. It converts named arguments to positional,
    /// fills omitted and optional arguments, and adjusts each by-value argument to its parameter
    /// type. By-ref and out arguments are replaced with temporary variables, after which i and the
    /// parenthesis are found again. It returns false when nothing can be converted, and some of
    /// those paths restore the original line.
    /// </summary>
    private bool convertArguments(ref string line, string calledName, bool useOriginalName, int i, StringBuilder sb, List<string> lines, ref int lineIndex, Dictionary<string, int> tempVarCounts, ref bool linesAdded, bool inLambda, bool isMethodReference, StatementStructure.LambdaRecursionState state)
    {
        string methodName;
        if (useOriginalName)
        {
            methodName = OriginalName;
        }
        else
        {
            methodName = Name;
        }

        if (Parameters == null)
        {
            return false;
        }

        int openParen = Expressions.findArgumentsParen(line, i, methodName, out string qualifier);
        // With no argument parenthesis, "()" is inserted after the name and false is returned, so
        // the line has still changed.
        if (openParen == -1)
        {
            line = line.Insert(i + methodName.Length, "()");
            return false;
        }

        string originalLine = line;
        string arguments = Parens.getTextInsideParens(line, openParen);
        // The original span length is kept because the replacement at the end overwrites exactly
        // this many characters after the open parenthesis.
        int argumentsLength = arguments.Length;

        NamedArguments.convertNamedArguments(ref arguments, ParameterCount, Parameters, out List<int> positions, out bool failed);
        // Named arguments that cannot be mapped to parameters stop the conversion before any
        // change to line.
        if (failed)
        {
            return false;
        }

        string[] args;
        if (arguments.Trim().Length > 0)
        {
            args = Statements.splitArguments(arguments, ',', false);
            for (int j = 0; j < args.Length; j++)
            {
                args[j] = args[j].Trim();
            }
        }
        else
        {
            args = null;
        }

        // Only the default-member path checks overload ambiguity; if the arguments could fit
        // another overload, the line is restored and nothing is converted.
        if (useOriginalName && IsOverloaded && ParameterCount > 0 && args != null && Overloads.isAmbiguous(args, ParameterCount, TypeArguments, Parameters))
        {
            line = originalLine;
            return false;
        }

        bool changed = false;
        bool argumentsAdded = false;

        // Omitted arguments are added only when some parameters are optional; if they cannot be
        // added, the original line is restored.
        if (ParameterCount > RequiredParameterCount)
        {
            NamedArguments.addOmittedArguments(Parameters, args, ref changed, out bool cannotAdd);
            if (cannotAdd)
            {
                line = originalLine;
                return false;
            }

            if (changed)
            {
                argumentsAdded = true;
            }
        }

        ArgumentFixes.fillOptionalArguments(ParameterCount, ref args, Parameters, ref changed);
        if (changed)
        {
            argumentsAdded = true;
        }

        // Still null after filling means the call has no arguments at all, so there is nothing to
        // rewrite.
        if (args == null)
        {
            return false;
        }

        bool tempRefAdded = false;
        bool linesInserted = false;

        if (arguments.Length > 0 || argumentsAdded)
        {
            for (int j = 0; j < args.Length; j++)
            {
                TypeDescriptor parameterType;
                string typeName;
                string genericPart;
                string arraySuffix;

                // For a method with a param array, every argument at or past
                // RequiredParameterCount is checked against the parameter at that index. A single
                // final argument at that index whose text splits with an array suffix is passed
                // unchanged. The continue statements skip the by-ref handling below for these
                // arguments.
                if (HasParamArray)
                {
                    bool passesArray = false;
                    if (j == RequiredParameterCount && j == args.Length - 1 && TypeNames.splitTypeName(args[j], out string argumentType, out string argumentGenerics, out string argumentArraySuffix, false, false) && argumentArraySuffix.Length > 0)
                    {
                        passesArray = true;
                    }

                    if (j >= RequiredParameterCount)
                    {
                        if (passesArray || args[j] == null || !new TypeDescriptor(Parameters[RequiredParameterCount].TypeName, Parameters[RequiredParameterCount].GenericPart, "").adjustArgument(ref args[j], qualifier, true, false))
                        {
                            continue;
                        }

                        changed = true;
                        continue;
                    }
                }

                typeName = Parameters[j].TypeName;
                genericPart = Parameters[j].GenericPart;
                arraySuffix = Parameters[j].ArraySuffix;

                // Substitutes the method's type parameters using the qualifier and called name; if
                // that fails, the parameter's own TypeDescriptor is used.
                if (TypeResolution.substituteTypeParameters(qualifier, Parameters[j].OriginalType, calledName, ref typeName, ref genericPart, ref arraySuffix, false))
                {
                    parameterType = new TypeDescriptor(typeName, genericPart, arraySuffix);
                }
                else
                {
                    parameterType = Parameters[j].ParameterType;
                }

                // Only by-value arguments are adjusted to the parameter type; by-ref and out
                // arguments are handled below.
                if (parameterType != null && args[j] != null && !Parameters[j].IsByRef && !Parameters[j].IsOut && parameterType.adjustArgument(ref args[j], qualifier, true, false))
                {
                    changed = true;
                }

                if (Parameters[j].IsByRef || Parameters[j].IsOut)
                {
                    // Skipped for method references, TryGetValue and arguments that already start
                    // with "tempRef_"; inside do-while or switch blocks, no temporary is added.
                    if (!isMethodReference && methodName != "TryGetValue" && !StringHandling.startsWith(args[j], "tempRef_"))
                    {
                        BlockType block = Expressions.getEnclosingBlock(line, inLambda);
                        if (block != BlockType.DoWhileBlock && block != BlockType.SwitchBlock)
                        {
                            string argument = args[j];
                            TempRefs.addTempRef(ref argument, args[j], typeName + genericPart + arraySuffix, ref line, sb, lines, ref lineIndex, tempVarCounts, out bool inserted, ref tempRefAdded, ref linesAdded, block);

                            // When addTempRef inserted lines, marked array parameters are saved
                            // again, and the outer language, if present, is flagged as modified.
                            if (inserted)
                            {
                                linesInserted = true;
                                state.language.saveMarkedArrayParameters();
                                if (state.hasOuterLanguage)
                                {
                                    state.outerLanguage.setModified(true);
                                    state.outerLanguage.saveMarkedArrayParameters(true);
                                }
                            }

                            args[j] = argument;
                            changed = true;
                        }
                    }
                }
            }
        }

        if (changed)
        {
            // Arguments are joined with ", ", for example ["a", "b"] becomes "a, b".
            string newArguments = "";
            for (int k = 0; k < args.Length; k++)
            {
                newArguments += args[k];
                if (k < args.Length - 1)
                {
                    newArguments += ", ";
                }
            }

            // Adding temporaries can change the text before the call, so i is found again by
            // occurrence. If i was at the second "Foo" in the original line, occurrence is 1, and
            // the second "Foo" in the new line is taken.
            if (linesInserted || tempRefAdded)
            {
                int occurrence = 0;
                int found = Statements.indexOfWord(originalLine, methodName, 0, false, true);
                while (found > -1 && found < i)
                {
                    occurrence++;
                    found = Statements.indexOfWord(originalLine, methodName, found + methodName.Length, false, true);
                }

                i = Statements.indexOfWord(line, methodName, 0, false, true);
                for (int n = 0; n < occurrence && i > -1; n++)
                {
                    i = Statements.indexOfWord(line, methodName, i + methodName.Length, false, true);
                }

                if (i == -1)
                {
                    return false;
                }

                openParen = Expressions.findArgumentsParen(line, i, methodName);
            }

            // Replaces argumentsLength characters after the open parenthesis, which is the
            // original argument text, with the rebuilt list.
            line = StringHandling.replaceSubstring(line, openParen + 1, argumentsLength, newArguments);
        }

        return true;
    }
}

/// <summary>
/// Parameter that also holds a TypeDescriptor built from its type name, generic part and array
/// suffix; convertArguments uses it when no type-parameter substitution applies.
/// </summary>
internal sealed class TypedParameter : Parameter
{
    public TypeDescriptor ParameterType { get; private set; }

    public TypedParameter(string name, bool isByRef, bool isOut, string defaultValue, string typeName, string genericPart, string arraySuffix, TypeContext context, bool isOptional) : base(name, defaultValue, isByRef, isOut, isOptional, typeName, genericPart, arraySuffix, context)
    {
        initialize();
    }

    public new TypedParameter BaseParameter
    {
        get
        {
            // Casts the base class's BaseParameter to this type; the cast throws
            // InvalidCastException if that object is not a TypedParameter.
            return (TypedParameter) (object) base.BaseParameter;
        }
    }

    /// <summary>
    /// Called from the constructor after the base has stored the type parts, so ParameterType
    /// reflects the TypeName, GenericPart and ArraySuffix set there.
    /// </summary>
    protected override void initialize()
    {
        ParameterType = new TypeDescriptor(TypeName, GenericPart, ArraySuffix);
    }
}
