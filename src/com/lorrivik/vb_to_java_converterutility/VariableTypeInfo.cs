/*
 * Describes the Java-side type of a VB variable and rewrites member accesses on variables of that
 * type. The constructor works out the Java name from the VB name, the type arguments and the array
 * rank. It classifies the type into flags: primitive, numeric, nullable, enum, struct, delegate,
 * several collection and library kinds, and interfaces inherited through base types. It also
 * builds nested VariableTypeInfo instances for array elements, generic collection elements and
 * indexer return types. ConvertMemberAccess then takes a span of a line that names the variable
 * and steps through successive index accesses with GetElementType. At each step it hands the span
 * to the conversion helper chosen by the current type's flags. The static resolvingIndexer flag is
 * shared by every instance and stops construction from recursing through an indexer that returns
 * its own type.
 */
using System;
using System.Collections.Generic;

namespace com.lorrivik.vb_to_java_converterutility
{
    sealed class VariableTypeInfo : TypeInfoBase
    {
        /// <summary>
        /// Built as the last step of the constructor from the Java name, type arguments and rank;
        /// ConvertMemberAccess runs it first on every element step, before any flag-specific
        /// conversion.
        /// </summary>
        private readonly TypeMemberConverter typeConverter;
        private readonly bool isDelegateType;
        /// <summary>
        /// Set only for a plain (non-generic, non-constructed) name found in the user registry;
        /// genericDelegateInfo comes from the common map instead, and the constructor fills at most
        /// one of the two.
        /// </summary>
        private readonly DelegateSymbol delegateInfo;
        private readonly DelegateSymbol genericDelegateInfo;
        /// <summary>
        /// Mappings for this VB name, its arguments and base type; in ConvertMemberAccess a
        /// successful match ends conversion before any delegate or type-specific handling.
        /// </summary>
        private readonly List<MemberMapping> memberMappings;
        private readonly bool isPrimitive;
        /// <summary>
        /// True for numeric, char, boolean, float, double and decimal types; such types get a
        /// defaultValue and are excluded from extension-call conversion.
        /// </summary>
        private readonly bool isSimpleValue;
        private readonly bool isInterface;
        private readonly List<ExtensionSource> extensionSources;
        /// <summary>
        /// Set only for System.Nullable; the three fields below describe the wrapped type and are
        /// passed together to ConvertNullableMembers.
        /// </summary>
        private readonly bool isNullable;
        /// <summary>
        /// True when the inner type is numeric, decimal, BigInteger or another primitive; Date,
        /// UUID and struct inner types leave it false.
        /// </summary>
        private readonly bool nullableUnboxes;
        private readonly bool nullableIsStruct;
        /// <summary>
        /// Boxed name of the inner type taken before the type arguments are unboxed, so it reflects
        /// the argument as first converted.
        /// </summary>
        private readonly string nullableBoxedTypeName;
        private readonly bool isClassType;
        private readonly bool isFieldType;
        private readonly bool isConstructorType;
        private readonly bool isString;
        private readonly bool isObject;
        private readonly bool isChar;
        private readonly bool isBoolean;
        private readonly bool isStringBuilder;
        private readonly bool isThread;
        private readonly bool isDate;
        private readonly bool isNumeric;
        /// <summary>
        /// True only when TypeMapper supplied a conversion for the numeric type;
        /// ConvertMemberAccess applies numericConversion only under this flag.
        /// </summary>
        private readonly bool hasNumericConversion;
        private readonly NumericConversion numericConversion;
        private readonly bool isUuid;
        private readonly bool isCountDownLatch;
        /// <summary>
        /// Set for a VB collection named without type arguments; it gets HasIndexer but no Indexers
        /// list, and is converted through ConvertVbCollection instead.
        /// </summary>
        private readonly bool isVbCollection;
        /// <summary>
        /// Arrays, types with an indexer and strings; cached at the end of the constructor for
        /// IsIndexable and TakesArguments.
        /// </summary>
        private readonly bool isIndexable;
        /// <summary>
        /// The flags from here on are not readonly because SetInterfaceFlag, an ordinary method,
        /// assigns them, and a readonly field may be assigned only inside the constructor.
        /// </summary>
        private bool isHashtable;
        private bool isHashMap;
        private bool isMap;
        private bool isConcurrentHashMap;
        private bool isTreeMap;
        /// <summary>
        /// Set from outside through SetStreamSource and read only when converting an input-stream
        /// kind; it stays null if never set.
        /// </summary>
        private string streamSource;
        /// <summary>
        /// Assigned in SetInterfaceFlag's default branch; each call that reaches that branch
        /// replaces it, so the value left is from the last name that got there.
        /// </summary>
        private List<OperatorOverload> operatorOverloads;
        private bool isList;
        private bool isIterable;
        private bool isHashSet;
        private bool isMapEntry;
        private bool isLinkedList;
        private bool isRandom;
        private bool isStack;
        private bool isTreeSet;
        private bool isCollection;
        private bool isSet;
        private bool isAbstractList;
        private bool isException;
        private bool isBitSet;
        private bool isFile;
        private bool isComparator;
        private bool isComparable;
        private bool isCloseable;
        /// <summary>
        /// Same VB type with an empty rank, used once an array access supplies every index.
        /// </summary>
        private VariableTypeInfo arrayElementType;
        /// <summary>
        /// Element type of a generic collection, built from the inner type arguments in
        /// ResolveElementType.
        /// </summary>
        private VariableTypeInfo genericElementType;
        /// <summary>
        /// Type returned by the first indexer of a non-generic indexed type; it may itself have an
        /// indexerReturnType, which TryGetIndexerType reads when nested.
        /// </summary>
        private VariableTypeInfo indexerReturnType;
        public readonly int BaseTypeArity;
        /// <summary>
        /// When true, ConvertMemberAccess skips running the Indexers of an indexed type.
        /// </summary>
        public readonly bool IgnoreGenericIndex;
        public readonly bool IsStruct;
        public readonly bool IsDecimal;
        public readonly bool IsBigInteger;
        public readonly bool IsPredicate;
        public readonly bool IsIterator;
        /// <summary>
        /// Set only for a numeric type, or a nullable whose inner type is numeric; otherwise it
        /// keeps the enum's default value.
        /// </summary>
        public readonly BuiltInType NumericType;
        /// <summary>
        /// Static, so it is shared by all instances: it is true while an indexer whose return type
        /// is this same type is being resolved, and it makes the nested constructor skip indexer
        /// resolution.
        /// </summary>
        private static bool resolvingIndexer;
        /// <summary>
        /// These default to "" so that callers can test Length or IsNullOrEmpty without a null
        /// check when the constructor never assigns them.
        /// </summary>
        private readonly string valueMethodName = "";
        private readonly string boxedTypeName = "";
        private readonly string defaultValue = "";
        private readonly string nullableDefaultValue = "";
        public readonly string BaseTypeName = "";
        /// <summary>
        /// Non-None marks a stream or reader/writer object; the constructor then skips all flag
        /// classification, and ConvertMemberAccess picks stream conversions by this value.
        /// </summary>
        public readonly ObjectType ObjectKind = ObjectType.None;

        /// <summary>
        /// rank is the VB array rank text ("" for a non-array), typeArgs the VB type-argument text
        /// ("" for none), and objType selects a stream kind or None. Every string argument is read
        /// with .Length, so none may be null.
        /// </summary>
        public VariableTypeInfo(string type, string typeArgs, string rank, TypeUsage typeUsage, bool ignoreGenericIndex, ObjectType objType)
        {
            this.VbTypeName = type;
            this.VbTypeArguments = typeArgs;
            this.Usage = typeUsage;
            UserTypeInfo userType;
            LibraryTypeInfo libraryType;
            string genericTypeName, constructedTypeName;
            InterfaceReference baseType;
            string mappedTypeName, mappedTypeArguments;
            BuiltInType builtInType;
            bool isFloat, isDouble;
            // TypeArguments and Arity are set here only when type arguments are given; the Java
            // arguments come from converting the VB text, and Arity counts them.
            if (typeArgs.Length > 0)
            {
                string convertedArguments = this.VbTypeArguments;
                TypeArgumentConverter.Convert(ref convertedArguments);
                this.TypeArguments = convertedArguments;
                this.Arity = GenericArguments.Count(this.TypeArguments);
            }
            // Dimensions is derived from the normalized rank, and GetElementType compares the
            // number of indices found against it.
            if (rank.Length > 0)
            {
                this.IsArray = true;
                string normalizedRank = rank;
                TypeConversions.NormalizeRank(ref normalizedRank);
                this.ArrayRank = normalizedRank;
                this.Dimensions = Copyright_LorriVik_g3781._g3849(this.ArrayRank, '[');
            }
            // ResolveType fills the user or library type record and the generic and constructed
            // type names; those names are read with .Length below, so they must come back non-null
            // ("" when absent).
            ResolveType(ignoreGenericIndex, out userType, out libraryType, out genericTypeName, out constructedTypeName);
            baseType = null;
            // The base type comes from the user type when there is one; the library type's base is
            // used only when no user type was found.
            if (userType != null)
            {
                baseType = userType.BaseType;
                if (baseType != null)
                {
                    this.BaseTypeName = baseType.Name;
                    this.BaseTypeArity = baseType.Arity;
                }
            }
            else if (libraryType != null && libraryType.BaseType != null)
            {
                this.BaseTypeName = libraryType.BaseType.Name;
                this.BaseTypeArity = libraryType.BaseType.Arity;
            }
            this.IgnoreGenericIndex = ignoreGenericIndex;
            this.ObjectKind = objType;
            // The Java name is chosen in order: the generic type map (which may also replace
            // VbTypeArguments), then the Java name of a stream kind, then plain name conversion.
            if (GenericTypeMap.TryMap(this.VbTypeName, this.VbTypeArguments, out mappedTypeName, out mappedTypeArguments))
            {
                this.JavaTypeName = mappedTypeName;
                this.VbTypeArguments = mappedTypeArguments;
            }
            else if (objType != ObjectType.None)
            {
                this.JavaTypeName = StreamConversions.GetJavaTypeName(objType);
            }
            else
            {
                this.JavaTypeName = TypeNameConversion.ConvertTypeName(this.VbTypeName);
            }
            // The built-in kind parsed from the Java name drives the numeric and primitive tests
            // below; for a Nullable the inner kind is parsed separately.
            builtInType = BuiltInTypes.Parse(this.JavaTypeName);
            this.memberMappings = GetMemberMappings(this.VbTypeName, this.VbTypeArguments, baseType);
            this.valueMethodName = MemberConversions.GetValueMethodName(this.JavaTypeName);
            // These locals only feed the isSimpleValue test after classification; float and double
            // have no field of their own.
            isFloat = false;
            isDouble = false;
            // Classification runs only when there is no stream kind, so for a stream type every
            // flag in this block stays false.
            if (this.ObjectKind == ObjectType.None)
            {
                // The numeric test comes first, so a numeric type gets isNumeric, NumericType, its
                // numeric conversion and the primitive flag and boxed name; the primitive branch
                // below then handles only primitives that are not numeric.
                if (BuiltInTypes.IsNumeric(builtInType))
                {
                    this.isNumeric = true;
                    this.NumericType = builtInType;
                    this.hasNumericConversion = TypeMapper.TryGetNumericConversion(builtInType, out this.numericConversion);
                    this.isPrimitive = true;
                    this.boxedTypeName = TypeMapper.GetBoxedTypeName(this.JavaTypeName);
                }
                else if (BuiltInTypes.IsPrimitive(this.JavaTypeName))
                {
                    this.isPrimitive = true;
                    this.boxedTypeName = TypeMapper.GetBoxedTypeName(this.JavaTypeName);
                    if (builtInType == BuiltInType.Char)
                    {
                        this.isChar = true;
                    }
                    else if (builtInType == BuiltInType.Float)
                    {
                        isFloat = true;
                    }
                    else if (builtInType == BuiltInType.Double)
                    {
                        isDouble = true;
                    }
                    else if (builtInType == BuiltInType.Boolean)
                    {
                        this.isBoolean = true;
                    }
                }
                else if (builtInType == BuiltInType.Decimal)
                {
                    this.IsDecimal = true;
                }
                else if (libraryType != null && libraryType.Kind == TypeKind.EnumType)
                {
                    this.IsEnum = true;
                }
                else if (userType != null && userType.Kind == TypeKind.EnumType)
                {
                    this.IsEnum = true;
                }
                else if (userType != null && userType.Kind == TypeKind.InterfaceType)
                {
                    this.isInterface = true;
                }
                else
                {
                    // The tests below are an else-if chain, so the first match wins and a type
                    // gets at most one of these flags; only the final else goes on to interface
                    // flags.
                    string enumName;
                    // The enum table is consulted only for a name that is not a user type and has
                    // neither a generic nor a constructed name.
                    if (userType == null && genericTypeName.Length == 0 && constructedTypeName.Length == 0 && EnumTypes.TryGet(this.JavaTypeName, out enumName))
                    {
                        this.IsEnum = true;
                    }
                    else if (this.JavaTypeName == "java.util.Iterator" || Copyright_LorriVik_g911._g917(this.JavaTypeName, "java.util.Iterator<"))
                    {
                        this.IsIterator = true;
                    }
                    else if (this.JavaTypeName == "java.lang.Class")
                    {
                        this.isClassType = true;
                    }
                    else if (this.JavaTypeName == "java.lang.reflect.Field")
                    {
                        this.isFieldType = true;
                    }
                    else if (this.JavaTypeName == "java.lang.reflect.Constructor")
                    {
                        this.isConstructorType = true;
                    }
                    else if (this.JavaTypeName == "StringBuilder" || this.JavaTypeName == "java.lang.StringBuilder")
                    {
                        this.isStringBuilder = true;
                    }
                    else if (this.JavaTypeName == "java.math.BigInteger")
                    {
                        this.IsBigInteger = true;
                    }
                    else if (genericTypeName.Length > 0 && genericTypeName == "System.Nullable")
                    {
                        this.isNullable = true;
                        if (this.TypeArguments.Length > 0)
                        {
                            string innerTypeName = GenericArguments.Unwrap(this.TypeArguments);
                            this.nullableBoxedTypeName = TypeMapper.GetBoxedTypeName(innerTypeName);
                            string unboxedArguments = this.TypeArguments;
                            TypeMapper.UnboxArguments(ref unboxedArguments);
                            this.TypeArguments = unboxedArguments;
                            string primitiveName = GenericArguments.Unwrap(this.TypeArguments);
                            this.nullableDefaultValue = TypeMapper.GetDefaultValue(primitiveName);
                            // An inner type with no primitive default, such as a class, makes
                            // "null" the default of the nullable.
                            if (this.nullableDefaultValue.Length == 0)
                            {
                                this.nullableDefaultValue = "null";
                            }
                            // Numeric, decimal, BigInteger and other primitive inner types unbox;
                            // Date and UUID only set their own flag; a struct inner type sets
                            // nullableIsStruct.
                            BuiltInType innerType = BuiltInTypes.Parse(primitiveName);
                            this.isNumeric = BuiltInTypes.IsNumeric(innerType);
                            if (this.isNumeric)
                            {
                                this.NumericType = innerType;
                                this.nullableUnboxes = true;
                            }
                            else if (innerType == BuiltInType.Decimal)
                            {
                                this.IsDecimal = true;
                                this.nullableUnboxes = true;
                            }
                            else if (innerType == BuiltInType.Date)
                            {
                                this.isDate = true;
                            }
                            else if (innerTypeName == "java.math.BigInteger")
                            {
                                this.IsBigInteger = true;
                                this.nullableUnboxes = true;
                            }
                            else if (innerTypeName == "java.util.UUID")
                            {
                                this.isUuid = true;
                            }
                            else if (BuiltInTypes.IsPrimitive(innerTypeName))
                            {
                                this.nullableUnboxes = true;
                            }
                            else if (CommonTypeMap.Instance.IsStructType(innerTypeName))
                            {
                                this.nullableIsStruct = true;
                            }
                        }
                    }
                    else if (builtInType == BuiltInType.Object)
                    {
                        this.isObject = true;
                    }
                    else if (builtInType == BuiltInType.String)
                    {
                        this.isString = true;
                    }
                    else if (builtInType == BuiltInType.Date)
                    {
                        this.isDate = true;
                    }
                    else if (this.JavaTypeName == "Thread" || this.JavaTypeName == "java.lang.Thread")
                    {
                        this.isThread = true;
                    }
                    else if (this.JavaTypeName == "java.util.UUID")
                    {
                        this.isUuid = true;
                    }
                    else if (this.JavaTypeName == "java.util.concurrent.CountDownLatch")
                    {
                        this.isCountDownLatch = true;
                    }
                    else if (this.JavaTypeName == "java.util.function.Predicate")
                    {
                        this.IsPredicate = true;
                    }
                    else
                    {
                        // The type's own Java name is flagged first; inherited flags are then
                        // gathered only for non-generic names that do not start with "java.".
                        SetInterfaceFlag(this.JavaTypeName, this.Arity);
                        if (genericTypeName.Length == 0 && !Copyright_LorriVik_g911._g917(this.JavaTypeName, "java."))
                        {
                            CollectInterfaceFlags(baseType, this.JavaTypeName, this.Arity, userType != null);
                        }
                    }
                }
            }
            // A float or double sets isSimpleValue here even though it has no flag field;
            // defaultValue is the initial value TypeMapper gives for the Java name and arguments.
            if ((this.isNumeric || this.isChar || this.isBoolean || isFloat) || isDouble || this.IsDecimal)
            {
                this.isSimpleValue = true;
                this.defaultValue = TypeMapper.GetInitialValue(this.JavaTypeName, this.TypeArguments, false);
            }
            // Numeric, primitive and immutable built-in types, and enums, are not structs; a
            // library .NET struct counts as one only when it has a constructed name, and any other
            // type only when the user registry lists it as a struct.
            if (this.isNumeric || this.isPrimitive || BuiltInTypes.IsImmutable(this.JavaTypeName))
            {
                this.IsStruct = false;
            }
            else if (this.IsEnum)
            {
                this.IsStruct = false;
            }
            else
            {
                if (libraryType != null && libraryType.Kind == TypeKind.DotNetStructType)
                {
                    if (constructedTypeName.Length > 0)
                    {
                        this.IsStruct = true;
                    }
                    else
                    {
                        this.IsStruct = false;
                    }
                }
                else if (UserTypeRegistry.Instance.IsStruct(this.JavaTypeName))
                {
                    this.IsStruct = true;
                }
                else
                {
                    this.IsStruct = false;
                }
                // Delegate lookup is done only for non-structs: generic and constructed names go
                // to the common map, plain VB names to the user registry, each with the current
                // arity.
                if (!this.IsStruct)
                {
                    if (genericTypeName.Length > 0)
                    {
                        this.genericDelegateInfo = CommonTypeMap.Instance.FindDelegate(genericTypeName, this.Arity);
                        this.isDelegateType = this.genericDelegateInfo != null;
                    }
                    else if (constructedTypeName.Length > 0)
                    {
                        this.genericDelegateInfo = CommonTypeMap.Instance.FindDelegate(constructedTypeName, this.Arity);
                        this.isDelegateType = this.genericDelegateInfo != null;
                    }
                    else
                    {
                        this.delegateInfo = UserTypeRegistry.Instance.FindDelegate(this.VbTypeName, this.Arity);
                        this.isDelegateType = this.delegateInfo != null;
                    }
                }
                // Indexers are looked up only when the type is not a delegate; an untyped VB
                // collection is marked as indexed with no Indexers list, so ConvertMemberAccess
                // converts it through ConvertVbCollection instead.
                if (!this.isDelegateType)
                {
                    if (this.VbTypeArguments.Length == 0 && VbTypeUtils.IsVbCollection(this.VbTypeName))
                    {
                        this.HasIndexer = true;
                        this.isVbCollection = true;
                    }
                    else
                    {
                        if (genericTypeName.Length > 0)
                        {
                            this.Indexers = CommonTypeMap.Instance.GetIndexers(genericTypeName, this.Arity);
                        }
                        else if (constructedTypeName.Length > 0)
                        {
                            this.Indexers = CommonTypeMap.Instance.GetIndexers(constructedTypeName, this.Arity);
                        }
                        else if (userType != null)
                        {
                            this.Indexers = UserTypeRegistry.Instance.GetIndexers(userType.Name, this.Arity);
                        }
                        else
                        {
                            this.Indexers = CommonTypeMap.Instance.GetIndexers(this.VbTypeName, this.Arity);
                        }
                        // A null or empty indexer list leaves HasIndexer false.
                        this.HasIndexer = this.Indexers != null && this.Indexers.Count > 0;
                    }
                }
            }
            // Extension sources come from the user type if there is one, else from the library
            // type; otherwise they stay null and extension calls are not tried.
            if (userType != null)
            {
                this.extensionSources = userType.ExtensionSources;
            }
            else if (libraryType != null)
            {
                this.extensionSources = libraryType.ExtensionSources;
            }
            this.typeConverter = new TypeMemberConverter(this.JavaTypeName, this.TypeArguments, this.ArrayRank);
            // The element type reuses the VB name and arguments with an empty rank, so the nested
            // instance is the non-array type, and the recursion stops there.
            if (this.ArrayRank.Length > 0)
            {
                this.arrayElementType = new VariableTypeInfo(this.VbTypeName, this.VbTypeArguments, "", this.Usage, ignoreGenericIndex, objType);
            }
            else if (!this.isPrimitive && !this.isString && !this.isDelegateType && !this.IsEnum && !this.isNullable)
            {
                ResolveElementType(ignoreGenericIndex, this.isVbCollection);
            }
            // Computed last because HasIndexer may be set by ResolveElementType just above.
            this.isIndexable = this.IsArray || this.HasIndexer || this.isString;
        }

        public bool IsIndexable
        {
            get
            {
                return this.isIndexable;
            }
        }

        /// <summary>
        /// Whether a variable of this type may be followed by an argument list of its own: an
        /// index for an array, an indexed type or a string, the arguments of a delegate call.
        /// </summary>
        public bool TakesArguments
        {
            get
            {
                return this.isIndexable || this.isDelegateType;
            }
        }

        /// <summary>
        /// A return type that is no value: empty, or .NET's Void.
        /// </summary>
        public bool IsVoid
        {
            get
            {
                return this.VbTypeName.Length == 0 || Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(this.VbTypeName, "Void") || Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(this.VbTypeName, "System.Void");
            }
        }

        /// <summary>
        /// Covers only List and ArrayList names; LinkedList, Stack and AbstractList have flags of
        /// their own and are not reported here.
        /// </summary>
        public bool IsList
        {
            get
            {
                return this.isList;
            }
        }

        /// <summary>
        /// Any of the map kinds that ConvertMemberAccess rewrites as a map (indexed by key).
        /// </summary>
        public bool IsMap
        {
            get
            {
                return this.isMap || this.isHashtable || this.isHashMap || this.isTreeMap || this.isConcurrentHashMap;
            }
        }

        public bool IsPrimitive
        {
            get
            {
                return this.isPrimitive;
            }
        }

        /// <summary>
        /// The Java value of VB's Nothing for this type ("0", "false", ...); "" for a type whose
        /// Nothing is null, a nullable one included.
        /// </summary>
        public string DefaultValue
        {
            get
            {
                return this.isNullable ? "" : this.defaultValue;
            }
        }

        /// <summary>
        /// The value is passed to ConvertInputStream when one of the input-stream kinds is
        /// converted.
        /// </summary>
        public void SetStreamSource(string source)
        {
            this.streamSource = source;
        }

        /// <summary>
        /// Prefers the user-registry delegate over the generic one; returns false with null when
        /// the type is not a delegate or no symbol was stored.
        /// </summary>
        public bool TryGetDelegateInfo(out DelegateSymbol info)
        {
            if (this.isDelegateType)
            {
                if (this.delegateInfo != null)
                {
                    info = this.delegateInfo;
                    return true;
                }

                if (this.genericDelegateInfo != null)
                {
                    info = this.genericDelegateInfo;
                    return true;
                }

                info = null;
                return false;
            }

            info = null;
            return false;
        }

        /// <summary>
        /// Gathers flags inherited by a non-generic type. It flags its base type, and a
        /// user-defined base's interfaces and its own base chain in turn. It then flags the type's
        /// own interfaces from the user registry, or, for a library type, the interfaces the common
        /// map lists for its name.
        /// </summary>
        private void CollectInterfaceFlags(InterfaceReference baseType, string javaTypeName, int arity, bool isUserType)
        {
            if (baseType != null)
            {
                string baseName = TypeNameConversion.ConvertTypeName(baseType.Name);
                this.SetInterfaceFlag(baseName, baseType.Arity);
                // Only bases outside the System and java namespaces are looked up further, since
                // their Java names have already been flagged directly.
                if (!Copyright_LorriVik_g911._g917(baseName, "System.") && !Copyright_LorriVik_g911._g917(baseName, "java."))
                {
                    UserTypeInfo baseTypeInfo;
                    // A user-defined base contributes its collected base interfaces, then the walk
                    // recurses on that base's own base with isUserType true, so every level of a
                    // user hierarchy is visited.
                    if (UserTypeRegistry.Instance.TryGetType(baseType.Name, baseType.Arity, out baseTypeInfo))
                    {
                        HashSet<InterfaceReference> baseInterfaces = new HashSet<InterfaceReference>();
                        UserTypeRegistry.Instance.CollectBaseInterfaces(baseTypeInfo.Name, baseTypeInfo.Arity, baseInterfaces);
                        foreach (InterfaceReference baseInterface in baseInterfaces)
                        {
                            string interfaceName = TypeNameConversion.ConvertTypeName(baseInterface.Name);
                            this.SetInterfaceFlag(interfaceName, baseInterface.Arity);
                        }
                        // When App._g62 is set, the walk stops after this base's interfaces, and
                        // neither the deeper bases nor this type's own interfaces below are
                        // visited.
                        if (App._g62)
                        {
                            return;
                        }

                        this.CollectInterfaceFlags(baseTypeInfo.BaseType, baseTypeInfo.Name, baseTypeInfo.Arity, true);
                    }
                    else
                    {
                        // A base that is not a user type falls back to the interfaces the common
                        // map holds for its name, one level only.
                        HashSet<InterfaceReference> libraryInterfaces = CommonTypeMap.Instance.GetInterfaces(baseType.Name, baseType.Arity);
                        if (libraryInterfaces != null)
                        {
                            foreach (InterfaceReference libraryInterface in libraryInterfaces)
                            {
                                string interfaceName = TypeNameConversion.ConvertTypeName(libraryInterface.Name);
                                this.SetInterfaceFlag(interfaceName, libraryInterface.Arity);
                            }
                        }
                    }
                }
            }
            // For a user type, each of its interfaces is flagged; a non-System, non-java interface
            // also gets the common map's interfaces for that name, one level deep.
            if (isUserType)
            {
                HashSet<InterfaceReference> interfaces = new HashSet<InterfaceReference>();
                UserTypeRegistry.Instance.CollectInterfaces(javaTypeName, arity, interfaces);
                foreach (InterfaceReference typeInterface in interfaces)
                {
                    string interfaceName = TypeNameConversion.ConvertTypeName(typeInterface.Name);
                    this.SetInterfaceFlag(interfaceName, typeInterface.Arity);
                    if (!Copyright_LorriVik_g911._g917(interfaceName, "System.") && !Copyright_LorriVik_g911._g917(interfaceName, "java."))
                    {
                        HashSet<InterfaceReference> inheritedInterfaces = CommonTypeMap.Instance.GetInterfaces(interfaceName, typeInterface.Arity);
                        if (inheritedInterfaces != null)
                        {
                            foreach (InterfaceReference inheritedInterface in inheritedInterfaces)
                            {
                                string inheritedName = TypeNameConversion.ConvertTypeName(inheritedInterface.Name);
                                this.SetInterfaceFlag(inheritedName, inheritedInterface.Arity);
                            }
                        }
                    }
                }
            }
            else if (!Copyright_LorriVik_g911._g917(javaTypeName, "System.") && !Copyright_LorriVik_g911._g917(javaTypeName, "java."))
            {
                HashSet<InterfaceReference> libraryInterfaces = CommonTypeMap.Instance.GetInterfaces(javaTypeName, arity);
                if (libraryInterfaces != null)
                {
                    foreach (InterfaceReference libraryInterface in libraryInterfaces)
                    {
                        string interfaceName = TypeNameConversion.ConvertTypeName(libraryInterface.Name);
                        this.SetInterfaceFlag(interfaceName, libraryInterface.Arity);
                    }
                }
            }
        }

        /// <summary>
        /// Each known Java name sets exactly one flag and returns; ArrayList and List both set
        /// isList. Any other name first goes through the Exception test, and if that fails,
        /// operator overloads are worked out for it.
        /// </summary>
        private void SetInterfaceFlag(string javaTypeName, int arity)
        {
            switch (javaTypeName)
            {
                case "java.util.BitSet":
                    this.isBitSet = true;
                    return;
                case "java.util.ArrayList":
                case "java.util.List":
                    this.isList = true;
                    return;
                case "java.lang.Iterable":
                    this.isIterable = true;
                    return;
                case "java.util.HashSet":
                    this.isHashSet = true;
                    return;
                case "java.util.Hashtable":
                    this.isHashtable = true;
                    return;
                case "java.util.HashMap":
                    this.isHashMap = true;
                    return;
                case "java.util.Map":
                    this.isMap = true;
                    return;
                case "java.util.Map.Entry":
                    this.isMapEntry = true;
                    return;
                case "java.util.concurrent.ConcurrentHashMap":
                    this.isConcurrentHashMap = true;
                    return;
                case "java.util.LinkedList":
                    this.isLinkedList = true;
                    return;
                case "java.util.Random":
                    this.isRandom = true;
                    return;
                case "java.util.Stack":
                    this.isStack = true;
                    return;
                case "java.util.TreeSet":
                    this.isTreeSet = true;
                    return;
                case "java.util.TreeMap":
                    this.isTreeMap = true;
                    return;
                case "java.util.Collection":
                    this.isCollection = true;
                    return;
                case "java.util.Set":
                    this.isSet = true;
                    return;
                case "java.util.AbstractList":
                    this.isAbstractList = true;
                    return;
                case "java.io.File":
                    this.isFile = true;
                    return;
                case "java.util.Comparator":
                    this.isComparator = true;
                    return;
                case "java.lang.Comparable":
                    this.isComparable = true;
                    return;
                case "java.io.Closeable":
                    this.isCloseable = true;
                    return;
                default:
                    if (Copyright_LorriVik_g911._g919(javaTypeName, "Exception"))
                    {
                        this.isException = true;
                        return;
                    }

                    bool found;
                    // Operators come from the user registry when it knows the type; otherwise a
                    // type that is reference-comparable or in a known namespace gets just equality
                    // and inequality.
                    this.operatorOverloads = UserTypeRegistry.Instance.GetOperators(javaTypeName, arity, out found);
                    if (!found)
                    {
                        bool hasEqualityOperators = MemberConversions.IsReferenceComparable(javaTypeName);
                        if (!hasEqualityOperators)
                        {
                            hasEqualityOperators = CommonTypeMap.Instance.IsKnownNamespace(javaTypeName);
                        }
                        if (hasEqualityOperators)
                        {
                            this.operatorOverloads = new List<OperatorOverload>();
                            this.operatorOverloads.Add(new OperatorOverload(OperatorKind.OpEquality));
                            this.operatorOverloads.Add(new OperatorOverload(OperatorKind.OpInequality));
                        }
                    }
                    return;
            }
        }

        /// <summary>
        /// True only for a generic collection whose element type is an enum; arrays and indexer
        /// return types are not considered.
        /// </summary>
        public bool HasEnumElements
        {
            get
            {
                return this.genericElementType != null && this.genericElementType.IsEnum;
            }
        }

        /// <summary>
        /// Reports the indexer return type for a non-generic indexed type, using VB names when both
        /// App.UseVbTypeNames and useVbNames are set. With nested set and a second level present,
        /// it reports the type returned by indexing the indexer's result. arrayRank is always "".
        /// With no indexer return type, it returns false with all outputs empty.
        /// </summary>
        protected override bool TryGetIndexerType(bool nested, bool useVbNames, out string typeName, out string typeArguments, out string arrayRank)
        {
            if (this.indexerReturnType != null)
            {
                if (App.UseVbTypeNames && useVbNames)
                {
                    if (nested && this.indexerReturnType.indexerReturnType != null)
                    {
                        typeName = this.indexerReturnType.indexerReturnType.VbTypeName;
                        typeArguments = this.indexerReturnType.indexerReturnType.VbTypeArguments;
                        arrayRank = "";
                    }
                    else
                    {
                        typeName = this.indexerReturnType.VbTypeName;
                        typeArguments = this.indexerReturnType.VbTypeArguments;
                        arrayRank = "";
                    }
                }
                else if (nested && this.indexerReturnType.indexerReturnType != null)
                {
                    typeName = this.indexerReturnType.indexerReturnType.JavaTypeName;
                    typeArguments = this.indexerReturnType.indexerReturnType.TypeArguments;
                    arrayRank = "";
                }
                else
                {
                    typeName = this.indexerReturnType.JavaTypeName;
                    typeArguments = this.indexerReturnType.TypeArguments;
                    arrayRank = "";
                }
                return true;
            }
            typeName = "";
            typeArguments = "";
            arrayRank = "";
            return false;
        }

        /// <summary>
        /// With type arguments, a known generic collection gets an element type built from its
        /// inner arguments. Without them, a type with an indexer (other than a VB collection) gets
        /// indexerReturnType from the first indexer's return type, unless an enclosing construction
        /// is already resolving a self-returning indexer.
        /// </summary>
        private void ResolveElementType(bool ignoreGenericIndex, bool isVbCollection)
        {
            string typeArguments = this.VbTypeArguments;
            if (typeArguments.Length > 0)
            {
                // A generic collection is recognised either by its VB name or by its Java name.
                this.IsGenericIndexed = GenericTypeUtils.IsGenericCollection(this.VbTypeName) || GenericTypeUtils.IsJavaGenericCollection(this.JavaTypeName);
                if (this.IsGenericIndexed)
                {
                    string innerArguments = GenericArguments.Unwrap(typeArguments);
                    // Empty inner arguments, or inner arguments that contain '(', clear
                    // IsGenericIndexed and leave no element type.
                    if (innerArguments.Length == 0)
                    {
                        this.IsGenericIndexed = false;
                        return;
                    }
                    if (innerArguments.IndexOf('(') > -1)
                    {
                        this.IsGenericIndexed = false;
                        return;
                    }
                    this.HasIndexer = true;
                    string elementName, elementArguments, elementRank;
                    GenericTypeUtils.SplitType(innerArguments, out elementName, out elementArguments, out elementRank);
                    // The element gets a fresh TypeUsage and no stream kind; its own elements are
                    // resolved in turn by its constructor.
                    this.genericElementType = new VariableTypeInfo(elementName, elementArguments, elementRank, new TypeUsage(), ignoreGenericIndex, ObjectType.None);
                    return;
                }
            }
            else if (this.HasIndexer && !isVbCollection && !resolvingIndexer && this.Indexers != null)
            {
                string returnName, returnArguments, returnRank;
                // Only the first indexer's return type is used, even when a type declares several
                // indexers.
                GenericTypeUtils.SplitType(this.Indexers[0].ReturnType, out returnName, out returnArguments, out returnRank);
                string simpleName = GenericTypeUtils.GetSimpleName(returnName);
                // If the return type's simple name equals this Java name or ends it after a dot,
                // the flag is raised so the nested constructor skips its own indexer resolution.
                // For example, a type Node whose indexer returns Node resolves one level and
                // stops.
                resolvingIndexer = this.JavaTypeName == simpleName || Copyright_LorriVik_g911._g919(this.JavaTypeName, "." + simpleName);
                try
                {
                    ArrayRankHelper.Normalize(ref returnArguments, ref returnRank);
                    this.indexerReturnType = new VariableTypeInfo(returnName, returnArguments, returnRank, new TypeUsage(), ignoreGenericIndex, ObjectType.None);
                }
                finally
                {
                    resolvingIndexer = false;
                }
            }
        }

        /// <summary>
        /// Consumes one index access that starts at position, appends its text to expression, moves
        /// position past it and returns the element type, or returns null with accessKind None when
        /// the text there is not such an access.
        /// </summary>
        private VariableTypeInfo GetElementType(ref string line, ref string expression, ref int position, out IndexAccessKind accessKind)
        {
            accessKind = IndexAccessKind.None;
            if (this.IsArray)
            {
                if (position < line.Length && Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, position) == '[')
                {
                    int openPos = line.IndexOf('[', position);
                    char next = Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, openPos + 1);
                    // An empty "[]", a "[," or a nested "[[" right after the bracket is not an
                    // index access.
                    if (next != ']' && next != ',' && next != '[')
                    {
                        int closePos, indexCount;
                        closePos = BracketUtils.FindClosingIndex(line, openPos, this.Dimensions, out indexCount);
                        if (closePos > -1)
                        {
                            // The multi-dimensional index may be rewritten here, and closePos is
                            // updated by ref, so position follows the rewritten text.
                            ExpressionConversions.ConvertMultiDimIndex(ref line, this.Dimensions, openPos, ref closePos);
                            position = closePos + 1;
                            // The element type is returned only when the number of indices equals
                            // Dimensions. For example, with Dimensions 2, "[i, j]" yields the
                            // element type while a single index moves position but returns null.
                            if (indexCount == this.Dimensions)
                            {
                                expression = expression + line.Substring(openPos, 1 + closePos - openPos);
                                if (this.arrayElementType != null)
                                {
                                    accessKind = IndexAccessKind.ArrayObjectType;
                                    return this.arrayElementType;
                                }
                                return null;
                            }
                        }
                    }
                }
            }
            else if (this.IsGenericIndexed)
            {
                // A generic collection whose inner arguments could not be split has no element
                // type, so no access is consumed.
                if (this.genericElementType == null)
                {
                    return null;
                }
                if (position < line.Length)
                {
                    if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, position) == '[')
                    {
                        int openPos = line.IndexOf('[', position);
                        int closePos = _g373.Copyright_LorriVik_g381(line, openPos);
                        if (closePos > -1)
                        {
                            // The expression grows from position, so in the ".get(" form the
                            // ".get" text is included as well.
                            expression = expression + line.Substring(position, 1 + closePos - position);
                            position = closePos + 1;
                            accessKind = IndexAccessKind.GenericTypeWithIndexer;
                            return this.genericElementType;
                        }
                    }
                    else if (Copyright_LorriVik_g3781._g3812(line, position, ".get(", false, true, true))
                    {
                        int openPos = line.IndexOf('(', position);
                        int closePos = _g373.Copyright_LorriVik_g381(line, openPos);
                        if (closePos > -1)
                        {
                            expression = expression + line.Substring(position, 1 + closePos - position);
                            position = closePos + 1;
                            accessKind = IndexAccessKind.GenericTypeWithIndexer;
                            return this.genericElementType;
                        }
                    }
                }
            }
            else if (this.indexerReturnType != null && position < line.Length && Copyright_LorriVik_g3781._g3812(line, position, ".get(", false, true, true))
            {
                int openPos = line.IndexOf('(', position);
                if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, openPos + 1) != ')')
                {
                    int closePos = _g373.Copyright_LorriVik_g381(line, openPos);
                    if (closePos > -1)
                    {
                        expression = expression + line.Substring(position, 1 + closePos - position);
                        position = closePos + 1;
                        accessKind = IndexAccessKind.NonGenericTypeWithIndexer;
                        return this.indexerReturnType;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Converts a span of the line naming a variable of typeInfo, with start and end marking
        /// that span. The first pass converts the variable itself. Later passes call GetElementType
        /// to step into array elements, generic elements or indexer results, and convert those with
        /// their own type's rules. The loop ends when the current type has nothing more to index or
        /// when a conversion returns.
        /// </summary>
        public static void ConvertMemberAccess(VariableTypeInfo typeInfo, ref string line, bool isLeftSide, ref int start, ref int end, string context, bool cloneStructs, List<string> lines, int lineIndex, out bool lineInserted, out bool extensionConverted)
        {
            lineInserted = false;
            extensionConverted = false;
            bool isParenthesized = GenericTypeUtils.IsParenthesized(line, start, end);
            // A parenthesized variable is widened to take in its parentheses, and the finally
            // block narrows it back. For example, start 5 and end 9 become 4 and 10 while
            // converting, then 5 and 9 again.
            if (isParenthesized)
            {
                end = end + 1;
                start = start - 1;
            }
            try
            {
                string expression = line.Substring(start, end - start);
                bool firstPass = true;
                // After the first pass, the loop continues only while the current type is an
                // array, a generic collection or has an indexer return type.
                while (firstPass || (typeInfo.IsGenericIndexed || typeInfo.indexerReturnType != null || typeInfo.IsArray))
                {
                    bool isFirstElement;
                    if (firstPass)
                    {
                        isFirstElement = true;
                        firstPass = false;
                    }
                    else
                    {
                        isFirstElement = false;
                        IndexAccessKind accessKind;
                        typeInfo = typeInfo.GetElementType(ref line, ref expression, ref end, out accessKind);
                        // No further index access follows, so nothing more can be converted.
                        if (typeInfo == null)
                        {
                            return;
                        }
                        // For a generic element, the assignment and access rewrites take
                        // precedence, and either one ends the conversion.
                        if (accessKind == IndexAccessKind.GenericTypeWithIndexer)
                        {
                            if (MemberConversions.ConvertIndexedElementAssignment(ref line, expression, BuiltInTypes.Parse(typeInfo.JavaTypeName), false, ref start, ref end))
                            {
                                return;
                            }
                            if (MemberConversions.ConvertIndexedElementAccess(ref line, expression, BuiltInTypes.Parse(typeInfo.JavaTypeName), start, end))
                            {
                                return;
                            }
                        }
                    }
                    typeInfo.typeConverter.Convert(ref line, context, ref start, ref end);
                    if (typeInfo.IsArray)
                    {
                        ConvertArrayAccess(ref line, expression, typeInfo.JavaTypeName, typeInfo.TypeArguments, typeInfo.ArrayRank, typeInfo.Dimensions, isLeftSide, ref start, ref end);
                        if (typeInfo.ObjectKind != ObjectType.None)
                        {
                            StreamConversions.ConvertArrayAccess(ref line, typeInfo, end);
                        }
                    }
                    else
                    {
                        MemberMapping mapping;
                        // A matching member mapping ends the conversion; all later rules are
                        // skipped.
                        if (typeInfo.memberMappings != null && MemberMappings.TryConvert(ref line, typeInfo.memberMappings, expression, ref start, ref end, out mapping))
                        {
                            return;
                        }
                        if (typeInfo.isDelegateType)
                        {
                            if (typeInfo.delegateInfo != null || typeInfo.genericDelegateInfo != null)
                            {
                                // A line that is not a delegate assignment skips the remaining
                                // rules for this pass and goes back to the loop test.
                                if (!ConvertDelegateAssignment(ref line, start, end, typeInfo, typeInfo.VbTypeName, typeInfo.JavaTypeName, typeInfo.TypeArguments, lines, lineIndex, ref lineInserted))
                                {
                                    continue;
                                }
                                return;
                            }
                        }
                        if (typeInfo.isVbCollection)
                        {
                            ConvertVbCollection(ref line, expression, ref start, ref end);
                        }
                        else if (typeInfo.HasIndexer && typeInfo.Indexers != null)
                        {
                            // With IgnoreGenericIndex set, the indexers are not run at all.
                            if (!typeInfo.IgnoreGenericIndex)
                            {
                                foreach (Indexer indexer in typeInfo.Indexers)
                                {
                                    indexer.Convert(ref line, expression, ref start, ref end);
                                }
                            }
                        }
                        else
                        {
                            if (typeInfo.isPrimitive)
                            {
                                // Primitive members are converted for the variable itself, or for
                                // an element reached through a non-generic access; when the helper
                                // reports handled, conversion ends.
                                if (isFirstElement || !typeInfo.IsGenericIndexed)
                                {
                                    bool handled;
                                    MemberConversions.ConvertPrimitiveMembers(ref line, expression, isLeftSide, ref start, ref end, typeInfo.valueMethodName, typeInfo.boxedTypeName, typeInfo.isNumeric, out handled);
                                    if (handled)
                                    {
                                        return;
                                    }
                                }
                            }
                            if (typeInfo.isString)
                            {
                                ExpressionConversions.ConvertStringMembers(ref line, expression, ref start, ref end);
                                MemberConversions.ConvertStringMethods(ref line, expression, ref start, ref end);
                            }
                            else if (typeInfo.isChar)
                            {
                                ExpressionConversions.ConvertCharMembers(ref line, expression, ref start, ref end);
                            }
                            else if (typeInfo.isObject)
                            {
                                ExpressionConversions.ConvertObjectCast(ref line, start, end);
                                ExpressionConversions.ConvertObjectMembers(ref line, expression, ref start, ref end);
                                MemberConversions.ConvertObjectMethods(ref line, isLeftSide, ref start, ref end);
                            }
                            else if (isFirstElement && !typeInfo.isSimpleValue && line.IndexOf('.') > -1 && typeInfo.extensionSources != null && ExpressionConversions.TryConvertExtensionCall(ref line, expression, typeInfo.JavaTypeName, typeInfo.extensionSources, start, end))
                            {
                                extensionConverted = true;
                                return;
                            }
                            if (typeInfo.IsEnum)
                            {
                                ExpressionConversions.ConvertEnumValue(ref line, ref start, ref end);
                                TypeMapper.ConvertEnumMembers(ref line, expression, typeInfo.JavaTypeName, start, end);
                            }
                        }
                        if (typeInfo.isNullable)
                        {
                            if (BuiltInTypes.Parse(GenericArguments.Unwrap(typeInfo.TypeArguments)) == BuiltInType.Boolean)
                            {
                                ExpressionConversions.ConvertNullableBoolean(ref line, start, end);
                            }
                            MemberConversions.ConvertNullableMembers(ref line, expression, typeInfo.TypeArguments, typeInfo.nullableUnboxes, typeInfo.nullableIsStruct, typeInfo.nullableBoxedTypeName, typeInfo.nullableDefaultValue, ref start, ref end);
                            // A start of -1 from ConvertNullableMembers skips the remaining rules
                            // for this pass.
                            if (start == -1)
                            {
                                continue;
                            }
                        }
                        if (typeInfo.operatorOverloads != null)
                        {
                            // The operator converter gets its own scan position, starting from 0
                            // on each pass.
                            int position = 0;
                            OperatorConversions.Convert(ref line, expression, typeInfo.JavaTypeName, typeInfo.operatorOverloads, null, ref position, ref start, ref end);
                        }
                        if (typeInfo.hasNumericConversion)
                        {
                            TypeMapper.ConvertNumericConversion(ref line, typeInfo.numericConversion, expression, ref start, ref end);
                        }
                        if (typeInfo.isCloseable)
                        {
                            MemberConversions.ConvertCloseable(ref line, end);
                        }
                        // Only the first matching branch of this chain runs, so the order decides
                        // overlaps. For example, a type flagged as both isList and isCollection
                        // gets only the list conversion, and one with a boxed name gets only the
                        // boxed conversion.
                        if (!string.IsNullOrEmpty(typeInfo.boxedTypeName))
                        {
                            MemberConversions.ConvertBoxedMembers(ref line, expression, typeInfo.boxedTypeName, ref start, ref end);
                        }
                        else if (typeInfo.IsDecimal)
                        {
                            MemberConversions.ConvertDecimalMembers(ref line, expression, isLeftSide, ref start, ref end);
                        }
                        else if (typeInfo.IsBigInteger)
                        {
                            MemberConversions.ConvertBigIntegerMembers(ref line, expression, isLeftSide, ref start, ref end);
                        }
                        else if (typeInfo.isDate)
                        {
                            MemberConversions.ConvertDateMembers(ref line, expression, ref start, ref end);
                        }
                        else if (typeInfo.isUuid)
                        {
                            MemberConversions.ConvertUuidMembers(ref line, expression, ref start, ref end);
                        }
                        else if (typeInfo.isCountDownLatch)
                        {
                            MemberConversions.ConvertCountDownLatchMembers(ref line, expression, ref start, ref end);
                        }
                        else if (typeInfo.isRandom)
                        {
                            MemberConversions.ConvertRandomMembers(ref line, end);
                        }
                        else if (typeInfo.isList)
                        {
                            MemberConversions.ConvertListMembers(ref line, expression, ref start, ref end, typeInfo.VbTypeArguments);
                        }
                        else if (typeInfo.isIterable)
                        {
                            MemberConversions.ConvertIterableMembers(ref line, expression, ref start, ref end);
                        }
                        else if (typeInfo.isMap || typeInfo.isHashtable || typeInfo.isHashMap || typeInfo.isTreeMap || typeInfo.isConcurrentHashMap)
                        {
                            MemberConversions.ConvertMapMembers(ref line, expression, ref start, ref end, typeInfo.isConcurrentHashMap, typeInfo.isHashtable, typeInfo.VbTypeArguments);
                        }
                        else if (typeInfo.isCollection)
                        {
                            MemberConversions.ConvertCollectionMembers(ref line, expression, ref start, ref end, typeInfo.VbTypeArguments);
                        }
                        else if (typeInfo.isSet)
                        {
                            MemberConversions.ConvertSetMembers(ref line, expression, ref start, ref end, typeInfo.VbTypeArguments);
                        }
                        else if (typeInfo.isAbstractList)
                        {
                            MemberConversions.ConvertAbstractListMembers(ref line, expression, ref start, ref end, typeInfo.VbTypeArguments);
                        }
                        else if (typeInfo.isMapEntry)
                        {
                            MemberConversions.ConvertMapEntryMembers(ref line, start, end, typeInfo.VbTypeArguments);
                        }
                        else if (typeInfo.IsIterator)
                        {
                            MemberConversions.ConvertIteratorMembers(ref line, end);
                        }
                        else if (typeInfo.isStack)
                        {
                            MemberConversions.ConvertStackMembers(ref line, end);
                        }
                        else if (typeInfo.isTreeSet)
                        {
                            MemberConversions.ConvertTreeSetMembers(ref line, expression, ref start, ref end, typeInfo.VbTypeArguments);
                        }
                        else if (typeInfo.isLinkedList)
                        {
                            MemberConversions.ConvertLinkedListMembers(ref line, expression, ref start, ref end, typeInfo.VbTypeArguments);
                        }
                        else if (typeInfo.isHashSet)
                        {
                            MemberConversions.ConvertHashSetMembers(ref line, expression, ref start, ref end, typeInfo.VbTypeArguments);
                        }
                        else if (typeInfo.isStringBuilder)
                        {
                            MemberConversions.ConvertStringBuilderMembers(ref line, expression, start, end);
                        }
                        else if (typeInfo.isThread)
                        {
                            MemberConversions.ConvertThreadMembers(ref line, end);
                        }
                        else if (typeInfo.isException)
                        {
                            MemberConversions.ConvertExceptionMembers(ref line, end);
                        }
                        else if (typeInfo.isClassType)
                        {
                            MemberConversions.ConvertClassMembers(ref line, end);
                        }
                        else if (typeInfo.isFieldType)
                        {
                            MemberConversions.ConvertFieldMembers(ref line, end);
                        }
                        else if (typeInfo.isConstructorType)
                        {
                            MemberConversions.ConvertConstructorMembers(ref line, end);
                        }
                        else if (typeInfo.IsStruct)
                        {
                            TypeConversions.ConvertStructAssignment(ref line, cloneStructs, start, end);
                        }
                        else if (typeInfo.isBitSet)
                        {
                            MemberConversions.ConvertBitSetMembers(ref line, expression, ref start, ref end);
                        }
                        else if (typeInfo.isFile)
                        {
                            MemberConversions.ConvertFileMembers(ref line, expression, ref start, ref end);
                        }
                        else if (typeInfo.isComparator)
                        {
                            MemberConversions.ConvertComparatorMembers(ref line, start, end);
                        }
                        else if (typeInfo.isComparable)
                        {
                            MemberConversions.ConvertComparableMembers(ref line, start, end);
                        }
                        else if (typeInfo.isInterface)
                        {
                            ExpressionConversions.ConvertInterfaceMembers(ref line, typeInfo.JavaTypeName, typeInfo.TypeArguments, expression, ref start, ref end);
                        }
                        else if (typeInfo.ObjectKind == ObjectType.InputStream || typeInfo.ObjectKind == ObjectType.FileInputStream || typeInfo.ObjectKind == ObjectType.ByteArrayInputStream || typeInfo.ObjectKind == ObjectType.FileReader || typeInfo.ObjectKind == ObjectType.InputStreamReader)
                        {
                            StreamConversions.ConvertInputStream(ref line, typeInfo.ObjectKind, typeInfo.streamSource, expression, start, end);
                        }
                        else if (typeInfo.ObjectKind == ObjectType.OutputStream || typeInfo.ObjectKind == ObjectType.FileOutputStream || typeInfo.ObjectKind == ObjectType.ByteArrayOutputStream || typeInfo.ObjectKind == ObjectType.FileWriter || typeInfo.ObjectKind == ObjectType.OutputStreamWriter)
                        {
                            StreamConversions.ConvertOutputStream(ref line, typeInfo.ObjectKind, start, end);
                        }
                        // Inherited-member conversion runs on every non-array pass that reaches
                        // this point, whichever branch above ran.
                        ExpressionConversions.ConvertInheritedMembers(ref line, typeInfo.BaseTypeName, typeInfo.BaseTypeArity, typeInfo.JavaTypeName, end);
                    }
                }
            }
            finally
            {
                if (isParenthesized)
                {
                    start = start + 1;
                    end = end - 1;
                }
            }
        }

        /// <summary>
        /// Rewrites "x = something" for a delegate variable into a method reference, or inserts a
        /// delegate creation on the next line. It returns false when the line is not a plain
        /// assignment to the variable or assigns a bare name that no method of the current type
        /// has, and lineInserted is set only when a line is added.
        /// </summary>
        private static bool ConvertDelegateAssignment(ref string line, int start, int end, VariableTypeInfo typeInfo, string vbTypeName, string javaTypeName, string typeArguments, List<string> lines, int lineIndex, ref bool lineInserted)
        {
            // An assignment needs text after the variable; a span that reaches the line end cannot
            // be one.
            if (end >= line.Length)
            {
                return false;
            }
            DelegateSymbol info;
            if (!typeInfo.TryGetDelegateInfo(out info))
            {
                return false;
            }
            // equalsPos is the first '=' at or after end; the text before it must be the variable
            // alone.
            if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, end) == '=')
            {
                int equalsPos = line.IndexOf('=', end);
                // "==" is a comparison, not an assignment.
                if (equalsPos + 1 < line.Length && line[equalsPos + 1] == '=')
                {
                    return false;
                }
                // The text before the variable must be empty, or exactly the VB type name plus its
                // type arguments, as in a declaration.
                if (line.Substring(0, start).Trim().Length > 0 && line.Substring(0, start).Trim() != vbTypeName + typeArguments)
                {
                    return false;
                }
                // A right side that already starts with "::" is left as it is.
                if (Copyright_LorriVik_g3781._g3812(line, equalsPos + 1, "::", true, true, true))
                {
                    return false;
                }
                string firstWord = Copyright_LorriVik_g2486._g2495(line, equalsPos + 1);
                if (firstWord.Length == 0)
                {
                    return false;
                }
                int arrowPos = -1;
                bool isNew = false;
                string lambdaParameters = "";
                bool hasLambdaBody = false;
                bool convert = false;
                string methodName = "";
                bool isIIf = false;
                List<string> lambdaBody = null;
                // For "new", ParseNewExpression yields either a method name, which is converted as
                // a reference, or a lambda with an arrow position and possibly a body; anything
                // else is not converted.
                if (firstWord == "new")
                {
                    isNew = true;
                    int newPos = Copyright_LorriVik_g3781._g3835(line, "new", equalsPos + 1, true, true);
                    bool isArray;
                    int openPos, bodyPos;
                    bool isLambda;
                    VbTypeUtils.ParseNewExpression(line, newPos, out methodName, out isArray, out openPos, out bodyPos, out isLambda);
                    if (methodName.Length > 0)
                    {
                        convert = true;
                    }
                    else if (isLambda)
                    {
                        arrowPos = Copyright_LorriVik_g3781._g3835(line, "->", openPos, false, true);
                        if (bodyPos > -1)
                        {
                            hasLambdaBody = true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // For IIf, the word after it is taken as the method name, and isIIf is passed
                    // on.
                    if (firstWord == "IIf")
                    {
                        int afterIIf = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "IIf", equalsPos + 1, true) + "IIf".Length;
                        methodName = Copyright_LorriVik_g2486._g2495(line, afterIIf);
                        convert = true;
                        isIIf = true;
                    }
                    if (methodName.Length == 0)
                    {
                        int afterWord = Copyright_LorriVik_g3781._g3835(line, firstWord, equalsPos + 1, true, true) + firstWord.Length;
                        if (Copyright_LorriVik_g3781._g3812(line, afterWord, "->", true, true, true))
                        {
                            arrowPos = Copyright_LorriVik_g3781._g3835(line, "->", afterWord, false, true);
                            // The body counts as present when at least two characters follow the
                            // arrow. For example, in a 20-character line an arrow at 10 gives 12 <
                            // 19, true, and an arrow at 18 gives 20 < 19, false.
                            hasLambdaBody = arrowPos + 2 < line.Length - 1;
                            lambdaParameters = firstWord;
                        }
                        // Without an arrow, the first word becomes the method name when it passes
                        // the _g919 test against the text after '=', with trailing ';' and spaces
                        // trimmed.
                        if (arrowPos == -1 && Copyright_LorriVik_g911._g919(line.Substring(equalsPos + 1).TrimEnd(new char[] { ';', ' ' }), firstWord))
                        {
                            methodName = firstWord;
                            convert = true;
                        }
                    }
                }
                // An arrow with no body leaves convert false unless it was set earlier, so the
                // line is then left unchanged.
                if (arrowPos > -1)
                {
                    if (hasLambdaBody)
                    {
                        TypeConversions.GetLambdaBody(line, arrowPos, out lambdaBody);
                        convert = true;
                    }
                }
                if (convert)
                {
                    string replacement;
                    // With method references on, "A.B.M" becomes "A.B::M". A bare name of a
                    // method of the current type becomes "this::M" ("Type::M" for a shared one),
                    // with no lambda or new line; any other bare name is left as it is.
                    if (methodName.Length > 0)
                    {
                        int lastDot = methodName.LastIndexOf('.');
                        if (lastDot > -1)
                        {
                            line = line.Substring(0, equalsPos + 1) + " " + methodName.Substring(0, lastDot) + "::" + methodName.Substring(lastDot + 1) + ";";
                        }
                        else
                        {
                            ConvertedMethod own = MemberSymbolTable.Instance.FindMethodOfCurrentType(methodName);
                            if (own == null)
                                return false;
                            line = line.Substring(0, equalsPos + 1) + " " + (own.IsStatic ? own.DeclaringTypeName : "this") + "::" + methodName + ";";
                        }
                        return true;
                    }
                    // Reached only with an empty method name, for example for a lambda with a
                    // body. The current line is not changed; a delegate creation is inserted as
                    // the next line and lineInserted is set.
                    replacement = line.Substring(0, equalsPos + 1) + " " + TypeConversions.BuildDelegateCreation(javaTypeName, typeArguments, Copyright_LorriVik_g3781._g3804(line), info.Invocation, info.Parameters, info.Arguments, info.IsFunction, info.GenericParameters, methodName, isIIf, isNew, lambdaBody, lambdaParameters);
                    // When the count checked here is above zero, the inserted line gets a prefix
                    // built from it.
                    if (Copyright_LorriVik_g4811._g4600._g2938 > 0)
                    {
                        lines.Insert(lineIndex + 1, Copyright_LorriVik_g3781._g3859(Copyright_LorriVik_g4811._g4600._g2938, Copyright_LorriVik_g3871._g3883) + replacement);
                    }
                    else
                    {
                        lines.Insert(lineIndex + 1, replacement);
                    }
                    lineInserted = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Converts one array variable. A ReDim rewrite ends it. Otherwise it converts array
        /// members, then array methods when the variable is not on the left side, then a following
        /// call-style index.
        /// </summary>
        private static void ConvertArrayAccess(ref string line, string expression, string javaTypeName, string typeArguments, string arrayRank, int dimensions, bool isLeftSide, ref int start, ref int end)
        {
            if (MemberConversions.ConvertReDim(ref line, javaTypeName + typeArguments, arrayRank, dimensions, start))
            {
                return;
            }
            MemberConversions.ConvertArrayMembers(ref line, expression, dimensions, ref start, ref end);
            // After array methods rewrite the line, start and end are recomputed so that the span
            // again covers expression.
            if (!isLeftSide && ExpressionConversions.ConvertArrayMethods(ref line, expression, start, javaTypeName, typeArguments))
            {
                start = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, expression, 0, true);
                end = start + expression.Length;
            }
            // A "()" after the variable is left as it is; any other argument list is converted as
            // an index with Dimensions indices.
            if (end < line.Length && Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, end) == '(')
            {
                int openPos = line.IndexOf('(', end);
                if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, openPos + 1) == ')')
                {
                    return;
                }
                ExpressionConversions.ConvertArrayIndexer(ref line, openPos, dimensions);
            }
        }

        /// <summary>
        /// Converts the default Item property of a VB collection. It also pads the argument list of
        /// a following ".Add" call to four entries with null.
        /// </summary>
        private static void ConvertVbCollection(ref string line, string expression, ref int start, ref int end)
        {
            ExpressionConversions.ConvertDefaultProperty(ref line, expression, ref start, ref end, 1, 1, "Item", false, false, true, false, false);
            if (end < line.Length && Copyright_LorriVik_g3781._g3812(line, end, ".Add", false, false, false))
            {
                int openPos = line.IndexOf('(', end);
                if (openPos > -1)
                {
                    string arguments = _g373._g378(line, openPos);
                    string paddedArguments = arguments;
                    string[] argumentParts = Copyright_LorriVik_g3781._g3832(arguments, ',', false);
                    // The loop adds one ", null" per missing argument. For example, two arguments
                    // get two, making four, and four or more arguments are left unchanged.
                    if (argumentParts.Length < 4)
                    {
                        for (int missing = 4 - argumentParts.Length; missing >= 1; missing--)
                        {
                            paddedArguments += ", null";
                        }
                        line = Copyright_LorriVik_g911._g913(line, openPos + 1, arguments.Length, paddedArguments);
                    }
                }
            }
        }
    }
}
