/*
 * Records the members found in the converted project and uses them to rewrite single lines of
 * converted code. The Add methods file each method, property, field, enum member, local variable
 * and delegate under the current type's name in the base class's MethodsByType and FieldsByType.
 * Members that other types may reach also go by plain name into MethodsByName and FieldsByName.
 * The Convert methods take a line by ref, find names in these tables and hand each match to its
 * symbol's own conversion, stopping once that symbol reports finished. Nearly every step keys on
 * the current type name read from static state, so that state must point at the right type before
 * each call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VBToJavaConverter;
using AssemblyMember = _g4742;

/// <summary>Keeps track of the methods, fields, local variables and delegates that are declared in the
/// source code of the current project as it is being converted to Java.</summary>
internal sealed class MemberSymbolTable : SymbolTableBase
{
    /// <summary>
    /// Delegates keyed by the name as declared, without the type prefix; each list holds every
    /// delegate declared under that name in any type, and the stored FullName tells them apart.
    /// Keys compare exactly, case included.
    /// </summary>
    private readonly Dictionary<string, List<DelegateSymbol>> delegates = new Dictionary<string, List<DelegateSymbol>>();
    /// <summary>
    /// Extension methods keyed by name with case ignored, so "Sum" and "sum" share one list; each
    /// entry already has its first parameter split off as the receiver.
    /// </summary>
    private readonly Dictionary<string, List<MethodSymbol>> extensionMethods = new Dictionary<string, List<MethodSymbol>>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Private, so Instance is the only table; every caller reads and writes the same dictionaries.
    /// </summary>
    private MemberSymbolTable() : base() { }

    /// <summary>
    /// Empties the delegate and extension lists here and, through ResetBase, the base class's
    /// state; ClearLocalVariables empties only the local variables.
    /// </summary>
    public void Clear()
    {
        delegates.Clear();
        extensionMethods.Clear();
        ResetBase();
    }

    /// <summary>
    /// Leaves methods, fields, delegates and extension methods in place and empties only
    /// LocalVariables, the list that AddLocalVariable fills and ConvertLocalVariableReferences
    /// reads.
    /// </summary>
    public void ClearLocalVariables()
    {
        LocalVariables.Clear();
    }

    /// <summary>
    /// Created once when the class is first used; this is the only way callers reach the table.
    /// </summary>
    public static readonly MemberSymbolTable Instance = new MemberSymbolTable();

    /// <summary>Determines what kind of expression the specified text is: a literal, a known type, a conversion call,
    /// a static variable, a this/super reference or a parenthesized expression.</summary>
    public void ClassifyExpression(string expression, out bool isLiteral, out bool isKnownType, out bool isArrayType, out bool isConversion, out bool isStaticVariable, out bool isSelfReference, out bool isParenthesized)
    {
        // Every flag except isLiteral starts false, so each early return below leaves the others
        // false; isLiteral gets its value on the next line.
        isKnownType = (isArrayType = (isConversion = (isStaticVariable = (isSelfReference = (isParenthesized = false)))));

        // A literal makes isLiteral true and ends the classification; no variable or member lookup
        // is tried.
        if ((isLiteral = (ExpressionHelper.IsLiteral(expression) || _g3062._g3110(expression))))
            return;

        // Identifier case: known variables are checked for static, "this" and "super"; a known
        // variable that is none of these leaves every flag false.
        if (Copyright_LorriVik_g2486.Copyright_LorriVik_g2491(expression))
        {
            if (IsKnownVariable(expression))
            {
                // A static variable is reported before the "this"/"super" tests, so a static
                // variable is never also flagged as a self reference.
                if (IsStaticVariable(expression))
                    isStaticVariable = true;
                else if (expression == "this")
                    isSelfReference = true;
                else if (expression == "super")
                    isSelfReference = true;
            }
            else
            {
                // An identifier that is not a known variable is looked up as a known member;
                // isArrayType tells a property.
                isKnownType = IsKnownMember(expression, out isArrayType);
            }
        }
        else if (expression.Length > 0 && expression[expression.Length - 1] == ')')
        {
            // Only text ending in ')' gets here; openIndex is the position the helper returns for
            // that closing parenthesis, and -1 leaves every flag false.
            int openIndex = _g373.Copyright_LorriVik_g386(expression, expression.Length - 1);

            if (openIndex > -1)
            {
                // An opening parenthesis at index 0 means the whole text is one parenthesized
                // group, as in "(a + b)"; any later index means a name is called.
                if (openIndex != 0)
                {
                    string methodPart = expression.Substring(0, openIndex);

                    // Any "Convert.To" occurrence in the part before the parenthesis, such as
                    // "Convert.ToInt32(x)", is classed as a conversion without a member lookup.
                    if (Copyright_LorriVik_g911.Copyright_LorriVik_g921(methodPart, "Convert.To") > -1)
                    {
                        isConversion = true;
                    }
                    else if (IsConstructorCall(expression))
                    {
                        // A constructor call is reported through the same isConversion flag as a
                        // Convert.To call; callers cannot tell the two apart from these outputs.
                        isConversion = true;
                    }
                    else
                    {
                        // The whole call is looked up as a known member first; only when that
                        // fails is the getter prefix stripped from the last called name ("getCount()"
                        // is the property Count) and the lookup repeated.
                        isKnownType = IsKnownMember(expression, out isArrayType);

                        if (!isKnownType)
                        {
                            // methodName is taken from methodPart by the helper; the prefix tests
                            // below work on it, and the Replace calls put the stripped name back
                            // into the full expression.
                            string methodName = Copyright_LorriVik_g2486._g2492(methodPart, -1);

                            // The "get_" test must come before the plain "get" test: "get_Count"
                            // also starts with "get", and stripping only three characters would
                            // leave "_Count".
                            if (Copyright_LorriVik_g911._g917(methodName, "get" + '_'))
                            {
                                // "get_Count()": the prefix is 4 characters, so strippedName is
                                // "Count" and the lookup is repeated with "Count()".
                                string strippedName = methodName.Substring(("get" + '_').Length);

                                isKnownType = IsKnownMember(expression.Replace(methodName, strippedName), out isArrayType);
                            }
                            else if (Copyright_LorriVik_g911._g917(methodName, "get"))
                            {
                                // "getCount()": three characters are dropped, giving "Count" and
                                // the lookup "Count()". Replace swaps every occurrence of
                                // methodName in the expression, not only the last.
                                string strippedName = methodName.Substring("get".Length);

                                isKnownType = IsKnownMember(expression.Replace(methodName, strippedName), out isArrayType);
                            }
                        }
                    }
                }
                else
                {
                    // Reached only when the matching '(' is at index 0; no member lookup is tried
                    // for such text.
                    isParenthesized = true;
                }
            }
        }
    }

    /// <summary>
    /// Rewrites calls to methods of the current type in line. Each non-constructor method whose
    /// name the helper search finds is given the line in turn, so several methods can change it in
    /// one pass.
    /// </summary>
    public void ConvertMethodCalls(
        ref string line, StringBuilder builder, string indentation, List<string> extraLines, int lineNumber, ref int insertIndex,
        bool isDeclaration, Dictionary<string, int> counters, out bool finished, ref bool changed, bool isStatement, Command1__Converter.ConversionState state
    ) {
        finished = false;

        // An empty table means nothing was registered, so the line is left as is.
        if (MethodsByType.Count == 0) return;
            
        List<MethodSymbol> currentTypeMethods;

        // Only the current type's own list is read; outer types are handled by
        // ConvertOuterTypeMethodCalls and other types by ConvertQualifiedMethodCalls.
        if (MethodsByType.TryGetValue(Copyright_LorriVik_g4811._g4600._g2942(), out currentTypeMethods))
        {
            foreach (MethodSymbol method in currentTypeMethods)
            {
                // Constructors are skipped; ConvertConstructorCalls handles this(...), super(...)
                // and new. The search result -1 is treated as the name being absent from the line.
                if (!method.IsConstructor && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, method.Name, 0, false) != -1)
                {
                    method.ConvertClassCalls(ref line, builder, indentation, extraLines, lineNumber, ref insertIndex, isDeclaration, counters, out finished, ref changed, isStatement, state);

                    // Once a method sets finished, the remaining methods never see the line.
                    if (finished) return;
                }
            }
        }
    }

    /// <summary>
    /// For a nested type, rewrites calls to methods of the type that directly encloses it; each
    /// method of that outer type gets the line, together with the outer type's name.
    /// </summary>
    public void ConvertOuterTypeMethodCalls(
        ref string line, StringBuilder builder, string indentation, List<string> extraLines, int lineNumber, ref int insertIndex,
        bool isDeclaration, Dictionary<string, int> counters, out bool finished, ref bool changed, bool isStatement, Command1__Converter.ConversionState state
    ) {
        finished = false;

        if (MethodsByType.Count == 0) return;
            
        string currentTypeName = Copyright_LorriVik_g4811._g4600._g2942();

        // Both the current type name and the other static member must contain a dot; otherwise
        // there is no enclosing type to search.
        if (currentTypeName.IndexOf('.') > -1 && Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g2951.IndexOf('.') > -1)
        {
            int lastDotIndex = currentTypeName.LastIndexOf('.');

            // Only the last segment is dropped: "A.B.C" gives "A.B", so methods of types further
            // out are not searched here.
            string outerTypeName = currentTypeName.Substring(0, lastDotIndex);

            List<MethodSymbol> outerTypeMethods;

            if (MethodsByType.TryGetValue(outerTypeName, out outerTypeMethods))
            {
                foreach (MethodSymbol method in outerTypeMethods)
                {
                    // Unlike ConvertMethodCalls, no name search runs first; every outer method is
                    // offered the line, including constructors.
                    method.ConvertCalls(ref line, builder, outerTypeName, indentation, extraLines, lineNumber, ref insertIndex, isDeclaration, counters, out finished, ref changed, isStatement, state);

                    if (finished) return;
                }
            }
        }
    }

    /// <summary>
    /// Runs up to three passes over one line: this(...) to another constructor of the current type,
    /// super(...) to a base constructor, then every new expression naming a type with recorded
    /// constructors.
    /// </summary>
    public void ConvertConstructorCalls(ref string line, StringBuilder builder, string indentation, List<string> extraLines, ref int insertIndex, bool isDeclaration, Dictionary<string, int> counters, out bool finished, ref bool changed, bool isStatement, Command1__Converter.ConversionState state)
    {
        finished = false;

        if (MethodsByType.Count == 0) return;
            
        // Without '(' there can be no this(...) call, so the lookup is skipped.
        if (line.IndexOf('(') > -1)
        {
            // handle this(...) calls to other constructors of the current type

            int thisIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "this(", 0, true);

            List<MethodSymbol> currentTypeMethods;

            // Both a this( match and a method list for the current type are needed; the first
            // constructor that converts the call ends the whole method, and the super and new
            // passes are skipped.
            if (thisIndex > -1 && MethodsByType.TryGetValue(Copyright_LorriVik_g4811._g4600._g2942(), out currentTypeMethods))
            {
                foreach (MethodSymbol method in currentTypeMethods)
                {
                    if (method.IsConstructor && method.ConvertThisCall(ref line, thisIndex, builder, indentation, extraLines, ref insertIndex, isDeclaration, counters, out finished, ref changed, isStatement, state))
                        return;
                }
            }
        }

        if (line.IndexOf('(') > -1)
        {
            // handle super(...) calls to constructors of the base type

            string baseTypeName = Copyright_LorriVik_g4811._g4600.BaseTypeName;
        
            // A type with no base type name skips the super pass; the new scan still runs.
            if (baseTypeName.Length > 0)
            {
                // superIndex is passed by ref below, so a converting constructor can move it.
                int superIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "super(", 0, true);

                List<MethodSymbol> baseConstructors;

                // Base constructors are looked up among the base type's methods in MethodsByType;
                // the first one that converts the call stops the search, and the 'new' scan below
                // still runs.
                if (superIndex > -1 && MethodsByType.TryGetValue(baseTypeName, out baseConstructors))
                {
                    foreach (MethodSymbol method in baseConstructors)
                    {
                        if (method.IsConstructor && method.ConvertSuperCall(ref line, ref superIndex, builder, baseTypeName, indentation, extraLines, ref insertIndex, isDeclaration, counters, out finished, ref changed, isStatement, state))
                            break;
                    }
                }
            }
        }

        // Starts at -1 so the first search begins at index 0; each next search starts one past the
        // previous match, so the loop always moves forward.
        int newIndex = -1;

        // scan for 'new' to find constructor calls of the known types

        while ((newIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "new", newIndex + 1, true)) > -1)
        {
            // The scan stops as soon as App._g62 is set, leaving any conversions already made in
            // line.
            if (App._g62) return;

            // The type name is read from just after the three letters of "new", so "new Foo(1)" is
            // read from the space before "Foo".
            int typeIndex = newIndex + 3;

            string typeName = Copyright_LorriVik_g2486.Copyright_LorriVik_g2496(line, typeIndex);

            if (typeName.Length > 0)
            {
                string simpleTypeName = null;

                // Every type key is tried until one of its constructors converts the call; after
                // that the scan moves on to the next "new".
                foreach (string typeKey in MethodsByType.Keys)
                {
                    bool? isMatchingType = null;

                    bool converted = false;

                    foreach (MethodSymbol method in MethodsByType[typeKey])
                    {
                        if (method.IsConstructor)
                        {
                            // Static constructors belong only to the type being converted; static
                            // ones of other types are never matched.
                            if (method.IsStatic && typeKey != Copyright_LorriVik_g4811._g4600._g2942()) continue;

                            // Computed once per new expression and reused for every type key and
                            // constructor.
                            if (simpleTypeName == null) simpleTypeName = _g3062._g3109(typeName);
            
                            if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(simpleTypeName, method.Name))
                            {
                                // Computed once per type key, only when a constructor's name
                                // matches, and then reused for the other constructors of that
                                // type.
                                if (isMatchingType == null)
                                    isMatchingType = OverloadResolver.IsMatchingType(typeName, typeKey);
            
                                // Both the type check and the constructor's own conversion must
                                // succeed; a failed conversion lets the next constructor of the
                                // same type try.
                                if (isMatchingType.Value && method.ConvertQualifiedCall(ref line, simpleTypeName, typeIndex, builder, indentation, extraLines, ref insertIndex, isDeclaration, counters, out finished, ref changed, isStatement, state))
                                {
                                    if (finished) return;

                                    converted = true;

                                    break;
                                }
                            }
                        }
                    }

                    // A converted call ends the search over type keys for this "new" only; the
                    // while loop keeps looking for further "new" in the line.
                    if (converted) break;
                }
            }
        }
    }

    /// <summary>
    /// Rewrites calls written as "Something.Name" where Name is a method recorded by name, except
    /// methods of the current type. The scan walks every dot in line from left to right.
    /// </summary>
    public void ConvertQualifiedMethodCalls(ref string line, StringBuilder builder, string indentation, List<string> extraLines, ref int insertIndex, bool isDeclaration, Dictionary<string, int> counters, out bool finished, ref bool changed, bool isStatement, Command1__Converter.ConversionState state)
    {
        finished = false;

        if (MethodsByName.Count == 0) return;
            
        int dotIndex = -1;

        // scan for qualified names where the part after the dot is a known method or constructor

        while ((dotIndex = Copyright_LorriVik_g3781._g3835(line, '.', dotIndex + 1)) > -1)
        {
            if (App._g62) return;

            // The candidate name starts right after the dot, so "obj.Run()" tests "Run".
            int nameIndex = dotIndex + 1;

            string memberName = Copyright_LorriVik_g2486._g2495(line, nameIndex);

            if (memberName.Length > 0)
            {
                List<MethodSymbol> namedMethods;

                // Only public-facing methods are in MethodsByName; constructors and private
                // methods are never added there, so they are never matched here.
                if (MethodsByName.TryGetValue(memberName, out namedMethods))
                {
                    foreach (MethodSymbol method in namedMethods)
                    {
                        // Methods declared by the current type are skipped; ConvertMethodCalls
                        // handles those from the type's own list.
                        if (method.DeclaringTypeName == Copyright_LorriVik_g4811._g4600._g2942())
                            continue;

                        if (method.ConvertGlobalCall(ref line, ref nameIndex, builder, indentation, extraLines, ref insertIndex, isDeclaration, counters, out finished, ref changed, isStatement, state))
                        {
                            if (finished) return;

                            // nameIndex comes back by ref from the conversion; moving dotIndex
                            // there makes the next search start after the rewritten text rather
                            // than rescanning it.
                            dotIndex = nameIndex;

                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The rewrite itself lives in TypeNameHelper; this table only supplies the extension methods
    /// recorded by AddMethod.
    /// </summary>
    public void ConvertExtensionMethodCalls(ref string line, bool isStatement)
    {
        TypeNameHelper.ConvertExtensionMethodCalls(ref line, isStatement, extensionMethods);
    }

    /// <summary>
    /// Records a local variable and returns its symbol, or null when name is empty. A second
    /// declaration with the same name replaces the earlier entry, so later lookups find the newer
    /// type and line number.
    /// </summary>
    public VariableSymbol AddLocalVariable(string name, int lineNumber, string arraySuffix, string genericArguments, 
                        bool isArray, string typeName, bool isConstant, bool isStatic, VariableKind kind)
    {
        // An empty name records nothing; callers must handle the null result.
        if (name.Length == 0) return null;

        NameChangeKind changeKind = NameChangeKind.None;

        string javaName = Options.NameMapping.MapLocalName(name, "", changeKind != NameChangeKind.None);
        
        if (changeKind != NameChangeKind.None)
            OnNameChanged(name, changeKind);

        VariableSymbol variable = new VariableSymbol(name, false, "", "", false, typeName, arraySuffix, genericArguments, isStatic, isArray, false, false, isConstant, false, javaName, 
                                    changeKind, kind, lineNumber);
        
        // The old entry is removed before the new one is added, so LocalVariables does not end
        // with two entries for this name.
        if (IsVariableDeclared(name))
            RemoveVariable(name);

        LocalVariables.Add(variable);

        return variable;
    }

    /// <summary>
    /// Records a field of the current type and returns its symbol, or null for an empty name. Every
    /// field goes into FieldsByType; only fields that are neither private nor protected also go
    /// into FieldsByName.
    /// </summary>
    public VariableSymbol AddField(string name, string fileName, string access, string arraySuffix, 
                        bool isStatic, string genericArguments, bool isProtected, string typeName, bool isReadOnly, bool isConvertible, bool isEvent, VariableKind kind)
    {
        if (name.Length == 0) return null;

        // Only the exact lowercase string "private" counts; any other access text leaves the field
        // non-private.
        bool isPrivate = access == "private";

        NameChangeKind changeKind = NameChangeKind.None;

        string javaName = Options.NameMapping.MapFieldName(name, "", changeKind != NameChangeKind.None);
        
        VariableSymbol field = new VariableSymbol(name, true, fileName, Copyright_LorriVik_g4811._g4600._g2942(), isPrivate, typeName, arraySuffix, genericArguments, isStatic, false, isEvent, isProtected, isReadOnly, isConvertible, javaName, 
                                    changeKind, kind, 0);

        string currentTypeName = Copyright_LorriVik_g4811._g4600._g2942();

        if (!FieldsByType.ContainsKey(currentTypeName))
            FieldsByType.Add(currentTypeName, new List<VariableSymbol>());

        FieldsByType[currentTypeName].Add(field);

        // Keeping private and protected fields out of FieldsByName means
        // ConvertQualifiedFieldReferences never matches them after a dot.
        if (!isPrivate && !isProtected)
        {
            if (FieldsByName.TryGetValue(name, out List<VariableSymbol> namedFields))
            {
                namedFields.Add(field);
            }
            else
            {
                FieldsByName.Add(name, new List<VariableSymbol>(){field});
            }
        }

        return field;
    }

    /// <summary>
    /// Records one member of an enum. The member is also added to the enum's TypeSymbol when
    /// GetTypeSymbol finds one, and is always added to both field dictionaries.
    /// </summary>
    public void AddEnumMember(string name, string fileName, string enumName)
    {
        if (name.Length == 0) return;
        
        TypeSymbol enumType = GetTypeSymbol(enumName, 0);

        // A missing enum type is not an error; the member is still recorded in the dictionaries
        // below.
        if (enumType != null) enumType.AddField(name, false, SymbolSource.UserCode, false);
        
        // The member is stored as a static, read-only field whose declaring type and value type
        // are both the enum, with no line number and an empty Java name.
        VariableSymbol member = new VariableSymbol(name, true, fileName, enumName, false, enumName, "", "", true, false, false, false, true, false, "", NameChangeKind.None, VariableKind.None, 0);

        if (FieldsByType.TryGetValue(enumName, out List<VariableSymbol> typeFields))
        {
            typeFields.Add(member);
        }
        else
        {
            FieldsByType.Add(enumName, new List<VariableSymbol>(){member});
        }

        // Enum members are listed by name with no access check, so qualified references such as
        // "Color.Red" are always searchable.
        if (FieldsByName.TryGetValue(name, out List<VariableSymbol> namedFields))
        {
            namedFields.Add(member);
        }
        else
        {
            FieldsByName.Add(name, new List<VariableSymbol>(){member});
        }
    }

    /// <summary>
    /// Records a method, constructor, operator or property declared in source under the type chosen
    /// by useGivenType. Extension methods also get a second entry, without their first parameter,
    /// in the extension list. Returns early, recording nothing, for an empty name, a flagged
    /// interface member or an unresolved return type.
    /// </summary>
    public void AddMethod(string methodKind, string name, string typeName, string declaration, bool isInterface, bool isShared, 
                                                            bool isOverride, bool isPrivate, bool isExtension, bool useGivenType, bool isAsync)
    {
        // An empty name records nothing.
        if (name.Length == 0) return;
        // An escaped name ("[Stop]") is the name itself; its uses lose the brackets when converted.
        if (name.StartsWith("[") && name.EndsWith("]")) name = name.Substring(1, name.Length - 2);
            
        bool isMustOverride = DeclarationParser.IsMustOverride(declaration);

        // A declaration flagged by IsMustOverride inside an interface is not recorded at all.
        if (isInterface && isMustOverride) return;

        // Only the exact kind "New" marks a constructor; it keeps the method out of MethodsByName
        // below.
        bool isConstructor = methodKind == "New";

        bool isOperator = !isConstructor && methodKind == "Operator";

        bool isFunction = DeclarationParser.IsFunction(declaration);

        bool isProperty = DeclarationParser.IsProperty(declaration);

        bool hasParamArray = !isConstructor && !isMustOverride && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(declaration, "ParamArray", 0, true) > -1;

        bool isNotIterator, isNotAsync;

        if (isFunction)
        {
            isNotIterator = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(declaration, "Iterator", 0, true) == -1;
            isNotAsync = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(declaration, "Async", 0, true) == -1;
        }
        else
        {
            isNotIterator = isNotAsync = false;
        }

        string returnType, arraySuffix = "", genericArguments = "";
                        
        if (isProperty || isFunction)
        {
            bool isUnresolved;

            returnType = DeclarationParser.GetReturnType(declaration, out isUnresolved);

            if (isUnresolved) return;

            // A function or property with no written return type is recorded as returning Object.
            if (returnType.Length == 0)
            {
                returnType = "Object";
            }
            else
            {
                // "List(Of T)()" gives "List", "(Of T)" and "()".
                _g3062.Copyright_LorriVik_g3101(returnType, out returnType, out genericArguments, out arraySuffix);
            }
        }
        else
        {
            returnType = "";
        }

        // These defaults hold when the declaration is empty, in which case ParameterParser is not
        // called and parameters stays null.
        bool hasOptional = false;
        int requiredCount = 0;
        int parameterCount = 0;
        List<ParameterSymbol> parameters = null;
        bool hasParamArrayParameter = false;

        if (declaration.Length > 0)
            ParameterParser.Parse(declaration, isFunction, out hasOptional, out requiredCount, out parameterCount, out parameters, out hasParamArrayParameter);

        NameChangeKind changeKind = NameChangeKind.None;

        string javaName = Options.NameMapping.MapMethodName(name, "", changeKind != NameChangeKind.None);

        string declaringType;

        if (useGivenType)
        {
            declaringType = typeName;
        }
        else if (typeName.Length > 0)
        {
            // A non-empty typeName without useGivenType is ignored in favour of the current type;
            // an empty one leaves the declaring type empty, although typeKey below still uses the
            // current type.
            declaringType = Copyright_LorriVik_g4811._g4600._g2942();
        }
        else
        {
            declaringType = "";
        }

        // A property without WriteOnly has a getter, one without ReadOnly a setter.
        bool hasGetter = isProperty && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(declaration, "WriteOnly", 0, false) == -1;
        // A property whose declaration holds neither keyword gets both a getter and a setter.
        bool hasSetter = isProperty && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(declaration, "ReadOnly", 0, false) == -1;
        bool isGeneric = DeclarationParser.GetGenericParameters(declaration).Length > 0;

        // A property with parameters is called through its accessor methods, with the arguments.
        MethodSymbol method = new MethodSymbol(name, declaringType, isPrivate ? "Private" : "Public", returnType, genericArguments, arraySuffix, false, isShared, isMustOverride, isProperty, isFunction, false, isInterface,
            false, false, hasGetter, hasSetter, isProperty && parameterCount > 0, parameterCount, requiredCount, parameters, hasParamArrayParameter, javaName, changeKind, false, false, false, isGeneric);

        // Only properties can be default properties; the keyword search here ignores case
        // differently from the ParamArray search above.
        method.IsDefaultProperty = isProperty && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(declaration, "Default", 0, false) > -1;
        // The duplicate check runs against every type's methods before this method is added
        // anywhere.
        DuplicateChecker.CheckMethod(method, MethodsByType);

        // The extension entry is built in addition to, not instead of, the normal entry added
        // below under typeKey.
        if (isExtension)
        {
            List<ParameterSymbol> remainingParameters = new List<ParameterSymbol>();

            remainingParameters.AddRange(parameters);

            // The first parameter becomes the receiver, so an extension method must have at least
            // one parameter; both counts below are lowered by one to match.
            remainingParameters.RemoveAt(0);

            // The extension entry always takes the current type as its declaring type, even when
            // useGivenType is set.
            MethodSymbol extensionMethod = new MethodSymbol(name, Copyright_LorriVik_g4811._g4600._g2942(), isPrivate ? "Private" : "Public",
                returnType, genericArguments, arraySuffix, false, isShared, false, isProperty, isFunction, false, false, false, false, hasGetter, hasSetter, 
                false, parameterCount - 1, requiredCount - 1, remainingParameters, hasParamArrayParameter, javaName, changeKind, false, false, false, isGeneric);

            // The removed first parameter's name, type and modifier are kept on the extension
            // entry through SetExtensionParameter.
            extensionMethod.SetExtensionParameter(parameters[0].Name, parameters[0].Type, parameters[0].Modifier);

            if (extensionMethods.TryGetValue(name, out List<MethodSymbol> namedExtensions))
            {
                namedExtensions.Add(extensionMethod);
            }
            else
            {
                extensionMethods.Add(name, new List<MethodSymbol>(){extensionMethod});
            }
        }

        // typeKey decides which list the method joins; it differs from declaringType only when
        // typeName is empty and useGivenType is false.
        string typeKey;

        if (useGivenType)
        {
            typeKey = typeName;
        }
        else
        {
            typeKey = Copyright_LorriVik_g4811._g4600._g2942();
        }
        
        if (!MethodsByType.ContainsKey(typeKey))
        {
            MethodsByType.Add(typeKey, new List<MethodSymbol>());
        }
        else
        {
            // A same-named method with a different need for arguments is marked before the new
            // method is added.
            RemoveDuplicate(MethodsByType[typeKey], method);
        }

        MethodsByType[typeKey].Add(method);
        
        // Constructors and private methods are kept out of MethodsByName, so
        // ConvertQualifiedMethodCalls never offers them a line.
        if (!isConstructor && !method.IsPrivate)
        {
            if (MethodsByName.TryGetValue(name, out List<MethodSymbol> namedMethods))
            {
                namedMethods.Add(method);
            }
            else
            {
                MethodsByName.Add(name, new List<MethodSymbol>(){method});
            }
        }
    }

    /// <summary>
    /// Rewrites uses of the current type's own fields; each field whose name the helper search
    /// finds in line gets the line in turn until one sets finished.
    /// </summary>
    public void ConvertFieldReferences(
        ref string line, string indentation, StringBuilder builder, List<string> extraLines, int lineNumber, ref int insertIndex,
        bool isDeclaration, out bool finished, Dictionary<string, int> counters, Command1__Converter.ConversionState state
    ) {
        finished = false;

        if (FieldsByType.Count == 0) return;
            
        if (FieldsByType.TryGetValue(Copyright_LorriVik_g4811._g4600._g2942(), out List<VariableSymbol> currentTypeFields))
        {
            foreach (VariableSymbol field in currentTypeFields)
            {
                // The quick search only picks candidate fields; the field's own conversion decides
                // which occurrences really change.
                if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, field.Name, 0, false) != -1)
                {
                    field.ConvertClassLevelIdentifierInstances(ref line, indentation, builder, extraLines, lineNumber, ref insertIndex, isDeclaration, out finished, counters, state);

                    if (finished) return;
                }
            }
        }
    }

    /// <summary>
    /// Handles a reference at position that needs an explicit "this." prefix. It works only when
    /// the current type has a field recorded under the name "this".
    /// </summary>
    public void ConvertThisReference(ref string line, int position, string indentation, StringBuilder builder, List<string> extraLines, 
                                                int lineNumber, ref int insertIndex, bool isDeclaration, Dictionary<string, int> counters, Command1__Converter.ConversionState state)
    {
        if (FieldsByType.Count == 0) return;
            
        if (FieldsByType.TryGetValue(Copyright_LorriVik_g4811._g4600._g2942(), out List<VariableSymbol> currentTypeFields))
        {
            foreach (VariableSymbol field in currentTypeFields)
            {
                if (field.Name == "this")
                {
                    // The prefix is inserted first so that the field's class-level conversion sees
                    // a qualified reference.
                    line = line.Insert(position, "this.");

                    field.ConvertClassLevelIdentifierInstances(ref line, indentation, builder, extraLines, lineNumber, ref insertIndex, isDeclaration, out bool finished, counters, state);

                    // When position has run past the end of the line, or the helper test for
                    // "this." at position fails, the line as converted is kept.
                    if (position >= line.Length || !Copyright_LorriVik_g3781._g3812(line, position, "this.", false, true, true))
                        break;

                    // Otherwise the temporary prefix is taken out again and the method returns;
                    // the finished flag from the conversion is not passed back.
                    line = line.Remove(position, "this.".Length);

                    return;
                }
            }
        }
    }

    /// <summary>
    /// Field counterpart of ConvertOuterTypeMethodCalls: for a nested type, every field of the
    /// directly enclosing type is offered the line, with that type's name.
    /// </summary>
    public void ConvertOuterTypeFieldReferences(
        ref string line, string indentation, StringBuilder builder, List<string> extraLines, int lineNumber, ref int insertIndex,
        bool isDeclaration, out bool finished, Dictionary<string, int> counters, Command1__Converter.ConversionState state
    ) {
        finished = false;

        if (FieldsByType.Count == 0) return;
            
        string currentTypeName = Copyright_LorriVik_g4811._g4600._g2942();

        // Same rule as for methods: both names must contain a dot. "Outer.Inner" yields "Outer".
        if (currentTypeName.IndexOf('.') > -1 && Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g2951.IndexOf('.') > -1)
        {
            int lastDotIndex = currentTypeName.LastIndexOf('.');

            string outerTypeName = currentTypeName.Substring(0, lastDotIndex);

            if (FieldsByType.TryGetValue(outerTypeName, out List<VariableSymbol> outerTypeFields))
            {
                foreach (VariableSymbol field in outerTypeFields)
                {
                    // No name search runs first here; each outer field decides for itself whether
                    // the line refers to it.
                    field.ConvertOtherClassInstances(ref line, outerTypeName, indentation, builder, extraLines, lineNumber, ref insertIndex, isDeclaration, out finished, counters, state);

                    if (finished) return;
                }
            }
        }
    }

    /// <summary>
    /// Rewrites uses of the local variables recorded by AddLocalVariable, in the order they were
    /// added.
    /// </summary>
    public void ConvertLocalVariableReferences(
        ref string line, string indentation, StringBuilder builder, List<string> extraLines, int lineNumber, ref int insertIndex,
        bool isDeclaration, out bool finished, Dictionary<string, int> counters, Command1__Converter.ConversionState state
    ) {
        finished = false;

        if (LocalVariables.Count == 0) return;
            
        // A variable found by the quick search converts its own occurrences; the first one that
        // sets finished stops the rest.
        foreach (VariableSymbol variable in LocalVariables)
        {
            if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, variable.Name, 0, false) != -1)
            {
                variable.ConvertLocalInstances(ref line, indentation, builder, extraLines, lineNumber, ref insertIndex, isDeclaration, out finished, counters, state);

                if (finished) return;
            }
        }
    }

    /// <summary>
    /// Rewrites "Something.Name" where Name is a field or enum member listed in FieldsByName,
    /// skipping fields of the current type, in the same dot-by-dot way as
    /// ConvertQualifiedMethodCalls.
    /// </summary>
    public void ConvertQualifiedFieldReferences(ref string line, string indentation, StringBuilder builder, List<string> extraLines, 
                                                ref int insertIndex, bool isDeclaration, out bool finished, Dictionary<string, int> counters, Command1__Converter.ConversionState state)
    {
        finished = false;

        if (FieldsByName.Count == 0) return;

        int dotIndex = -1;

        // scan for qualified names where the part after the dot is a known field

        while ((dotIndex = Copyright_LorriVik_g3781._g3835(line, '.', dotIndex + 1)) > -1)
        {
            if (App._g62) return;

            int nameIndex = dotIndex + 1;

            string memberName = Copyright_LorriVik_g2486._g2495(line, nameIndex);

            if (memberName.Length > 0)
            {
                if (FieldsByName.TryGetValue(memberName, out List<VariableSymbol> namedFields))
                {
                    foreach (VariableSymbol field in namedFields)
                    {
                        // Fields of the current type are left to ConvertFieldReferences.
                        if (field.DeclaringType == Copyright_LorriVik_g4811._g4600._g2942())
                            continue;

                        if (field.ConvertMemberInfo(ref line, ref nameIndex, indentation, builder, extraLines, ref insertIndex, isDeclaration, out finished, counters, state))
                        {
                            if (finished) return;

                            // Resuming at the returned nameIndex skips the text just rewritten.
                            dotIndex = nameIndex;

                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Records a method read from an assembly member under the current type. A failure anywhere in
    /// the method leaves whatever was added before the failure in place and returns normally.
    /// </summary>
    public void AddAssemblyMethod(AssemblyMember member, string fileName, bool isConvertible)
    {
        try
        {
            string returnType, arraySuffix, genericArguments;

            if (member.IsFunction)
            {
                member.GetReturnType(out returnType, out arraySuffix, out genericArguments, out bool isUnsupported);
                if (isUnsupported) isConvertible = false;
            }
            else
            {
                returnType = arraySuffix = genericArguments = "";
            }

            List<ParameterSymbol> parameters;
            // A member with no parameter list gives a null list, as AddMethod does for an empty
            // declaration.
            if (member.Parameters == null)
                parameters = null;
            else
            {
                parameters = new List<ParameterSymbol>();
                foreach (ParameterSymbol parameter in member.Parameters)
                {
                    // The new list holds the objects returned by Copy, each detached, not the
                    // member's own parameters.
                    ParameterSymbol copy = parameter.Copy;
                    parameters.Add(copy);
                    copy.Detach();
                }
            }

            // The symbol is built with the current type, then its declaring type is replaced with
            // the member's own on the next line.
            MethodSymbol method = new MethodSymbol(member.Name, Copyright_LorriVik_g4811._g4600._g2942(), member.IsProtected ? "Protected" : "Public",
                returnType, genericArguments, arraySuffix, !isConvertible, member.IsStatic, false, false, member.IsFunction, false, false, false, false, false, false, false, 
                member.ParameterCount, member.RequiredParameterCount, parameters, false, "", NameChangeKind.None, false, true, false, member.IsGeneric);
                            
            // Qualified lookups compare DeclaringTypeName with the current type, so this value
            // decides whether ConvertQualifiedMethodCalls skips the method.
            method.SetDeclaringType(member.DeclaringType);

            string currentTypeName = Copyright_LorriVik_g4811._g4600._g2942();

            if (!MethodsByType.ContainsKey(currentTypeName))
            {
                MethodsByType.Add(currentTypeName, new List<MethodSymbol>());
            }
            else
            {
                RemoveDuplicate(MethodsByType[currentTypeName], method);
            }

            MethodsByType[currentTypeName].Add(method);
            
            // Unlike AddMethod, assembly members are listed by name unless IsPrivate is set, with
            // no separate constructor test.
            if (!method.IsPrivate)
            {
                if (MethodsByName.TryGetValue(member.Name, out List<MethodSymbol> namedMethods))
                {
                    namedMethods.Add(method);
                }
                else
                {
                    MethodsByName.Add(member.Name, new List<MethodSymbol>(){method});
                }
            }

            // Static members are also registered on the current TypeSymbol, when there is one,
            // with their counts and an array flag.
            if (member.IsStatic)
            {
                TypeSymbol currentType = CurrentTypeSymbol;

                if (currentType != null)
                {
                    currentType.AddMethod(member.Name, member.IsFunction, member.RequiredParameterCount, member.ParameterCount, member.IsFunction && member.ArraySuffix.Length > 0, 
                                SymbolSource.CustomAssemblyCode, false, member.IsGeneric);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Records an assembly property as a MethodSymbol marked as a property, with no parameters,
    /// readable and writable as the member reports.
    /// </summary>
    public void AddAssemblyProperty(AssemblyMember member, string fileName, bool isConvertible)
    {
        try
        {
            member.GetReturnType(out string returnType, out string arraySuffix, out string genericArguments, out bool isUnsupported);
            if (isUnsupported) isConvertible = false;
            
            // An unsupported return type turns isConvertible off, and the symbol receives its
            // negation.
            MethodSymbol property = new MethodSymbol(member.Name, Copyright_LorriVik_g4811._g4600._g2942(), member.IsProtected ? "Protected" : "Public", returnType, genericArguments, arraySuffix, !isConvertible,
                member.IsStatic, false, true, false, false, false, false, false, member.CanRead, member.CanWrite, false, 0, 0, null,
                false, "", NameChangeKind.None, false, true, false, false);
                            
            property.SetDeclaringType(member.DeclaringType);

            string currentTypeName = Copyright_LorriVik_g4811._g4600._g2942();
        
            // A property is appended without a duplicate check, so the same name can appear more
            // than once in the type's list.
            if (!MethodsByType.ContainsKey(currentTypeName))
            {
                MethodsByType.Add(currentTypeName, new List<MethodSymbol>());
            }

            MethodsByType[currentTypeName].Add(property);
            
            if (!property.IsPrivate)
            {
                if (MethodsByName.TryGetValue(member.Name, out List<MethodSymbol> namedMethods))
                {
                    namedMethods.Add(property);
                }
                else
                {
                    MethodsByName.Add(member.Name, new List<MethodSymbol>(){property});
                }
            }

            // A static property with an array suffix is registered on the current TypeSymbol as an
            // array property.
            if (member.IsStatic)
            {
                TypeSymbol currentType = CurrentTypeSymbol;

                if (currentType != null)
                {
                    currentType.AddProperty(member.Name, member.ArraySuffix.Length > 0, SymbolSource.CustomAssemblyCode, false);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Records an assembly field under the current type with a mapped Java name; like the other
    /// assembly methods, any exception ends it quietly.
    /// </summary>
    public void AddAssemblyField(AssemblyMember member, string fileName, bool isConvertible)
    {
        try
        {
            member.GetReturnType(out string returnType, out string arraySuffix, out string genericArguments, out bool isUnsupported);
            if (isUnsupported) isConvertible = false;
            
            // The symbol is created as non-private, with isConvertible already cleared when the
            // return type is unsupported.
            VariableSymbol field = new VariableSymbol(member.Name, true, fileName, Copyright_LorriVik_g4811._g4600._g2942(), false, returnType, arraySuffix, genericArguments, member.IsStatic, false, false, member.IsProtected, false, isConvertible,
                                Options.NameMapping.MapFieldName(member.Name, "", false), NameChangeKind.None, VariableKind.None, 0);
                            
            field.SetDeclaringType(member.DeclaringType);

            string currentTypeName = Copyright_LorriVik_g4811._g4600._g2942();
        
            if (FieldsByType.TryGetValue(currentTypeName, out List<VariableSymbol> typeFields))
            {
                typeFields.Add(field);
            }
            else
            {
                FieldsByType.Add(currentTypeName, new List<VariableSymbol>(){field});
            }

            // Fields that are not private are also listed by name for qualified references.
            if (!field.IsPrivate)
            {
                if (FieldsByName.TryGetValue(member.Name, out List<VariableSymbol> namedFields))
                {
                    namedFields.Add(field);
                }
                else
                {
                    FieldsByName.Add(member.Name, new List<VariableSymbol>(){field});
                }
            }

            if (member.IsStatic)
            {
                TypeSymbol currentType = CurrentTypeSymbol;

                if (currentType != null)
                {
                    currentType.AddField(member.Name, member.ArraySuffix.Length > 0, SymbolSource.CustomAssemblyCode, false);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Passes a parsed declaration to RegisterMethod in the base class, filed under the current
    /// type, with every flag false.
    /// </summary>
    public void AddDeclaration(DeclarationInfo declaration, string fileName)
    {
        RegisterMethod(declaration.Name, fileName, Copyright_LorriVik_g4811._g4600._g2942(), 
                declaration.Parameters, declaration.ReturnType, false, false, false, false, false);
    }

    /// <summary>
    /// True when name passes the identifier check and matches a field of the current type that is
    /// shared or private; other fields never count.
    /// </summary>
    public bool IsSharedField(string name)
    {
        if (FieldsByType.Count > 0 && Copyright_LorriVik_g2486.Copyright_LorriVik_g2491(name))
        {
            string currentTypeName = Copyright_LorriVik_g4811._g4600._g2942();
        
            if (FieldsByType.ContainsKey(currentTypeName))
            {
                List<VariableSymbol> typeFields = FieldsByType[currentTypeName];

                for (int index=0; index < typeFields.Count; index++)
                {
                    // Both shared and private fields qualify; a public instance field with this
                    // name still returns false.
                    if (typeFields[index].IsShared || typeFields[index].IsPrivate)
                    {
                        if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(typeFields[index].Name, name))
                            return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// The current type's field list or null. The list returned is the one stored in FieldsByType,
    /// so changes to it change the table.
    /// </summary>
    public List<VariableSymbol> CurrentTypeFields
    {
        get
        {
            if (FieldsByType.Count > 0)
            {
                string currentTypeName = Copyright_LorriVik_g4811._g4600._g2942();
        
                if (FieldsByType.ContainsKey(currentTypeName))
                {
                    return FieldsByType[currentTypeName];
                }
            }

            return null;
        }
    }

    public void OnNameChanged(string name, NameChangeKind kind)
    {
    }

    /// <summary>
    /// Finds the type by name and type parameter count; when none is found the result is null and
    /// isComplete is false.
    /// </summary>
    public List<MemberInfoItem> GetTypeMembers(string typeName, int typeParameterCount, out bool isComplete)
    {
        TypeSymbol type = FindTypeSymbol(typeName, typeParameterCount);

        if (type != null) return type.GetMembers(out isComplete);

        isComplete = false;

        return null;
    }

    /// <summary>
    /// False when no variable of that name is found; otherwise the variable's own static flag.
    /// </summary>
    public bool IsStaticVariable(string name)
    {
        VariableSymbol variable = FindVariable(name);

        return variable != null && variable.IsStatic;
    }

    /// <summary>
    /// Records a delegate from its source declaration. The generic part becomes Java angle
    /// brackets, the header is converted to Java, the delegate's name in it becomes "invoke", and a
    /// list of argument names is built for calls. Nothing is recorded if the header conversion
    /// reports an error.
    /// </summary>
    public void AddDelegate(
        string declaration, string name, string fileName, bool isFunction, int startLine, int endLine, List<ParameterSymbol> parameters
    ) {
        int keywordIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(declaration, "Delegate", 0, true);
        
        // The signature is the text after the Delegate keyword, trimmed.
        string signature = declaration.Substring(keywordIndex + "Delegate".Length).Trim();
        
        string declarationText, genericPart = DeclarationParser.GetGenericParameters(declaration);
        
        // With a generic part, it is removed from the signature, and "(Of T)" becomes "<T)" and
        // then "<T>"; every ')' in it becomes '>'.
        if (genericPart.Length > 0)
        {
            declarationText = signature.Replace(genericPart, "");
            // Only the opening "(Of " is replaced here; the closing parenthesis is handled by the
            // next line.
            genericPart = Copyright_LorriVik_g3781._g3829(genericPart, "(Of ", "<", true, false, false);
            genericPart = genericPart.Replace(')', '>');
        }
        else
        {
            declarationText = signature;
        }

        string javaGenericParameters;
        
        if (genericPart.Length > 0)
        {
            // The In and Out markers are removed for the Java form: "<In T, Out TResult>" becomes
            // "<T, TResult>". genericPart keeps them and is what the type parameter count is taken
            // from.
            javaGenericParameters = genericPart;
            javaGenericParameters = Copyright_LorriVik_g3781._g3829(javaGenericParameters, "<In ", "<", false, false, false);
            javaGenericParameters = Copyright_LorriVik_g3781._g3829(javaGenericParameters, "< In ", "<", false, false, false);
            javaGenericParameters = Copyright_LorriVik_g3781._g3829(javaGenericParameters, ", In ", ", ", false, false, false);
            javaGenericParameters = Copyright_LorriVik_g3781._g3829(javaGenericParameters, ",In ", ", ", false, false, false);
            javaGenericParameters = Copyright_LorriVik_g3781._g3829(javaGenericParameters, "<Out ", "<", false, false, false);
            javaGenericParameters = Copyright_LorriVik_g3781._g3829(javaGenericParameters, "< Out ", "<", false, false, false);
            javaGenericParameters = Copyright_LorriVik_g3781._g3829(javaGenericParameters, ", Out ", ", ", false, false, false);
            javaGenericParameters = Copyright_LorriVik_g3781._g3829(javaGenericParameters, ",Out ", ", ", false, false, false);
        }
        else
        {
            javaGenericParameters = "";
        }

        MethodDeclaration converter = new MethodDeclaration();

        // The header is prepared and then converted in place; extraLines collects lines the
        // conversion adds, and they are not used further here.
        converter._g3680(ref declarationText, false);

        List<string> extraLines = new List<string>();

        converter.ConvertHeader("", ref declarationText, true, false, false, false, extraLines, null, -1, true, out bool errorOccurred);

        // The delegate's name in the converted header is replaced by "invoke" before the error
        // check, so the stored Invocation never uses the source name.
        declarationText = Copyright_LorriVik_g3781._g3830(declarationText, name, "invoke", false, true);
        
        // A failed conversion records nothing, so later lookups do not find the delegate.
        if (errorOccurred) return;
        
        // Without a generic part the delegate has zero type parameters, which FindDelegate matches
        // against the requested count.
        int typeParameterCount = genericPart.Length > 0 ? _g2458._g2467(genericPart) : 0;
        
        string argumentNames = "";

        // The parameter list is read from the first '(' in the converted header.
        int openIndex = declarationText.IndexOf('(');

        string parameterList = _g373._g378(declarationText, openIndex);

        if (parameterList.Length > 0)
        {
            // Each comma-separated part gives one name; names are joined with ", ", so a header
            // with two parameters yields "a, b" and an empty list yields "".
            string[] parameterParts = Copyright_LorriVik_g3781._g3832(parameterList, ',', false);

            for (int index=0; index < parameterParts.Length; index++)
            {
                if (index > 0) argumentNames += ", ";

                argumentNames += Copyright_LorriVik_g2486._g2492(parameterParts[index].Trim(), -1);
            }
        }

        string currentTypeName = Copyright_LorriVik_g4811._g4600._g2942();

        string fullName;

        // A delegate declared in a type is named "Type.Name"; one declared outside any type keeps
        // its plain name.
        if (currentTypeName.Length > 0)
        {
            fullName = currentTypeName + '.' + name;
        }
        else
        {
            fullName = name;
        }

        // Parameters and arguments are stored wrapped in parentheses, and any trailing ';' is cut
        // from the header.
        DelegateSymbol delegateSymbol = new DelegateSymbol(fullName, typeParameterCount, isFunction, javaGenericParameters, "("+parameterList+")", "("+argumentNames+")", declarationText.TrimEnd(new char[]{';'}), 
                                    startLine, endLine, parameters);
        
        // Delegates are filed by the plain name even though FullName includes the type, so
        // same-named delegates of different types share one list.
        if (delegates.TryGetValue(name, out List<DelegateSymbol> namedDelegates))
        {
            namedDelegates.Add(delegateSymbol);
        }
        else
        {
            delegates.Add(name, new List<DelegateSymbol>());
            delegates[name].Add(delegateSymbol);
        }
    }

    /// <summary>
    /// Finds the delegate best matching name and type argument count; null when none fits.
    /// </summary>
    public DelegateSymbol FindDelegate(string name, int typeArgumentCount)
    {
        // The key is reduced from name by _g3062._g3109; the full name is still passed to
        // OverloadResolver to choose among the entries under that key.
        string simpleName = _g3062._g3109(name);

        if (delegates.TryGetValue(simpleName, out List<DelegateSymbol> namedDelegates))
        {
            // A null match, for example when no entry has the requested type argument count, falls
            // through to the null result.
            DelegateSymbol match = OverloadResolver.FindBestMatch(name, typeArgumentCount, namedDelegates);

            if (match != null)
                return match;
        }

        return null;
    }

    /// <summary>
    /// Same test as the three-argument form, discarding the full name.
    /// </summary>
    public bool IsDelegate(string name, int typeArgumentCount)
    {
        return IsDelegate(name, typeArgumentCount, out string fullName);
    }

    /// <summary>
    /// fullName is the stored "Type.Name" form on success and "" on failure.
    /// </summary>
    public bool IsDelegate(string name, int typeArgumentCount, out string fullName)
    {
        DelegateSymbol delegateSymbol = FindDelegate(name, typeArgumentCount);
        
        if (delegateSymbol != null)
        {
            fullName = delegateSymbol.FullName;
            return true;
        }

        fullName = "";
        return false;
    }

    /// <summary>
    /// Same lookup as FindDelegate.
    /// </summary>
    public DelegateSymbol GetDelegate(string name, int typeArgumentCount)
    {
        return FindDelegate(name, typeArgumentCount);
    }

    /// <summary>
    /// Returns the stored pieces of the best matching delegate for building its Java form.
    /// </summary>
    public bool TryGetDelegateInfo(string name, int typeArgumentCount, out string genericParameters, out bool isFunction, out string parameters, out string invocation, out string arguments)
    {
        DelegateSymbol delegateSymbol = FindDelegate(name, typeArgumentCount);
        
        if (delegateSymbol != null)
        {
            genericParameters = delegateSymbol.GenericParameters;
            isFunction = delegateSymbol.IsFunction;
            parameters = delegateSymbol.Parameters;
            invocation = delegateSymbol.Invocation;
            arguments = delegateSymbol.Arguments;
            return true;
        }

        // On a miss every string output is "" and isFunction is false, so callers can test the
        // return value alone.
        genericParameters = "";
        isFunction = false;
        parameters = "";
        invocation = "";
        arguments = "";
        return false;
    }
}
