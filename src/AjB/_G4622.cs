/*
 * Rewrites the source text of one expression so it fits a target type fixed at construction,
 * emitting Java-style forms such as String.valueOf, java.util.Optional.of or
 * java.util.Arrays.asList. The constructor reads the inherited type members once, sets
 * classification flags and works out a default value. ElvaLin_g4641 then tries its rewrite stages
 * in a fixed order and returns on the first one that applies, so a later stage never sees text an
 * earlier stage changed. ConvertConditionalBranches calls ElvaLin_g4641 again on each branch of a
 * conditional, so nested conditionals are handled recursively. _g4649 finds the operand beside an
 * operator in a whole line, converts it and splices the result back, moving startPos and endPos
 * when the change lies before them.
 */
using System;
using System.Collections.Generic;

namespace AjB
{
    /// <summary>
    /// Every field is readonly and set only in the constructor, so an instance can be reused for
    /// any number of conversions against the same target type. The branch on _g357 sets at most one
    /// of isEnum, isList, isIntegral, isFloat, isDouble, isChar, isString, isObject and isBoolean.
    /// </summary>
    internal sealed class _g4622
        : ElvaLin_g351
    {
        /// <summary>
        /// Result of the MemberSymbolTable lookup by _g354 and generic argument count. It is looked
        /// up only when _g357 is None and the type is neither an enum nor one of the two list
        /// names.
        /// </summary>
        private readonly DelegateSymbol knownClass;
        /// <summary>
        /// Looked up in CommonTypeMap only after the knownClass lookup returned null, so at most
        /// one of knownClass and knownType is non-null.
        /// </summary>
        private readonly DelegateSymbol knownType;
        /// <summary>
        /// Text put in place of a value that trims to _g2643._g2685, used only while defaultIsNull
        /// is false and the target is not a String.
        /// </summary>
        private readonly string defaultValue;
        /// <summary>
        /// True when _g353 is set, when _g355 is non-empty, or when the computed default is itself
        /// _g2643._g2685; any of these turns off the default substitution in ElvaLin_g4641.
        /// </summary>
        private readonly bool defaultIsNull;
        /// <summary>
        /// Set only when _g354 classifies as Char and _g355 is exactly "[]"; any other array
        /// notation leaves it false.
        /// </summary>
        private readonly bool isCharArray;
        /// <summary>
        /// Set for any non-empty _g355 whose element classifies as Object; it blocks the
        /// object-cast rewrite for array targets.
        /// </summary>
        private readonly bool isObjectArray;
        /// <summary>
        /// Stays zero unless _g355 is non-empty; a value above 1 picks the multi-level empty-array
        /// text for "{}".
        /// </summary>
        private readonly int arrayRank;
        private readonly bool isList;
        /// <summary>
        /// Filled only for integral targets by _g2559.ElvaLin_g2586, which also writes
        /// wrapperConversion through its out parameter.
        /// </summary>
        private readonly bool hasWrapperConversion;
        private readonly _g2558 wrapperConversion;
        private readonly bool isObject;
        private readonly bool isIntegral;
        private readonly bool isEnum;
        private readonly bool isDouble;
        private readonly bool isFloat;
        private readonly bool isString;
        private readonly bool isChar;
        private readonly bool isBoolean;
        /// <summary>
        /// Public flag that is true when either the knownClass or the knownType lookup succeeded;
        /// it turns on the constructor-wrapping stage of ElvaLin_g4641.
        /// </summary>
        public readonly bool _g4640;

        /// <summary>
        /// base(...) runs before this body, and the body relies on the inherited _g353, _g354,
        /// _g355, ElvaLin_g356 and _g357 it leaves behind.
        /// </summary>
        public _g4622(string typeName, string typeArguments, string arrayNotation)
            : base(typeName, typeArguments, arrayNotation)
        {
            if (this._g355.Length > 0)
            {
                // Only Char and Object element kinds matter here; any other element kind leaves
                // both array flags false.
                switch (_g3355._g3430(this._g354))
                {
                    case _g409.Char:
                        {
                            // An exact comparison, so a notation such as "[][]" does not count as
                            // a char array even when the element is Char.
                            this.isCharArray = this._g355 == "[]";
                        }

                        break;
                    case _g409.Object:
                        {
                            this.isObjectArray = true;
                        }

                        break;
                }

                // Worked out only for non-empty _g355; arrayRank keeps its zero default otherwise.
                this.arrayRank = Copyright_LorriVik_g3781._g3849(this._g355, '[');
            }

            // Nullable and array targets always take _g2643._g2685 as their default and mark it
            // null, so ElvaLin_g4641 never swaps that text for another default on them.
            if (this._g353 || this._g355.Length > 0)
            {
                this.defaultValue = _g2643._g2685;
                this.defaultIsNull = true;
            }
            else
            {
                // With no _g357 kind the default comes from the type name and generic text;
                // otherwise it comes from the kind alone.
                if (this._g357 == _g409.None)
                {
                    this.defaultValue = _g2559._g2608(this._g354, this.ElvaLin_g356, true);
                }
                else
                {
                    this.defaultValue = _g2559._g2608(this._g357);
                }

                // A computed default that is _g2643._g2685 is treated the same as a nullable one,
                // so the substitution stage is skipped.
                this.defaultIsNull = this.defaultValue == _g2643._g2685;
            }

            // Named types without a _g357 kind are checked in order: enum first, then the two list
            // names, then the two lookup tables.
            if (this._g357 == _g409.None)
            {
                if (_g1173._g137(this._g354))
                {
                    this.isEnum = true;
                }
                else if (this._g354 == "java.util.ArrayList" || this._g354 == "java.util.List")
                {
                    // Matched only against the exact strings "java.util.ArrayList" and
                    // "java.util.List"; any other spelling falls through to the lookups.
                    this.isList = true;
                }
                else
                {
                    // An empty ElvaLin_g356 counts as zero generic arguments without calling
                    // _g2458._g2467; both lookups get the same count.
                    int genericCount = (this.ElvaLin_g356.Length > 0) ? _g2458._g2467(this.ElvaLin_g356) : 0;
                    this.knownClass = MemberSymbolTable.Instance.FindDelegate(this._g354, genericCount);
                    this._g4640 = this.knownClass != null;
                    // CommonTypeMap is consulted only when MemberSymbolTable had no match, and
                    // _g4640 is set again from its result.
                    if (!this._g4640)
                    {
                        this.knownType = CommonTypeMap.Instance.FindMapping(this._g354, genericCount);
                        this._g4640 = this.knownType != null;
                    }
                }
            }
            else if (_g3355.ElvaLin_g3416(this._g357))
            {
                // Integral kinds are caught before the switch below, so no integral kind reaches
                // it.
                this.isIntegral = true;
                // The out argument writes straight into a readonly field, which the language
                // permits inside a constructor.
                this.hasWrapperConversion = _g2559.ElvaLin_g2586(this._g357, out this.wrapperConversion);
            }
            else
            {
                // Kinds not listed here, Decimal among them, leave every flag false, so
                // ElvaLin_g4641 sends them to its final fallback branch, as it does isObject
                // targets.
                switch (this._g357)
                {
                    case _g409.Float:
                        {
                            this.isFloat = true;
                        }

                        break;
                    case _g409.Double:
                        {
                            this.isDouble = true;
                        }

                        break;
                    case _g409.Char:
                        {
                            this.isChar = true;
                        }

                        break;
                    case _g409.String:
                        {
                            this.isString = true;
                        }

                        break;
                    case _g409.Object:
                        {
                            this.isObject = true;
                        }

                        break;
                    case _g409.Boolean:
                        {
                            this.isBoolean = true;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Runs the stages in order (conditional branches, default substitution, Optional wrapping,
        /// list building, constructor wrapping, array handling, per-kind conversion) and returns
        /// true as soon as one rewrites value. A non-empty typeArguments replaces ElvaLin_g356 as
        /// the generic suffix; allowNarrowingCast turns on the narrowing and bit-mask casts;
        /// isBinaryOperand suppresses the Optional, object-cast and several wrapping steps.
        /// </summary>
        public bool ElvaLin_g4641(ref string value, string typeArguments,
            bool allowNarrowingCast, bool isBinaryOperand)
        {
            // Conditional branches come first so that each branch is converted on its own instead
            // of the whole conditional being cast or wrapped.
            if (value != null && this.ConvertConditionalBranches(ref value, typeArguments,
                allowNarrowingCast))
            {
                return true;
            }

            // String targets are left out, so text equal to _g2685 stays as written for them, as
            // _g4644 also refuses it.
            if (!this.defaultIsNull && this._g357 != _g409.String
                && value.Trim() == _g2643._g2685)
            {
                value = this.defaultValue;
                return true;
            }

            bool skipListConversion = false;
            // Optional wrapping needs a _g353 target with ConvertNullableToJavaUtilOptional on,
            // and either ConvertNullableToWrapperTypes off or _g358 false.
            if (this._g353 && Options.DotNetConversion.ConvertNullableToJavaUtilOptional)
            {
                if (!Options.DotNetConversion.ConvertNullableToWrapperTypes
                    || !this._g358)
                {
                    // A binary operand is never wrapped in Optional, and the list stage is skipped
                    // for it too.
                    if (isBinaryOperand)
                    {
                        skipListConversion = true;
                    }
                    else if (value == "null")
                    {
                        // Only the exact text "null" is matched; surrounding spaces keep it from
                        // matching.
                        value = "java.util.Optional.empty()";
                        return true;
                    }
                    else if (!_g3355._g3479(value))
                    {
                        // Text rejected by _g3355._g3479 is left unwrapped and also skips the list
                        // stage, going on to constructor wrapping.
                        skipListConversion = true;
                    }
                    else
                    {
                        // For example, "x" accepted by _g3479 becomes "java.util.Optional.of(x)".
                        value = "java.util.Optional.of(" + value + ')';
                        return true;
                    }
                }
            }

            // List rewriting applies only to the two list names, and only when the Optional stage
            // did not ask to skip it.
            if (!skipListConversion && this.isList)
            {
                // The brace found at index 0 must close on the last character, so "{1} + {2}" is
                // not taken as one initializer.
                if (Copyright_LorriVik_g911._g915(value, '{') && _g373.Copyright_LorriVik_g381(value, 0) == value.Length - 1)
                {
                    if (_g373._g379(value, 0, value.Length - 1).Length > 0)
                    {
                        // Substring(1, Length - 2) drops both braces: "{1, 2}" becomes
                        // "java.util.Arrays.asList(1, 2)". An empty "{}" fails the length test
                        // above and is left for the array stage.
                        value = "java.util.Arrays.asList(" + value.Substring(1, value.Length - 2) + ')';
                        return true;
                    }
                }
                else if (Copyright_LorriVik_g911._g917(value, "new java.util.ArrayList<"))
                {
                    // The parentheses are searched only after the closing angle bracket, so nested
                    // generic arguments do not confuse the match.
                    int openAngle = value.IndexOf('<');
                    int closeAngle = _g373._g403(value, openAngle);
                    // closeAngle must be found, must sit before the last character, and must be
                    // followed by '(' for the constructor argument to exist.
                    if (closeAngle > -1 && closeAngle < value.Length - 1 && Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(value, closeAngle + 1) == '(')
                    {
                        int openParen = value.IndexOf('(', closeAngle + 1);
                        int closeParen = _g373.Copyright_LorriVik_g381(value, openParen);
                        if (closeParen > -1)
                        {
                            string argumentText = _g373._g379(value, openParen, closeParen);
                            // The argument is wrapped only when _g152 parses it with a non-empty
                            // third out value and an empty second one.
                            if (argumentText.Length > 0 && _g3355._g152(argumentText, out string argumentTypeName, out string argumentGenericNotation, out string argumentArrayNotation, false, false) && argumentArrayNotation.Length > 0 && argumentGenericNotation.Length == 0)
                            {
                                // The text between the parentheses is replaced: "new
                                // java.util.ArrayList<T>(arr)" with a qualifying arr becomes "new
                                // java.util.ArrayList<T>(java.util.Arrays.asList(arr))".
                                value = Copyright_LorriVik_g911._g913(value, openParen + 1, closeParen - openParen - 1, "java.util.Arrays.asList(" + argumentText + ')');
                                return true;
                            }
                        }
                    }
                }
            }

            // Constructor wrapping runs only for types found in one of the lookup tables.
            if (this._g4640)
            {
                bool isConstruction = false;
                // A value beginning with _g3907._g3909 plus a space, or with _g3907._g4025 or
                // _g3907.ElvaLin_g3971, checked from index 0, counts as a construction source.
                if (Copyright_LorriVik_g3781._g3812(value, 0, _g3907._g3909 + " ",
                    false, false, true))
                {
                    isConstruction = true;
                }
                else if (Copyright_LorriVik_g3781._g3812(value, 0, _g3907._g4025, false, false,
                    true) || Copyright_LorriVik_g3781._g3812(value, 0, _g3907.ElvaLin_g3971, false, false, true))
                {
                    isConstruction = true;
                }

                if (isConstruction)
                {
                    string genericSuffix;
                    // The caller's typeArguments win; ElvaLin_g356 is used only when typeArguments
                    // is empty.
                    if (typeArguments.Length > 0)
                    {
                        genericSuffix = typeArguments;
                    }
                    else
                    {
                        genericSuffix = this.ElvaLin_g356;
                    }

                    if (this.knownClass != null)
                    {
                        if (Copyright_LorriVik_g911._g917(this.knownClass.FullName, Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g2951 + "."))
                        {
                            value = "new " + this._g354 + genericSuffix + '(' + value + ')';
                        }
                        else
                        {
                            value = "new " + this.knownClass.FullName + genericSuffix + '(' + value + ')';
                        }
                    }
                    else if (this.knownType != null)
                    {
                        // A mapping with an empty FullName falls back to _g354; for example _g354
                        // "Foo", suffix "<T>" and value "v" give "new Foo<T>(v)".
                        if (this.knownType.FullName.Length > 0)
                        {
                            value = "new " + this.knownType.FullName + genericSuffix + '(' + value + ')';
                        }
                        else
                        {
                            value = "new " + this._g354 + genericSuffix + '(' + value + ')';
                        }
                    }
                    else
                    {
                        value = "new " + this._g354 + genericSuffix + '(' + value + ')';
                    }

                    // Every construction source is wrapped, whichever name was chosen.
                    return true;
                }
            }

            // Array targets end here on every path, so the per-kind conversions below are never
            // tried for them.
            if (this._g355.Length > 0)
            {
                // Casts an Object-classified value to the full array type, skipped for binary
                // operands and Object arrays, and only when _g152's third out value is empty.
                if (!isBinaryOperand && !this.isObjectArray && _g3355._g152(value, out string typeNameOfValue, out string valueArrayNotation, out string valueNotArray,
                    false, false)
                    && _g3355._g3430(typeNameOfValue) == _g409.Object && valueNotArray.Length == 0)
                {
                    // The target text joins _g354, ElvaLin_g356 and _g355, for example "int" + ""
                    // + "[]" gives "int[]"; _g4380._g4467 reports through changed whether it did
                    // anything.
                    string result = _g4380._g4467(value, this._g354
                        + this.ElvaLin_g356 + this._g355, _g409.None,
                        out bool changed);
                    if (changed)
                    {
                        value = result;
                        return true;
                    }
                }

                // Only the exact text "{}" is matched; when arrayRank is 1 and _g355 is not
                // exactly "[]", it is left alone and the method goes on.
                if (value == "{}")
                {
                    if (this._g355 == "[]" || this.arrayRank > 1)
                    {
                        if (this.arrayRank > 1)
                        {
                            // For arrayRank 3 the first level gets "[0]" and the suffix comes from
                            // _g3859 with 2 and "[]".
                            value = "new " + this._g354 + this.ElvaLin_g356 + "[0]" + Copyright_LorriVik_g3781._g3859(this.arrayRank - 1, "[]");
                        }
                        else
                        {
                            value = "new " + this._g354 + this.ElvaLin_g356 + "[0]";
                        }

                        return true;
                    }
                }

                // Char-array targets given a value that passes _g3355._g3407 are turned into char
                // text.
                if (this.isCharArray && _g3355._g3407(value))
                {
                    if (Copyright_LorriVik_g3781._g3817(value) && value.Length == 3)
                    {
                        // A three-character value passing _g3817 keeps only its middle character,
                        // so "\"a\"" becomes "'a'".
                        value = "'" + value[1].ToString() + "'";
                    }
                    else if (_g3062._g3137(value))
                    {
                        // When _g3062._g3137 is true the value is bracketed first, so the call
                        // applies to the whole expression.
                        value = '(' + value + ").toCharArray()";
                    }
                    else
                    {
                        value = value + ".toCharArray()";
                    }

                    return true;
                }

                // Array targets that match none of the cases above stay unchanged.
                return false;
            }

            // Only the first flag that is set gets its converter; if that converter fails the
            // method returns false without trying the others.
            if (this.isDouble)
            {
                if (ConvertToDouble(ref value, this._g353))
                {
                    return true;
                }
            }
            else if (this.isFloat)
            {
                if (ConvertToFloat(ref value, this._g353))
                {
                    return true;
                }
            }
            else if (this.isString)
            {
                if (_g4644(ref value, false))
                {
                    return true;
                }
            }
            else if (this.isChar)
            {
                // Text that starts with "\"[" and ends with "]\"" is kept from _g4647; anything
                // else goes through it.
                if ((!Copyright_LorriVik_g911._g917(value, "\"[") || !Copyright_LorriVik_g911._g919(value, "]\"")) && _g4647(ref value, this._g353))
                {
                    return true;
                }
            }
            else if (this.isIntegral)
            {
                // _g354 serves as the cast name; the wrapper conversion is tried only when _g4642
                // declines.
                if (_g4642(ref value, this._g354, this._g357,
                    isBinaryOperand, false, this._g353))
                {
                    return true;
                }
                else if (this.hasWrapperConversion && !isBinaryOperand && _g2559._g2587(ref value, this.wrapperConversion))
                {
                    // Binary operands never take the wrapper conversion.
                    return true;
                }
            }
            else if (this.isEnum)
            {
                if (_g4643(ref value, this._g354, isBinaryOperand, this._g353))
                {
                    return true;
                }
            }
            else if (this.isBoolean)
            {
                if (Copyright_LorriVik_g4171._g4177(ref value))
                {
                    return true;
                }
            }
            else
            {
                // Fallback for isObject targets and for kinds with no flag; the object-cast step
                // itself is skipped for isObject targets and for binary operands.
                if (!this.isObject && !this.isObjectArray && !isBinaryOperand
                    && _g3355._g152(value, out string typeNameOfValue, out string valueArrayNotation, out string valueNotArray,
                    false, false)
                    && _g3355._g3430(typeNameOfValue) == _g409.Object && valueNotArray.Length == 0)
                {
                    string result = _g4380._g4467(value, this._g354
                        + this.ElvaLin_g356 + this._g355, this._g357,
                        out bool changed);
                    if (changed)
                    {
                        value = result;
                        return true;
                    }
                }

                // Narrowing applies only to the Byte, SByte, Short and UnsignedShort kinds, and
                // only when the caller allows it.
                if (allowNarrowingCast)
                {
                    if (this._g357 == _g409.Byte || this._g357 == _g409.SByte
                        || this._g357 == _g409.Short || this._g357 == _g409.UnsignedShort)
                    {
                        // Byte and SByte both cast to "sbyte", and Short and UnsignedShort both
                        // cast to "short".
                        string result = _g3062.Copyright_LorriVik_g3136(value.Trim());
                        string castType;
                        if (this._g357 == _g409.Byte
                            || this._g357 == _g409.SByte)
                        {
                            castType = "sbyte";
                        }
                        else
                        {
                            castType = "short";
                        }

                        // When _g2837.ElvaLin_g2841 accepts the text from _g3136, the cast is
                        // applied without checking the value's type.
                        if (_g2837.ElvaLin_g2841(result))
                        {
                            if (_g3062._g3137(value))
                            {
                                value = '(' + castType + ")(" + value + ')';
                            }
                            else
                            {
                                value = '(' + castType + ')' + value;
                            }

                            return true;
                        }

                        // Otherwise the value's own type decides: Object values get the name from
                        // _g2559._g2593, and other types are cast unless _g3355._g3462 accepts the
                        // pair.
                        _g409 initialType = _g3355._g3439(value);
                        if (initialType == _g409.Object)
                        {
                            // An empty name from _g2593 leaves the Object value uncast, and the
                            // method goes on to the bit-mask step.
                            string initialTypeName = _g2559._g2593(this._g354);
                            if (initialTypeName.Length > 0)
                            {
                                if (_g3062._g3137(value))
                                {
                                    value = '(' + initialTypeName + ")(" + value + ')';
                                }
                                else
                                {
                                    value = '(' + initialTypeName + ')' + value;
                                }

                                return true;
                            }
                        }
                        else if (!_g3355._g3462(initialType, this._g357))
                        {
                            // As elsewhere, a true result from _g3062._g3137 brackets the value so
                            // the cast covers all of it.
                            if (_g3062._g3137(value))
                            {
                                value = '(' + castType + ")(" + value + ')';
                            }
                            else
                            {
                                value = '(' + castType + ')' + value;
                            }

                            return true;
                        }
                    }
                }

                // The bit-mask step needs narrowing allowed, the UseBitMaskOnUnsignedReferences
                // option on and no generic text, and covers only Short, Int and Long kinds.
                if (allowNarrowingCast && Options.JavaConversion.UseBitMaskOnUnsignedReferences && this.ElvaLin_g356.Length == 0)
                {
                    if (this._g357 == _g409.Short || this._g357 == _g409.Int || this._g357 == _g409.Long)
                    {
                        if (_g1199._g1327(this._g357, ref value))
                        {
                            return true;
                        }
                    }
                }

                // A non-nullable target given the exact text "null" gets its default, from _g357
                // when it is set and from the type name otherwise.
                if (!this._g353 && value == "null" && this._g355.Length == 0)
                {
                    if (this._g357 != _g409.None)
                    {
                        value = _g2559._g2608(this._g357);
                    }
                    else
                    {
                        value = _g2559._g2608(this._g354, this.ElvaLin_g356, true);
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Integral conversion used both by the instance path and by outside callers. The order
        /// matters: default substitution and the unknown-type cast run even when ElvaLin_g631._g638
        /// is set, and every later step is skipped while that flag is on.
        /// </summary>
        public static bool _g4642(ref string value, string castTypeName, _g409 targetType, bool isBinaryOperand, bool skipIntegralCasts, bool isNullable)
        {
            // The default is always the Int default, whatever targetType is.
            if (!isNullable && value.Trim() == _g2643._g2685)
            {
                value = _g2559._g2608(_g409.Int);
                return true;
            }

            // valueType comes from _g3355._g3439 and chooses the branch below; a kind with no
            // branch returns false.
            _g409 valueType = _g3355._g3439(value);
            // An expression of unknown type that passes _g4380.ElvaLin_g136 is cast straight to
            // the target name.
            if (valueType == _g409.None && _g4380.ElvaLin_g136(value))
            {
                if (_g3062._g3137(value))
                {
                    value = '(' + castTypeName + ")(" + value + ')';
                }
                else
                {
                    value = '(' + castTypeName + ')' + value;
                }

                return true;
            }

            // While ElvaLin_g631._g638 is set nothing past the unknown-type cast is converted.
            if (ElvaLin_g631._g638)
            {
                return false;
            }

            // Booleans become -1 or 0 integers; true maps to -1, not 1.
            if (valueType == _g409.Boolean)
            {
                if (value == "true")
                {
                    value = "-1";
                }
                else if (value == "false")
                {
                    value = "0";
                }
                else
                {
                    // For example "b" becomes "b ? -1 : 0", with brackets around b first when
                    // _g3137 asks for them.
                    if (_g3062._g3137(value))
                    {
                        value = '(' + value + ") ? -1 : 0";
                    }
                    else
                    {
                        value = value + " ? -1 : 0";
                    }

                    // Targets other than Int and Long get the whole conditional cast: with
                    // castTypeName "short" the result is "(short)(b ? -1 : 0)".
                    if (targetType != _g409.Int && targetType != _g409.Long)
                    {
                        value = '(' + castTypeName + ")(" + value + ')';
                    }
                    else if (isBinaryOperand)
                    {
                        // Int and Long binary operands are only bracketed, so the conditional does
                        // not bind to the neighbouring operator.
                        value = '(' + value + ')';
                    }
                }

                return true;
            }
            else if (valueType == _g409.Object)
            {
                // Object values are always cast to castTypeName, bracketed when _g3137 is true.
                if (_g3062._g3137(value))
                {
                    value = '(' + castTypeName + ")(" + value + ')';
                }
                else
                {
                    value = '(' + castTypeName + ')' + value;
                }

                return true;
            }
            else if (valueType == _g409.String)
            {
                // A quoted string whose inner text passes _g2837._g2839 loses its quotes, so
                // "\"42\"" becomes "42"; a quoted string that fails this check is left unchanged
                // and false is returned.
                if (Copyright_LorriVik_g3781._g3817(value))
                {
                    if (value.Length > 2 && _g2837._g2839(value.Substring(1, value.Length - 2)))
                    {
                        value = value.Substring(1, value.Length - 2);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                // Any other string expression is passed to the name _g2559.ElvaLin_g2596 gives for
                // targetType; an empty name leaves it as it is but still returns true.
                string result = _g2559.ElvaLin_g2596(targetType);
                if (result.Length > 0)
                {
                    value = result + '(' + value.Trim() + ')';
                }

                return true;
            }
            else if (valueType == _g409.Double || valueType == _g409.Float || valueType == _g409.Decimal)
            {
                // Floating and Decimal sources are converted only when they are not binary
                // operands; binary operands return false.
                if (!isBinaryOperand)
                {
                    string result = _g4380._g4402(targetType);
                    if (result.Length > 0)
                    {
                        value = result + '(' + value + ')';
                        // The wrapped text is handed on to _g1199._g1278, which may change it
                        // further.
                        _g1199._g1278(ref value);
                        return true;
                    }
                }

                return false;
            }
            else if (!skipIntegralCasts && _g3355.ElvaLin_g3416(valueType))
            {
                // Integral sources need a target kind; with targetType None nothing is cast.
                if (targetType == _g409.None)
                {
                    return false;
                }

                // Unwrapping is tried only when neither side is Short, Byte or SByte.
                if (valueType != _g409.Short && valueType != _g409.Byte && valueType != _g409.SByte && targetType != _g409.Short
                     && targetType != _g409.Byte && targetType != _g409.SByte)
                {
                    {
                        string str = value;
                        string unwrapped = "";
                        // && binds before ||, so Asc( and AscW( calls need a '(' and the valueOf
                        // calls need a '.'; the call must close on the last character and its
                        // inner text must pass _g3402.
                        if (str.IndexOf('(') > -1 && (Copyright_LorriVik_g911._g917(str, "Asc(") || Copyright_LorriVik_g911._g917(str, "AscW("))
                            || str.IndexOf('.') > -1 && (Copyright_LorriVik_g911._g917(str, "Integer.valueOf(") || Copyright_LorriVik_g911._g917(str, "Long.valueOf(")))
                        {
                            int index = value.IndexOf('(');
                            int lastindex = _g373.Copyright_LorriVik_g381(value, index);
                            if (lastindex > -1 && lastindex == value.Length - 1)
                            {
                                string substr = _g373._g379(value, index, lastindex);
                                if (_g3355._g3402(substr))
                                {
                                    unwrapped = substr;
                                }
                            }
                        }

                        if (unwrapped.Length == 0)
                        {
                            // The first ')' ends the "(int)" or "(long)" prefix, so "(int) n"
                            // gives "n" when n passes _g3402.
                            if (Copyright_LorriVik_g911._g917(value, "(int)") || Copyright_LorriVik_g911._g917(value, "(long)"))
                            {
                                int index = value.IndexOf(')');
                                if (index + 1 < value.Length)
                                {
                                    string substr = value.Substring(index + 1).Trim();
                                    if (_g3355._g3402(substr))
                                    {
                                        unwrapped = substr;
                                    }
                                }
                            }
                        }

                        if (unwrapped.Length > 0)
                        {
                            value = unwrapped;
                            return true;
                        }
                    }
                }

                // Numeric literals are left alone when they are binary operands or have no
                // floating-point notation; a literal with such notation goes on to the cast
                // checks.
                if (_g2837.ElvaLin_g2841(value, out _g409 valueType2, out bool containsFloatingPointNotation))
                {
                    if (isBinaryOperand)
                    {
                        return false;
                    }
                    else if (!containsFloatingPointNotation)
                    {
                        return false;
                    }
                }

                // For binary operands a cast is needed only between UnsignedLong and Byte,
                // UnsignedShort or UnsignedInt, in either direction; for other operands it is
                // needed whenever _g3462 rejects the pair.
                bool containsCast = false;
                if (isBinaryOperand)
                {
                    if (targetType == _g409.UnsignedLong)
                    {
                        if (valueType == _g409.Byte || valueType == _g409.UnsignedShort || valueType == _g409.UnsignedInt)
                        {
                            containsCast = true;
                        }
                    }
                    else if (valueType == _g409.UnsignedLong)
                    {
                        if (targetType == _g409.Byte || targetType == _g409.UnsignedShort || targetType == _g409.UnsignedInt)
                        {
                            containsCast = true;
                        }
                    }
                }
                else
                {
                    containsCast = !_g3355._g3462(valueType, targetType);
                }

                if (containsCast)
                {
                    // Pairs of the same width that differ only in sign are not cast: UnsignedInt
                    // to Int returns false.
                    switch (valueType)
                    {
                        case _g409.Byte:
                            if (targetType == _g409.SByte) return false;
                            break;
                        case _g409.UnsignedShort:
                            if (targetType == _g409.Short) return false;
                            break;
                        case _g409.UnsignedInt:
                            if (targetType == _g409.Int) return false;
                            break;
                        case _g409.UnsignedLong:
                            if (targetType == _g409.Long) return false;
                            break;
                    }

                    // The same same-width check from the target side, for example SByte into Byte.
                    switch (targetType)
                    {
                        case _g409.Byte:
                            if (valueType == _g409.SByte) return false;
                            break;
                        case _g409.UnsignedShort:
                            if (valueType == _g409.Short) return false;
                            break;
                        case _g409.UnsignedInt:
                            if (valueType == _g409.Int) return false;
                            break;
                        case _g409.UnsignedLong:
                            if (valueType == _g409.Long) return false;
                            break;
                    }

                    // Unsigned targets are cast to the signed names of the same width ("byte",
                    // "short", "int", "long"); other targets keep the castTypeName passed in.
                    switch (targetType)
                    {
                        case _g409.Byte:
                            castTypeName = "byte";
                            break;
                        case _g409.UnsignedShort:
                            castTypeName = "short";
                            break;
                        case _g409.UnsignedInt:
                            castTypeName = "int";
                            break;
                        case _g409.UnsignedLong:
                            castTypeName = "long";
                            break;
                    }

                    if (_g3062._g3137(value))
                    {
                        value = '(' + castTypeName + ")(" + value + ')';
                    }
                    else
                    {
                        value = '(' + castTypeName + ')' + value;
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Enum conversion: the default literal becomes "0", and values accepted by
        /// _g3355.ElvaLin_g3481 are cast to enumTypeName unless they are binary operands.
        /// </summary>
        public static bool _g4643(ref string value, string enumTypeName, bool isBinaryOperand, bool isNullable)
        {
            if (!isNullable && value.Trim() == _g2643._g2685)
            {
                value = "0";
                return true;
            }

            // The ElvaLin_g631._g638 flag stops the cast but not the default substitution above
            // it.
            if (ElvaLin_g631._g638)
            {
                return false;
            }

            if (_g3355.ElvaLin_g3481(value) && !isBinaryOperand)
            {
                if (_g3062._g3137(value))
                {
                    value = '(' + enumTypeName + ")(" + value + ')';
                }
                else if (Copyright_LorriVik_g911._g915(value, '-'))
                {
                    // A leading '-' is bracketed so that "(E)-1" is not read as a subtraction;
                    // "-1" becomes "(E)(-1)".
                    value = '(' + enumTypeName + ")(" + value + ')';
                }
                else
                {
                    value = '(' + enumTypeName + ')' + value;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// String conversion. Text equal to _g2685 is refused outright. The value is classified
        /// once through _g152 and _g3430, and if no kind branch applies, the '+' parts are examined
        /// one by one. isNullable is not read.
        /// </summary>
        public static bool _g4644(ref string value, bool isNullable)
        {
            if (value.Trim() == _g2643._g2685)
            {
                return false;
            }

            _g409 valueType;

            // When _g152 fails, valueType is None, but typeNameOfValue still feeds the enum check
            // below.
            if (_g3355._g152(value, out string typeNameOfValue, out _, out string arrayNotation, false, false))
            {
                valueType = _g3355._g3430(typeNameOfValue);
            }
            else
            {
                valueType = _g409.None;
            }

            // A char array is turned into a new String built from it.
            if (valueType == _g409.Char && arrayNotation.Length > 0)
            {
                value = "new String(" + value + ')';
                return true;
            }

            if (valueType == _g409.Object)
            {
                if (ElvaLin_g631._g638)
                {
                    return false;
                }

                // Object values become "String.valueOf(v)" unless ElvaLin_g631._g638 is set.
                value = "String.valueOf(" + value + ')';
                return true;
            }
            else if (valueType == _g409.Boolean)
            {
                // Boolean values are never converted here.
                return false;
            }
            else if (_g3355._g3424(valueType))
            {
                if (ElvaLin_g631._g638)
                {
                    return false;
                }

                // A value passing _g2837._g2839 is quoted, so 42 becomes "\"42\""; Decimal values
                // call toString() instead, and other kinds go through String.valueOf.
                if (_g2837._g2839(value))
                {
                    value = '"' + value + '"';
                }
                else if (valueType == _g409.Decimal)
                {
                    if (_g3062._g3137(value))
                    {
                        value = '(' + value + ").toString()";
                    }
                    else
                    {
                        value = value + ".toString()";
                    }
                }
                else
                {
                    value = "String.valueOf(" + value + ')';
                }

                return true;
            }
            else if (valueType == _g409.None && typeNameOfValue.Length > 0 && _g1173._g137(typeNameOfValue))
            {
                // Enum-typed values become an int cast followed by toString(), for example
                // "((int)e).toString()".
                if (ElvaLin_g631._g638)
                {
                    return false;
                }

                if (_g3062._g3137(value))
                {
                    value = "((int)(" + value + ")).toString()";
                }
                else
                {
                    value = "((int)" + value + ").toString()";
                }

                return true;
            }

            // stringPlusStringExpression stays true only if every part is of a _g3424 kind; any
            // char or string part clears it.
            bool stringPlusStringExpression = true;
            bool hasStringPlus = false;
            bool hasConcatOfMultipleStrings = false;
            bool isOnlyNumericAndStringElements = false;
            bool hasChar = false;
            string convertedExpression = "";

            // Splits the value on '+' with _g3832; each part is trimmed and joined again with " +
            // ".
            string[] partsList = Copyright_LorriVik_g3781._g3832(value, '+', false);
            for (int loop = 0; loop < partsList.Length; loop++)
            {
                if (loop > 0)
                {
                    convertedExpression += " + ";
                }

                string part = partsList[loop].Trim();
                _g409 type = _g3355._g3439(part);
                if (type == _g409.Char)
                {
                    hasChar = true;
                    stringPlusStringExpression = false;
                    // A char part after any string part makes the whole value unconvertible.
                    if (isOnlyNumericAndStringElements)
                    {
                        return false;
                    }

                    // Char literals passing _g3815 drop a trailing c or C, so a part ending in "c"
                    // loses that letter; other char expressions go through String.valueOf.
                    if (Copyright_LorriVik_g3781._g3815(part))
                    {
                        convertedExpression += part.TrimEnd('c', 'C');
                    }
                    else
                    {
                        convertedExpression = convertedExpression + "String.valueOf(" + part + ')';
                    }
                }
                else if (type == _g409.String)
                {
                    // A string part after a char part, or after two numeric parts in a row,
                    // returns false.
                    if (hasChar)
                    {
                        return false;
                    }

                    if (hasConcatOfMultipleStrings)
                    {
                        return false;
                    }

                    // A string part resets hasStringPlus, so "\"x\" + 1 + \"y\" + 2" is accepted:
                    // each number follows a string.
                    isOnlyNumericAndStringElements = true;
                    hasStringPlus = false;
                    stringPlusStringExpression = false;
                    convertedExpression += part;
                }
                else if (_g3355._g3424(type))
                {
                    // Two numeric parts in a row set hasConcatOfMultipleStrings, or return false
                    // if a string came earlier: "1 + 2 + \"x\"" and "\"x\" + 1 + 2" both fail.
                    if (hasStringPlus)
                    {
                        if (isOnlyNumericAndStringElements)
                        {
                            return false;
                        }

                        hasConcatOfMultipleStrings = true;
                    }
                    else
                    {
                        hasStringPlus = true;
                    }

                    convertedExpression += part;
                }
                else
                {
                    // A part of any other kind stops the rewrite.
                    return false;
                }
            }

            // An all-numeric sum such as "a + b" becomes "String.valueOf(a + b)" unless
            // ElvaLin_g631._g638 is set.
            if (stringPlusStringExpression)
            {
                if (ElvaLin_g631._g638)
                {
                    return false;
                }

                value = "String.valueOf(" + value + ')';
                return true;
            }
            else if (value != convertedExpression)
            {
                // Any difference counts, so a change only in the spacing around '+' still returns
                // true.
                value = convertedExpression;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Float conversion on the trimmed text. Double and Decimal sources are cast even while
        /// ElvaLin_g631._g638 is set; Object and String sources are not.
        /// </summary>
        private static bool ConvertToFloat(ref string value, bool isNullable)
        {
            string str = value.Trim();

            // Nullable targets keep the _g2685 text; the others get the Float default.
            if (!isNullable && str == _g2643._g2685)
            {
                value = _g2559._g2608(_g409.Float);
                return true;
            }

            // Literals accepted by ElvaLin_g2841 are left alone; those accepted by _g2838 get an F
            // suffix, so "1.5" becomes "1.5F".
            if (_g2837.ElvaLin_g2841(str))
            {
                return false;
            }
            else if (_g2837._g2838(str))
            {
                value = str + 'F';
                return true;
            }

            _g409 initialType = _g3355._g3439(str);
            if (initialType == _g409.Double || initialType == _g409.Decimal)
            {
                if (_g3062._g3137(value))
                {
                    value = "(float)(" + value + ')';
                }
                else
                {
                    value = "(float)" + value;
                }

                return true;
            }

            if (ElvaLin_g631._g638)
            {
                return false;
            }

            // Object sources are cast the same way as Double sources, but only past the flag
            // check.
            if (initialType == _g409.Object)
            {
                if (_g3062._g3137(value))
                {
                    value = "(float)(" + value + ')';
                }
                else
                {
                    value = "(float)" + value;
                }

                return true;
            }
            else if (initialType == _g409.String)
            {
                // Quoted numeric text loses its quotes; any other string is parsed with
                // Float.parseFloat on the trimmed text.
                if (Copyright_LorriVik_g3781._g3817(value))
                {
                    if (value.Length > 2 && _g2837._g2839(value.Substring(1, value.Length - 2)))
                    {
                        value = value.Substring(1, value.Length - 2);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                value = "Float.parseFloat(" + str + ')';
                return true;
            }

            return false;
        }

        /// <summary>
        /// Double conversion follows ConvertToFloat but has no literal-suffix step.
        /// </summary>
        private static bool ConvertToDouble(ref string value, bool isNullable)
        {
            string str = value.Trim();

            if (!isNullable && str == _g2643._g2685)
            {
                value = _g2559._g2608(_g409.Double);
                return true;
            }

            _g409 initialType = _g3355._g3439(str);
            // Decimal sources are left unconverted and return false.
            if (initialType == _g409.Decimal)
            {
                return false;
            }

            if (ElvaLin_g631._g638)
            {
                return false;
            }

            // Object values are cast to double, bracketed when _g3137 asks for it.
            if (initialType == _g409.Object)
            {
                if (_g3062._g3137(value))
                {
                    value = "(double)(" + value + ')';
                }
                else
                {
                    value = "(double)" + value;
                }

                return true;
            }
            else if (initialType == _g409.String)
            {
                if (Copyright_LorriVik_g3781._g3817(value))
                {
                    if (value.Length > 2 && _g2837._g2839(value.Substring(1, value.Length - 2)))
                    {
                        value = value.Substring(1, value.Length - 2);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                // Non-quoted string expressions are parsed with Double.parseDouble on the trimmed
                // text.
                value = "Double.parseDouble(" + str + ')';
                return true;
            }

            // Other kinds, Int and Float among them, return false and keep their text.
            return false;
        }

        /// <summary>
        /// Char conversion: the default literal, char-literal suffixing, the empty-string and
        /// vbNullChar cases, then first-character indexing of string expressions.
        /// </summary>
        public static bool _g4647(ref string value, bool isNullable)
        {
            if (!isNullable && value.Trim() == _g2643._g2685)
            {
                value = _g2559._g2608(_g409.Char);
                return true;
            }

            // Text passing _g3815 that does not already end in c or C, as checked by _g3813, gets
            // a "c" appended.
            if (Copyright_LorriVik_g3781._g3815(value) && !Copyright_LorriVik_g3781._g3813(value, -1, 'c', true) && !Copyright_LorriVik_g3781._g3813(value, -1, 'C', true))
            {
                value = value + "c";
                return true;
            }

            // The exact texts "\"\"", "vbNullChar" and its fully qualified name become a quoted
            // backslash-zero with a trailing c.
            if (value == "\"\"" || value == "vbNullChar" || value == "Microsoft.VisualBasic.Constants.vbNullChar")
            {
                value = "\"\\0\"c";
                return true;
            }

            // Other string expressions not passing _g3815 are indexed at [0], bracketed first when
            // _g3137 is true.
            if (_g3355._g3407(value) && !Copyright_LorriVik_g3781._g3815(value))
            {
                if (_g3062._g3137(value))
                {
                    value = '(' + value + ")[0]";
                }
                else
                {
                    value = value + "[0]";
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Finds the two result branches of a conditional, either through _g3062._g3095 or by
        /// parsing If/IIf calls, and converts each by calling ElvaLin_g4641 again with
        /// isBinaryOperand false. Branches that _g3110 accepts are left as they are.
        /// </summary>
        private bool ConvertConditionalBranches(ref string value, string typeArguments, bool allowNarrowingCast)
        {
            // _g3095 gives each branch's text together with its start position in value.
            if (_g3062._g3095(value, out int substrPos1, out string substr1, out int substrPos2, out string substr2))
            {
                bool changedSubstr2 = false;
                // The second branch is replaced first, which leaves substrPos1 valid as long as
                // the second branch starts after the first.
                if (!_g3062._g3110(substr2))
                {
                    int substr2Length = substr2.Length;
                    if (this.ElvaLin_g4641(ref substr2, typeArguments, allowNarrowingCast, false))
                    {
                        changedSubstr2 = true;

                        // substr2Length is recorded before the conversion so the splice removes
                        // the old text, not a span the length of the new one.
                        value = Copyright_LorriVik_g911._g913(value, substrPos2, substr2Length, substr2);
                    }
                }

                bool changedSubstr1 = false;
                if (!_g3062._g3110(substr1))
                {
                    int substr1Length = substr1.Length;
                    if (this.ElvaLin_g4641(ref substr1, typeArguments, allowNarrowingCast, false))
                    {
                        changedSubstr1 = true;

                        value = Copyright_LorriVik_g911._g913(value, substrPos1, substr1Length, substr1);
                    }
                }

                if (changedSubstr1 || changedSubstr2)
                {
                    return true;
                }
            }
            else if (value.IndexOf('(') > -1)
            {
                // Only calls whose name starts the value are handled; the long qualified form also
                // needs text after its opening parenthesis.
                if (Copyright_LorriVik_g911._g917(value, "If(") || Copyright_LorriVik_g911._g917(value, "IIf(") || (value.Length > "Microsoft.VisualBasic.Interaction.IIf(".Length
                             && Copyright_LorriVik_g911._g917(value, "Microsoft.VisualBasic.Interaction.IIf(")))
                {
                    int index = value.IndexOf('(');
                    int lastindex = _g373.Copyright_LorriVik_g381(value, index);
                    // The call must close on the last character, so "If(a, b) + c" is not handled
                    // here.
                    if (lastindex > -1 && lastindex == value.Length - 1)
                    {
                        string argumentList = _g373._g379(value, index, lastindex);
                        if (argumentList.Length > 0)
                        {
                            // Arguments are split on ',' by _g3832 and trimmed; other argument
                            // counts, and a two-argument IIf, are not rewritten.
                            string[] arguments = Copyright_LorriVik_g3781._g3832(argumentList, ',', false);
                            // In the two-argument If both arguments are converted, since either
                            // can be the result.
                            if (arguments.Length == 2 && Copyright_LorriVik_g911._g917(value, "If("))
                            {
                                substr1 = arguments[0].Trim();
                                substr2 = arguments[1].Trim();

                                bool changedSubstr1 = false;
                                if (!_g3062._g3110(substr1) && this.ElvaLin_g4641(ref substr1, typeArguments, allowNarrowingCast,
                                    false))
                                {
                                    changedSubstr1 = true;
                                }

                                bool changedSubstr2 = false;
                                if (!_g3062._g3110(substr2) && this.ElvaLin_g4641(ref substr2, typeArguments, allowNarrowingCast,
                                    false))
                                {
                                    changedSubstr2 = true;
                                }

                                if (changedSubstr1 || changedSubstr2)
                                {
                                    // The argument list is rebuilt with ", " separators, so the
                                    // original spacing is lost.
                                    value = Copyright_LorriVik_g911._g913(value, index + 1, lastindex - index - 1,
                                        substr1 + ", " + substr2);
                                    return true;
                                }
                            }
                            else if (arguments.Length == 3)
                            {
                                // The condition is left as written; only the two result arguments
                                // are converted.
                                string substrCondition = arguments[0].Trim();
                                substr1 = arguments[1].Trim();
                                substr2 = arguments[2].Trim();

                                bool changedSubstr1 = false;
                                if (!_g3062._g3110(substr1) && this.ElvaLin_g4641(ref substr1, typeArguments, allowNarrowingCast,
                                    false))
                                {
                                    changedSubstr1 = true;
                                }

                                bool changedSubstr2 = false;
                                if (!_g3062._g3110(substr2) && this.ElvaLin_g4641(ref substr2, typeArguments, allowNarrowingCast,
                                    false))
                                {
                                    changedSubstr2 = true;
                                }

                                if (changedSubstr1 || changedSubstr2)
                                {
                                    value = Copyright_LorriVik_g911._g913(value, index + 1, lastindex - index - 1,
                                        substrCondition + ", " + substr1 + ", " + substr2);
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Converts the operand on one side of an operator next to the span between startPos and
        /// endPos. The right side is tried first, and once an operator is found there, the left
        /// side is never tried, changed or not.
        /// </summary>
        public void _g4649(ref string line, string typeArguments, ref int startPos, ref int endPos)
        {
            // A ')' just before startPos ends the call with nothing changed.
            if (startPos > 0 && Copyright_LorriVik_g3781._g3853(line, startPos - 1) == ')')
            {
                return;
            }

            if (endPos < line.Length)
            {
                // _g3062._g3123 returns the operator text after endPos and reports whether it is a
                // binary operator.
                string substring = _g3062._g3123(line, endPos, out bool isBinaryOperand);
                if (substring.Length > 0)
                {
                    // operatorPos is the index just past the operator found from endPos, and the
                    // operand is read from one position before it.
                    int operatorPos = Copyright_LorriVik_g911._g922(line, substring, endPos) + substring.Length;
                    string str = _g3062.Copyright_LorriVik_g3126(line, operatorPos - 1,
                        OperatorPrecedence.None).Trim();
                    // "{}" assigned with "=" right after a ']' is left as it is.
                    if (str == "{}" && substring == "=" && Copyright_LorriVik_g3781._g3853(line, startPos - 1) == ']')
                    {
                        return;
                    }

                    int length = str.Length;
                    if (length == 0)
                    {
                        return;
                    }

                    int valuePos = Copyright_LorriVik_g911._g922(line, str, operatorPos);
                    // Right-hand operands never allow narrowing casts; the result is spliced back
                    // at valuePos.
                    if (this.ElvaLin_g4641(ref str, typeArguments, false, isBinaryOperand))
                    {
                        line = Copyright_LorriVik_g911._g913(line, valuePos, length, str);
                    }

                    // startPos and endPos are not changed here, since the replaced operand is
                    // found searching forward from endPos.
                    return;
                }
            }

            // The left side is tried only when something precedes the span and no right-side
            // operator was found.
            if (startPos > 0)
            {
                // A '.' right after the span means a member access follows, and the left operand
                // is left unchanged.
                if (endPos < line.Length && Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, endPos) == '.')
                {
                    return;
                }

                string substring = _g3062._g3122(line, startPos);
                if (substring.Length > 0)
                {
                    // The operator is located with _g924 from startPos - 1, and the operand is
                    // read with _g3125 from there.
                    int operatorPos = Copyright_LorriVik_g911._g924(line, substring, startPos - 1);
                    string str = _g3062._g3125(line, operatorPos, OperatorPrecedence.None).Trim();
                    int length = str.Length;
                    if (length == 0)
                    {
                        return;
                    }

                    int valuePos = Copyright_LorriVik_g911._g924(line, str, operatorPos);
                    // Left-hand operands are always treated as binary operands and never allow
                    // narrowing.
                    if (this.ElvaLin_g4641(ref str, typeArguments, false, true))
                    {
                        line = Copyright_LorriVik_g911._g913(line, valuePos, length, str);
                        // The replaced text lies before the span, so both positions move by the
                        // change in length: an operand growing from 3 to 10 characters moves each
                        // by 7.
                        startPos = startPos + (str.Length - length);
                        endPos = endPos + (str.Length - length);
                    }
                }
            }
        }
    }
}
