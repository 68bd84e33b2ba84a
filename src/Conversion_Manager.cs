/*
 * Keeps the per-file symbol tables that a VB-to-Java line converter consults, and rewrites source
 * lines against them. The Add methods register variables, methods, single-line methods, assembly
 * members and delegates, mostly under the class that CodeFile.Instance reports as current and,
 * when visible outside, by bare name. The Convert methods take a line by ref, find candidate names
 * in it and hand the line to the matching CodeVariable or CodeMethod, stopping as soon as one
 * reports done. Because the current class picks the bucket both when registering and when
 * converting, it must be set before either. ResetForNewFile must run between files.
 */
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Adds two file-level maps to the indexes kept by Base_Conversion_Manager. The first holds
/// delegate declarations grouped under their declared name, compared with the default
/// case-sensitive comparer. The second holds unwrapped copies of generic variables grouped by VB
/// variable name, compared case-insensitively so a later reference in any casing matches. Both maps
/// store lists because one name can be declared more than once.
/// </summary>
internal sealed class Conversion_Manager : Base_Conversion_Manager
{
    // singleton for use where it is more convenient than having to dangerously 'new' this class
    public static readonly Conversion_Manager Instance =
        new Conversion_Manager();

    // key is the declared delegate name
    private readonly Dictionary<string, List<VBToJavaConverter.DelegateDeclaration>> delegateDeclarations =
        new Dictionary<string, List<VBToJavaConverter.DelegateDeclaration>>();

    // key is the VB variable name
    private readonly Dictionary<string, List<CodeVariable>>
        nonWrapperVariables =
            new Dictionary<string, List<CodeVariable>>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Declared without an access modifier, so the constructor is private and the static Instance
    /// field is the only object of this class.
    /// </summary>
    Conversion_Manager()
    {
    }

    /// <summary>
    /// Must run before each new source file. The two maps here and the base indexes cleared by
    /// ClearAll describe one file, and leftover entries would let names from the previous file
    /// match references in the next.
    /// </summary>
    public void ResetForNewFile()
    {
        delegateDeclarations.Clear();
        nonWrapperVariables.Clear();

        base.ClearAll();
    }

    /// <summary>
    /// Empties only the single-line method list and keeps every other index, so variables, methods
    /// and delegates registered for the file survive.
    /// </summary>
    public void ClearSingleLineMethods()
    {
        singleLineMethods.Clear();
    }

    /// <summary>
    /// Sorts an expression into a kind through its out flags. Every flag is assigned on each path,
    /// so callers may read all of them. At most one of the kind flags ends up true, and
    /// knownMemberFlag only carries the extra result of KnownMembers.IsKnown.
    /// </summary>
    public void ClassifyExpression(string expression, out bool isReserved,
        out bool isKnownMember, out bool knownMemberFlag, out bool isConversion, out bool isPrimitiveMethod, out bool isThisOrSuper,
        out bool isParenthesized)
    {
        // All flags except isReserved start false here. isReserved is set in both arms of the
        // keyword test below.
        isKnownMember = false;
        knownMemberFlag = false;
        isConversion = false;
        isPrimitiveMethod = false;
        isThisOrSuper = false;
        isParenthesized = false;

        // Keywords and literals end classification here, and nothing else is looked at for them.
        if (NameUtils.IsKeyword(expression) ||
            NameUtils.IsLiteral(expression))
            isReserved = true;
        else
        {
            isReserved = false;

            // A bare name that the class already knows is checked for being a primitive method,
            // this or super. Any other bare name is looked up in KnownMembers.
            if (IdentifierUtils.IsSimpleIdentifier(expression))
            {
                if (IsKnownIdentifier(expression))
                {
                    if (IsPrimitiveMethod(expression))
                        isPrimitiveMethod = true;
                    else if (expression == "this")
                        isThisOrSuper = true;
                    else if (expression == "super")
                        isThisOrSuper = true;
                }
                else
                    isKnownMember = KnownMembers.IsKnown(expression, out knownMemberFlag);
            }
            else if (expression.Length > 0 && expression[expression.Length - 1] == ')')
            {
                // Only expressions ending in ')' get here. FindOpening locates the '(' that
                // matches that last ')'. A result of -1 leaves every flag false, and 0 means the
                // whole expression is wrapped, as in "(a + b)". Any larger index is a call whose
                // name comes before the parenthesis.
                int hasParams = Parentheses.FindOpening(expression, expression.Length - 1);
                if (hasParams > -1)
                {
                    if (hasParams == 0)
                        isParenthesized = true;
                    else
                    {
                        // get part before start of ()
                        string methodName = expression.Substring(0, hasParams);
                        // Example: "Convert.ToInt32(x)" gives hasParams 15 and methodName
                        // "Convert.ToInt32", which contains "Convert.To" in any casing, so it is a
                        // conversion. Calls accepted by IsKnownMethodCall count as conversions as
                        // well.
                        if (WordSearch.IndexOfIgnoreCase(methodName, "Convert.To") > -1)
                            isConversion = true;
                        else if (IsKnownMethodCall(expression))
                            isConversion = true;
                        else
                        {
                            // Other calls are looked up in KnownMembers using their full text,
                            // arguments included.
                            isKnownMember = KnownMembers.IsKnown(expression, out knownMemberFlag);

                            if (!isKnownMember)
                            {
                                // If that lookup fails, the last word of the call name may carry
                                // the temporary-name prefix. In that case the lookup is retried
                                // with that word replaced throughout the expression by its
                                // unprefixed form.
                                string typeName = IdentifierUtils.LastWord(methodName, -1);
                                // The prefix followed by '_' is tested first. The bare prefix
                                // would also match such a name and would leave the underscore on
                                // the stripped name.
                                if (WordSearch.StartsWith(typeName, Keywords.TempPrefix + "_"))
                                {
                                    string copy = typeName.Substring((Keywords.TempPrefix + "_").Length);
                                    isKnownMember = KnownMembers.IsKnown(
                                        expression.Replace(typeName, copy), out knownMemberFlag);
                                }
                                else if (WordSearch.StartsWith(typeName, Keywords.TempPrefix))
                                {
                                    string copy = typeName.Substring(Keywords.TempPrefix.Length);
                                    isKnownMember = KnownMembers.IsKnown(
                                        expression.Replace(typeName, copy), out knownMemberFlag);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rewrites references in line to variables registered for the current class. Each variable not
    /// flagged IsInstanceMember is tried in list order, since instance members go through
    /// ConvertConstructorCalls. The first conversion that sets done ends the method, so earlier
    /// registrations take precedence.
    /// </summary>
    public void ConvertVariableReferences(ref string line, StringBuilder output,
        string className, List<string> locals, int lineNumber, ref int index, bool insideStatement,
        Dictionary<string, int> lineCounts, out bool done, ref bool modified, bool isDeclaration, List<LineMarker> markers, VBToJavaConverter.BlockInfo.BlockKind blockKind)
    {
        done = false;

        // Exits early when the file has no registered variables. done stays false, so the caller
        // continues with other conversions.
        if (variablesByClass.Count == 0)
            return;

        List<CodeVariable> variables;

        if (variablesByClass.TryGetValue(CodeFile.Instance.CurrentClassName,
            out variables))
        {
            // GetWords receives the variable count and may return null. In that case each name is
            // searched with IndexOfWord instead of by set membership. Either way, a variable whose
            // name is absent from the line is skipped before ConvertReferences is called.
            var words = CodeText.GetWords(line, variables.Count);
            foreach (CodeVariable variable in variables)
            {
                if (!variable.IsInstanceMember)
                {
                    if (words != null)
                    {
                        if (words.Contains(variable.Name) == false)
                            continue;
                    }
                    else if (WordSearch.IndexOfWord(line, variable.Name) == -1)
                        continue;

                    // line and index are passed by ref, so each later variable sees the text
                    // already rewritten by an earlier one.
                    variable.ConvertReferences(ref line, output, className,
                        locals, lineNumber, ref index, insideStatement, lineCounts, out done, ref modified, isDeclaration, markers, blockKind);
                    if (done)
                        return;
                }
            }
        }
    }

    /// <summary>
    /// Handles members of an enclosing type. When both the current class name and the current type
    /// name contain a dot, the variables registered under the class name minus its last segment may
    /// convert the line.
    /// </summary>
    public void ConvertBaseClassVariableReferences(ref string line, StringBuilder output, string className, List<string> locals,
        int lineNumber, ref int index, bool insideStatement, Dictionary<string, int> lineCounts, out bool done,
        ref bool modified, bool isDeclaration, List<LineMarker> markers, VBToJavaConverter.BlockInfo.BlockKind blockKind)
    {
        done = false;

        if (variablesByClass.Count == 0)
            return;

        // handle super class property
        string currentClassName = CodeFile.Instance.CurrentClassName;

        if (currentClassName.IndexOf('.') > -1 &&
            CodeFile.Instance.CurrentTypeName.IndexOf('.') > -1)
        {
            // Example: for current class "Outer.Inner" the last '.' is at 5, so the lookup key is
            // "Outer". A name without a dot never reaches this point.
            int lastPeriod = currentClassName.LastIndexOf('.');
            string fullyQualifiedClassName = currentClassName.Substring(0, lastPeriod);
            List<CodeVariable> variables;

            if (variablesByClass.TryGetValue(fullyQualifiedClassName, out variables))
            {
                foreach (CodeVariable variable in variables)
                {
                    // Unlike ConvertVariableReferences, no word pre-filter is applied here. Every
                    // variable of that class is tried until one sets done.
                    variable.ConvertBaseClassReferences(ref line, output, fullyQualifiedClassName, className, locals, lineNumber, ref index,
                      insideStatement, lineCounts, out done, ref modified, isDeclaration, markers, blockKind);
                    if (done)
                        return;
                }
            }
        }
    }

    /// <summary>
    /// Makes three passes over the same line. The first covers instance members of the current
    /// class, the second a super( call matched against another class's member named like the base,
    /// and the third every new expression. The first pass returns as soon as any member reports a
    /// conversion, skipping the later passes. The other passes return only when done is set.
    /// </summary>
    public void ConvertConstructorCalls(ref string line, StringBuilder output, string baseClassName,
        string className, string context, List<string> locals, ref int index,
        bool insideStatement, Dictionary<string, int> lineCounts, out bool done,
        ref bool modified, bool isDeclaration, List<LineMarker> markers,
        VBToJavaConverter.BlockInfo.BlockKind blockKind)
    {
        done = false;

        if (variablesByClass.Count == 0)
            return;

        List<CodeVariable> variables;
        if (variablesByClass.TryGetValue(CodeFile.Instance.CurrentClassName,
            out variables))
        {
            foreach (CodeVariable variable in variables)
            {
                // The && short-circuits, so ConvertInstanceReferences is only called for instance
                // members.
                if (variable.IsInstanceMember &&
                    variable.ConvertInstanceReferences(ref line, output, context, locals,
                    ref index, insideStatement, lineCounts, out done,
                    ref modified, isDeclaration, markers, blockKind))
                {
                    return;
                }
            }
        }

        // An empty baseClassName means there is no base to call, so super( is not searched for.
        if (baseClassName.Length > 0)
        {
            // check for a constructor call
            int idx = CodeText.IndexOfWord(line, "super(", 0, true);

            if (idx > -1)
            {
                // The current class is skipped, because a super call refers to a different class.
                // Within another class, only non-shared instance members whose name matches
                // baseClassName under CodeText.NamesMatch are tried.
                foreach (string otherClassName in variablesByClass.Keys)
                {
                    if (otherClassName == CodeFile.Instance.CurrentClassName)
                        continue;

                    bool handled = false;

                    foreach (CodeVariable variable in variablesByClass[otherClassName])
                    {
                        if (variable.IsShared == false &&
                            variable.IsInstanceMember &&
                            CodeText.NamesMatch(variable.Name, baseClassName))
                        {
                            if (variable.ConvertSuperConstructorCall(ref line, ref idx, output, className, context,
                                locals, ref index, insideStatement, lineCounts, out done, ref modified,
                                isDeclaration, markers, blockKind))
                            {
                                handled = true;
                                if (done)
                                    return;
                                break;
                            }
                        }
                    }

                    // handled also ends the outer loop, so at most one class converts the super
                    // call.
                    if (handled)
                        break;
                }
            }
        }

        // look for "new" method call
        int lastClassNameIdx = -1;

        // Walks every whole word "new" in the line, each search starting one past the previous
        // hit. Example: in "x = new Foo(1)" the hit is at 4 and the type name is read starting at
        // index 7, just after "new".
        while ((lastClassNameIdx =
            CodeText.IndexOfWord
                (line, "new", lastClassNameIdx + 1, true)) > -1)
        {
            // App.IsCancelling is checked on each pass, so a long line can be abandoned. done then
            // stays false.
            if (App.IsCancelling)
                return;

            int newClassNameIdx = lastClassNameIdx + "new".Length;
            string newClassName = IdentifierUtils.GetTypeNameAt(line, newClassNameIdx);

            if (newClassName.Length > 0)
            {
                // fullVariableName is computed at most once per new expression, and only when some
                // candidate needs it.
                string fullVariableName = null;

                foreach (string otherClassName in variablesByClass.Keys)
                {
                    // sameClass is cached per registering class. TypeMatcher.IsSameClass compares
                    // newClassName with that class, so the answer is the same for all of its
                    // variables.
                    bool? sameClass = null;

                    bool handled = false;

                    foreach (CodeVariable variable in variablesByClass[otherClassName])
                    {
                        if (variable.IsInstanceMember)
                        {
                            // Shared members are considered only when they belong to the current
                            // class. Non-shared instance members of any class are candidates.
                            if (variable.IsShared == false ||
                                otherClassName == CodeFile.Instance.CurrentClassName)
                            {
                                if (fullVariableName == null)
                                    fullVariableName = NameUtils.GetQualifiedName(newClassName);

                                if (CodeText.NamesMatch(fullVariableName, variable.Name))
                                {
                                    if (sameClass == null)
                                        sameClass = TypeMatcher.IsSameClass(newClassName, otherClassName);

                                    // sameClass has been assigned just above, so the cast never
                                    // sees null. A name match in a different class is not
                                    // converted, and the search goes on through that class's
                                    // remaining variables.
                                    if ((bool)sameClass &&
                                        variable.ConvertNewExpression(ref line, fullVariableName, newClassNameIdx, output,
                                        context, locals, ref index, insideStatement, lineCounts, out done, ref modified,
                                        isDeclaration, markers, blockKind))
                                    {
                                        handled = true;
                                        if (done)
                                            return;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Once a variable handles this new expression, the remaining classes are
                    // skipped and the while loop looks for the next "new".
                    if (handled)
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Converts qualified references such as "Owner.Name" to variables registered by name. For each
    /// dot reported by CodeText.IndexOfCode, the identifier right after it is the lookup key. Each
    /// candidate with that name is offered the line until one accepts.
    /// </summary>
    public void ConvertStaticVariableReferences(ref string line, StringBuilder output, string context, List<string> locals,
        ref int index, bool insideStatement, Dictionary<string, int> lineCounts, out bool done, ref bool modified,
        bool isDeclaration, List<LineMarker> markers, VBToJavaConverter.BlockInfo.BlockKind blockKind)
    {
        done = false;

        // An empty by-name map means no candidate can exist, so the dot scan is skipped.
        if (variablesByName.Count == 0)
            return;

        // this is expensive in time, so we only call it if there's a likely match

        // make one pass through the source looking for static classes
        int lastDotIdx = -1;

        while ((lastDotIdx = CodeText.IndexOfCode(line, '.', lastDotIdx + 1)) > -1)
        {
            if (App.IsCancelling)
                return;

            // Example: in "Foo.Bar = 1" the dot is at 3, so the identifier is read from 4 and is
            // "Bar".
            int methodNameIdx = lastDotIdx + 1;
            string methodName = IdentifierUtils.GetIdentifierAt(line, methodNameIdx);

            // make sure it's not a "." operator reference for a class variable
            if (methodName.Length > 0 &&
                CodeText.PrecedingWordIs(line, lastDotIdx - 1,
                    "this", false, false, true) == false &&
                CodeText.PrecedingWordIs(line, lastDotIdx - 1,
                    "super", false, false, true) == false)
            {
                List<CodeVariable> variables;

                // The lookup uses only the bare identifier. ConvertStaticReference itself decides
                // whether a candidate applies.
                if (variablesByName.TryGetValue(methodName, out variables))
                {
                    foreach (CodeVariable variable in variables)
                    {
                        if (variable.ConvertStaticReference(ref line, ref methodNameIdx, output, context,
                            locals, ref index, insideStatement, lineCounts, out done,
                            ref modified, isDeclaration, markers, blockKind))
                        {
                            if (done)
                                return;
                            // methodNameIdx is passed by ref and may be moved by the conversion.
                            // The next dot search resumes just after it rather than at the old
                            // position.
                            lastDotIdx = methodNameIdx;
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Passes the unwrapped variable copies collected by AddVariable to NonWrapperNames.Fix.
    /// Because that map ignores case, references in any casing are found.
    /// </summary>
    public void FixNonWrapperNames(ref string line, bool isDeclaration)
    {
        NonWrapperNames.Fix(ref line, isDeclaration, nonWrapperVariables);
    }

    /// <summary>
    /// Registers a method defined on one line. These methods live in a separate list that
    /// ConvertSingleLineMethodCalls scans and ClearSingleLineMethods empties. An empty name returns
    /// null and registers nothing.
    /// </summary>
    public CodeMethod AddSingleLineMethod(string name, int lineIndex, string parameters,
        string genericParameters, bool isFunction, string returnType, bool isShared,
        bool isExtension, DeclarationFlags flags)
    {
        if (name.Length == 0)
            return null;

        UnsupportedFeatures unsupportedFeatures = UnsupportedFeatures.None;
        string type = Options.TypeOverrides.GetSingleLineMethodType(name, "", unsupportedFeatures != UnsupportedFeatures.None);

        if (unsupportedFeatures != UnsupportedFeatures.None)
            RecordUnsupportedFeatures(name, unsupportedFeatures);

        CodeMethod method = new CodeMethod(name, false, "", false, returnType, parameters, genericParameters, false,
            isFunction, false, isShared, isExtension, type, false, unsupportedFeatures, flags, lineIndex);

        // The duplicate check runs before the new entry is appended, so it sees only earlier
        // definitions. A repeated name is recorded through RegisterOverload.
        if (IsDuplicateMethod(name))
            RegisterOverload(name);

        singleLineMethods.Add(method);

        return method;
    }

    /// <summary>
    /// Registers a method under the current class from CodeFile, not under the className argument,
    /// which is only stored on the CodeMethod. Methods that are neither private nor protected are
    /// also filed by name for ConvertStaticMethodCalls. An empty name returns null and registers
    /// nothing.
    /// </summary>
    public CodeMethod AddMethod(string name, string className,
        string access, string typeNamespace, bool isShared, string typeBounds, bool isProtected,
        string returnType, bool isOverride, bool isExternal, DeclarationFlags flags)
    {
        if (name.Length == 0)
            return null;

        // Only the exact text "private" counts as private. Any other access string, including
        // "Private", does not.
        bool isPrivate = (access == "private");

        UnsupportedFeatures unsupportedFeatures = UnsupportedFeatures.None;
        string type = Options.TypeOverrides.GetMethodType(name, "", isPrivate, unsupportedFeatures != UnsupportedFeatures.None);

        CodeMethod method = new CodeMethod(name, true,
            className, isPrivate, returnType, typeNamespace,
            typeBounds, isShared, false, isProtected, isOverride, isExternal, type, false, unsupportedFeatures, flags, 0);

        string key = CodeFile.Instance.CurrentClassName;
        if (methodsByClass.ContainsKey(key) == false)
            methodsByClass.Add(key, new List<CodeMethod>());
        methodsByClass[key].Add(method);

        // save methods declared in this code file
        if (!isPrivate && !isProtected)
        {
            List<CodeMethod> methods;
            if (methodsByName.TryGetValue(name, out methods))
                methods.Add(method);
            else
                methodsByName.Add(name, new List<CodeMethod> { method });
        }

        return method;
    }

    /// <summary>
    /// Records a method defined outside the source. It goes into the resources of className when
    /// GetResourcesForClass finds them, and into the per-class and by-name indexes. Unlike
    /// AddMethod, it is keyed by the className argument and is always filed by name. An empty name
    /// does nothing.
    /// </summary>
    public void AddExternalMethod(string name, string className)
    {
        if (name.Length == 0)
            return;

        CodeResources methodResources = GetResourcesForClass(className, 0);
        if (methodResources != null)
            methodResources.AddMethod(name, false, CodeOrigin.UserCode);

        CodeMethod method = new CodeMethod(name, true,
            className, false, className, "",
            "", true, false, false, true, false, "", true, UnsupportedFeatures.None,
            DeclarationFlags.None, 0);

        List<CodeMethod> methods;
        if (methodsByClass.TryGetValue(className, out methods))
            methods.Add(method);
        else
            methodsByClass.Add(className, new List<CodeMethod> { method });

        // save methods declared in this code file
        if (methodsByName.TryGetValue(name, out methods))
            methods.Add(method);
        else
            methodsByName.Add(name, new List<CodeMethod> { method });
    }

    /// <summary>
    /// Registers one declared variable. The declaration text is parsed for an array initializer,
    /// shared status, ReadOnly, Get/Set words and the declared type. The resulting CodeVariable is
    /// filed under a class key and, when visible outside, by name. With unwrapPrimitive, a second
    /// copy without the outer generic wrapper goes into nonWrapperVariables for FixNonWrapperNames.
    /// </summary>
    public void AddVariable(string context, string name, string className, string declaration, bool isParameter,
        bool isByRef, bool isOptional, bool isConstant, bool unwrapPrimitive, bool useClassNameKey)
    {
        if (name.Length == 0)
            return;

        // special handling for array initializers
        bool arrayInitializer = DeclarationParser.IsArrayInitializer(declaration);

        // A parameter declared with an array initializer is not registered. The single & evaluates
        // both operands, which gives the same result here because both are plain bools.
        if (isParameter & arrayInitializer)
            return;

        bool insideClassDeclaration = (context == Keywords.ClassDeclaration);
        bool insideInterfaceDeclaration = (context == Keywords.InterfaceDeclaration);
        bool hasPrimitiveOrObjectType = DeclarationParser.HasType(declaration);
        bool isStatic = DeclarationParser.IsShared(declaration);
        // ReadOnly is recorded only outside class declarations and when there is no array
        // initializer. The keyword is matched as a whole word.
        bool readOnly = (insideClassDeclaration == false && arrayInitializer == false && CodeText.IndexOfWord(declaration, Keywords.ReadOnly, 0, true) > -1);

        bool hasGenericGetter, hasGenericSetter;

        // check for custom property
        if (hasPrimitiveOrObjectType)
        {
            // A typed declaration with no Get word gets a generic getter, and the same holds for
            // Set. A typed declaration that names Get but not Set therefore has only a generic
            // setter. Untyped declarations get neither.
            hasGenericGetter = (CodeText.IndexOfWord(declaration, Keywords.Get, 0, true) == -1);
            hasGenericSetter = (CodeText.IndexOfWord(declaration, Keywords.Set, 0, true) == -1);
        }
        else
        {
            hasGenericGetter = false;
            hasGenericSetter = false;
        }

        string lowerBounds = "";
        string upperBounds = "";

        VBToJavaConverter.VariableType interfaceType;

        // A type object is built only for shared or typed declarations. Otherwise interfaceType
        // stays null.
        if (isStatic || hasPrimitiveOrObjectType)
        {
            bool deadCode;
            string returnType = DeclarationParser.GetDeclaredType(declaration, out deadCode);
            // When parsing the declared type reports dead code, the variable is not registered at
            // all.
            if (deadCode)
                return;

            // A missing type falls back to Object with no bounds.
            if (returnType.Length == 0)
                interfaceType = new VBToJavaConverter.VariableType("Object", "", "", new TypeBoundsLocation(), false, DeclarationFlags.None);
            else
            {
                // Array bounds are moved out of the type. Lower bounds come out first, then upper
                // bounds when the type still ends in ')'. The stripped type and lower bounds also
                // feed the TypeBoundsLocation.
                VBToJavaConverter.ArrayTypes.ExtractLowerBounds(ref returnType, out lowerBounds, true, -1, -1);

                if (deadCode == false && WordSearch.EndsWith(returnType, ')'))
                {
                    ArrayDeclarations.ExtractUpperBounds(ref returnType, out upperBounds, "");
                }
                TypeBoundsLocation location = new TypeBoundsLocation(returnType, lowerBounds);
                interfaceType = new VBToJavaConverter.VariableType(returnType, lowerBounds, upperBounds, location, false, DeclarationFlags.None);
            }
        }
        else
            interfaceType = null;

        bool isPrimitiveWithObjectWrapper = false;
        int leftAngleBrackets = 0;
        int wildcardTypes = 0;
        List<GenericNamePart> genericNameParts = null;
        string originalType = "";
        string originalLowerBounds = "";
        string originalUpperBounds = "";
        bool pointerParameterMismatch = false;

        // An empty declaration skips the generic analysis and keeps the defaults above: no
        // wrapper, zero angle brackets and wildcards, and null name parts.
        if (declaration.Length > 0)
        {
            // check if it's a generic type, and if it uses primitives
            GenericAnalyzer.Analyze(declaration, hasPrimitiveOrObjectType,
                out isPrimitiveWithObjectWrapper, out leftAngleBrackets, out wildcardTypes, out genericNameParts,
                out pointerParameterMismatch);

            // unwrapPrimitive expects the analysis to have produced at least one generic part,
            // because the first part's type and bounds are read as the original type.
            if (unwrapPrimitive)
            {
                originalType = genericNameParts[0].TypeName;
                originalLowerBounds = genericNameParts[0].LowerBounds;
                originalUpperBounds = genericNameParts[0].UpperBounds;
            }
        }

        UnsupportedFeatures unsupportedFeatures = UnsupportedFeatures.None;
        string type = Options.TypeOverrides.GetVariableType(name, "", unsupportedFeatures != UnsupportedFeatures.None);

        CodeVariable variable = new CodeVariable(name, className,
            isConstant, interfaceType, insideClassDeclaration, insideInterfaceDeclaration, hasPrimitiveOrObjectType, isStatic,
            isParameter, arrayInitializer, isByRef, isOptional, hasGenericGetter, hasGenericSetter,
            isPrimitiveWithObjectWrapper, leftAngleBrackets, wildcardTypes, genericNameParts, pointerParameterMismatch, type, unsupportedFeatures,
            useClassNameKey, readOnly, false);

        // VariableIndex.Add receives the variable together with the per-class map.
        VariableIndex.Add(variable, variablesByClass);

        // The unwrapped copy drops the first generic part and has one fewer angle bracket and one
        // fewer wildcard. It takes that part's type name where the main variable has className,
        // and it is neither a parameter, an array initializer nor keyed by class name. Example:
        // three parts with leftAngleBrackets 2 and wildcardTypes 1 give a copy with two parts, 1
        // and 0. SetOriginalType keeps the dropped part's type and bounds.
        if (unwrapPrimitive)
        {
            List<GenericNamePart> nameParts = new List<GenericNamePart>();
            nameParts.AddRange(genericNameParts);
            nameParts.RemoveAt(0);

            // make a copy of the original generic variable without the primitive-object wrapper
            CodeVariable nonWrapperVariable = new CodeVariable(
                name, genericNameParts[0].TypeName, isConstant, interfaceType, insideClassDeclaration,
                insideInterfaceDeclaration, hasPrimitiveOrObjectType, isStatic, false, false, isByRef, isOptional,
                hasGenericGetter, hasGenericSetter, isPrimitiveWithObjectWrapper, leftAngleBrackets - 1, wildcardTypes - 1, nameParts,
                pointerParameterMismatch, type, unsupportedFeatures, false, readOnly, false);
            nonWrapperVariable.SetOriginalType(originalType, originalLowerBounds, originalUpperBounds);

            if (nonWrapperVariables.TryGetValue(name, out List<CodeVariable> existingNonWrapperVariables))
                existingNonWrapperVariables.Add(nonWrapperVariable);
            else
                nonWrapperVariables.Add(name, new List<CodeVariable> { nonWrapperVariable });
        }

        // With useClassNameKey the variable is filed under className, otherwise under the current
        // class, which the Convert methods look up. When that bucket already exists, the
        // generic-conflict check runs before the new entry is appended. The first entry in a new
        // bucket needs no check.
        string key = useClassNameKey ? className : CodeFile.Instance.CurrentClassName;
        if (!variablesByClass.ContainsKey(key))
            variablesByClass.Add(key, new List<CodeVariable>());
        else
            MarkGenericConflicts(variablesByClass[key], variable);
        variablesByClass[key].Add(variable);

        // save variables declared in this code file
        if (insideClassDeclaration == false && !variable.IsPrivate)
        {
            // Only variables outside class declarations that are not private become candidates for
            // ConvertStaticVariableReferences.
            if (variablesByName.TryGetValue(name, out List<CodeVariable> localVariables))
                localVariables.Add(variable);
            else
                variablesByName.Add(name, new List<CodeVariable> { variable });
        }
    }

    /// <summary>
    /// Follows the same pattern as ConvertVariableReferences, for methods of the current class. A
    /// word pre-filter runs first, then CodeMethod.ConvertCalls for each candidate in registration
    /// order, stopping at the first done.
    /// </summary>
    public void ConvertMethodCalls(ref string line, string context, StringBuilder output,
        List<string> locals, int lineNumber, ref int index, bool insideStatement,
        out bool done, Dictionary<string, int> lineCounts, List<LineMarker> markers,
        VBToJavaConverter.BlockInfo.BlockKind blockKind)
    {
        done = false;

        if (methodsByClass.Count == 0)
            return;

        List<CodeMethod> methods;

        if (methodsByClass.TryGetValue(CodeFile.Instance.CurrentClassName, out methods))
        {
            var words = CodeText.GetWords(line, methods.Count);
            foreach (CodeMethod aMethod in methods)
            {
                if (words != null)
                {
                    if (words.Contains(aMethod.Name) == false)
                        continue;
                }
                else if (WordSearch.IndexOfWord(line, aMethod.Name) == -1)
                    continue;

                aMethod.ConvertCalls(ref line, context,
                    output, locals, lineNumber, ref index, insideStatement, out done,
                    lineCounts, markers, blockKind);
                if (done)
                    return;
            }
        }
    }

    /// <summary>
    /// Handles methods registered in the current class under the exact name "this". "this." is
    /// inserted at insertIdx so ConvertCalls sees a qualified call. If "this." is still at
    /// insertIdx afterwards, it is removed again and the method returns. Otherwise the loop stops
    /// and the line keeps whatever ConvertCalls produced. Only the first such method is used either
    /// way.
    /// </summary>
    public void ConvertThisMethodCall(ref string line, int insertIdx, string context, StringBuilder output, List<string> locals,
        int lineNumber, ref int index, bool insideStatement, Dictionary<string, int> lineCounts,
        VBToJavaConverter.BlockInfo.BlockKind blockKind)
    {
        if (methodsByClass.Count == 0)
            return;

        List<CodeMethod> methods;

        if (methodsByClass.TryGetValue(CodeFile.Instance.CurrentClassName, out methods))
        {
            foreach (CodeMethod aMethod in methods)
            {
                if (aMethod.Name == "this")
                {
                    line = line.Insert(insertIdx, "this.");
                    // go recursively through variables in new class 
                    aMethod.ConvertCalls(ref line, context, output, locals, lineNumber, ref index, insideStatement, out bool matched, lineCounts, null, blockKind);

                    // The length test comes first, so WordAt is never asked to read past the end
                    // of a shortened line.
                    if (insertIdx >= line.Length ||
                        !CodeText.WordAt(line, insertIdx, "this.", false, true, true))
                        break;

                    line = line.Remove(insertIdx, "this.".Length);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Mirrors ConvertBaseClassVariableReferences for methods. When the class and type names are
    /// dotted, methods registered under the class name minus its last segment convert calls, with
    /// no word pre-filter, until one sets done.
    /// </summary>
    public void ConvertBaseClassMethodCalls(ref string line, string context, StringBuilder output,
        List<string> locals, int lineNumber, ref int index, bool insideStatement,
        out bool done, Dictionary<string, int> lineCounts, List<LineMarker> markers,
        VBToJavaConverter.BlockInfo.BlockKind blockKind)
    {
        done = false;

        if (methodsByClass.Count == 0)
            return;

        // handle super class method
        string className = CodeFile.Instance.CurrentClassName;

        if (className.IndexOf('.') > -1 &&
            CodeFile.Instance.CurrentTypeName.IndexOf('.') > -1)
        {
            int lastPeriod = className.LastIndexOf('.');
            string fullyQualifiedClassName = className.Substring(0, lastPeriod);
            List<CodeMethod> methods;

            if (methodsByClass.TryGetValue(fullyQualifiedClassName, out methods))
            {
                foreach (CodeMethod method in methods)
                {
                    method.ConvertBaseClassCalls(ref line, fullyQualifiedClassName, context, output, locals, lineNumber,
                        ref index, insideStatement, out done, lineCounts, markers, blockKind);
                    if (done)
                        return;
                }
            }
        }
    }

    // search single-line source code method definitions
    public void ConvertSingleLineMethodCalls(ref string line, string context, StringBuilder output, List<string> locals,
        int lineNumber, ref int index, bool insideStatement, out bool done, Dictionary<string, int> lineCounts,
        List<LineMarker> markers, VBToJavaConverter.BlockInfo.BlockKind blockKind)
    {
        // Scans the single-line methods of the whole file, not only the current class, using the
        // same word pre-filter as the per-class passes.
        done = false;

        if (singleLineMethods.Count == 0)
            return;

        var words = CodeText.GetWords(line, singleLineMethods.Count);
        foreach (CodeMethod aMethod in singleLineMethods)
        {
            if (words != null)
            {
                if (words.Contains(aMethod.Name) == false)
                    continue;
            }
            else if (WordSearch.IndexOfWord(line, aMethod.Name) == -1)
                continue;

            aMethod.ConvertSingleLineCalls(ref line, context,
                output, locals, lineNumber, ref index, insideStatement, out done,
                lineCounts, markers, blockKind);
            if (done)
                return;
        }
    }

    // if not found in a class, check for calling a static method from this class, without an extra "this." reference
    public void ConvertStaticMethodCalls(ref string line, string context, StringBuilder output, List<string> locals,
        ref int index, bool insideStatement, out bool done, Dictionary<string, int> lineCounts, List<LineMarker> markers,
        VBToJavaConverter.BlockInfo.BlockKind blockKind)
    {
        // Mirrors ConvertStaticVariableReferences over methodsByName. Each dot's following
        // identifier is looked up and its candidates are offered to ConvertStaticCall. After a
        // conversion, the scan continues from methodNameIdx as updated by that call.
        done = false;

        if (methodsByName.Count == 0)
            return;

        // this is expensive in time, so we only call it if there's a likely match

        // make one pass through the source looking for static methods
        int lastDotIdx = -1;

        while ((lastDotIdx = CodeText.IndexOfCode(line, '.', lastDotIdx + 1)) > -1)
        {
            if (App.IsCancelling)
                return;

            int methodNameIdx = lastDotIdx + 1;
            string methodName = IdentifierUtils.GetIdentifierAt(line, methodNameIdx);

            // make sure it's not a "." operator reference for a class variable
            if (methodName.Length > 0 &&
                CodeText.PrecedingWordIs(line, lastDotIdx - 1,
                    "this", false, false, true) == false &&
                CodeText.PrecedingWordIs(line, lastDotIdx - 1,
                    "super", false, false, true) == false)
            {
                List<CodeMethod> methods;

                if (methodsByName.TryGetValue(methodName, out methods))
                {
                    foreach (CodeMethod method in methods)
                    {
                        if (method.ConvertStaticCall(ref line, ref methodNameIdx,
                            context, output, locals, ref index, insideStatement,
                            out done,
                            lineCounts, markers, blockKind))
                        {
                            if (done)
                                return;
                            lastDotIdx = methodNameIdx;
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Registers a field from a referenced assembly in the current class's variable list. The type
    /// comes from the first source that applies. First is a name CodeFile resolves for
    /// member.TypeIndex, split into name, namespace and bounds, which also turns keepBounds off.
    /// Next, when a TypeIndex is set but unresolved, member.MemberType.Name with empty namespace
    /// and bounds. Otherwise the name, namespace and bounds of MemberType are used. A member
    /// without a type gets empty strings and no type object.
    /// </summary>
    public void AddAssemblyField(VBToJavaConverter.AssemblyMember member, string className, bool keepBounds)
    {
        string typeName;
        string classNamespace;
        string conversionType;
        if (member.HasType)
        {
            if (member.TypeIndex > -1)
            {
                string secondType = CodeFile.Instance.GetTypeName(member.TypeIndex);
                if (secondType.Length > 0)
                {
                    NameUtils.SplitTypeName(secondType, out typeName, out classNamespace, out conversionType);
                    keepBounds = false;
                }
                else
                {
                    typeName = member.MemberType.Name;
                    classNamespace = "";
                    conversionType = "";
                }
            }
            else
            {
                typeName = member.MemberType.Name;
                classNamespace = member.MemberType.Namespace;
                conversionType = member.MemberType.Bounds;
            }
        }
        else
        {
            typeName = "";
            classNamespace = "";
            conversionType = "";
        }

        VBToJavaConverter.VariableType interfaceType;

        if (member.HasType)
        {
            // Bounds insert positions come from CodeFile for the chosen type name and namespace.
            CodeFile.Instance.GetBoundsInsertLocations(typeName, classNamespace, out int lowerBoundsInsertLocation, out int upperBoundInsertLocation);
            TypeBoundsLocation location = new TypeBoundsLocation(lowerBoundsInsertLocation, upperBoundInsertLocation);
            interfaceType = new VBToJavaConverter.VariableType(typeName, classNamespace, conversionType, location, keepBounds, DeclarationFlags.None);
        }
        else
        {
            interfaceType = null;
        }

        List<GenericNamePart> genericNameParts;

        if (member.GenericNameParts == null)
            genericNameParts = null;
        else
        {
            genericNameParts = new List<GenericNamePart>();
            // Each generic part is taken through Copy, and SetType is applied to that result. A
            // part whose TypeIndex resolves in CodeFile gets the name from TypeNames.ToJavaType
            // together with normalized bounds and suffix. Unresolved parts are kept as they are.
            foreach (GenericNamePart originalPart in member.GenericNameParts)
            {
                GenericNamePart part = originalPart.Copy;

                // fix type (which could have been updated in this instance above)
                if (part.TypeReference.TypeIndex > -1)
                {
                    string partType = CodeFile.Instance.GetTypeName(part.TypeReference.TypeIndex);
                    if (partType.Length > 0)
                    {
                        NameUtils.SplitTypeName(partType, out string newTypeName, out string newNamespace, out string newConversionType);
                        part.SetType(
                            VBToJavaConverter.TypeNames.ToJavaType(newTypeName), GenericUtils.NormalizeBounds(newNamespace), NameUtils.NormalizeSuffix(newConversionType));
                    }
                }

                genericNameParts.Add(part);
            }
        }

        CodeVariable sourceVariable = new CodeVariable(member.Name, className, false, interfaceType,
            false, member.IsProtected, member.HasType, false, false, member.IsShared, false, false, false, false, false,
            member.GenericDepth, member.WildcardCount, genericNameParts, false, "",
            UnsupportedFeatures.None, false, false, true);
        // Attributes from the member are attached after construction.
        sourceVariable.SetAttributes(member.Attributes);
        // The field is filed under the current class from CodeFile, not className, with the same
        // conflict check as AddVariable. Non-private fields are also filed by name.
        string key = CodeFile.Instance.CurrentClassName;
        if (variablesByClass.ContainsKey(key) == false)
            variablesByClass.Add(key, new List<CodeVariable>());
        else
            MarkGenericConflicts(variablesByClass[key], sourceVariable);
        variablesByClass[key].Add(sourceVariable);

        // save variables declared in this code file
        if (sourceVariable.IsPrivate == false)
        {
            if (variablesByName.TryGetValue(member.Name, out List<CodeVariable> localVariables))
                localVariables.Add(sourceVariable);
            else
                variablesByName.Add(member.Name, new List<CodeVariable> { sourceVariable });
        }

        // Shared fields are also added to GlobalResources, when it exists, as custom assembly
        // code. The integral flag requires a type, so untyped members pass false.
        if (member.IsShared)
        {
            CodeResources global = GlobalResources;
            if (global != null)
                global.AddField(member.Name, member.HasType, member.GenericDepth, member.WildcardCount, member.HasType && member.MemberType.IsIntegral, CodeOrigin.CustomAssemblyCode);
        }
    }

    /// <summary>
    /// Uses the same type selection as AddAssemblyField, except that a type is always assumed, so
    /// member.MemberType is read whenever TypeIndex does not resolve. The property carries
    /// HasGetter and HasSetter and no generic parts. It is appended without the generic-conflict
    /// check.
    /// </summary>
    public void AddAssemblyProperty(VBToJavaConverter.AssemblyMember member, string className, bool keepBounds)
    {
        string typeName;
        string classNamespace;
        string conversionType;
        if (member.TypeIndex > -1)
        {
            string secondType = CodeFile.Instance.GetTypeName(member.TypeIndex);
            if (secondType.Length > 0)
            {
                NameUtils.SplitTypeName(secondType, out typeName, out classNamespace, out conversionType);
                keepBounds = false;
            }
            else
            {
                typeName = member.MemberType.Name;
                classNamespace = "";
                conversionType = "";
            }
        }
        else
        {
            typeName = member.MemberType.Name;
            classNamespace = member.MemberType.Namespace;
            conversionType = member.MemberType.Bounds;
        }

        CodeFile.Instance.GetBoundsInsertLocations(typeName, classNamespace, out int lowerBoundsInsertLocation, out int upperBoundInsertLocation);
        TypeBoundsLocation location = new TypeBoundsLocation(lowerBoundsInsertLocation, upperBoundInsertLocation);
        VBToJavaConverter.VariableType interfaceType = new VBToJavaConverter.VariableType(typeName, classNamespace, conversionType, location, keepBounds, DeclarationFlags.None);

        CodeVariable sourceVariable = new CodeVariable(member.Name, className, false, interfaceType,
            false, member.IsProtected, true, false, false, member.IsShared, false, false, member.HasGetter, member.HasSetter, false,
            0, 0, null, false, "", UnsupportedFeatures.None, false, false, true);
        sourceVariable.SetAttributes(member.Attributes);

        string key = CodeFile.Instance.CurrentClassName;
        if (variablesByClass.ContainsKey(key) == false)
            variablesByClass.Add(key, new List<CodeVariable>());
        variablesByClass[key].Add(sourceVariable);

        // save variables declared in this code file
        if (!sourceVariable.IsPrivate)
        {
            if (variablesByName.TryGetValue(member.Name, out List<CodeVariable> localVariables))
                localVariables.Add(sourceVariable);
            else
                variablesByName.Add(member.Name, new List<CodeVariable> { sourceVariable });
        }

        if (member.IsShared)
        {
            CodeResources global = GlobalResources;
            if (global != null)
                global.AddProperty(member.Name, member.MemberType.IsIntegral, CodeOrigin.CustomAssemblyCode);
        }
    }

    /// <summary>
    /// Picks the type the same way as AddAssemblyProperty, then registers through AddMethod with
    /// access "protected" or "public". The chosen namespace, bounds and keepBounds go into
    /// AddMethod's typeNamespace, typeBounds and isExternal positions. Because the access is never
    /// "private", AddMethod treats the method as non-private.
    /// </summary>
    public void AddAssemblyMethod(VBToJavaConverter.AssemblyMember member, string className, bool keepBounds)
    {
        string typeName;
        string classNamespace;
        string conversionType;
        if (member.TypeIndex > -1)
        {
            string secondType = CodeFile.Instance.GetTypeName(member.TypeIndex);
            if (secondType.Length > 0)
            {
                NameUtils.SplitTypeName(secondType, out typeName, out classNamespace, out conversionType);
                keepBounds = false;
            }
            else
            {
                typeName = member.MemberType.Name;
                classNamespace = "";
                conversionType = "";
            }
        }
        else
        {
            typeName = member.MemberType.Name;
            classNamespace = member.MemberType.Namespace;
            conversionType = member.MemberType.Bounds;
        }

        CodeMethod sourceMethod = AddMethod(member.Name, className, (member.IsProtected ? "protected" : "public"), classNamespace, member.IsShared,
            conversionType, member.IsProtected, typeName, false, keepBounds, DeclarationFlags.None);
        sourceMethod.SetAttributes(member.Attributes);

        string key = CodeFile.Instance.CurrentClassName;
        if (methodsByClass.TryGetValue(key, out List<CodeMethod> methods))
            methods.Add(sourceMethod);
        else
            methodsByClass.Add(key, new List<CodeMethod> { sourceMethod });

        // save methods declared in this code file
        if (!sourceMethod.IsPrivate)
        {
            if (methodsByName.TryGetValue(member.Name, out List<CodeMethod> localMethods))
                localMethods.Add(sourceMethod);
            else
                methodsByName.Add(member.Name, new List<CodeMethod> { sourceMethod });
        }

        // Shared methods are also added to GlobalResources when it exists.
        if (member.IsShared)
        {
            CodeResources global = GlobalResources;
            if (global != null)
                global.AddMethod(member.Name, member.MemberType.IsIntegral, CodeOrigin.CustomAssemblyCode);
        }
    }

    /// <summary>
    /// Forwards a parsed member declaration to the base RegisterVariable along with the current
    /// class from CodeFile. The five trailing flags are all false.
    /// </summary>
    public void AddMember(MemberDeclaration member, string className)
    {
        RegisterVariable(member.Name, className, CodeFile.Instance.CurrentClassName,
            member.TypeName, member.Initializer, false, false, false, false, false);
    }

    /// <summary>
    /// Returns true when the name is a simple identifier that matches, by CodeText.NamesMatch, a
    /// shared or private method of the current class. Qualified names and classes with no
    /// registered methods give false.
    /// </summary>
    public bool IsStaticMethodName(string name)
    {
        // check for a static method call
        if (methodsByClass.Count > 0 &&
            IdentifierUtils.IsSimpleIdentifier(name))
        {
            string key = CodeFile.Instance.CurrentClassName;
            if (methodsByClass.ContainsKey(key))
            {
                List<CodeMethod> methods = methodsByClass[key];

                for (int i = 0; i < methods.Count; i++)
                {
                    if (methods[i].IsShared || methods[i].IsPrivate)
                    {
                        if (CodeText.NamesMatch(methods[i].Name, name))
                            return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Returns the stored list for the current class, so later AddMethod entries appear in it.
    /// Returns null when the class has none.
    /// </summary>
    public List<CodeMethod> CurrentClassMethods
    {
        get
        {
            if (methodsByClass.Count > 0)
            {
                string key = CodeFile.Instance.CurrentClassName;
                if (methodsByClass.ContainsKey(key))
                    return methodsByClass[key];
            }

            return null;
        }
    }

    public void RecordUnsupportedFeatures(string methodName, UnsupportedFeatures features)
    {
    }

    /// <summary>
    /// Parameters come from the resources chosen by method name and argument count. When none are
    /// found, the result is null and hasParamArray is false.
    /// </summary>
    public List<ParameterDescriptor> GetMethodParameters(string methodName, int argumentCount, out bool hasParamArray)
    {
        CodeResources methodResources = GetResourcesForMethod(methodName, argumentCount);
        if (methodResources != null)
            return methodResources.GetParameters(out hasParamArray);

        hasParamArray = false;
        return null;
    }

    /// <summary>
    /// Decides by declared type whether an expression is floating point, searching methods first
    /// and then variables. A match used as a function must be floating point. Otherwise any numeric
    /// type that is not integral counts. An expression matching neither, or a variable without a
    /// type, gives false.
    /// </summary>
    public bool IsFloatType(string expression)
    {
        // check for float parameter
        bool isFunctionNotVariable, insideMethodCallStatement;
        CodeMethod method = FindMethod(expression, out isFunctionNotVariable, out insideMethodCallStatement);
        if (method != null)
        {
            if (isFunctionNotVariable)
                return method.ReturnType.IsFloatingPoint;
            return (method.ReturnType.IsNumeric &&
                method.ReturnType.IsIntegral == false);
        }
        // use Source Code Analyzer if we haven't found variable yet
        CodeVariable variable = FindVariable(expression, true, out isFunctionNotVariable, out insideMethodCallStatement);
        if (variable != null && variable.ReturnType != null)
        {
            if (isFunctionNotVariable)
                return variable.ReturnType.IsFloatingPoint;
            return (variable.ReturnType.IsNumeric &&
                variable.ReturnType.IsIntegral == false);
        }

        return false;
    }

    /// <summary>
    /// Returns false when no primitive method of that name is found. Otherwise the method's own
    /// IsPrimitiveMethod flag decides.
    /// </summary>
    public bool IsPrimitiveMethod(string name)
    {
        CodeMethod method = FindPrimitiveMethod(name);

        if (method != null)
            return method.IsPrimitiveMethod;

        return false;
    }

    /// <summary>
    /// Turns a VB delegate declaration into the parts needed for a Java interface and stores it
    /// under delegateName. It takes the text after the Delegate keyword and rewrites any (Of ...)
    /// list into angle brackets, dropping In and Out variance words. It then converts the rest
    /// through a LineConverter, renames the delegate to invoke, and collects the parameter names
    /// and whether a value is returned.
    /// </summary>
    public void AddDelegate(string declaration, string delegateName, string className, int startLine, int endLine, List<GenericNamePart> genericParts)
    {
        int methodStartIdx = CodeText.IndexOfWord(declaration, Keywords.Delegate, 0, true);
        string interfaceDeclaration = declaration.Substring(methodStartIdx + Keywords.Delegate.Length).Trim();

        string interfaceDeclarationRemainder;
        string genericClassString = DeclarationParser.GetGenericParameters(declaration);
        // Example: a generic list "(Of In T)" is cut from the signature, becomes "<In T>", and as
        // constraints becomes "<T>". Every ')' in that list becomes '>'.
        if (genericClassString.Length > 0)
        {
            interfaceDeclarationRemainder = interfaceDeclaration.Replace(genericClassString, "");

            genericClassString = CodeText.ReplaceText(genericClassString, "(Of ", "<", true, false, false);
            genericClassString = genericClassString.Replace(')', '>');
        }
        else
            interfaceDeclarationRemainder = interfaceDeclaration;

        string constraints;
        if (genericClassString.Length > 0)
        {
            // The variance words are removed right after '<' or after a comma, with or without a
            // following or leading space. Both ", In " and ",In " become ", ".
            constraints = genericClassString;
            // remove In & Out variance keywords
            constraints = CodeText.ReplaceText(constraints, "<In ", "<", false, false, false);
            constraints = CodeText.ReplaceText(constraints, "< In ", "<", false, false, false);
            constraints = CodeText.ReplaceText(constraints, ", In ", ", ", false, false, false);
            constraints = CodeText.ReplaceText(constraints, ",In ", ", ", false, false, false);
            constraints = CodeText.ReplaceText(constraints, "<Out ", "<", false, false, false);
            constraints = CodeText.ReplaceText(constraints, "< Out ", "<", false, false, false);
            constraints = CodeText.ReplaceText(constraints, ", Out ", ", ", false, false, false);
            constraints = CodeText.ReplaceText(constraints, ",Out ", ", ", false, false, false);
        }
        else
            constraints = "";

        VBToJavaConverter.LineConverter sourceCodeConverter = new VBToJavaConverter.LineConverter();

        // The signature first goes through FixClassDeclaration, then is converted to Java as one
        // line with a fresh locals list.
        sourceCodeConverter.FixClassDeclaration(ref interfaceDeclarationRemainder, false);

        List<string> localVariables = new List<string>();
        bool deadCode;
        sourceCodeConverter.ConvertLine("", ref interfaceDeclarationRemainder, true, false, false, false, localVariables, null, -1, true, out deadCode);

        // The delegate's own name is replaced by invoke before dead code is checked. A dead-code
        // line ends the method with nothing stored.
        interfaceDeclarationRemainder = CodeText.ReplaceWord(interfaceDeclarationRemainder, delegateName, "invoke", false, true);
        if (deadCode)
            return;

        int parameterCount;
        if (genericClassString.Length > 0)
            parameterCount = GenericUtils.CountTypeParameters(genericClassString);
        else
            parameterCount = 0;

        // find parameter names in declaration
        string parameterList = "";
        // The parameter text is what lies inside the first '(' of the converted signature, split
        // on commas outside brackets. The last word of each part is kept as the argument name.
        // Example: "(int a, String b)" gives parameterString "int a, String b" and parameterList
        // "a, b".
        int openParenIdx = interfaceDeclarationRemainder.IndexOf('(');
        string parameterString = Parentheses.GetContents(interfaceDeclarationRemainder, openParenIdx);
        if (parameterString.Length > 0)
        {
            string[] parameters = CodeText.SplitOutsideBrackets(parameterString, ',', false);
            for (int i = 0; i < parameters.Length; i++)
            {
                if (i > 0)
                    parameterList += ", ";
                // remove type
                parameterList += IdentifierUtils.LastWord(parameters[i].Trim(), -1);
            }
        }

        string nameSpace = CodeFile.Instance.CurrentClassName;
        string fullyQualifiedMethodname;

        // The stored name is qualified with the current class when there is one, for example
        // "Outer.Handler". The map key stays the bare delegateName.
        if (nameSpace.Length > 0)
            fullyQualifiedMethodname = nameSpace + "." + delegateName;
        else
            fullyQualifiedMethodname = delegateName;
        // ReturnsValue is true when the converted signature has no whole word void. The
        // declaration is stored without trailing semicolons.
        VBToJavaConverter.DelegateDeclaration method = new VBToJavaConverter.DelegateDeclaration(fullyQualifiedMethodname, parameterCount,
            (CodeText.IndexOfWord(interfaceDeclarationRemainder, "void", 0, true) == -1),
            constraints, "(" + parameterString + ")", "(" + parameterList + ")", interfaceDeclarationRemainder.TrimEnd(';'),
            startLine, endLine, genericParts);

        // Same-named delegates accumulate in one list, so FindDelegate can choose among them by
        // argument count.
        if (delegateDeclarations.TryGetValue(delegateName, out List<VBToJavaConverter.DelegateDeclaration> methods))
            methods.Add(method);
        else
        {
            delegateDeclarations.Add(delegateName, new List<VBToJavaConverter.DelegateDeclaration>());
            delegateDeclarations[delegateName].Add(method);
        }
    }

    /// <summary>
    /// Looks up the list under NameUtils.GetQualifiedName(name) and lets TypeMatcher.FindOverload
    /// pick the entry for argumentCount. Returns null when the name is absent or no overload fits.
    /// </summary>
    public VBToJavaConverter.DelegateDeclaration FindDelegate(string name, int argumentCount)
    {
        string qualifiedName = NameUtils.GetQualifiedName(name);

        if (delegateDeclarations.TryGetValue(qualifiedName, out List<VBToJavaConverter.DelegateDeclaration> methods))
        {
            VBToJavaConverter.DelegateDeclaration method = TypeMatcher.FindOverload(name, argumentCount, methods);
            if (method != null)
                return method;
        }

        return null;
    }

    public bool IsDelegate(string name, int argumentCount)
    {
        return IsDelegate(name, argumentCount, out _);
    }

    /// <summary>
    /// signature is set to empty text when no delegate is found.
    /// </summary>
    public bool IsDelegate(string name, int argumentCount, out string signature)
    {
        VBToJavaConverter.DelegateDeclaration method = FindDelegate(name, argumentCount);

        if (method != null)
        {
            signature = method.Signature;
            return true;
        }

        signature = "";
        return false;
    }

    public VBToJavaConverter.DelegateDeclaration GetDelegate(string name, int argumentCount)
    {
        return FindDelegate(name, argumentCount);
    }

    /// <summary>
    /// Every out value is filled on both paths. On a miss they are empty or false, and the method
    /// returns false.
    /// </summary>
    public bool GetDelegateDetails(string name, int argumentCount, out string constraints, out bool returnsValue, out string parameters, out string arguments,
        out string declaration)
    {
        VBToJavaConverter.DelegateDeclaration method = FindDelegate(name, argumentCount);

        if (method != null)
        {
            constraints = method.Constraints;
            returnsValue = method.ReturnsValue;
            parameters = method.Parameters;
            arguments = method.Arguments;
            declaration = method.Declaration;
            return true;
        }

        constraints = "";
        returnsValue = false;
        parameters = "";
        arguments = "";
        declaration = "";
        return false;
    }

    /// <summary>
    /// features is copied from the method even when it has no comment, but the result is true only
    /// when the comment is non-empty.
    /// </summary>
    public bool TryGetUnsupportedFeatureComment(string name, out string comment,
        out UnsupportedFeatures features)
    {
        CodeMethod method = FindMethodWithUnsupportedFeatures(name);

        if (method != null)
        {
            features = method.UnsupportedFeatures;
            comment = method.UnsupportedFeatureComment;
            return (comment.Length > 0);
        }

        features = UnsupportedFeatures.None;
        comment = "";
        return false;
    }

    // this should only be used as a last resort
    public bool TryGetLastUnsupportedFeatureComment(out string comment, out UnsupportedFeatures features)
    {
        if (LastVariable != null &&
            LastVariable.UnsupportedFeatureComment.Length > 0)
        {
            comment = LastVariable.UnsupportedFeatureComment;
            features = LastVariable.UnsupportedFeatures;
            return true;
        }

        comment = "";
        features = UnsupportedFeatures.None;
        return false;
    }

    // Marks variables of the same name where one is generic and the other is not,
    // so that they are not forced into the same conversion code path.
    private void MarkGenericConflicts(List<CodeVariable> existingVariables, CodeVariable newVariable)
    {
        // Stops at the first conflict found. Example: an existing generic "items" followed by a
        // new non-generic "items" marks the new one, and a new generic "items" after a non-generic
        // one marks the old one. Names are compared with ordinal equality, so names that differ
        // only in case never conflict.
        foreach (CodeVariable oldVariable in existingVariables)
        {
            if (newVariable.GenericDepth == 0)
            {
                // A new variable that is already marked needs no further search. Only generic old
                // variables with the same name count.
                if (newVariable.HasGenericConflict || oldVariable.GenericDepth <= 0 || oldVariable.Name != newVariable.Name)
                    continue;

                newVariable.MarkGenericConflict();
                return;
            }
            else if (oldVariable.GenericDepth == 0 && oldVariable.Name == newVariable.Name)
            {
                oldVariable.MarkGenericConflict();
                return;
            }
        }
    }
}
