/*
 * Holds one translated member (method, property, constructor, delegate or event) and rewrites the
 * calls to it that appear in a line of code text during translation to Java. Each entry point
 * (ConvertGlobalCall, ConvertClassCalls, ConvertCalls, ConvertThisCall, ConvertSuperCall,
 * ConvertQualifiedCall, ConvertAllCalls) finds a candidate with CallMatcher.TryFindCall and
 * confirms it with CallMatcher.IsMatchingCall. It then hands the statement start, call start and
 * call end to ConvertCall, which edits the code string in place. ConvertCall adjusts parentheses
 * and type arguments, converts arguments through ConvertArguments, fills omitted optional
 * arguments, rewrites property access as getter and setter calls, and finally applies TargetName.
 * The code text, positions and the aborted and changed flags are passed by reference, so each step
 * works from the positions the previous edit left behind.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TypeDescriptor = com.lorrivik.vb_to_java_converterutility.VariableTypeInfo;
using ArgumentCaster = AjB._g4622;

/// <summary>
/// Extends MemberBase, which supplies Name, Signature, Parameters, the IsStatic, IsProperty and
/// IsConstructor flags, and the Copy that this class casts.
/// </summary>
internal sealed class ConvertedMethod : MemberBase
{
    /// <summary>
    /// When true, ConvertGlobalCall and ConvertAllCalls do nothing, and ConvertCall neither drops a
    /// property's parentheses nor rewrites it as a getter or setter.
    /// </summary>
    private readonly bool excludeFromConversion;
    /// <summary>
    /// Marks a property whose calls keep parentheses and arguments: ConvertCall then turns an
    /// assignment into a setter call and a read into a getter call, rather than taking the
    /// parentheses-removal path for plain properties.
    /// </summary>
    private readonly bool treatAsAccessor;
    public readonly bool IsImplicit;
    /// <summary>
    /// Together with UsesSetter, this is set only for properties; for every other kind of member it
    /// stays false.
    /// </summary>
    public readonly bool UsesGetter;
    public readonly bool UsesSetter;
    public readonly string SourceFileName = "";
    /// <summary>
    /// Stays null when the constructor receives an empty return type name, which is what
    /// HasReturnType reports.
    /// </summary>
    public TypeDescriptor ReturnType { get; private set; }
    public TypeDeclaration Owner { get; private set; }
    public string TargetName { get; private set; }
    /// <summary>
    /// Empty until MoveToType records the declaring type that was replaced.
    /// </summary>
    public string PreviousDeclaringType { get; private set; } = "";
    /// <summary>
    /// Passed to every IsMatchingCall check; only MarkReferenced sets it, and nothing here clears
    /// it.
    /// </summary>
    public bool IsReferenced { get; private set; }
    /// <summary>A Default property, whose accessors Java names plainly get and set.</summary>
    public bool IsDefaultProperty { get; set; }

    /// <summary>
    /// The base receives one combined flag that is true for interface members, delegates and events
    /// alike.
    /// </summary>
    public ConvertedMethod(string name, string declaringType, string modifiers, string returnTypeName, string returnTypeGenerics, string returnTypeArray, bool excludeFromConversion, bool isStatic,
            bool isAbstract, bool isProperty, bool isOverride, bool isVirtual, bool isInterfaceMember, bool isDelegate, bool isEvent, bool usesGetter,
            bool usesSetter, bool treatAsAccessor, int parameterCount, int fixedParameterCount, List<MethodParameter> parameters, bool isVarArgs,
            string targetName, TypeDeclaration owner, bool isImplicit, bool omitSourceFileName, bool returnTypeNullable, bool isGeneric)
            : base(name, isInterfaceMember || isDelegate || isEvent, isStatic, isAbstract, declaringType, modifiers, isOverride, isVirtual, isProperty, parameterCount, fixedParameterCount, parameters,
                    isVarArgs, isGeneric)
    {
        // Taken from the file being converted at the moment of construction and trimmed, unless
        // omitSourceFileName asks for it to stay empty.
        SourceFileName = omitSourceFileName ? "" : Copyright_LorriVik_g4811._g4600.FileName.Trim();
        IsImplicit = isImplicit;
        if (isProperty)
        {
            UsesSetter = usesSetter;
            UsesGetter = usesGetter;
        }

        this.excludeFromConversion = excludeFromConversion;
        Owner = owner;
        TargetName = targetName;
        this.treatAsAccessor = treatAsAccessor;

        // A return type is built only from a non-empty name, so a Sub or a member declared without
        // a type keeps ReturnType null.
        if (returnTypeName.Length > 0)
        {
            ReturnType = new TypeDescriptor(returnTypeName, returnTypeGenerics, returnTypeArray, new _g787(returnTypeName, returnTypeGenerics), returnTypeNullable, TypeFlags.None);
        }
    }

    public ConvertedMethod Copy
    {
        get
        {
            // The explicit cast requires base.Copy to produce a ConvertedMethod; any other type
            // would throw InvalidCastException.
            return (ConvertedMethod) base.Copy;
        }
    }

    public override bool HasReturnType
    {
        get
        {
            return ReturnType != null;
        }
    }

    public void MarkReferenced()
    {
        IsReferenced = true;
    }

    public void MoveToType(string typeName, string typeParameters, string namespaceName)
    {
        // The old name is saved before it is overwritten, so PreviousDeclaringType always holds
        // the type that was replaced by the most recent move.
        PreviousDeclaringType = DeclaringTypeName;

        DeclaringTypeName = typeName;
        // The key is normalized from the namespace name, not from the type name.
        DeclaringTypeKey = TypeNameHelper.Normalize(namespaceName);
        Signature.SetTypeParameters(typeParameters);

        // The signature is marked as an interface when the new owner is an interface, but it is
        // never unmarked when the member moves away from one.
        if (MemberSymbolTable.Instance.IsInterface(typeName))
        {
            Signature.MarkInterface();
        }
    }

    /// <summary>
    /// Converts at most one global call found at position. Returns true when the conversion
    /// aborted, or when it succeeded for anything other than a property whose return type is void;
    /// otherwise it returns false so that the caller keeps going.
    /// </summary>
    public bool ConvertGlobalCall(ref string code, ref int position, StringBuilder output, string contextTypeName,
        List<string> pendingLines, ref int lineIndex, bool isStaticContext, Dictionary<string, int> tempCounters, out bool aborted, ref bool changed,
        bool inCondition, Command1__Converter.ConversionState state)
    {
        aborted = false;

        // Only non-constructor members that are not excluded and have a qualified prefix are tried
        // here.
        if (!IsConstructor && !excludeFromConversion && QualifiedPrefix.Length > 0)
        {
            string qualifier;
            int statementStart, callEnd;
            string typeArguments;

            if (CallMatcher.TryFindCall(code, Name, position, Signature, out qualifier, out statementStart, out callEnd, out typeArguments))
            {
                if (CallMatcher.IsMatchingCall(code, Name, position, Scope.Global, IsStatic, DeclaringTypeName, DeclaringTypeKey, Accessibility,
                    qualifier, contextTypeName, Signature, isStaticContext, CodeOrigin.UserCode, Parameters, TypeParameters, IsOverride, IsReferenced,
                    ReturnType != null && ReturnType.IsVoid))
                {
                    if (ConvertCall(ref code, ref statementStart, ref position, ref callEnd, Name, qualifier, typeArguments, output, pendingLines,
                        ref lineIndex, tempCounters, false, out aborted, ref changed, inCondition, state))
                    {
                        if (aborted)
                        {
                            return true;
                        }

                        // A property with a setter has its setter call rewritten for Decimal,
                        // BigInteger or array types once the call itself has been converted.
                        if (IsProperty && UsesSetter)
                        {
                            RewriteAccessorCall(ref code);
                        }

                        if (!IsProperty || !ReturnType.IsVoid)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Converts every occurrence of this member's name at class scope; currentLine is passed to the
    /// chained-call conversion inside ConvertAllCalls.
    /// </summary>
    public void ConvertClassCalls(ref string code, StringBuilder output, string contextTypeName, List<string> pendingLines,
        int currentLine, ref int lineIndex, bool isStaticContext, Dictionary<string, int> tempCounters, out bool aborted, ref bool changed,
        bool inCondition, Command1__Converter.ConversionState state)
    {
        ConvertAllCalls(ref code, Name, Scope.ClassLevel, contextTypeName, isStaticContext,
               output, pendingLines, currentLine, ref lineIndex, tempCounters, out aborted, ref changed, inCondition, state, false);
    }

    /// <summary>
    /// Chooses the scope from the member's kind: static members match at class scope against the
    /// class context, and module or global members match at global scope against the global
    /// context. Constructors and other instance members leave code unchanged, and aborted stays
    /// false for them.
    /// </summary>
    public void ConvertCalls(ref string code, StringBuilder output, string classContextTypeName, string globalContextTypeName, List<string> pendingLines, int currentLine, ref int lineIndex, bool isStaticContext, Dictionary<string, int> tempCounters, out bool aborted, ref bool changed, bool inCondition, Command1__Converter.ConversionState state)
    {
        aborted = false;

        if (IsConstructor)
        {
            return;
        }

        if (IsStatic)
        {
            ConvertAllCalls(ref code, Name, Scope.ClassLevel, classContextTypeName, isStaticContext,
                   output, pendingLines, currentLine, ref lineIndex, tempCounters, out aborted, ref changed, inCondition, state, false);
        }
        else if (IsModuleMember || IsGlobalMember)
        {
            ConvertAllCalls(ref code, Name, Scope.Global, globalContextTypeName, isStaticContext,
                   output, pendingLines, currentLine, ref lineIndex, tempCounters, out aborted, ref changed, inCondition, state, false);
        }
    }

    /// <summary>
    /// Matches a call spelled "this" at position against this member's signature at class scope.
    /// Because position is passed by value, the caller does not see where the call moved after the
    /// rewrite.
    /// </summary>
    public bool ConvertThisCall(ref string code, int position, StringBuilder output, string contextTypeName, List<string> pendingLines,
        ref int lineIndex, bool isStaticContext, Dictionary<string, int> tempCounters, out bool aborted, ref bool changed, bool inCondition, Command1__Converter.ConversionState state)
    {
        aborted = false;
        string qualifier;
        int statementStart, callEnd;
        string typeArguments;

        if (CallMatcher.TryFindCall(code, "this", position, Signature, out qualifier,
            out statementStart, out callEnd, out typeArguments))
        {
            if (CallMatcher.IsMatchingCall(code, "this", position, Scope.ClassLevel,
                IsStatic, DeclaringTypeName, DeclaringTypeKey, Accessibility, qualifier, contextTypeName, Signature, isStaticContext,
                CodeOrigin.UserCode, Parameters, TypeParameters, IsOverride, IsReferenced, false))
            {
                if (ConvertCall(ref code, ref statementStart, ref position, ref callEnd, "this", qualifier, typeArguments, output, pendingLines,
                    ref lineIndex, tempCounters, false, out aborted, ref changed, inCondition, state))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// The call spelled "super" is considered only when this member is declared in superTypeName,
    /// so overloads from other types are never matched against it.
    /// </summary>
    public bool ConvertSuperCall(ref string code, ref int position, StringBuilder output, string superTypeName,
        string contextTypeName, List<string> pendingLines, ref int lineIndex, bool isStaticContext, Dictionary<string, int> tempCounters, out bool aborted,
        ref bool changed, bool inCondition, Command1__Converter.ConversionState state)
    {
        aborted = false;
        string qualifier;
        int statementStart, callEnd;
        string typeArguments;

        if (DeclaringTypeName == superTypeName && CallMatcher.TryFindCall(code, "super", position, Signature, out qualifier,
             out statementStart, out callEnd, out typeArguments))
        {
            if (CallMatcher.IsMatchingCall(code, "super", position, Scope.ClassLevel,
                IsStatic, DeclaringTypeName, DeclaringTypeKey, Accessibility, qualifier, contextTypeName, Signature, isStaticContext,
                CodeOrigin.UserCode, Parameters, TypeParameters, IsOverride, IsReferenced, false))
            {
                if (ConvertCall(ref code, ref statementStart, ref position, ref callEnd, "super", qualifier, typeArguments, output, pendingLines,
                    ref lineIndex, tempCounters, false, out aborted, ref changed, inCondition, state))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Only constructors with a qualified prefix are handled. The search for qualifiedName starts
    /// at startIndex, and that position is then used for the match and the conversion.
    /// </summary>
    public bool ConvertQualifiedCall(ref string code, string qualifiedName, int startIndex, StringBuilder output, string contextTypeName,
        List<string> pendingLines, ref int lineIndex, bool isStaticContext, Dictionary<string, int> tempCounters, out bool aborted, ref bool changed,
        bool inCondition, Command1__Converter.ConversionState state)
    {
        aborted = false;

        if (IsConstructor && QualifiedPrefix.Length > 0)
        {
            int position = Copyright_LorriVik_g3781._g3835(code, qualifiedName, startIndex, true, true);
            string qualifier;
            int statementStart, callEnd;
            string typeArguments;

            if (CallMatcher.TryFindCall(code, qualifiedName, position, Signature, out qualifier,
                out statementStart, out callEnd, out typeArguments))
            {
                if (CallMatcher.IsMatchingCall(code, qualifiedName, position, Scope.ClassLevel, IsStatic,
                    DeclaringTypeName, DeclaringTypeKey, Accessibility, qualifier, contextTypeName, Signature, isStaticContext, CodeOrigin.UserCode, Parameters, TypeParameters, IsOverride, IsReferenced, false))
                {
                    if (ConvertCall(ref code, ref statementStart, ref position, ref callEnd, qualifiedName, qualifier,
                            typeArguments, output, pendingLines, ref lineIndex, tempCounters, false, out aborted, ref changed, inCondition, state))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Converts every occurrence of name in code and then, for a property with a setter, runs
    /// RewriteAccessorCall once after the loop. Setting aborted stops the loop immediately, leaving
    /// any later occurrences unconverted.
    /// </summary>
    public void ConvertAllCalls(ref string code, string name, Scope scope, string contextTypeName, bool isStaticContext,
        StringBuilder output, List<string> pendingLines, int currentLine, ref int lineIndex, Dictionary<string, int> tempCounters,
        out bool aborted, ref bool changed, bool inCondition, Command1__Converter.ConversionState state, bool asFunctionalCall = false)
    {
        aborted = false;

        if (excludeFromConversion)
        {
            return;
        }

        int position = -1;
        // A name that contains a dot is searched with the qualified-name flag set.
        bool isQualifiedName = name.IndexOf('.') > -1;
        // Each search starts one character past the previous hit, so the loop always moves forward
        // and ends when the search returns -1.
        while ((position = Copyright_LorriVik_g3781._g3835(code, name, position + 1, true, isQualifiedName)) > -1)
        {
            // When App._g62 is set, the method returns at once and skips the setter rewrite at the
            // end.
            if (App._g62)
            {
                return;
            }

            // An escaped name ("[Stop]", not an index after an expression) is the name itself: its
            // brackets go before the call is converted.
            if (position > 1 && code[position - 1] == '[' && position + name.Length < code.Length && code[position + name.Length] == ']'
                && !Copyright_LorriVik_g2486._g2489(code[position - 2]) && code[position - 2] != ')' && code[position - 2] != ']')
            {
                // The closing bracket is removed first so that position - 1 still points at the
                // opening bracket. For example, with "x = [Stop]()" and the name at 5, index 9 and
                // then index 4 are removed, and position becomes 4, where "Stop" now begins.
                code = code.Remove(position + name.Length, 1).Remove(position - 1, 1);
                position--;
            }

            string qualifier;
            int statementStart, callEnd;
            string typeArguments;

            if (CallMatcher.TryFindCall(code, name, position, Signature, out qualifier, out statementStart, out callEnd, out typeArguments))
            {
                // An unqualified name of a local or parameter (in any case) is that variable: it hides the member.
                // A delegate variable's own symbol still converts its calls, "f(...)".
                if (qualifier.Length == 0 && (MemberSymbolTable.Instance.IsLocalVariableName(name) || MemberSymbolTable.Instance.IsParameterName(name))
                    && !(asFunctionalCall && Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(code, position + name.Length) == '('))
                    continue;
                if (CallMatcher.IsMatchingCall(code, name, position, scope, IsStatic,
                    DeclaringTypeName, DeclaringTypeKey, Accessibility, qualifier, contextTypeName, Signature, isStaticContext, CodeOrigin.UserCode,
                    Parameters, TypeParameters, IsOverride, IsReferenced,
                    ReturnType != null && ReturnType.IsVoid))
                {
                    // Ordinary class-level methods may receive a static qualifier first; this can
                    // change qualifier and all three positions before ConvertCall runs.
                    if (scope == Scope.ClassLevel && !IsProperty && !IsConstructor)
                    {
                        MemberCallFixer.QualifyStaticCall(ref code, name, IsStatic,
                                DeclaringTypeName, ref qualifier, ref statementStart, ref position, ref callEnd);
                    }

                    // The result of ConvertCall is not checked. Position is updated by reference,
                    // and the next search starts just after it.
                    ConvertCall(ref code, ref statementStart, ref position, ref callEnd, name, qualifier, typeArguments, output, pendingLines,
                        ref lineIndex, tempCounters, asFunctionalCall, out aborted, ref changed, inCondition, state);

                    if (aborted)
                    {
                        return;
                    }

                    // If the unqualified name still sits at position after conversion, the symbol
                    // table converts a call chained onto it from that point.
                    if (qualifier.Length == 0 && scope == Scope.ClassLevel && position < code.Length &&
                            Copyright_LorriVik_g3781._g3812(code, position, name, false, false, false))
                    {
                        MemberSymbolTable.Instance.ConvertChainedCall(ref code, position, contextTypeName, output, pendingLines, currentLine, ref lineIndex, isStaticContext, tempCounters, state);
                    }
                }
            }
        }

        if (IsProperty && UsesSetter)
        {
            RewriteAccessorCall(ref code);
        }
    }

    /// <summary>
    /// Rewrites setter calls for Decimal, BigInteger and array property types. Only the first setter
    /// call in the code is handled for the Decimal and BigInteger branches.
    /// </summary>
    private void RewriteAccessorCall(ref string code)
    {
        // Only Decimal, BigInteger and array return types are rewritten; with a null or any other
        // ReturnType, code is left alone.
        if (ReturnType != null)
        {
            // The setter name is derived from Name, not from any name found in code.
            string setterName = _g2499.Copyright_LorriVik_g2521(Name);

            if (ReturnType.IsDecimal)
            {
                int callIndex = Copyright_LorriVik_g3781._g3835(code, setterName + "(", 0, true, true);
                if (callIndex > -1)
                {
                    string qualifier;
                    // When a '.' comes before the call, the expression before it is taken as the
                    // qualifier, and the span handed on is widened to begin at that qualifier.
                    if (Copyright_LorriVik_g3781._g3853(code, callIndex - 1) == '.')
                    {
                        qualifier = _g3062._g3125(code, callIndex - 1, OperatorPrecedence.UnaryOps).Trim();
                    }
                    else
                    {
                        qualifier = "";
                    }

                    int openParen = code.IndexOf('(', callIndex);
                    // If no matching close parenthesis is found, nothing is rewritten.
                    int closeParen = _g373.Copyright_LorriVik_g381(code, openParen);

                    if (closeParen > -1)
                    {
                        int start;
                        if (qualifier.Length == 0)
                        {
                            start = callIndex;
                        }
                        else
                        {
                            start = Copyright_LorriVik_g911._g924(code, qualifier, callIndex);
                        }

                        // The span ends just past the close parenthesis, so the converter sees the
                        // whole qualified setter call.
                        int end = closeParen + 1;
                        com.lorrivik.vb_to_java_converterutility.MemberConversions.ConvertDecimalMembers(ref code, setterName, true, ref start, ref end);
                    }
                }
            }
            else if (ReturnType.IsBigInteger)
            {
                // This is the same search and span logic as the Decimal branch, handed to the
                // BigInteger conversion instead.
                int callIndex = Copyright_LorriVik_g3781._g3835(code, setterName + "(", 0, true, true);
                if (callIndex > -1)
                {
                    string qualifier;
                    if (Copyright_LorriVik_g3781._g3853(code, callIndex - 1) == '.')
                    {
                        qualifier = _g3062._g3125(code, callIndex - 1, OperatorPrecedence.UnaryOps).Trim();
                    }
                    else
                    {
                        qualifier = "";
                    }

                    int openParen = code.IndexOf('(', callIndex);
                    int closeParen = _g373.Copyright_LorriVik_g381(code, openParen);

                    if (closeParen > -1)
                    {
                        int start;
                        if (qualifier.Length == 0)
                        {
                            start = callIndex;
                        }
                        else
                        {
                            start = Copyright_LorriVik_g911._g924(code, qualifier, callIndex);
                        }

                        int end = closeParen + 1;
                        com.lorrivik.vb_to_java_converterutility.MemberConversions.ConvertBigIntegerMembers(ref code, setterName, true, ref start, ref end);
                    }
                }
            }
            else if (ReturnType.IsArray)
            {
                // Arrays are rewritten through the code as a whole, using the Java type name of
                // the return type.
                MemberCallFixer.RewriteArrayCall(ref code, setterName, ReturnType.JavaTypeName);
            }
        }
    }

    /// <summary>
    /// Rewrites one matched call in place and keeps callStart, callEnd and statementStart pointing
    /// at the call as the text changes. It returns false when no argument list is found, when
    /// arguments fail to convert, or when the call cannot be found again; edits made before those
    /// points remain in code. It returns true otherwise, and also when a result conversion aborts
    /// or takes over the statement.
    /// </summary>
    public bool ConvertCall(ref string code, ref int statementStart, ref int callStart, ref int callEnd, string callName, string qualifier,
        string typeArguments, StringBuilder output, List<string> pendingLines, ref int lineIndex, Dictionary<string, int> tempCounters, bool asFunctionalCall,
        out bool aborted, ref bool changed, bool inCondition, Command1__Converter.ConversionState state)
    {
        aborted = false;

        // Type arguments written on the call move before the name, where Java writes them, and
        // Java needs a qualifier there: "Compare(Of Integer)(1, 2)" gives "this.<Integer>Compare(1, 2)".
        string writtenTypeArguments;
        // Written type arguments are moved only when the text after the name opens with "(", the
        // source form of a type argument list.
        CodeScanner.FindArgumentListStart(code, callStart, callName, out writtenTypeArguments);
        if (!IsConstructor && writtenTypeArguments.StartsWith("("))
        {
            // The first occurrence of that text after the name is removed, and then the converted
            // form is inserted before the name.
            code = code.Remove(code.IndexOf(writtenTypeArguments, callStart + callName.Length), writtenTypeArguments.Length);
            // An unqualified call gets DeclaringTypeName as its qualifier when static and "this"
            // otherwise, because Java needs a qualifier before explicit type arguments; an already
            // qualified call gets no prefix.
            string javaTypeArguments = (qualifier.Length == 0 ? (IsStatic ? DeclaringTypeName : "this") + "." : "") + _g2458._g2472(writtenTypeArguments);
            code = code.Insert(callStart, javaTypeArguments);
            // callStart moves past the inserted text so that it points at the name again, and
            // callEnd moves by the net change. For example, removing 12 characters and inserting
            // 14 moves callEnd by +2.
            callStart += javaTypeArguments.Length;
            callEnd += javaTypeArguments.Length - writtenTypeArguments.Length;
        }

        // A plain property loses its parentheses so that the later getter and setter rewrite sees
        // a bare name.
        if (IsProperty && !treatAsAccessor && !excludeFromConversion)
        {
            CallSyntax.RemoveParentheses(ref code, callName, callStart, ref callEnd);
        }
        // A method reference ("this::M") is not called.
        else if (!IsConstructor && FixedParameterCount == 0 && !code.Substring(0, callStart).EndsWith("::"))
        {
            bool parenthesesAdded;
            // A member without required parameters gets "()" added; when they are added, callEnd
            // grows by exactly 2.
            CallSyntax.AddParentheses(ref code, out parenthesesAdded, callName, callStart,
                    ReturnType != null && (ReturnType.IsList || ReturnType.IsMap), IsGeneric, ParameterCount > 0 && FixedParameterCount == 0);
            if (parenthesesAdded)
            {
                callEnd = callEnd + 2;
            }
        }

        if (ParameterCount > 0)
        {
            int lengthBefore = code.Length;

            string namedArguments;
            // When this step changes the text, callEnd shifts by the change in total code length.
            if (_g4650._g4685(ref code, out namedArguments, false, callStart, callStart + callName.Length + 1))
            {
                callEnd = callEnd + (code.Length - lengthBefore);
            }

            // An accessor property with only optional parameters is forced to have parentheses so
            // that it can take the setter or getter form later.
            if (treatAsAccessor && FixedParameterCount == 0)
            {
                bool accessorParenthesesAdded;
                CallSyntax.AddParentheses(ref code, out accessorParenthesesAdded, callName, callStart,
                                ReturnType != null && (ReturnType.IsList || ReturnType.IsMap), true, true);

                if (accessorParenthesesAdded)
                {
                    callEnd = callEnd + 2;
                }
            }

            string argumentTypeArguments;
            int openParen = CodeScanner.FindArgumentListStart(code, callStart, callName, out argumentTypeArguments);
            // Without an open parenthesis, or without its matching close, the call is left partly
            // converted and false is returned.
            if (openParen == -1)
            {
                return false;
            }

            int closeParen = _g373.Copyright_LorriVik_g381(code, openParen);
            if (closeParen == -1)
            {
                return false;
            }

            // arguments holds the raw text between the parentheses; it is empty for "f()", which
            // skips argument conversion entirely.
            string arguments = _g373._g379(code, openParen, closeParen);
            if (arguments.Length > 0)
            {
                string convertedArguments;
                bool failed, blockChanged, statementMoved;

                // A ByRef argument's temporary takes the type a type parameter stands for.
                if (IsGeneric && typeArguments.Length == 0)
                {
                    typeArguments = TypeNameHelper.InferTypeArguments(arguments, Parameters);
                }

                // The calls of the same name before this one, so that this call, not the first of
                // that name, is found again below.
                int occurrence = 0;
                // The count is taken before ConvertArguments runs, while callStart still matches
                // the text.
                int earlierCall = Copyright_LorriVik_g3781._g3835(code, callName, 0, true, false);
                while (earlierCall > -1 && earlierCall < callStart)
                {
                    occurrence++;
                    earlierCall = Copyright_LorriVik_g3781._g3835(code, callName, earlierCall + callName.Length, true, false);
                }

                // ConvertArguments may insert statements or alter the enclosing block through
                // ByRef handling, which is reported through blockChanged and statementMoved.
                convertedArguments = ConvertArguments(ref code, arguments,
                                    Signature.HasVarArgs, output, pendingLines, ref lineIndex, tempCounters, qualifier, typeArguments,
                                    out failed, out blockChanged, out statementMoved,
                                    ref changed, inCondition);

                // A changed block marks the statement as modified, and inside a loop it also
                // requires braces around the block.
                if (blockChanged)
                {
                    state.Statement.MarkModified();
                    if (state.InLoop)
                    {
                        state.Block.SetRequiresBraces(true);
                        state.Block.MarkModified(true);
                    }
                }

                // A non-empty argument list that converts to empty text counts as a failure, the
                // same as the failed flag.
                if (convertedArguments.Length == 0 | failed)
                {
                    return false;
                }

                // Moving a statement or changing a block can shift the text, so the call is found
                // again, as the same occurrence of its name, before the argument text is replaced.
                if (blockChanged | statementMoved)
                {
                    // The search starts over and skips occurrence earlier hits; with occurrence 2,
                    // the third match of callName is taken.
                    callStart = Copyright_LorriVik_g3781._g3835(code, callName, 0, true, false);
                    for (int skipped = 0; skipped < occurrence && callStart > -1; skipped++)
                    {
                        callStart = Copyright_LorriVik_g3781._g3835(code, callName, callStart + callName.Length, true, false);
                    }
                    if (callStart == -1)
                    {
                        return false;
                    }

                    openParen = CodeScanner.FindArgumentListStart(code, callStart, callName, out argumentTypeArguments);
                    // callEnd is recomputed from the new argument list rather than shifted,
                    // because the text may have moved by an unknown amount.
                    callEnd = _g373.Copyright_LorriVik_g381(code, openParen) + 1;
                }

                // Exactly arguments.Length characters after the open parenthesis are replaced, and
                // callEnd moves by the difference in length.
                code = Copyright_LorriVik_g911._g913(code, openParen + 1, arguments.Length, convertedArguments);
                callEnd = callEnd + (convertedArguments.Length - arguments.Length);
            }

            // Without generated overloads, omitted trailing optional arguments are written out
            // using each parameter's DefaultValue.
            if (!Options.JavaConversion.GenerateOverloadsForOptionalParameters)
            {
                closeParen = _g373.Copyright_LorriVik_g381(code, openParen);
                string currentArguments = _g373._g379(code, openParen, closeParen).Trim();

                int suppliedCount;
                if (currentArguments.Length == 0)
                {
                    suppliedCount = 0;
                }
                else
                {
                    // The supplied count is the number of pieces returned by splitting the current
                    // argument text on ','.
                    suppliedCount = Copyright_LorriVik_g3781._g3832(currentArguments, ',', false).Length;
                }

                if (suppliedCount < ParameterCount)
                {
                    string defaults = "";
                    // Each value is prefixed by ", " except at index 0. For example, with
                    // ParameterCount 3 and "f(a)", this yields ", d1, d2" and the call becomes
                    // "f(a, d1, d2)"; with "f()", it yields "d0, d1, d2".
                    for (int index = suppliedCount; index < ParameterCount; index++)
                    {
                        if (index > 0)
                        {
                            defaults = defaults + ", ";
                        }
                        defaults = defaults + Parameters[index].DefaultValue;
                    }
                    code = code.Insert(closeParen, defaults);
                    callEnd = callEnd + defaults.Length;
                }
            }

            if (treatAsAccessor)
            {
                string assignedValue, assignmentOperator;
                // An assignment to the accessor becomes a setter call only when the property has a
                // setter; an assignment without one is left unchanged.
                if (AssignmentFinder.TryGetAssignment(code, callName, callStart, out assignedValue, out assignmentOperator))
                {
                    if (UsesSetter)
                    {
                        // A Default property's setter is named plainly "set"; any other property's
                        // setter name is derived from callName.
                        string setterName = IsDefaultProperty ? "set" : _g2499.Copyright_LorriVik_g2521(callName);

                        PropertyRewriter.RewriteAssignment(ref code, callName, callStart, assignmentOperator, assignedValue, setterName);
                        // openParen shifts by the change in name length so that later reads of the
                        // argument list stay aligned.
                        openParen += setterName.Length - callName.Length;
                        callName = setterName;
                        callEnd = callEnd + (setterName.Length - callName.Length);
                    }
                }
                else if (UsesGetter && !Copyright_LorriVik_g3781._g3812(callName, 0, "get", false, false, true))
                {
                    // The getter name is "get" for a Default property and "get" followed by the
                    // property name otherwise.
                    string getterName = IsDefaultProperty ? "get" : "get" + callName;

                    // The name is replaced in place, and openParen and callEnd shift by the
                    // difference in length before callName takes the new name.
                    code = Copyright_LorriVik_g911._g913(code, callStart, callName.Length, getterName);
                    openParen += getterName.Length - callName.Length;
                    callEnd = callEnd + (getterName.Length - callName.Length);
                    callName = getterName;
                }
            }

            // Type arguments still missing here are inferred for the result conversion below,
            // provided the call had argument text.
            if (IsGeneric && typeArguments.Length == 0 && arguments.Length > 0)
            {
                typeArguments = TypeNameHelper.InferTypeArguments(arguments, Parameters);
            }
        }

        // Generic calls and getter properties may need a cast or conversion of the result, based
        // on the resolved type arguments. A generic Sub has no result.
        if ((IsGeneric || (IsProperty && UsesGetter)) && ReturnType != null)
        {
            // The result is converted only if the call name is still at callStart, that is, if no
            // earlier rewrite has replaced it.
            if (callStart < code.Length && Copyright_LorriVik_g3781._g3812(code, callStart, callName, false, false, false))
            {
                string resolvedName = ReturnType.VbTypeName;
                string resolvedGenerics = ReturnType.VbTypeArguments;
                string resolvedArray = ReturnType.ArrayRank;

                TypeDescriptor resultType;
                // Resolving through the type arguments, usage and qualifier gives the concrete
                // result type; if that fails, the declared ReturnType is used.
                if (TypeNameHelper.TryResolveGenericType(typeArguments, ReturnType.Usage, qualifier, ref resolvedName, ref resolvedGenerics, ref resolvedArray, true))
                {
                    resultType = new TypeDescriptor(resolvedName, resolvedGenerics, resolvedArray, new _g787(), false, TypeFlags.None);
                }
                else
                {
                    resultType = ReturnType;
                }

                // Text inserted before the statement moves statementStart, and callStart shifts by
                // the same amount. For example, if statementStart goes from 10 to 18, callStart
                // goes from 25 to 33.
                int previousStatementStart = statementStart;
                bool statementReplaced;
                TypeDescriptor.ConvertMemberAccess(resultType, ref code, IsGeneric || treatAsAccessor,
                    ref statementStart, ref callEnd, typeArguments, IsStatic, pendingLines,
                    lineIndex, out aborted, out statementReplaced);

                // An aborted or replaced statement ends the conversion here, and the remaining
                // rewrite steps are skipped.
                if (aborted | statementReplaced)
                {
                    return true;
                }

                callStart = callStart + (statementStart - previousStatementStart);

                // If the name is no longer at callStart, the result conversion has rewritten the
                // call, and the method reports success.
                if (callStart < code.Length && !Copyright_LorriVik_g3781._g3812(code, callStart, callName, false, false, false))
                {
                    return true;
                }
            }
        }

        // When the text at callStart matches callName under one comparison but not the other, the
        // span is overwritten with callName so that the text takes callName's exact spelling.
        if (callStart < code.Length && !Copyright_LorriVik_g3781._g3812(code, callStart, callName, false, true, true)
                && Copyright_LorriVik_g3781._g3812(code, callStart, callName, false, false, false))
        {
            code = Copyright_LorriVik_g911._g913(code, callStart, callName.Length, callName);
        }

        // Plain property access, other than a property named Item, is turned into getter and
        // setter calls.
        if (IsProperty && !treatAsAccessor && !excludeFromConversion && callStart < code.Length
                && Copyright_LorriVik_g3781._g3812(code, callStart, callName, false, false, false)
                && !Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(callName, "Item"))
        {
            // Primitive-typed properties are converted only when the ConvertPrimitive option is
            // on; array-typed ones are converted only where the access is indexed.
            if (!ReturnType.IsPrimitive || Options.Properties.ConvertPrimitive)
            {
                if (!ReturnType.IsArray || IndexerCheck.IsIndexedAccess(code, callName, callStart))
                {
                    string getterName;
                    // An empty getter or setter name tells RewriteAccess that the property has no
                    // such accessor.
                    if (UsesGetter)
                    {
                        getterName = "get" + callName;
                    }
                    else
                    {
                        getterName = "";
                    }

                    string setterName;
                    if (UsesSetter)
                    {
                        setterName = _g2499.Copyright_LorriVik_g2521(callName);
                    }
                    else
                    {
                        setterName = "";
                    }

                    PropertyRewriter.RewriteAccess(ref code, callName, setterName, getterName, callStart);
                }

                // If the text now starts with the setter name, the property type's default value
                // is appended inside the call.
                if (UsesSetter && Copyright_LorriVik_g3781._g3812(code, callStart, _g2499.Copyright_LorriVik_g2521(callName), false, false, false))
                {
                    DefaultValueRewriter.AppendDefault(ref code, ReturnType.DefaultValue, callStart, ref callEnd);
                }
            }
        }

        // A call through a delegate value becomes a functional-interface call: ".test" for a
        // predicate return type and ".invoke" for anything else.
        if (asFunctionalCall)
        {
            if (Copyright_LorriVik_g911._g919(callName, ".Invoke"))
            {
                // When callName already ends in ".Invoke", the first ".Invoke" at or after
                // callStart is renamed instead of a new member being added.
                int invokeIndex = Copyright_LorriVik_g911._g922(code, ".Invoke", callStart);

                if (ReturnType != null && ReturnType.IsPredicate)
                {
                    code = Copyright_LorriVik_g911._g913(code, invokeIndex, ".Invoke".Length, ".test");
                }
                else
                {
                    code = Copyright_LorriVik_g911._g913(code, invokeIndex, ".Invoke".Length, ".invoke");
                }
            }
            else if (ReturnType != null && ReturnType.IsPredicate)
            {
                // Without ".Invoke", the method name is inserted right after the name; for
                // example, "f(x)" with a predicate type becomes "f.test(x)".
                code = code.Insert(callStart + callName.Length, ".test");
            }
            else
            {
                code = code.Insert(callStart + callName.Length, ".invoke");
            }
        }

        // A non-empty TargetName renames the call as the last step, but only if the name is still
        // at callStart; constructors keep their name.
        if (!IsConstructor && TargetName.Length > 0 && callStart < code.Length && Copyright_LorriVik_g3781._g3812(code, callStart, callName, false, false, false))
        {
            code = Copyright_LorriVik_g911._g913(code, callStart, callName.Length, TargetName);
        }

        return true;
    }

    /// <summary>
    /// Returns the converted argument text joined with ", ", or an empty string with failed set
    /// when normalization or optional handling fails. ByRef and Out arguments may add statements to
    /// code and report this through blockChanged and statementMoved.
    /// </summary>
    private string ConvertArguments(ref string code, string arguments, bool hasVarArgs,
        StringBuilder output, List<string> pendingLines, ref int lineIndex, Dictionary<string, int> tempCounters, string qualifier,
        string typeArguments, out bool failed, out bool blockChanged, out bool statementMoved, ref bool changed, bool inCondition)
    {
        blockChanged = false;
        statementMoved = false;
        List<int> optionalIndexes;
        string[] argumentList;

        // Normalization may rewrite the argument text against ParameterCount and the declared
        // parameters before the text is split.
        ArgumentMatcher.Normalize(ref arguments, ParameterCount, Parameters, out optionalIndexes, out failed);
        if (failed)
        {
            return "";
        }

        argumentList = Copyright_LorriVik_g3781._g3832(arguments, ',', false);

        // Optional handling runs only when some parameters are optional, that is, when
        // ParameterCount exceeds FixedParameterCount.
        if (ParameterCount > FixedParameterCount)
        {
            bool expanded = false;
            ArgumentMatcher.ApplyOptional(Parameters, argumentList, ref expanded, out failed);
            if (failed)
            {
                return "";
            }
        }

        string result = "";

        for (int i = 0; i < argumentList.Length; i++)
        {
            if (i > 0)
            {
                result = result + ", ";
            }

            // Each argument is trimmed before any cast is applied, so the joined result never
            // carries the original spacing.
            argumentList[i] = argumentList[i].Trim();

            if (hasVarArgs)
            {
                bool isArrayArgument = false;
                string baseName, genericArguments, arraySuffix;
                // A single last argument in the varargs position that has an array suffix is
                // passed through as the array itself, without a cast.
                if (i == FixedParameterCount && i == argumentList.Length - 1 && _g3355._g152(argumentList[i], out baseName, out genericArguments, out arraySuffix, false, false) && arraySuffix.Length > 0)
                {
                    isArrayArgument = true;
                }

                if (i >= FixedParameterCount)
                {
                    if (!isArrayArgument)
                    {
                        // Every other varargs argument is cast to the type of the parameter at
                        // FixedParameterCount, the varargs parameter.
                        ArgumentCaster varArgCaster = new ArgumentCaster(Parameters[FixedParameterCount].TypeName, Parameters[FixedParameterCount].GenericArguments, "");
                        varArgCaster.ElvaLin_g4641(ref argumentList[i], typeArguments, true, false);
                    }

                    result = result + argumentList[i];
                    // Varargs arguments skip the per-parameter typing and ByRef handling below.
                    continue;
                }
            }

            // The untouched argument is kept because the ByRef step needs both the original text
            // and the cast text.
            string originalArgument = argumentList[i];

            string typeName = Parameters[i].TypeName, typeGenerics = Parameters[i].GenericArguments, typeArray = Parameters[i].ArraySuffix;
            ArgumentCaster caster;
            // A parameter whose type depends on type arguments gets a caster built from the
            // resolved type; otherwise its precomputed ConvertedType is used.
            if (TypeNameHelper.TryResolveGenericType(typeArguments, Parameters[i].Reference, qualifier, ref typeName, ref typeGenerics, ref typeArray, false))
            {
                caster = new ArgumentCaster(typeName, typeGenerics, typeArray);
            }
            else
            {
                caster = Parameters[i].ConvertedType;
            }

            // ByRef and Out arguments are not cast, because they must remain assignable for the
            // temporary rewrite below.
            if (caster != null && !Parameters[i].IsByRef && !Parameters[i].IsOut)
            {
                caster.ElvaLin_g4641(ref argumentList[i], typeArguments, true, false);
            }

            if (Parameters[i].IsByRef || Parameters[i].IsOut)
            {
                // An argument that already carries "tempRef_" is not wrapped again.
                if (!Copyright_LorriVik_g911._g917(argumentList[i], "tempRef_"))
                {
                    BlockKind blockKind = CodeScanner.GetEnclosingBlock(code, inCondition);
                    // Inside do-while or switch blocks, no temporary is created and the argument
                    // passes through as written.
                    if (blockKind != BlockKind.DoWhileBlock && blockKind != BlockKind.SwitchBlock)
                    {
                        string rewritten = argumentList[i];

                        bool blockAltered;
                        // The full declared type, including its name, generics and array suffix,
                        // is passed as the temporary's type.
                        _g4650._g4679(ref rewritten, originalArgument, typeName + typeGenerics + typeArray, ref code, output, pendingLines,
                                ref lineIndex, tempCounters, out blockAltered, ref statementMoved, ref changed, blockKind);

                        if (blockAltered)
                        {
                            blockChanged = true;
                        }

                        // The rewritten argument replaces the original in the list.
                        argumentList[i] = rewritten;
                    }
                }
            }

            result = result + argumentList[i];
        }

        return result;
    }

    /// <summary>
    /// Replaces Parameters with a new list of copies and calls Detach on each copy; a null or empty
    /// list is left as it is.
    /// </summary>
    public void CopyParameters()
    {
        if (Parameters == null || Parameters.Count == 0)
        {
            return;
        }

        List<MethodParameter> copies = new List<MethodParameter>();

        for (int index = 0; index < Parameters.Count; index++)
        {
            MethodParameter copy = Parameters[index].Copy;
            copies.Add(copy);
            copy.Detach();
        }

        Parameters = copies;
    }

    /// <summary>
    /// When the return type is a type parameter of the declaring type, the type is rebuilt from
    /// the current type's base type argument at that position, with its generics and array
    /// suffix normalized.
    /// </summary>
    public void ResolveReturnType()
    {
        // An index of -1 means the return type is not a type parameter, and ReturnType is left
        // unchanged.
        if (ReturnType.Usage.TypeParameterIndex > -1)
        {
            // The base type argument at the same position is used; an empty result leaves
            // ReturnType unchanged.
            string typeName = TypeNameHelper.ArgumentAt(Copyright_LorriVik_g4811._g4600.BaseTypeArguments, ReturnType.Usage.TypeParameterIndex);
            if (typeName.Length > 0)
            {
                string baseName, genericArguments, arraySuffix;
                _g3062.Copyright_LorriVik_g3101(typeName, out baseName, out genericArguments, out arraySuffix);
                _g4492._g4499(ref genericArguments, ref arraySuffix);
                // The rebuilt type is always non-nullable and carries no flags.
                ReturnType = new TypeDescriptor(baseName, genericArguments, arraySuffix, new _g787(), false, TypeFlags.None);
            }
        }
    }
}
