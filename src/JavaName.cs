/*
 * Holds a declared name together with its Java type information, and rewrites references to that
 * name inside a code string. The constructor fixes the qualifier and builds a JavaTypeInfo. When
 * that type yields a delegate signature, it also keeps a DelegateMemberInfo so delegate calls can
 * be converted. The public Convert*References methods pick a Scope and funnel into
 * ConvertReferences, which scans for occurrences, checks each with IdentifierMatcher and passes it
 * to ConvertMatch. Delegate forms are tried only after the plain matches. The code string,
 * positions and offsets are passed by ref and changed in place.
 */
using System.Collections.Generic;
using System.Text;

class JavaName : DeclaredName {
    /// <summary>
    /// Set only when the type info yields a delegate signature; null makes every delegate
    /// conversion path a no-op.
    /// </summary>
    private readonly DelegateMemberInfo _delegateInfo;

    public VBToJavaConverter.JavaTypeInfo TypeInfo { get; private set; }
    public TypeCategory TypeCategory { get; private set; }
    public string TypeName { get; private set; }
    public bool IsImplicit { get; private set; }

    public JavaName(string name, bool isShared, string containingClassName, bool isReadOnly, string typeNamespace, string typeName, string typeArguments, bool isModuleMember, bool isImplicit, bool isGlobal, bool isConstant, bool isNullable, string declaredTypeName, bool qualifyWithContainingClass, TypeCategory typeCategory, TypeFlags typeFlags, int declarationIndex) : base(name, isShared, isConstant, isModuleMember, isReadOnly, containingClassName, declarationIndex) {
        IsGlobal = isGlobal;
        // Qualifier rule: with no containing class it is empty; otherwise it is the class name
        // when qualifyWithContainingClass is set, else the project's global module name. For
        // example, class Foo with the flag false gets the global module name.
        if (ContainingClassName.Length > 0) {
            if (qualifyWithContainingClass) {
                Qualifier = ContainingClassName;
            } else {
                Qualifier = ProjectContext.Instance.GlobalModuleName;
            }
        } else {
            Qualifier = "";
        }
        IsImplicit = isImplicit;
        SetTypeName(typeCategory, declaredTypeName);
        TypeInfo = new VBToJavaConverter.JavaTypeInfo(typeNamespace, typeName, typeArguments, new TypeLocation(typeNamespace, typeName), isNullable, typeFlags);

        bool isSub, isFunction;
        int parameterStart, parameterEnd;
        List<DelegateParameter> parameters;
        int genericCount;
        string returnType, delegateName, parameterText, genericText;
        // Of the signature parts, only isFunction, the parameter bounds and the parameter list are
        // handed on to DelegateMemberInfo.
        if (TypeInfo.TryGetDelegateSignature(out isSub, out isFunction, out parameterStart, out parameterEnd, out parameters, out genericCount, out returnType, out delegateName, out parameterText, out genericText)) {
            _delegateInfo = new DelegateMemberInfo(Name, ContainingClassName, false, TypeInfo, isReadOnly, isGlobal, false, isFunction, false, false, false, false, false, false, false, parameterStart, parameterEnd, parameters, false, declaredTypeName, TypeCategory.None, false, false, false);
        }
    }

    /// <summary>
    /// Hides the base Root with a cast, which throws InvalidCastException if the root is not a
    /// JavaName.
    /// </summary>
    public new JavaName Root {
        get {
            return (JavaName)base.Root;
        }
    }

    /// <summary>
    /// Both special-reference lookups are answered entirely by the current TypeInfo, so they follow
    /// any ApplyTypeReplacements swap.
    /// </summary>
    public override bool GetSpecialClassExceptionObjectMethodRefs(string methodName, bool ComingFromQuotedTypeName, out string re, out string replacement, out string functionName, bool ignoreJavaLangObject = false) {
        return TypeInfo.GetSpecialClassExceptionObjectMethodRefs(methodName, ComingFromQuotedTypeName, out re, out replacement, out functionName, ignoreJavaLangObject);
    }

    public override bool GetSpecialFieldExceptionObjectFieldRefs(string fieldName, out string re, out string replacement, out string fieldReplacement, bool ignoreJavaLangObject = false) {
        return TypeInfo.GetSpecialFieldExceptionObjectFieldRefs(fieldName, out re, out replacement, out fieldReplacement, ignoreJavaLangObject);
    }

    public string DeclaredTypeName {
        get {
            return TypeName;
        }
    }

    /// <summary>
    /// ConvertMatch reads TypeName to decide whether a MemberReference is recorded, so changing it
    /// here affects later conversions.
    /// </summary>
    public void SetTypeName(TypeCategory typeCategory, string typeName) {
        TypeCategory = typeCategory;
        TypeName = typeName;
    }

    /// <summary>
    /// Works only for names that have a containing class and tests only the text at position. It
    /// returns true on any match, even when handled stays false. A delegate form is tried only if
    /// the plain name does not match there.
    /// </summary>
    public bool TryConvertGlobalReference(ref string code, ref int position, string context, StringBuilder output, List<string> imports, ref int lineOffset, bool isInsideString, out bool handled, Dictionary<string, int> counts, List<MemberReference> references, VBToJavaConverter.StatementConverter.State state) {
        handled = false;
        if (ContainingClassName.Length > 0) {
            string qualifier;
            int matchStart, matchEnd;
            if (IdentifierMatcher.IsMatch(code, Name, position, Scope.Global, IsShared, Qualifier, AlternateQualifier, ScopeQualifier, out qualifier, context, out matchStart, out matchEnd, isInsideString, CodeOrigin.UserCode, TypeInfo.MatchMode)) {
                ConvertMatch(ref code, qualifier, output, imports, lineOffset, ref matchStart, ref position, ref matchEnd, out handled, references);
                return true;
            }
            if (_delegateInfo != null && TryConvertDelegateInvocation(ref code, Scope.Global, context, isInsideString, output, imports, ref lineOffset, counts, ref position, references, state)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The ".Invoke" form is checked first so an explicit invoke is taken as a whole. The bare name
    /// is tried only when the Invoke form does not match, not when it matches but fails to convert.
    /// </summary>
    private bool TryConvertDelegateInvocation(ref string code, Scope scope, string context, bool isInsideString, StringBuilder output, List<string> imports, ref int lineOffset, Dictionary<string, int> counts, ref int position, List<MemberReference> references, VBToJavaConverter.StatementConverter.State state) {
        if (_delegateInfo != null) {
            int matchStart, matchEnd;
            string qualifier, arguments;
            if (IdentifierMatcher.IsMatchWithQualifier(code, Name + ".Invoke", position, scope, IsShared, Qualifier, AlternateQualifier, ScopeQualifier, out qualifier, out arguments, context, out matchStart, out matchEnd, _delegateInfo.SearchOptions, false, isInsideString, CodeOrigin.UserCode, null, false, false)) {
                bool changed = false;
                bool converted;
                if (_delegateInfo.ConvertMatch(ref code, ref matchStart, ref position, ref matchEnd, Name + ".Invoke", qualifier, arguments, output, imports, ref lineOffset, counts, true, out converted, ref changed, true, references, state)) {
                    return true;
                }
            } else if (IdentifierMatcher.IsMatchWithQualifier(code, Name, position, scope, IsShared, Qualifier, AlternateQualifier, ScopeQualifier, out qualifier, out arguments, context, out matchStart, out matchEnd, _delegateInfo.SearchOptions, false, isInsideString, CodeOrigin.UserCode, null, false, false)) {
                bool changed = false;
                bool converted;
                if (_delegateInfo.ConvertMatch(ref code, ref matchStart, ref position, ref matchEnd, Name, qualifier, arguments, output, imports, ref lineOffset, counts, true, out converted, ref changed, true, references, state)) {
                    return true;
                }
            }
        }
        return false;
    }

    public void ConvertClassLevelReferences(ref string code, string context, StringBuilder output, List<string> imports, int lineIndex, ref int lineOffset, bool isInsideString, out bool handled, Dictionary<string, int> counts, List<MemberReference> references, VBToJavaConverter.StatementConverter.State state) {
        ConvertReferences(ref code, Scope.ClassLevel, output, imports, lineIndex, ref lineOffset, context, isInsideString, out handled, counts, references, state);
    }

    /// <summary>
    /// Shared members are converted at class scope with the class context, and nothing else is
    /// tried. Non-shared members are converted at global scope only if they are module or global
    /// members; others leave handled false.
    /// </summary>
    public void ConvertOutsideReferences(ref string code, string classContext, string globalContext, StringBuilder output, List<string> imports, int lineIndex, ref int lineOffset, bool isInsideString, out bool handled, Dictionary<string, int> counts, List<MemberReference> references, VBToJavaConverter.StatementConverter.State state) {
        handled = false;
        if (IsShared) {
            ConvertReferences(ref code, Scope.ClassLevel, output, imports, lineIndex, ref lineOffset, classContext, isInsideString, out handled, counts, references, state);
            return;
        }
        if (IsModuleMember || IsGlobal) {
            ConvertReferences(ref code, Scope.Global, output, imports, lineIndex, ref lineOffset, globalContext, isInsideString, out handled, counts, references, state);
        }
    }

    public void ConvertLocalReferences(ref string code, string context, StringBuilder output, List<string> imports, int lineIndex, ref int lineOffset, bool isInsideString, out bool handled, Dictionary<string, int> counts, List<MemberReference> references, VBToJavaConverter.StatementConverter.State state) {
        ConvertReferences(ref code, Scope.Local, output, imports, lineIndex, ref lineOffset, context, isInsideString, out handled, counts, references, state);
    }

    private void ConvertReferences(ref string code, Scope scope, StringBuilder output, List<string> imports, int lineIndex, ref int lineOffset, string context, bool isInsideString, out bool handled, Dictionary<string, int> counts, List<MemberReference> references, VBToJavaConverter.StatementConverter.State state) {
        handled = false;
        int index = -1;
        // Whether the search must match case exactly is decided once per name, before scanning.
        bool exactCase = IdentifierHelper.RequiresExactCase(Name);
        // The index starts at -1, so the first search begins at 0. Each later search starts one
        // past the index, which ConvertMatch may have moved forward past inserted text.
        while ((index = StringSearch.IndexOfE(code, Name, index + 1, false, exactCase)) > -1) {
            // Cancellation returns at once with handled still false.
            if (App.IsCancelled) {
                return;
            }
            string qualifier;
            int matchStart, matchEnd;
            if (IdentifierMatcher.IsMatch(code, Name, index, scope, IsShared, Qualifier, AlternateQualifier, ScopeQualifier, out qualifier, context, out matchStart, out matchEnd, isInsideString, CodeOrigin.UserCode, TypeInfo.MatchMode)) {
                ConvertMatch(ref code, qualifier, output, imports, lineOffset, ref matchStart, ref index, ref matchEnd, out handled, references);
                // The first match that the type info fully handles ends the scan.
                if (handled) {
                    return;
                }
                // An unqualified class-level match that is still present after ConvertMatch is
                // also handed to the registry as a possible member call; "this" and "super" are
                // excluded.
                if (qualifier.Length == 0 && scope == Scope.ClassLevel && Name != "this" && Name != "super" && index < code.Length && StringSearch.IsAt(code, index, Name, false, false, false)) {
                    ClassMemberRegistry.Instance.ConvertUnqualifiedMemberCall(ref code, index, context, output, imports, lineIndex, ref lineOffset, isInsideString, counts, state);
                }
            }
        }
        // Delegate forms run after the plain scan: Invoke first, and the bare name only when the
        // Invoke pass did not report handled. Both passes share the same changed flag.
        if (_delegateInfo != null) {
            bool changed = false;
            _delegateInfo.ConvertReferences(ref code, Name + ".Invoke", scope, context, isInsideString, output, imports, lineIndex, ref lineOffset, counts, out handled, ref changed, true, references, state, true);
            if (handled) {
                return;
            }
            _delegateInfo.ConvertReferences(ref code, Name, scope, context, isInsideString, output, imports, lineIndex, ref lineOffset, counts, out handled, ref changed, true, references, state, true);
        }
    }

    /// <summary>
    /// The type info gets the first chance to rewrite the access. If it declines, this method
    /// realigns position, rewrites the name to Name's own spelling where needed, records a
    /// MemberReference and may insert a "this." or class-name prefix.
    /// </summary>
    private void ConvertMatch(ref string code, string qualifier, StringBuilder output, List<string> imports, int lineOffset, ref int matchStart, ref int position, ref int matchEnd, out bool handled, List<MemberReference> references) {
        // Saved so the shift that ConvertMemberAccess applies to matchStart can be carried over to
        // position.
        int startBefore = matchStart;
        bool skipped;
        TypeInfo.ConvertMemberAccess(ref code, qualifier, false, ref matchStart, ref matchEnd, "", IsShared, imports, lineOffset, output, IsConstant, out handled, out skipped);
        if (handled | skipped) {
            return;
        }
        // Example: if matchStart moves from 10 to 12, position moves by the same 2.
        position += matchStart - startBefore;
        // When the text at position passes the second IsAt check but not the first, those
        // Name.Length characters are overwritten with Name itself.
        if (position < code.Length && !StringSearch.IsAt(code, position, Name, false, true, true) && StringSearch.IsAt(code, position, Name, false, false, false)) {
            code = StringSearch.ReplaceAt(code, position, Name.Length, Name);
        }
        // If the name is no longer at position after the rewrites, no reference or prefix is
        // produced.
        if (position >= code.Length || !StringSearch.IsAt(code, position, Name, false, false, false)) {
            return;
        }
        string prefix = "";
        // A prefix is needed only when the name requires qualification and the source gave no
        // qualifier.
        bool needsPrefix = RequiresQualification && qualifier.Length == 0;
        if (TypeName.Length > 0) {
            // Any earlier reference for this name is removed before the prefixed one is added, so
            // each name is recorded once. For example, shared member Count in class Foo becomes
            // Foo.Count, and an instance member becomes this.Count.
            if (needsPrefix && (ClassMemberRegistry.Instance.IsInheritedMember(Name) || ClassMemberRegistry.Instance.IsClassMember(Name))) {
                prefix = IsShared ? ContainingClassName : "this";
                MemberReferenceList.Remove(Name, prefix, references);
                references.Add(new MemberReference(prefix, Name, TypeName, false));
            } else {
                references.Add(new MemberReference(qualifier, Name, TypeName, false));
            }
        } else if (needsPrefix && ClassMemberRegistry.Instance.IsClassMember(Name)) {
            prefix = IsShared ? ContainingClassName : "this";
        }
        // After inserting, position is moved past the prefix so it points at the name again. For
        // example, with "this." it moves from 10 to 15.
        if (prefix.Length > 0) {
            string inserted = prefix + ".";
            code = code.Insert(position, inserted);
            position += inserted.Length;
        }
    }

    /// <summary>
    /// The two lists are parallel, and null lists or unequal counts change nothing. The first
    /// original name that equals TypeInfo.OriginalName wins. The rebuilt TypeInfo gets a default
    /// TypeLocation, nullable set to false and no flags.
    /// </summary>
    public void ApplyTypeReplacements(List<string> originalNames, List<string> replacementNames) {
        if (originalNames == null || replacementNames == null || originalNames.Count != replacementNames.Count) {
            return;
        }
        for (int i = 0; i < originalNames.Count; i++) {
            if (TypeInfo.OriginalName == originalNames[i]) {
                string typeNamespace, typeName, typeArguments;
                TypeNameParser.Split(replacementNames[i], out typeNamespace, out typeName, out typeArguments);
                GenericsHelper.Normalize(ref typeName, ref typeArguments);
                TypeInfo = new VBToJavaConverter.JavaTypeInfo(typeNamespace, typeName, typeArguments, new TypeLocation(), false, TypeFlags.None);
                return;
            }
        }
    }
}
