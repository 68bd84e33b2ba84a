/// <summary>
/// Rewrites single VB statements and fragments, held as strings, into Java text: preprocessor
/// lines, imports, local and field declarations, loop and catch headers, casts, type tests, generic
/// lists, object creation, native declarations, thread lambdas and multiline string literals. Most
/// methods take the line by ref and rebuild it with string searches, matching-bracket lookups and
/// span replacements. Several also append generated code to a caller's StringBuilder or insert
/// lines into the caller's line list just after the current index. Declaration and loop handlers
/// register the variables they produce in MemberSymbolTable.Instance, and later conversions look
/// types up there, so a declaration must be handled before the uses it types. The only shared state
/// here is the anonymous-type counter, and every long scan loop returns early once App._g62 is set.
/// </summary>
internal static class _g4650
{
	/// <summary>
	/// Prefix of every temporary holder name built by GetTempRefVariableName, so the first ByRef
	/// argument named x becomes tempRef_x and the next one tempRef_x2.
	/// </summary>
	public const string Copyright_LorriVik_g4651 = "tempRef_";
	private const string AnonymousTypePrefix = "AnonymousType";
	/// <summary>
	/// Number of names _g4655 has handed out since the last reset. It is static, so the numbering
	/// runs across all callers until the reset method below sets it back to zero.
	/// </summary>
	private static int anonymousTypeCount = 0;
	/// <summary>
	/// Each read has a side effect: the counter advances before the name is built, so the first
	/// read after a reset gives AnonymousType, the second AnonymousType2 and the third
	/// AnonymousType3. Reading it twice for one generated class would skip a name.
	/// </summary>
	public static string _g4655
	{
		get
		{
			anonymousTypeCount++;
			return AnonymousTypePrefix + (anonymousTypeCount > 1? anonymousTypeCount.ToString() : "");
		}
	}
	/// <summary>
	/// Sets the counter back to zero, so the next read of _g4655 yields the unsuffixed name again
	/// and generated class names start repeating.
	/// </summary>
	public static void Copyright_LorriVik_g4656()
	{
		anonymousTypeCount = 0;
	}

	/// <summary>
	/// Call prefixes whose result type follows from the name alone. _g4659 searches each entry
	/// followed by '(' and hands the call to member-access conversion with that type. Short and
	/// System-qualified forms, and keyword and type spellings such as long and Long, are listed
	/// separately because each entry is searched as its own text. The last four entries are built
	/// from the helper-class name, so calls already rewritten to that helper are typed as well.
	/// </summary>
	private static readonly System.Collections.Generic.List<string> ConversionFunctionNames = new System.Collections.Generic.List<string>(new string[] {"Convert.ToInt32", "Convert.ToUInt32", "Convert.ToInt64", "Convert.ToUInt64", "Convert.ToInt16", "Convert.ToUInt16", "Convert.ToBoolean", "Convert.ToString", "Convert.ToDouble", "Convert.ToSingle", "Convert.ToChar", "Convert.ToDateTime", "Convert.ToByte", "Convert.ToSByte", "Convert.ToDecimal", "System.Convert.ToInt32", "System.Convert.ToUInt32", "System.Convert.ToInt64", "System.Convert.ToUInt64", "System.Convert.ToInt16", "System.Convert.ToUInt16", "System.Convert.ToBoolean", "System.Convert.ToString", "System.Convert.ToDouble", "System.Convert.ToSingle", "System.Convert.ToChar", "System.Convert.ToDateTime", "System.Convert.ToByte", "System.Convert.ToSByte", "System.Convert.ToDecimal", "Integer.Parse", "UInteger.Parse", "Long.Parse", "long.Parse", "ULong.Parse", "ulong.Parse", "Short.Parse", "short.Parse", "UShort.Parse", "ushort.Parse", "Boolean.Parse", "Double.Parse", "double.Parse", "Single.Parse", "Char.Parse", "char.Parse", "Byte.Parse", "byte.Parse", "SByte.Parse", "sbyte.Parse", "Decimal.Parse", "decimal.Parse", "Int32.Parse", "UInt32.Parse", "Int64.Parse", "UInt64.Parse", "Int16.Parse", "UInt16.Parse", "DateTime.Parse", "System.Int32.Parse", "System.UInt32.Parse", "System.Int64.Parse", "System.UInt64.Parse", "System.Int16.Parse", "System.UInt16.Parse", "System.Boolean.Parse", "System.Double.Parse", "System.Single.Parse", "System.Char.Parse", "System.DateTime.Parse", "System.Byte.Parse", "System.SByte.Parse", "System.Decimal.Parse", DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + ".ToSByte", DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + ".ToInt16", DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + ".ToInt32", DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + ".ToInt64"});

	/// <summary>
	/// Lower-cases Finalize on the line and, when the trimmed line is then a bare call ending in
	/// ';', adds the missing '()' while keeping the indentation. Only the exact texts 'finalize;'
	/// and 'super.finalize;' get the parentheses, so the line must already carry its ';' and have
	/// MyBase turned into super. Example: '    super.Finalize;' becomes '    super.finalize();'.
	/// </summary>
	public static void _g4657(ref string _p0)
	{
		// A line with no Finalize is left untouched.
		if (Copyright_LorriVik_g911.Copyright_LorriVik_g921(_p0, "Finalize") > -1)
		{
			_p0 = Copyright_LorriVik_g3781._g3829(_p0, "Finalize", "finalize", true, false, true);

			string trimmed = _p0.Trim();
			if (trimmed == "finalize;")
			{
				_p0 = Copyright_LorriVik_g3781._g3804(_p0) + "finalize();";
			}
			else if (trimmed == "super.finalize;")
			{
				_p0 = Copyright_LorriVik_g3781._g3804(_p0) + "super.finalize();";
			}
		}
	}

	/// <summary>
	/// Builds a unique name for the temporary that carries a ByRef argument. With useArgumentName
	/// the last dotted segment of the argument is the base, so 'obj.Count' gives 'Count'; without
	/// it the base is 'Object'. usageCounts belongs to the caller and counts each base, so the
	/// first use gives tempRef_Count and later ones tempRef_Count2, tempRef_Count3.
	/// </summary>
	private static string GetTempRefVariableName(string argument, bool useArgumentName, System.Collections.Generic.Dictionary<string, int> usageCounts)
	{
		string handlesType;
		int periodIndex;

		if (useArgumentName)
		{
			periodIndex = argument.LastIndexOf('.');
			// A period as the last character, as in 'obj.', leaves no segment after it, so the
			// whole argument becomes the base instead of an empty string.
			if (periodIndex > -1 && periodIndex < argument.Length - 1)
			{
				handlesType = argument.Substring(periodIndex + 1);
			}
			else
			{
				handlesType = argument;
			}
		}
		else
		{
			handlesType = "Object";
		}

		int numUsages;

		// The count is updated before the name is built, so the value read below already includes
		// this use.
		if (usageCounts.ContainsKey(handlesType))
		{
			numUsages = usageCounts[handlesType];
			usageCounts[handlesType] = numUsages + 1;
		}
		else
		{
			usageCounts.Add(handlesType, 1);
		}

		// The suffix is left off only when the count is 1, so the first temporary for each base
		// carries no number.
		return Copyright_LorriVik_g4651 + handlesType + (usageCounts[handlesType] != 1? usageCounts[handlesType].ToString() : "");
	}

	/// <summary>
	/// Converts member access that follows a conversion call, CType or DirectCast, using the type
	/// that call returns. For each match it first drops grouping parentheses wrapped around just
	/// the call, then passes a VariableTypeInfo for the result type to ConvertMemberAccess with the
	/// positions after the call. Example: '(Convert.ToInt32(s)).ToString()' loses its outer
	/// parentheses, and '.ToString()' is converted as a member of the type _g4528 derives from the
	/// prefix. The list and index parameters are only passed on to ConvertMemberAccess.
	/// </summary>
	public static void _g4659(ref string _p0, System.Collections.Generic.List<string> Copyright_LorriVik_p1, int _p2)
	{
		// Every pattern searched below ends in '(' or needs one after it, so a line without any
		// '(' cannot match.
		if (_p0.IndexOf('(') == -1)
		{
			return;
		}

		foreach (string prefix in ConversionFunctionNames)
		{
			int index = -1;

			// With index starting at -1 the first search begins at 0; each later search starts one
			// past the previous match, and the adjustments below keep index on the call whenever
			// text before it is removed.
			while ((index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p0, prefix + "(", index + 1, true)) > -1)
			{
				if (App._g62)
				{
					return;
				}

				// A '(' directly before the call may be a grouping pair around only this call. The
				// pair is dropped only when its ')' sits right after the call's own ')' and is
				// followed by '.', '[' or '(', where the grouping would separate the call from the
				// member access that follows.
				if (index > 0 && Copyright_LorriVik_g3781._g3853(_p0, index - 1) == '(')
				{
					int opParIndex = _p0.IndexOf('(', index);
					int closeParIndex = _g373.Copyright_LorriVik_g381(_p0, opParIndex);
					if (closeParIndex > -1)
					{
						int prevOpParIndex = _p0.LastIndexOf('(', index);
						int prevCloseParIndex = _g373.Copyright_LorriVik_g381(_p0, prevOpParIndex);
						if (prevCloseParIndex == closeParIndex + 1)
						{
							switch (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, prevCloseParIndex + 1))
							{
								case '.':
								case '[':
								case '(':
									char ch = Copyright_LorriVik_g3781._g3853(_p0, prevOpParIndex - 1);
									// The character before the outer '(' decides whether the pair
									// is mere grouping: if it is one that _g2489 accepts, a digit,
									// ')' or '>', the parentheses belong to a call, an index or a
									// generic name and must stay.
									if (!Copyright_LorriVik_g2486._g2489(ch) && !char.IsDigit(ch) && ch != ')' && ch != '>')
									{
										// The ')' is removed first so that prevOpParIndex, which
										// lies before it, still points at the '('. Removing that
										// '(' then shifts the call one place left, hence the
										// decrement of index.
										_p0 = _p0.Remove(prevCloseParIndex, 1);
										_p0 = _p0.Remove(prevOpParIndex, 1);
										index--;
									}
									break;
							}
						}
					}
				}

				int openParenIndex = _p0.IndexOf('(', index);
				int closeParenIndex = _g373.Copyright_LorriVik_g381(_p0, openParenIndex);
				// With no matching ')', or with the call ending the line, nothing follows it to
				// convert, and the scan for this prefix stops; later matches of the same prefix on
				// the line are not visited.
				if (closeParenIndex == -1 || closeParenIndex == _p0.Length - 1)
				{
					break;
				}
				int insertIndex = closeParenIndex + 1;

				string exprInParens = _g373._g379(_p0, openParenIndex, closeParenIndex);
				// Only a call with exactly one top-level argument is typed, so
				// 'Convert.ToString(n, 16)' is skipped while 'Convert.ToString(n)' is handled.
				if (exprInParens.Length > 0 && Copyright_LorriVik_g3781._g3832(exprInParens, ',', false).Length == 1)
				{
					string handlesType;
					if (prefix.IndexOf('.') > -1)
					{
						handlesType = _g4492._g4528(prefix);
					}
					else
					{
						handlesType = _g4492._g4525(prefix);
					}

					bool isRefHelperType;
					bool typeNeedsConfirmation;
					// ConvertMemberAccess takes index and insertIndex by ref and may rewrite the
					// line, and the next search resumes from whatever index it leaves.
					com.lorrivik.vb_to_java_converterutility.VariableTypeInfo.ConvertMemberAccess(new com.lorrivik.vb_to_java_converterutility.VariableTypeInfo(handlesType, "", "", new _g787(), false, _g1380.None), ref _p0, false, ref index, ref insertIndex, "", false, Copyright_LorriVik_p1, _p2, out isRefHelperType, out typeNeedsConfirmation);
				}
			}
		}

		// Same procedure for CType and DirectCast, whose result type is read from the second
		// argument rather than from the call name.
		foreach (string prefix in new string[] {"CType", "DirectCast"})
		{
			int index = -1;

			while ((index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p0, prefix, index + 1, true)) > -1)
			{
				if (App._g62)
				{
					return;
				}

				// The keyword counts as a cast only when '(' follows it; any other match is passed
				// over and the search goes on.
				if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, index + prefix.Length) != '(')
				{
					continue;
				}

				if (index > 0 && Copyright_LorriVik_g3781._g3853(_p0, index - 1) == '(')
				{
					int opParIndex = _p0.IndexOf('(', index);
					int closeParIndex = _g373.Copyright_LorriVik_g381(_p0, opParIndex);
					if (closeParIndex > -1)
					{
						int prevOpParIndex = _p0.LastIndexOf('(', index);
						int prevCloseParIndex = _g373.Copyright_LorriVik_g381(_p0, prevOpParIndex);
						if (prevCloseParIndex == closeParIndex + 1)
						{
							switch (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, prevCloseParIndex + 1))
							{
								case '.':
								case '[':
								case '(':
									char ch = Copyright_LorriVik_g3781._g3853(_p0, prevOpParIndex - 1);
									if (!Copyright_LorriVik_g2486._g2489(ch) && !char.IsDigit(ch) && ch != ')' && ch != '>')
									{
										_p0 = _p0.Remove(prevCloseParIndex, 1);
										_p0 = _p0.Remove(prevOpParIndex, 1);
										index--;
									}
									break;
							}
						}
					}
				}

				int openParenIndex = _p0.IndexOf('(', index);
				int closeParenIndex = _g373.Copyright_LorriVik_g381(_p0, openParenIndex);
				if (closeParenIndex == -1 || closeParenIndex == _p0.Length - 1)
				{
					break;
				}
				int insertIndex = closeParenIndex + 1;

				string exprInParens = _g373._g379(_p0, openParenIndex, closeParenIndex);
				if (exprInParens.Length == 0)
				{
					continue;
				}
				string[] args = Copyright_LorriVik_g3781._g3832(exprInParens, ',', false);
				// A cast needs exactly an expression and a type; any other argument count is
				// skipped.
				if (args.Length != 2)
				{
					continue;
				}
				string typeName, typeParams, arrayBrackets;
				// Square brackets in the type argument are first turned into round ones, so
				// 'Integer[]' and 'Integer()' both reach _g3101 in the same form, which splits it
				// into a name, type parameters and array brackets.
				_g3062.Copyright_LorriVik_g3101(Copyright_LorriVik_g3781._g3829(Copyright_LorriVik_g3781._g3829(args[1].Trim(), "[", "(", true, false, true), "]", ")", true, false, true), out typeName, out typeParams, out arrayBrackets);
				// _g4499 may adjust the type parameters and brackets by ref before they go into
				// the VariableTypeInfo.
				_g4492._g4499(ref typeParams, ref arrayBrackets);

				bool isRefHelperType;
				bool typeNeedsConfirmation;
				com.lorrivik.vb_to_java_converterutility.VariableTypeInfo.ConvertMemberAccess(new com.lorrivik.vb_to_java_converterutility.VariableTypeInfo(typeName, typeParams, arrayBrackets, new _g787(), false, _g1380.None), ref _p0, false, ref index, ref insertIndex, "", false, Copyright_LorriVik_p1, _p2, out isRefHelperType, out typeNeedsConfirmation);
			}
		}
	}

	/// <summary>
	/// Rewrites one preprocessor line into the #if, #elif, #else, #endif, #define or #undef form.
	/// The branches are chosen by how the line starts, so exactly one directive is converted per
	/// call.
	/// </summary>
	public static void _g4660(ref string _p0)
	{
		_p0 = _g3062._g3124(_p0);

		// Normalising '#Else If' to '#ElseIf' first lets the #ELSEIF test below catch both
		// spellings, and stops the last branch from turning '#Else If' into '#else If'.
		_p0 = Copyright_LorriVik_g3781._g3829(_p0, "#Else If", "#ElseIf", false, false, false);

		if (Copyright_LorriVik_g3781._g3812(_p0, 0, "#IF", true, true, false))
		{
			_p0 = Copyright_LorriVik_g3781._g3829(_p0, "#If", "#if", false, false, false);
			// The word held in _g3907._g4027 is cut together with the space before it; index must
			// be above 0, so a match at the very start of the line is left alone.
			int index = Copyright_LorriVik_g3781._g3839(_p0, " " + _g3907._g4027, -1, true);
			if (index > 0)
			{
				_p0 = _p0.Remove(index, 1 + _g3907._g4027.Length);
			}
			// The two helpers on the same class then rework the condition text; the #ElseIf branch
			// calls them in the same order.
			Copyright_LorriVik_g4171._g4255(ref _p0);
			Copyright_LorriVik_g4171.Copyright_LorriVik_g4256(ref _p0);
		}
		else if (Copyright_LorriVik_g3781._g3812(_p0, 0, "#ELSEIF", true, true, false))
		{
			_p0 = Copyright_LorriVik_g3781._g3829(_p0, "#ElseIf", "#elif", false, false, false);
			int index = Copyright_LorriVik_g3781._g3839(_p0, " " + _g3907._g4027, -1, true);
			if (index > 0)
			{
				_p0 = _p0.Remove(index, 1 + _g3907._g4027.Length);
			}
			Copyright_LorriVik_g4171._g4255(ref _p0);
			Copyright_LorriVik_g4171.Copyright_LorriVik_g4256(ref _p0);
		}
		else if (Copyright_LorriVik_g3781._g3835(_p0, "#Const", 0, false, false) > -1)
		{
			// Each value is tested in four literal spellings, with or without a space after '='
			// and with or without quotes, because _g3813 compares the line text as written. TRUE
			// values become #define, FALSE and Nothing become #undef.
			if (Copyright_LorriVik_g3781._g3813(_p0, -1, "= TRUE", true, true, false) || Copyright_LorriVik_g3781._g3813(_p0, -1, "=TRUE", true, true, false) || Copyright_LorriVik_g3781._g3813(_p0, -1, "= \"TRUE\"", true, true, false) || Copyright_LorriVik_g3781._g3813(_p0, -1, "=\"TRUE\"", true, true, false))
			{
				// In the TRUE, FALSE and Nothing cases _g4257 runs on the line before the keyword
				// is renamed; for any other value only the keyword changes and the value text
				// stays as it was.
				Copyright_LorriVik_g4171._g4257(ref _p0);
				_p0 = Copyright_LorriVik_g3781._g3829(_p0, "#Const", "#define", false, false, false);
			}
			else if (Copyright_LorriVik_g3781._g3813(_p0, -1, "= FALSE", true, true, false) || Copyright_LorriVik_g3781._g3813(_p0, -1, "=FALSE", true, true, false) || Copyright_LorriVik_g3781._g3813(_p0, -1, "= \"FALSE\"", true, true, false) || Copyright_LorriVik_g3781._g3813(_p0, -1, "=\"FALSE\"", true, true, false))
			{
				Copyright_LorriVik_g4171._g4257(ref _p0);
				_p0 = Copyright_LorriVik_g3781._g3829(_p0, "#Const", "#undef", false, false, false);
			}
			else if (Copyright_LorriVik_g3781._g3813(_p0, -1, "= Nothing", true, true, true))
			{
				Copyright_LorriVik_g4171._g4257(ref _p0);
				_p0 = Copyright_LorriVik_g3781._g3829(_p0, "#Const", "#undef", false, false, false);
			}
			else
			{
				_p0 = Copyright_LorriVik_g3781._g3829(_p0, "#Const", "#define", false, false, false);
			}
		}
		else
		{
			// Any other line has #Else, #End If and #EndIf renamed; #EndIf is listed on its own
			// because the '#End If' pattern does not match it.
			_p0 = Copyright_LorriVik_g3781._g3829(_p0, "#Else", "#else", false, false, false);
			_p0 = Copyright_LorriVik_g3781._g3829(_p0, "#End If", "#endif", false, false, false);
			_p0 = Copyright_LorriVik_g3781._g3829(_p0, "#EndIf", "#endif", false, false, false);
		}
	}

	/// <summary>
	/// One table serves both directions: _g4687 replaces each key with its value, and _g2678
	/// replaces each value with its key. An entry added here changes conversion to Java and back at
	/// the same time, and a value repeated under two keys would make the reverse direction pick one
	/// of them by enumeration order.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<string, string> KeywordReplacements = new System.Collections.Generic.Dictionary<string, string>() {{"Nothing", "null"}, {"Me", "this"}, {"MyBase", "super"}, {"New", "new"}, {"True", "true"}, {"False", "false"}, {"Return", "return"}};

	/// <summary>
	/// Replaces every VB keyword in the table by its Java word, visiting the keys in the
	/// dictionary's enumeration order.
	/// </summary>
	public static void _g4687(ref string _p0)
	{
		foreach (string key in KeywordReplacements.Keys)
		{
			_p0 = Copyright_LorriVik_g3781._g3830(_p0, key, KeywordReplacements[key], true, true);
		}
	}

	/// <summary>
	/// Variant for callers that want the generic list replaced in place and have no use for the
	/// constraint text.
	/// </summary>
	private static void Copyright_LorriVik_g4661(ref string _p0)
	{
		string unusedGenericTypeConstraints;
		Copyright_LorriVik_g4661(ref _p0, false, out unusedGenericTypeConstraints);
	}
	/// <summary>
	/// Converts the '(Of ...)' list of a type header into Java angle brackets, turning each 'As'
	/// bound into 'extends'. Example: 'Class Box(Of T As {IComparable, IDisposable}, U)' gives
	/// '&lt;T extends IComparable &amp; IDisposable, U&gt;'. The converted list always goes to _p2;
	/// when the bool parameter is true the '(Of ...)' text is only removed from _p0, otherwise it
	/// is replaced by the angle-bracket list.
	/// </summary>
	public static void Copyright_LorriVik_g4661(ref string _p0, bool Copyright_LorriVik_p1, out string _p2)
	{
		// _p2 is set first so that every early return below leaves it empty.
		_p2 = "";

		int ofIndex = Copyright_LorriVik_g3781._g3835(_p0, "(Of", 0, false, true);
		if (ofIndex == -1)
		{
			return;
		}
		// The list must open the first '(' on the line; in 'Sub M(x As List(Of T))' the first '('
		// opens the parameters, so the method returns without change.
		if (ofIndex > _p0.IndexOf('('))
		{
			return;
		}
		int matchingParIndex = _g373.Copyright_LorriVik_g381(_p0, ofIndex);
		if (matchingParIndex == -1)
		{
			return;
		}

		// Inner text of the parentheses with 'Of ' removed, then split on top-level commas so that
		// nested generic bounds stay whole.
		string genericTypeParams = Copyright_LorriVik_g3781._g3829(_g373._g378(_p0, ofIndex), "Of ", "", false, false, true);
		string constraints = "";

		foreach (string typeParam in Copyright_LorriVik_g3781._g3832(genericTypeParams, ',', false))
		{
			string paramTrimmed = typeParam.Trim();
			int asIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(paramTrimmed, _g3907._g3912, 0, true);
			if (asIndex > -1)
			{
				string typeConstraint = paramTrimmed.Substring(asIndex + 2).Trim();
				// A bound in braces lists several constraints. A single item is used as it is;
				// several are joined with ' & ', Java's form for a bound naming several types,
				// after items equal to _g3907._g3918 are dropped.
				if (Copyright_LorriVik_g911._g915(typeConstraint, '{'))
				{
					string contents = typeConstraint.Substring(1, typeConstraint.Length - 2).Trim();
					string[] typeList = Copyright_LorriVik_g3781._g3832(contents, ',', false);
					if (typeList.Length == 1)
					{
						typeConstraint = contents;
					}
					else
					{
						string type = "";
						int typeCount = 0;

						for (int i = 0; i < typeList.Length; i++)
						{
							string curItem = typeList[i].Trim();
							if (curItem == _g3907._g3918)
							{
								continue;
							}

							typeCount++;
							string constraint;

							// An item with its own '(Of ' list is converted by _g4685 so its
							// generic arguments come out in angle brackets; the constraint text it
							// returns is not used here.
							if (Copyright_LorriVik_g3781._g3835(curItem, "(Of ", 0, false, true) > -1)
							{
								_g4685(ref curItem, out constraint, false, -1, -1);
							}

							// typeCount counts only kept items, so the separator goes before the
							// second kept item even when a dropped item came first.
							if (typeCount > 1)
							{
								type += " & ";
							}

							type += curItem;
						}
						typeConstraint = type;
					}
				}
				
				// A 'new' bound without '()' records a GenericNewConstraint note through
				// _g2762._g2785, and the word is changed to 'New' in the bound text.
				if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(typeConstraint, "new", 0, true) > -1 && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(typeConstraint, "new()", 0, true) == -1)
				{
					_g2762._g2785(_g444.GenericNewConstraint);
					typeConstraint = Copyright_LorriVik_g3781._g3830(typeConstraint, "new", "New", false, true);
				}

				// Any bound containing _g3907._g4024 records a GenericStructureConstraint note;
				// the bound text itself is kept.
				if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(typeConstraint, _g3907._g4024, 0, true) > -1)
				{
					_g2762._g2785(_g444.GenericStructureConstraint);
				}

				// A bound equal to _g3907._g3918 alone leaves only the parameter name; every other
				// bound gives 'name extends bound'.
				if (typeConstraint == _g3907._g3918)
				{
					paramTrimmed = paramTrimmed.Substring(0, asIndex).Trim();
				}
				else
				{
					paramTrimmed = paramTrimmed.Substring(0, asIndex).Trim() + " extends " + typeConstraint;
				}
			}

			// Java has no variance modifiers on a type parameter, so 'Out ' and 'In ' record a
			// note and the text up to the first space is cut: 'Out T' becomes 'T'.
			if (Copyright_LorriVik_g3781._g3812(paramTrimmed, 0, "Out ", false, false, true) || Copyright_LorriVik_g3781._g3812(paramTrimmed, 0, "In ", false, false, true))
			{
				_g2762._g2785(_g444.GenericCovarianceContravariance);
				int spaceIndex = paramTrimmed.IndexOf(' ');
				paramTrimmed = paramTrimmed.Substring(spaceIndex + 1);
			}

			if (constraints.Length == 0)
			{
				constraints = paramTrimmed;
			}
			else
			{
				constraints = constraints + ", " + paramTrimmed;
			}
		}
		// The angle brackets are added once, after all parameters are joined with ', '.
		constraints = "<" + constraints + ">";

		_p2 = constraints;

		if (Copyright_LorriVik_p1)
		{
			// Removes the whole span from ofIndex through the matching ')', leaving nothing in its
			// place.
			_p0 = _p0.Remove(ofIndex, 1 + matchingParIndex - ofIndex);
		}
		else
		{
			_p0 = Copyright_LorriVik_g911._g913(_p0, ofIndex, 1 + matchingParIndex - ofIndex, constraints);
		}
	}

	/// <summary>
	/// Converts an Imports line. _p2 receives the imported name and _p3 the alias, or an empty
	/// string when there is none; example: 'Imports IO = System.IO' gives _p2 'System.IO' and _p3
	/// 'IO'. The second parameter is raised on the paths that compose no Java import of their own,
	/// such as the Microsoft.VisualBasic namespaces and class imports. _p4 starts true and is
	/// cleared only on paths where an alias is present.
	/// </summary>
	public static void _g4662(ref string _p0, out bool Copyright_LorriVik_p1, out string _p2, out string _p3, out bool _p4)
	{
		Copyright_LorriVik_p1 = false;
		_p4 = true;

		_p0 = _p0.Trim();

		_p0 = Copyright_LorriVik_g3781._g3829(_p0, "Imports ", "import ", false, false, true);

		int equalIndex = _p0.IndexOf('=');
		bool importAliasPresent = equalIndex > -1;
		if (importAliasPresent)
		{
			_p2 = _p0.Substring(equalIndex + 1).Trim();
			// The alias is the text before '=' with 'import ' cut off, so 'import IO = System.IO'
			// gives 'IO'.
			_p3 = _p0.Substring(0, equalIndex).Trim().Substring("import".Length + 1).Trim();
		}
		else
		{
			_p2 = _p0.Substring("import ".Length).Trim();
			_p3 = "";
		}

		// When _g3813 matches the bare namespace, the second parameter is raised, _p4 is cleared
		// if there is an alias, and nothing further is done.
		if (Copyright_LorriVik_g3781._g3813(_p0, -1, "MICROSOFT.VISUALBASIC", false, true, false))
		{
			if (importAliasPresent)
			{
				_p4 = false;
			}
			Copyright_LorriVik_p1 = true;
			return;
		}

		// A sub-namespace of Microsoft.VisualBasic other than the Compatibility ones always raises
		// the second parameter. ApplicationServices, Devices, FileIO and Logging then continue to
		// the ordinary handling below; any other returns here, with ControlChars calling
		// _g4292._g4318 and FileIO.FileSystem calling _g4292._g4319 first.
		if (Copyright_LorriVik_g3781._g3835(_p0, "MICROSOFT.VISUALBASIC", 0, false, false) > -1 && !Copyright_LorriVik_g3781._g3813(_p0, -1, "MICROSOFT.VISUALBASIC.COMPATIBILITY", false, false, false) && !Copyright_LorriVik_g3781._g3813(_p0, -1, "MICROSOFT.VISUALBASIC.COMPATIBILITY.VB6", false, false, false))
		{
			if (Copyright_LorriVik_g3781._g3813(_p0, -1, "MICROSOFT.VISUALBASIC", false, false, false))
			{
				Copyright_LorriVik_p1 = true;
				return;
			}

			Copyright_LorriVik_p1 = true;
			if (!Copyright_LorriVik_g3781._g3813(_p0, -1, "MICROSOFT.VISUALBASIC.APPLICATIONSERVICES", false, false, false) && !Copyright_LorriVik_g3781._g3813(_p0, -1, "MICROSOFT.VISUALBASIC.DEVICES", false, false, false) && !Copyright_LorriVik_g3781._g3813(_p0, -1, "MICROSOFT.VISUALBASIC.FILEIO", false, false, false) && !Copyright_LorriVik_g3781._g3813(_p0, -1, "MICROSOFT.VISUALBASIC.LOGGING", false, false, false))
			{
				if (importAliasPresent)
				{
					_p4 = false;
				}
				if (Copyright_LorriVik_g3781._g3813(_p0, -1, "Microsoft.VisualBasic.ControlChars", false, false, false))
				{
					_g4292._g4318();
					return;
				}
				if (Copyright_LorriVik_g3781._g3813(_p0, -1, "Microsoft.VisualBasic.FileIO.FileSystem", false, false, false))
				{
					_g4292._g4319();
					return;
				}
				return;
			}
		}

		bool importClass;
		bool importClassInLib;
		bool importFromLib;
		string substring;
		// AddImport classifies the name and may rewrite _p2; its three flags pick one of the
		// branches below: a library namespace, a class, or anything else.
		VBToJavaConverter.NamespaceImports.AddImport(ref _p2, importAliasPresent, out importClass, out importClassInLib, out importFromLib, out substring);

		if (importFromLib)
		{
			if (importAliasPresent)
			{
				string origImportLibValue = _p2;
				_g974._g982(ref _p2, false);
				// An alias equal to the last segment of the mapped name: System. and Microsoft.
				// names only raise the second parameter; others become 'import name' unless _g982
				// changed the name, in which case the alias is given up with _p4 cleared.
				if (_p3 == Copyright_LorriVik_g2486._g2492(_p2, -1))
				{
					if (Copyright_LorriVik_g911._g917(_p2, "System.") || Copyright_LorriVik_g911._g917(_p2, "Microsoft."))
					{
						Copyright_LorriVik_p1 = true;
					}
					else
					{
						if (origImportLibValue != _p2)
						{
							_p4 = false;
							Copyright_LorriVik_p1 = true;
						}
						else
						{
							_p0 = Copyright_LorriVik_g3781._g3804(_p0) + "import " + _p2;
						}
					}
				}
				else
				{
					// An alias with a different name is never kept: if _g982 left the name
					// unchanged the line is replaced by _g328._g339(App._g0) and a TypeAliases
					// note is recorded, otherwise only the second parameter is raised.
					if (origImportLibValue == _p2)
					{
						_p0 = _g328._g339(App._g0);
						_g2762._g2785(_g444.TypeAliases);
					}
					else
					{
						Copyright_LorriVik_p1 = true;
					}
					_p4 = false;
				}
			}
			else
			{
				// A library namespace without alias becomes a static import of all its members,
				// for example 'import static Lib.Name.*'.
				_p0 = Copyright_LorriVik_g3781._g3804(_p0) + "import static " + _p2 + ".*";
			}
		}
		else if (importClass)
		{
			Copyright_LorriVik_p1 = true;
		}
		else
		{
			// Neither library nor class: an alias is replaced as above, with a note chosen by
			// importClassInLib; a plain namespace becomes 'import name.*', except the
			// Compatibility namespace, which only raises the second parameter.
			if (importAliasPresent)
			{
				_p0 = _g328._g339(App._g0);
				if (importClassInLib)
				{
					_g2762._g2785(_g444.NamespaceAliases);
				}
				else
				{
					_g2762._g2785(_g444.CouldNotConfirmAliasAsNamespaceOrType);
				}
				_p4 = false;
			}
			else
			{
				if (Copyright_LorriVik_g3781._g3813(_p0, -1, "MICROSOFT.VISUALBASIC.COMPATIBILITY", false, false, false))
				{
					Copyright_LorriVik_p1 = true;
					return;
				}
				_p0 = Copyright_LorriVik_g3781._g3804(_p0) + "import " + _p2 + ".*";
			}
		}
	}

	/// <summary>
	/// Turns type tests into Java. The first loop rewrites each match of the keyword constant
	/// followed by an operand, '==' or '!=' and a type into 'operand instanceof type' with the
	/// keyword removed; the second rewrites 'GetType(T)' into 'T.class'. The operator is found as
	/// '==' or '!=', so this only works on a line whose comparison operators already have that
	/// form.
	/// </summary>
	public static void _g4663(ref string _p0)
	{
		int index = -1;

		// The length guard keeps the next search start inside the string after a match at the last
		// character.
		while (_p0.Length > index + 1 && (index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p0, _g3907.Copyright_LorriVik_g4031, index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}

			// A match right after '.' is a member name, not the keyword, and is skipped.
			if (index > 0 && _p0[index - 1] == '.')
			{
				continue;
			}

			bool parenthesized = false;
			int offset;

			int typeOffset = index + _g3907.Copyright_LorriVik_g4031.Length;

			// Whether or not a space separates the keyword from '(', the operator search starts
			// after the matching ')', so an '==' inside the parentheses is not taken;
			// parenthesized is set only when '(' follows the keyword directly.
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, typeOffset) == '(')
			{
				int typeParenIndex = Copyright_LorriVik_g3781._g3835(_p0, '(', typeOffset);
				if (typeParenIndex == typeOffset)
				{
					parenthesized = true;
				}

				int typeEndParenIndex = _g373.Copyright_LorriVik_g381(_p0, typeParenIndex);
				if (typeEndParenIndex == -1)
				{
					continue;
				}

				offset = typeEndParenIndex;
			}
			else
			{
				offset = index;
			}

			int doubleEqualsIndex = Copyright_LorriVik_g3781._g3835(_p0, "==", offset, false, true);
			int notEqualsIndex = Copyright_LorriVik_g3781._g3835(_p0, "!=", offset, false, true);

			int equalsIndex;
			// The nearer of '==' and '!=' wins. For '!=' _g4198 first reworks the line and may
			// move index and equalsIndex, so typeOffset is computed again from the new index.
			if (doubleEqualsIndex > -1 && (notEqualsIndex == -1 || doubleEqualsIndex < notEqualsIndex))
			{
				equalsIndex = doubleEqualsIndex;
			}
			else if (notEqualsIndex > -1 && (doubleEqualsIndex == -1 || notEqualsIndex < doubleEqualsIndex))
			{
				equalsIndex = notEqualsIndex;
				Copyright_LorriVik_g4171._g4198(ref _p0, ref index, ref equalsIndex);
				typeOffset = index + _g3907.Copyright_LorriVik_g4031.Length;
			}
			else
			{
				equalsIndex = -1;
			}

			if (equalsIndex > -1)
			{
				string rightOperand = _g3062.Copyright_LorriVik_g3126(_p0, equalsIndex + 1, OperatorPrecedence.None).Trim();

				if (rightOperand.Length > 0)
				{
					// A right operand that _g3433 accepts is replaced by what _g2593 returns; one
					// ending in ')' is passed to _g4260 at its matching '(' unless _g3822 accepts
					// the bracketed text against the set '() ,'.
					if (_g3355._g3433(rightOperand))
					{
						int rightOpOffset = Copyright_LorriVik_g911._g922(_p0, rightOperand, equalsIndex);
						_p0 = Copyright_LorriVik_g911._g913(_p0, rightOpOffset, rightOperand.Length, _g2559._g2593(rightOperand));
					}
					else if (Copyright_LorriVik_g911.Copyright_LorriVik_g916(rightOperand, ')'))
					{
						int closeParenIndex = Copyright_LorriVik_g911._g922(_p0, rightOperand) + rightOperand.Length - 1;
						int openParenForParamsIndex = _g373.Copyright_LorriVik_g386(_p0, closeParenIndex);
						if (openParenForParamsIndex > -1 && !Copyright_LorriVik_g3781._g3822(_p0.Substring(openParenForParamsIndex, 1 + closeParenIndex - openParenForParamsIndex), "() ,"))
						{
							Copyright_LorriVik_g4171._g4260(ref _p0, openParenForParamsIndex);
						}
					}
				}

				if (App.Copyright_LorriVik_g6)
				{
					_g320._g323(rightOperand);
				}
				// The two-character operator is replaced before the keyword is removed: the
				// operator lies later in the line, and its index stays valid only while the text
				// before it is unchanged. Example: with the keyword and one space before 'x ==
				// Foo', the result is 'x instanceof Foo'.
				_p0 = Copyright_LorriVik_g911._g913(_p0, equalsIndex, 2, "instanceof");
				// In the parenthesised form only the keyword goes, leaving '(x) instanceof Foo';
				// otherwise the space after the keyword goes with it.
				if (parenthesized)
				{
					_p0 = _p0.Remove(index, _g3907.Copyright_LorriVik_g4031.Length);
				}
				else
				{
					_p0 = _p0.Remove(index, 1 + _g3907.Copyright_LorriVik_g4031.Length);
				}
			}
		}

		// Second pass over the line for 'GetType('. Calls such as 'obj.GetType()' have empty
		// parentheses and are left alone by the length test below.
		index = -1;

		while ((index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p0, "GetType", index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}

			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, index + "GetType".Length) == '(')
			{
				int openParenIndex = _p0.IndexOf('(', index);
				int matchingCloseParenIndex = _g373.Copyright_LorriVik_g381(_p0, openParenIndex);
				if (matchingCloseParenIndex > -1)
				{
					string type = _g373._g379(_p0, openParenIndex, matchingCloseParenIndex);
					// VB array parentheses inside the type become brackets, so
					// 'GetType(Integer())' turns into 'Integer[].class' and a '(,' rank into '[,'.
					type = Copyright_LorriVik_g3781._g3829(type, "()", "[]", true, false, true);
					type = Copyright_LorriVik_g3781._g3829(type, "(,", "[,", true, false, true);
					type = Copyright_LorriVik_g3781._g3829(type, ",)", ",]", true, false, true);

					if (type.Length > 0)
					{
						// The whole span from 'GetType' through the matching ')' becomes the type
						// followed by '.class'.
						_p0 = Copyright_LorriVik_g911._g913(_p0, index, 1 + matchingCloseParenIndex - index, type + ".class");

						if (App.Copyright_LorriVik_g6)
						{
							_g320._g323(type);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Replaces each 'TryCast(expr, T)' with 'v instanceof T ? (T)v : null'. When _g3038 finds a
	/// type for expr, a declaration of a temporary holding expr is appended to the StringBuilder
	/// and v is that temporary, so expr is written only once; otherwise v is expr itself and
	/// appears twice. Example: 'TryCast(o, String)' with o not found gives 'o instanceof String ?
	/// (String)o : null'.
	/// </summary>
	public static void _g4664(ref string _p0, System.Text.StringBuilder Copyright_LorriVik_p1)
	{
		int index = -1;

		while ((index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p0, "TryCast", index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}

			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, index + "TryCast".Length) == '(')
			{
				int offset = index + "TryCast".Length;
				string[] parameters = Copyright_LorriVik_g3781._g3832(_g373._g378(_p0, offset), ',', false);
				// A TryCast without exactly two arguments ends processing of the whole line, so it
				// and any later TryCast stay unchanged.
				if (parameters.Length != 2)
				{
					return;
				}

				// The closing index is taken before any change, and the line is only edited at the
				// end, so it still marks the end of the call at the replacement.
				int closeParenIndex = _g373.Copyright_LorriVik_g381(_p0, offset);

				string expression = parameters[0].Trim();

				string variableName;
				string type = parameters[1].Trim();

				string typeParams;
				// Generic '(Of ...)' arguments inside the type are converted in place to angle
				// brackets before the type is written twice into the new expression.
				_g4685(ref type, out typeParams, false, -1, -1);

				// A type ending in ')' carries VB array parentheses; _g4260 is applied at the '('
				// that _g391 matches to the last ')'.
				if (Copyright_LorriVik_g911.Copyright_LorriVik_g916(type, ')'))
				{
					int openParenIndex = _g373.Copyright_LorriVik_g391(type, type.Length - 1);
					if (openParenIndex > -1)
					{
						Copyright_LorriVik_g4171._g4260(ref type, openParenIndex);
					}
				}

				string varType, varTypeParams, varArrayBrackets;
				if (MemberSymbolTable.Instance._g3038(expression, out varType, out varTypeParams, out varArrayBrackets))
				{
					variableName = Copyright_LorriVik_g3871.Copyright_LorriVik_g3896;
					// The temporary is declared with the type, type parameters and brackets _g3038
					// reported, at the current line's indentation.
					string statement = Copyright_LorriVik_g3781._g3804(_p0) + varType + varTypeParams + varArrayBrackets + " " + variableName + " = " + expression + ";";
					Copyright_LorriVik_p1.Append("\r\n" + statement);
				}
				else
				{
					variableName = expression;
				}

				if (App.Copyright_LorriVik_g6)
				{
					_g320._g323(type);
				}
				// Java's instanceof is false for null, so a null expression also yields null, as
				// TryCast does.
				string newExpression = variableName + " instanceof " + type + " ? (" + type + ")" + variableName + " : null";
				// The span from 'TryCast' through its ')' is replaced; the next search starts one
				// past index, inside the new text.
				_p0 = Copyright_LorriVik_g911._g913(_p0, index, 1 + closeParenIndex - index, newExpression);
			}
		}
	}

	/// <summary>
	/// Converts a Catch line. The bare keyword becomes 'catch (java.lang.Exception e)' with the out
	/// flag set; every other form clears the flag. A declared name and type give 'catch (Type
	/// name)' with the name registered as a local; a name without a type takes its type from the
	/// first entry of the state's _g4762._g3653 list that knows the name, else Object. A When
	/// filter made only of type tests on the caught name becomes a Java multi-catch.
	/// </summary>
	public static void _g4665(ref string _p0, Command1__Converter.ConversionState Copyright_LorriVik_p1, out bool _p2)
	{
		if (_p0.Trim() == _g3907._g3917)
		{
			_p0 = Copyright_LorriVik_g3781._g3829(_p0, _g3907._g3917, "catch (java.lang.Exception e)", false, false, true);
			_p2 = true;
			return;
		}

		_p2 = false;

		int catchIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p0, _g3907._g3917, 0, true);
		// whenIndex must be above 0, so a filter is split off only when ' When ' follows some
		// text.
		int whenIndex = Copyright_LorriVik_g3781._g3835(_p0, " When ", 0, false, true);

		string whenFilter;
		if (whenIndex > 0)
		{
			whenFilter = _p0.Substring(whenIndex).TrimStart();
			_p0 = _p0.Substring(0, whenIndex);
		}
		else
		{
			whenFilter = "";
		}

		string exceptionName = "";
		string type = "";
		string typeParams = "";
		string arrayBrackets = "";

		int asIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p0, _g3907._g3912, catchIndex, true);
		// The name and type part starts one character after the keyword.
		int parenOffset = catchIndex + _g3907._g3917.Length + 1;
		string shortTypeName = "";
		string catchClause;
		if (asIndex > -1)
		{
			string typeText;
			// _g4458 splits text such as 'ex As IOException' into the name and the type text; the
			// type is split into name, parameters and brackets, and each part is converted.
			// shortTypeName keeps the unconverted name for the symbol table.
			_g4380._g4458(_p0.Substring(parenOffset).Trim(), out exceptionName, out typeText);

			string typeName, rawTypeParams, rawArrayBrackets;
			_g3062.Copyright_LorriVik_g3101(typeText, out typeName, out rawTypeParams, out rawArrayBrackets);

			shortTypeName = typeName;

			type = TypeNameConversion.ConvertTypeName(typeName);
			typeParams = _g2458._g2472(rawTypeParams);
			arrayBrackets = _g3062._g3139(rawArrayBrackets);
		}
		else if (_p0.Trim().Length > _g3907._g3917.Length)
		{
			exceptionName = _p0.Substring(parenOffset).Trim();

			bool handlesTypeFound = false;
			for (int i = 0; i < Copyright_LorriVik_p1._g4762._g3653.Count; i++)
			{
				string typeName;
				string typeParameters;
				string arrayBracketRanks;
				if (Copyright_LorriVik_p1._g4762._g3653[i].Copyright_LorriVik_g3716(exceptionName, out typeName, out typeParameters, out arrayBracketRanks))
				{
					type = typeName;
					typeParams = typeParameters;
					arrayBrackets = arrayBracketRanks;
					handlesTypeFound = true;
					break;
				}
			}

			if (!handlesTypeFound)
			{
				type = "Object";
			}

			shortTypeName = type;
		}

		// With no name found, the clause is just 'catch'.
		if (exceptionName.Length > 0)
		{
			catchClause = "catch (" + type + typeParams + arrayBrackets + " " + exceptionName + ")";
			MemberSymbolTable.Instance.AddLocalVariable(exceptionName, Copyright_LorriVik_p1._g4755._g3725, "", "", false, shortTypeName, false, false, _g1380.None);
		}
		else
		{
			catchClause = "catch";
		}

		// Everything from the keyword to the end of the line is replaced by the clause; the
		// filter, if any, was already cut off into whenFilter.
		_p0 = Copyright_LorriVik_g911._g913(_p0, catchIndex, _p0.Length - catchIndex, catchClause);

		if (whenIndex > 0 && exceptionName.Length > 0)
		{
			bool isMultipleExceptionTypesFilter = true;

			string exceptionTypesFilter = "";
			// OrElse becomes '|' and the filter is split on '|'. Example: 'When TypeOf ex Is
			// IOException OrElse TypeOf ex Is TimeoutException' gives two type tests on ex, and
			// the clause becomes 'catch (IOException | TimeoutException ex)' with the type names
			// as written.
			string[] orConditions = Copyright_LorriVik_g3781._g3832(Copyright_LorriVik_g3781._g3830(whenFilter.Substring("When ".Length), "OrElse", "|", true, true), '|', false);
			// A single condition never becomes a multi-catch, even when it is a type test; it
			// takes the filter-text route below.
			if (orConditions.Length > 1)
			{
				for (int i = 0; i < orConditions.Length; i++)
				{
					string curCondition = orConditions[i].Trim();

					if (Copyright_LorriVik_g3781._g3812(curCondition, 0, "TypeOf " + exceptionName + " Is ", false, false, true))
					{
						// The type is the text after ' Is ', whose four characters are skipped.
						int isIndex = Copyright_LorriVik_g3781._g3835(curCondition, " Is ", 0, false, true) + " Is ".Length;
						string filterType = curCondition.Substring(isIndex).TrimStart();

						if (exceptionTypesFilter.Length > 0)
						{
							exceptionTypesFilter += " | ";
						}
						exceptionTypesFilter = exceptionTypesFilter + filterType;
					}
					else
					{
						// One condition that is not a type test on the caught name abandons the
						// multi-catch for the whole filter.
						isMultipleExceptionTypesFilter = false;
						break;
					}
				}
			}
			else
			{
				isMultipleExceptionTypesFilter = false;
			}

			if (isMultipleExceptionTypesFilter)
			{
				_p0 = Copyright_LorriVik_g3781._g3804(_p0) + "catch (" + exceptionTypesFilter + " " + exceptionName + ")";
			}
			else
			{
				// The filter text is appended after _g328._g330 and a CatchFilter note is
				// recorded.
				_p0 = _p0 + " " + _g328._g330 + whenFilter;
				_g2762._g2785(_g444.CatchFilter);
			}
		}
	}

	/// <summary>
	/// Converts a local Dim line into a Java declaration. _p2 receives the variable name and _p3
	/// its Java array brackets; _p4 and _p5 are the line list and the current index, used to look
	/// at following lines. The line is reduced in steps: a trailing null initializer, As New,
	/// generic arguments, the initializer, array ranks, then the type after As. The type picks the
	/// word that replaces Dim and the default initializer, and the variable is registered in
	/// MemberSymbolTable.Instance. Example: 'Dim s = GetName()' becomes 'var s = GetName()'.
	/// </summary>
	public static void Copyright_LorriVik_g4666(ref string _p0, Command1__Converter.ConversionState Copyright_LorriVik_p1, out string _p2, out string _p3, System.Collections.Generic.List<string> _p4, int _p5)
	{
		_p3 = "";
		_p2 = _g4380._g4392(_p0);
		// An escaped name ("Dim [int] As Integer") is declared by its plain name, as its uses are.
		_p0 = Copyright_LorriVik_g3781._g3829(_p0, "[" + _p2 + "]", _p2, false, false, true);
		// A line starting with the keyword in _g3907._g3919 is treated as final and returns early
		// after registration.
		bool isFinal = Copyright_LorriVik_g3781._g3812(_p0, 0, _g3907._g3919, true, false, true);

		bool isNullInitialized = false;

		// A trailing '= null' with no other '=' on the line is stripped and remembered: arrays get
		// '= null' back later, every other type gets the default value for its Java type.
		if (Copyright_LorriVik_g911._g919(_p0, "= null") && _p0.IndexOf('=') == _p0.LastIndexOf('='))
		{
			_p0 = _p0.Replace("= null", "").TrimEnd(new char[]{' '});
			isNullInitialized = true;
		}

		int equalsIndex = Copyright_LorriVik_g3781._g3835(_p0, '=', 0);
		int typeIndex = 0;

		int asIndex = Copyright_LorriVik_g3781._g3835(_p0, " As ", 0, false, true);
		// An ' As ' after the first '=' belongs to the initializer, such as a lambda parameter,
		// not to the declaration.
		if (equalsIndex > -1 && asIndex > equalsIndex)
		{
			asIndex = -1;
		}
		// 'x As New T(...)' is rewritten by _g4248 into a form with '=', so equalsIndex has to be
		// found again.
		if (asIndex > 0 && asIndex == Copyright_LorriVik_g3781._g3835(_p0, " As new ", 0, false, true))
		{
			Copyright_LorriVik_g4171._g4248(ref _p0, asIndex + 1);
			equalsIndex = _p0.IndexOf('=');
		}

		bool hasTypeParams;
		string typeParams;
		// With its bool argument true, _g4685 removes the '(Of ...)' list between position 0 and
		// the '=' and returns it in typeParams without reinserting it. Example: 'Dim l As List(Of
		// String)' leaves 'Dim l As List' and an angle-bracket typeParams built from the converted
		// argument.
		hasTypeParams = _g4685(ref _p0, out typeParams, true, 0, equalsIndex);
		if (hasTypeParams)
		{
			equalsIndex = _p0.IndexOf('=');
		}

		bool useVar = false;
		string type = "";
		string initializer = "";
		bool isObjectInitializer = false;
		bool isArray = false;
		bool isArrayInitializer = false;
		bool hasDeferredInitializer = false;
		string deferredInitializer = "";
		// Only an '=' after position 0 counts as an initializer.
		bool hasInitializer = equalsIndex > 0;

		if (hasInitializer)
		{
			// ProcessDeclarationInitializer may clear hasInitializer and move array initializers
			// into deferredInitializer, which sends such lines through the no-initializer path
			// below.
			ProcessDeclarationInitializer(ref _p0, false, isFinal, ref hasInitializer, ref equalsIndex, ref isObjectInitializer, ref isArrayInitializer, ref isArray, ref hasDeferredInitializer, ref deferredInitializer, ref _p3, ref asIndex, ref typeIndex, ref type, ref useVar, ref typeParams, ref hasTypeParams);
		}
		if (!hasInitializer)
		{
			int parenIndex = _p0.IndexOf('(');
			isArray = parenIndex > -1;
			if (isArray)
			{
				// 'Dim a()' with no type: when the matching ')' ends the line and _g2488 accepts
				// the character before '(', ' As Object' is appended so the type step below finds
				// a type.
				if (asIndex == -1 && !hasDeferredInitializer && _g373.Copyright_LorriVik_g401(_p0, parenIndex) == _p0.Length - 1 && parenIndex - 1 > 0 && Copyright_LorriVik_g2486._g2488(Copyright_LorriVik_g3781._g3853(_p0, parenIndex - 1)))
				{
					_p0 = _p0 + " As Object";
				}

				string prevCode = _g4380._g4407(_p0);

				string arrayRanks;
				// _g4269 removes the rank parentheses and returns them as brackets. Ranks made
				// only of brackets, commas and spaces carry no sizes and go to _g4246 with the
				// text before them; ranks with sizes become the array brackets directly.
				Copyright_LorriVik_g4171._g4269(ref _p0, out arrayRanks, "");

				if (Copyright_LorriVik_g3781._g3822(arrayRanks, "[] ,"))
				{
					Copyright_LorriVik_g4171.Copyright_LorriVik_g4246(_p0, typeParams, arrayRanks, prevCode, out _p3, ref deferredInitializer, ref hasDeferredInitializer, ref isArrayInitializer);
				}
				else
				{
					_p3 = arrayRanks;
				}
			}

			// The type is everything after the keyword, with typeIndex past the keyword and the
			// spaces around it; a typeIndex still 0 later means the line had no As.
			asIndex = Copyright_LorriVik_g3781._g3835(_p0, " " + _g3907._g3912 + " ", 0, false, true);
			if (asIndex > 0)
			{
				typeIndex = asIndex + 2 + _g3907._g3912.Length;
				type = _p0.Substring(typeIndex).Trim();
			}
			else
			{
				// Without As the type is Object, unless a deferred initializer lets _g152 infer
				// the type, type parameters and array brackets from the text after its '='.
				type = "Object";

				if (hasDeferredInitializer)
				{
					string fullStatement = _p0 + deferredInitializer;
					int equalsInStatementIndex = fullStatement.IndexOf('=');
					string atomicType, inferredTypeParams, inferredArrayBrackets;
					if (equalsInStatementIndex > -1 && _g3355._g152(fullStatement.Substring(equalsInStatementIndex + 1).Trim(), out atomicType, out inferredTypeParams, out inferredArrayBrackets, false, true))
					{
						type = atomicType;
						if (inferredTypeParams.Length > 0)
						{
							typeParams = _g2458._g2472(inferredTypeParams);
							hasTypeParams = true;
						}
						if (inferredArrayBrackets.Length > 0)
						{
							_p3 = _g3062._g3139(inferredArrayBrackets);
							isArray = true;
						}
					}
				}
			}
		}

		string varKeyword;
		// useVar is set only by ProcessDeclarationInitializer, for a local whose initializer has
		// no As type.
		if (useVar)
		{
			varKeyword = "var";
		}
		else
		{
			varKeyword = TypeNameConversion.ConvertTypeName(type);
		}

		string bufferedReaderName = "";

		_g1380 specialType;
		// A special type is looked for only when ConvertTypeName left the name unchanged; _g1383
		// gets the type, the name, the line list and the index, and a match swaps the Java type
		// for the one _g1382 gives.
		if (varKeyword == type)
		{
			specialType = Copyright_LorriVik_g1381._g1383(type, _p2, _p4, _p5);
			if (specialType != _g1380.None)
			{
				varKeyword = Copyright_LorriVik_g1381._g1382(specialType);
				int readLineIndex;
				// For a FileReader when _g458 finds '<name>.ReadLine()' in the following lines, a
				// VB declaration of a BufferedReader wrapping it is inserted as the next line, so
				// the caller converts it when it gets there; the name is recorded as the stream
				// source further down.
				if (specialType == _g1380.FileReader && _g4492._g458(_p4, _p2 + ".ReadLine()", Scope.Local, _p5 + 1, false, false, out readLineIndex, ""))
				{
					bufferedReaderName = _p2 + "BufferedReader";
					_p4.Insert(_p5 + 1, Copyright_LorriVik_g3781._g3804(_p0) + "Dim " + bufferedReaderName + " As java.io.BufferedReader  = new java.io.BufferedReader(" + _p2 + ")");
				}
			}
		}
		else
		{
			specialType = _g1380.None;
		}

		if (hasInitializer)
		{
			_p0 = Copyright_LorriVik_g3781._g3829(_p0, "new " + type, "new " + type, false, false, false);
		}
		bool useDefaultValue = false;
		// Null-initialised arrays get 'null'; other null-initialised variables, and non-array
		// variables with no initializer at all, get the default value _g2608 gives for the Java
		// type. Arrays with no initializer get 'null' unless they have an array initializer.
		if (isNullInitialized)
		{
			if (isArray)
			{
				initializer = "null";
			}
			else
			{
				useDefaultValue = true;
			}
		}
		else if (!hasInitializer && !hasDeferredInitializer)
		{
			if (isArray)
			{
				if (!isArrayInitializer)
				{
					initializer = "null";
				}
			}
			else
			{
				useDefaultValue = true;
			}
		}

		if (useDefaultValue)
		{
			initializer = _g2559._g2608(varKeyword, typeParams, false);
		}

		string initializerText;
		if (initializer.Length > 0)
		{
			initializerText = " = " + initializer;
		}
		else
		{
			initializerText = "";
		}

		// Placing the initializer: without As it is appended; with As and no own initializer, ' As
		// Type' is replaced by it, or just removed when _g4462 reports so for this name; in every
		// other case ' As Type' is removed and any existing initializer stays.
		if (typeIndex == 0)
		{
			_p0 = _p0 + initializerText;
		}
		else if (initializerText.Length > 0 && !hasInitializer)
		{
			if (_g4380._g4462(_p4, _p5, _p2))
			{
				_p0 = Copyright_LorriVik_g3781._g3829(_p0, " " + _g3907._g3912 + " " + type, "", false, false, true);
			}
			else
			{
				_p0 = Copyright_LorriVik_g3781._g3829(_p0, " " + _g3907._g3912 + " " + type, initializerText, false, false, true);
			}
		}
		else
		{
			_p0 = Copyright_LorriVik_g3781._g3829(_p0, " " + _g3907._g3912 + " " + type, "", false, false, true);
		}

		// A final variable gets its keyword replaced by 'final Type ', is registered as final with
		// no type parameters or brackets, and returns here, before the deferred initializer and
		// the new handling below.
		if (isFinal)
		{
			_p0 = Copyright_LorriVik_g3781._g3829(_p0, _g3907._g3919 + " ", "final " + varKeyword + " ", false, false, true);
			MemberSymbolTable.Instance.AddLocalVariable(_p2, Copyright_LorriVik_p1._g4755._g3725, "", "", false, type, true, false, _g1380.None);
			return;
		}

		// Dim becomes either 'var' or the Java type followed by its type parameters and brackets.
		// Example: 'Dim a(9) As Integer' arrives here with the ranks in _p3, so Dim is replaced by
		// the Java type and those brackets.
		if (varKeyword == "var")
		{
			_p0 = Copyright_LorriVik_g3781._g3829(_p0, "Dim", "var", false, false, true);
		}
		else
		{
			_p0 = Copyright_LorriVik_g3781._g3829(_p0, "Dim", varKeyword + typeParams + _p3, false, false, true);
		}
		// The variable is registered under its VB type name, so later lookups see the source type;
		// the special type is stored with it.
		MemberSymbolTable.Instance.AddLocalVariable(_p2, Copyright_LorriVik_p1._g4755._g3725, typeParams, _p3, false, type, false, false, specialType);

		// The record is fetched again to attach the BufferedReader name inserted above; nothing
		// happens if the record or its TypeInfo is missing.
		if (specialType == _g1380.FileReader && bufferedReaderName.Length > 0)
		{
			TypeDeclarationInfo_g variable = MemberSymbolTable.Instance.FindVariable(_p2);
			if (variable != null && variable.TypeInfo != null)
			{
				variable.TypeInfo.SetStreamSource(bufferedReaderName);
			}
		}

		// A deferred initializer is appended back exactly as it was cut; otherwise a 'new' inside
		// an ordinary initializer is passed to _g2616 with the type parameters.
		if (hasDeferredInitializer)
		{
			_p0 = _p0 + deferredInitializer;
		}
		else
		{
			if (hasInitializer && !isObjectInitializer && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p0, "new ", 0, true) > -1)
			{
				_g2559.Copyright_LorriVik_g2616(ref _p0, typeParams);
			}
		}
	}

	/// <summary>
	/// Converts a field declaration with the same steps as the local version plus modifiers. _p0 is
	/// the VB access text that gets its Java form; _p4 receives the name and _p7 the array
	/// brackets. The bool sixth parameter chooses between registering the field with AddField and,
	/// when false, renaming through OnNameChanged, and only when it is false can a transient
	/// modifier come from the attributes in the last parameter. _p8 reports that the keyword in
	/// _g3907._g4035 was removed.
	/// </summary>
	public static void _g4667(string _p0, ref string Copyright_LorriVik_p1, bool _p2, bool _p3, out string _p4, string _p5, bool Copyright_LorriVik_p6, out string _p7, out bool _p8, System.Collections.Generic.List<string> _p9, int _p10, _g4693 Copyright_LorriVik_p11)
	{
		_p7 = "";
		_p8 = false;
		_p4 = _g4380._g4392(Copyright_LorriVik_p1);
		bool isFinal = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(Copyright_LorriVik_p1, _g3907._g3919, 0, true) > -1;

		string access = _g4725._g4727(_p0);

		// The keyword in _g3907._g4020 has no Java counterpart; a note is recorded and the keyword
		// dropped.
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(Copyright_LorriVik_p1, _g3907._g4020, 0, true) > -1)
		{
			_g2762._g2785(_g444.NoEquivalentToShadows);
			Copyright_LorriVik_p1 = Copyright_LorriVik_g3781._g3830(Copyright_LorriVik_p1, _g3907._g4020 + " ", "", false, true);
		}

		bool isStatic = false;
		bool isConstant = false;

		if (!isFinal)
		{
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(Copyright_LorriVik_p1, _g3907._g4035, 0, true) > -1)
			{
				Copyright_LorriVik_p1 = Copyright_LorriVik_g3781._g3830(Copyright_LorriVik_p1, _g3907._g4035 + " ", "", false, true);
				_p8 = true;
			}

			// The keyword of the first constant tested here becomes 'static'; the one in
			// _g3907._g4013 becomes 'final', and a resulting 'final static' is reordered to
			// 'static final'.
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(Copyright_LorriVik_p1, _g3907.Copyright_LorriVik_g4021 + " ", 0, true) > -1)
			{
				isStatic = true;
				Copyright_LorriVik_p1 = Copyright_LorriVik_g3781._g3830(Copyright_LorriVik_p1, _g3907.Copyright_LorriVik_g4021 + " ", "static ", false, true);
			}

			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(Copyright_LorriVik_p1, _g3907._g4013 + " ", 0, true) > -1)
			{
				isConstant = true;
				Copyright_LorriVik_p1 = Copyright_LorriVik_g3781._g3830(Copyright_LorriVik_p1, _g3907._g4013 + " ", "final ", false, true);
				Copyright_LorriVik_p1 = Copyright_LorriVik_g3781._g3830(Copyright_LorriVik_p1, "final static", "static final", false, true);
			}

			// With _p3 set and _p2 clear, a field not already static gets 'static' after each of
			// three access keywords; only the one present in the line changes.
			if (_p3 && isStatic == false && _p2 == false)
			{
				isStatic = true;
				Copyright_LorriVik_p1 = Copyright_LorriVik_g3781._g3830(Copyright_LorriVik_p1, _g3907.Copyright_LorriVik_g4011 + " ", _g3907.Copyright_LorriVik_g4011 + " static ", false, true);
				Copyright_LorriVik_p1 = Copyright_LorriVik_g3781._g3830(Copyright_LorriVik_p1, _g3907._g3970 + " ", _g3907._g3970 + " static ", false, true);
				Copyright_LorriVik_p1 = Copyright_LorriVik_g3781._g3830(Copyright_LorriVik_p1, _g3907._g4008 + " ", _g3907._g4008 + " static ", false, true);
			}
		}

		bool isNullInitialized = false;

		// The null-initializer, As New and generic steps below match the local declaration,
		// applied to the field line.
		if (Copyright_LorriVik_g911._g919(Copyright_LorriVik_p1, "= null") && Copyright_LorriVik_p1.IndexOf('=') == Copyright_LorriVik_p1.LastIndexOf('='))
		{
			Copyright_LorriVik_p1 = Copyright_LorriVik_p1.Replace("= null", "").TrimEnd(new char[]{' '});
			isNullInitialized = true;
		}

		int equalsIndex = Copyright_LorriVik_g3781._g3835(Copyright_LorriVik_p1, '=', 0);
		int typeIndex = 0;

		int asIndex = Copyright_LorriVik_g3781._g3835(Copyright_LorriVik_p1, " As ", 0, false, true);
		if (equalsIndex > -1 && asIndex > equalsIndex)
		{
			asIndex = -1;
		}
		if (asIndex > 0 && asIndex == Copyright_LorriVik_g3781._g3835(Copyright_LorriVik_p1, " As new ", 0, false, false))
		{
			Copyright_LorriVik_g4171._g4248(ref Copyright_LorriVik_p1, asIndex + 1);
			equalsIndex = Copyright_LorriVik_p1.IndexOf('=');
		}

		bool hasTypeParams;
		string typeParams;
		hasTypeParams = _g4685(ref Copyright_LorriVik_p1, out typeParams, true, 0, equalsIndex);
		if (hasTypeParams)
		{
			equalsIndex = Copyright_LorriVik_p1.IndexOf('=');
		}

		bool useVar = false;
		string type = "";
		string initializer = "";
		bool isObjectInitializer = false;
		bool isArray = false;
		bool isArrayInitializer = false;
		bool hasDeferredInitializer = false;
		string deferredInitializer = "";
		bool hasInitializer = equalsIndex > 0;

		if (hasInitializer)
		{
			ProcessDeclarationInitializer(ref Copyright_LorriVik_p1, true, isFinal, ref hasInitializer, ref equalsIndex, ref isObjectInitializer, ref isArrayInitializer, ref isArray, ref hasDeferredInitializer, ref deferredInitializer, ref _p7, ref asIndex, ref typeIndex, ref type, ref useVar, ref typeParams, ref hasTypeParams);
		}
		if (!hasInitializer)
		{
			int parenIndex = Copyright_LorriVik_p1.IndexOf('(');
			isArray = parenIndex > -1;
			if (isArray)
			{
				if (asIndex == -1 && !hasDeferredInitializer && _g373.Copyright_LorriVik_g401(Copyright_LorriVik_p1, parenIndex) == Copyright_LorriVik_p1.Length - 1 && parenIndex - 1 > 0 && Copyright_LorriVik_g2486._g2488(Copyright_LorriVik_g3781._g3853(Copyright_LorriVik_p1, parenIndex - 1)))
				{
					Copyright_LorriVik_p1 = Copyright_LorriVik_p1 + " As Object";
				}

				string prevCode = _g4380._g4407(Copyright_LorriVik_p1);

				string arrayRanks;
				Copyright_LorriVik_g4171._g4269(ref Copyright_LorriVik_p1, out arrayRanks, "");

				if (Copyright_LorriVik_g3781._g3822(arrayRanks, "[] ,"))
				{
					Copyright_LorriVik_g4171.Copyright_LorriVik_g4246(Copyright_LorriVik_p1, typeParams, arrayRanks, prevCode, out _p7, ref deferredInitializer, ref hasDeferredInitializer, ref isArrayInitializer);
				}
				else
				{
					_p7 = arrayRanks;
				}
			}

			asIndex = Copyright_LorriVik_g3781._g3835(Copyright_LorriVik_p1, " " + _g3907._g3912 + " ", 0, false, true);
			if (asIndex > 0)
			{
				typeIndex = asIndex + 2 + _g3907._g3912.Length;
				type = Copyright_LorriVik_p1.Substring(typeIndex).Trim();
			}
			else
			{
				type = "Object";
			}
		}

		string varKeyword;
		if (useVar)
		{
			varKeyword = "var";
		}
		else
		{
			varKeyword = TypeNameConversion.ConvertTypeName(type);
		}

		_g1380 specialType;
		if (varKeyword == type)
		{
			specialType = Copyright_LorriVik_g1381._g1383(type, _p4, _p9, _p10);
			if (specialType != _g1380.None)
			{
				varKeyword = Copyright_LorriVik_g1381._g1382(specialType);
			}
		}
		else
		{
			specialType = _g1380.None;
		}

		if (hasInitializer)
		{
			Copyright_LorriVik_p1 = Copyright_LorriVik_g3781._g3829(Copyright_LorriVik_p1, "new " + type, "new " + type, false, false, false);
		}
		bool useDefaultValue = false;
		if (isNullInitialized)
		{
			if (isArray)
			{
				initializer = "null";
			}
			else
			{
				useDefaultValue = true;
			}
		}
		else if (!hasInitializer && !hasDeferredInitializer && !isArray)
		{
			if (_g1173._g142(varKeyword))
			{
				useDefaultValue = true;
			}
			else if (_g1173._g137(type))
			{
				initializer = varKeyword + ".values()[0]";
			}
		}

		if (useDefaultValue)
		{
			initializer = _g2559._g2608(varKeyword, typeParams, false);
		}

		string initializerText;
		if (initializer.Length > 0)
		{
			initializerText = " = " + initializer;
		}
		else
		{
			initializerText = "";
		}

		if (typeIndex == 0)
		{
			Copyright_LorriVik_p1 = Copyright_LorriVik_p1 + initializerText;
		}
		else if (initializerText.Length > 0)
		{
			Copyright_LorriVik_p1 = Copyright_LorriVik_g3781._g3829(Copyright_LorriVik_p1, " " + _g3907._g3912 + " " + type, initializerText, false, false, true);
		}
		else
		{
			Copyright_LorriVik_p1 = Copyright_LorriVik_g3781._g3829(Copyright_LorriVik_p1, " " + _g3907._g3912 + " " + type, "", false, false, true);
		}

		// Final fields: when a Java access form exists, '<VB access> <keyword> ' is replaced by
		// '<access> static final <type> '; without one the line keeps its text. Registration uses
		// no type parameters or brackets.
		if (isFinal)
		{
			if (access.Length > 0)
			{
				Copyright_LorriVik_p1 = Copyright_LorriVik_g3781._g3829(Copyright_LorriVik_p1, _p0 + " " + _g3907._g3919 + " ", access + " static final " + varKeyword + " ", false, false, true);
			}
			if (Copyright_LorriVik_p6)
			{
				MemberSymbolTable.Instance.AddField(_p4, _p5, access, "", false, "", false, type, true, false, false, _g1380.None);
			}
		}
		else
		{
			// access1 is the VB access text to find and access2 the Java text to write; each is
			// empty or ends in one space, so an empty access leaves no stray space.
			string access1 = (_p0.Length == 0)? "" : _p0 + " ";
			string access2 = (access.Length == 0)? "" : access + " ";

			string transientModifier;
			// transient is added only when the attribute holder's _g722 flag is set and the field
			// is not being registered.
			if (Copyright_LorriVik_p11 != null && Copyright_LorriVik_p11._g722 && Copyright_LorriVik_p6 == false)
			{
				transientModifier = "transient ";
			}
			else
			{
				transientModifier = "";
			}

			// The prefix rewritten above ('static ', 'final ' or 'static final ') is found after
			// the VB access and replaced by the Java access, the same modifiers, transient if any
			// and the type. Example: 'Private static x' becomes the Java access, 'static ', the
			// type and ' x'.
			if (isStatic && isConstant)
			{
				Copyright_LorriVik_p1 = Copyright_LorriVik_g3781._g3829(Copyright_LorriVik_p1, access1 + "static final ", access2 + "static final " + transientModifier + varKeyword + typeParams + _p7 + " ", false, false, true);
			}
			else if (isStatic)
			{
				Copyright_LorriVik_p1 = Copyright_LorriVik_g3781._g3829(Copyright_LorriVik_p1, access1 + "static ", access2 + "static " + transientModifier + varKeyword + typeParams + _p7 + " ", false, false, true);
			}
			else if (isConstant)
			{
				Copyright_LorriVik_p1 = Copyright_LorriVik_g3781._g3829(Copyright_LorriVik_p1, access1 + "final ", access2 + "final " + transientModifier + varKeyword + typeParams + _p7 + " ", false, false, true);
			}
			else
			{
				Copyright_LorriVik_p1 = Copyright_LorriVik_g3781._g3829(Copyright_LorriVik_p1, access1, access2 + transientModifier + varKeyword + typeParams + _p7 + " ", false, false, true);
			}

			// Protected access is passed to AddField as a separate flag, compared exactly with
			// 'Protected'.
			if (Copyright_LorriVik_p6)
			{
				MemberSymbolTable.Instance.AddField(_p4, _p5, access, typeParams, isStatic, _p7, (_p0 == "Protected"), type, false, false, isConstant, specialType);
			}
			else
			{
				string varTypeForError;
				_g4952 lineNumForError;
				// When not registering, a name that _g3022 knows with a line number is reported
				// through OnNameChanged.
				if (MemberSymbolTable.Instance._g3022(_p4, out varTypeForError, out lineNumForError) && lineNumForError != _g4952.None)
				{
					MemberSymbolTable.Instance.OnNameChanged(_p4, lineNumForError);
				}
			}

			if (hasDeferredInitializer)
			{
				Copyright_LorriVik_p1 = Copyright_LorriVik_p1 + deferredInitializer;
			}
			else
			{
				if (hasInitializer && !isObjectInitializer && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(Copyright_LorriVik_p1, "new ", 0, true) > -1)
				{
					_g2559.Copyright_LorriVik_g2616(ref Copyright_LorriVik_p1, typeParams);
				}
			}
		}
	}

	/// <summary>
	/// Analyses the '=' part of a declaration for both locals and fields. It sorts the initializer
	/// into a collection initializer after 'From', an object initializer, an array initializer or
	/// an ordinary expression. Array initializers after 'x() =' or '= new' are moved into
	/// deferredInitializer with hasInitializer cleared; for an ordinary initializer the type is
	/// read from As or inferred. The isConstant parameter receives the callers' final flag.
	/// </summary>
	private static void ProcessDeclarationInitializer(ref string line, bool isField, bool isConstant, ref bool hasInitializer, ref int equalsIndex, ref bool isObjectInitializer, ref bool isArrayInitializer, ref bool isArray, ref bool hasDeferredInitializer, ref string deferredInitializer, ref string arrayBrackets, ref int asIndex, ref int typeIndex, ref string type, ref bool useVar, ref string typeParams, ref bool hasTypeParams)
	{
		// A line ending in '}' has a brace initializer, and prev is the expression just before the
		// matching '{'.
		if (Copyright_LorriVik_g911.Copyright_LorriVik_g916(line, '}'))
		{
			int index = _g373.Copyright_LorriVik_g386(line, line.Length - 1);

			if (index > -1)
			{
				string prev = _g3062._g3125(line, index, OperatorPrecedence.None).Trim();

				// After 'From' the braces are a collection initializer, which _g4684 handles, so
				// nothing is set here.
				if (!Copyright_LorriVik_g3781._g3813(prev, -1, "From", false, false, false))
				{
					// After the object-initializer keyword constant the braces count as an object
					// initializer only when 'new' follows the '='.
					if (Copyright_LorriVik_g3781._g3813(prev, -1, _g3907.Copyright_LorriVik_g4036, false, false, true))
					{
						if (Copyright_LorriVik_g3781._g3812(line, equalsIndex + 1, "new", true, true, true))
						{
							isObjectInitializer = true;
						}
					}
					else
					{
						// Any other brace list is an array initializer.
						isArrayInitializer = true;
						isArray = true;

						// '= new T() {...}' starting at the declaration's own '=' is cut off
						// whole, with a leading space, into deferredInitializer, and
						// hasInitializer is cleared so the caller treats the rest as an array
						// declaration without initializer.
						int equalsNewIndex = Copyright_LorriVik_g3781._g3835(line, "= new", 0, false, true);
						if (equalsNewIndex > 0 && equalsNewIndex == equalsIndex)
						{
							hasDeferredInitializer = true;
							deferredInitializer = " " + line.Substring(equalsNewIndex);
							line = line.Substring(0, equalsNewIndex).TrimEnd(new char[]{' '});
							hasInitializer = false;
						}
						else
						{
							// For 'Dim a() As Integer = {1, 2}' the ranks move into arrayBrackets
							// and _g3119 receives the dimension count, one more than the commas in
							// the brackets, so '[,]' gives 2.
							Copyright_LorriVik_g4171._g4269(ref line, out arrayBrackets, "");

							int dimsCount = 1 + Copyright_LorriVik_g3781._g3849(arrayBrackets, ',');
							_g3062._g3119(ref line, dimsCount);
						}
					}
				}
			}
		}
		else
		{
			// ')=' is spaced first so one search for ') =' finds both spellings.
			line = Copyright_LorriVik_g3781._g3829(line, ")=", ") =", false, false, true);
			int spaceEqualsIndex = Copyright_LorriVik_g3781._g3835(line, ") =", 0, false, true);

			// 'a() As T = ...' or 'a() = ...' before the declaration's '=' marks an array whose
			// initializer is deferred the same way.
			if (Copyright_LorriVik_g3781._g3835(line, ") " + _g3907._g3912, 0, false, true) > 0 || (spaceEqualsIndex > 0 && spaceEqualsIndex < equalsIndex))
			{
				isArray = true;
				equalsIndex = line.IndexOf('=');
				hasDeferredInitializer = true;
				deferredInitializer = " " + line.Substring(equalsIndex);
				line = line.Substring(0, equalsIndex).TrimEnd(new char[]{' '});
				hasInitializer = false;
			}
		}

		if (hasInitializer)
		{
			asIndex = Copyright_LorriVik_g3781._g3835(line, " As ", 0, false, true);
			if (equalsIndex > -1 && asIndex > equalsIndex)
			{
				asIndex = -1;
			}

			if (asIndex > 0)
			{
				// Example: 'Dim n As Integer = 5' has ' As ' at 5, so typeIndex is 9, equalsIndex
				// 17, and the 8 characters from 9 trim to 'Integer'.
				typeIndex = asIndex + " As ".Length;
				equalsIndex = line.IndexOf('=');
				type = line.Substring(typeIndex, equalsIndex - typeIndex).Trim();
			}
			else
			{
				if (isObjectInitializer || (equalsIndex + 1 < line.Length && Copyright_LorriVik_g3781._g3812(line, equalsIndex + 1, "From", true, false, false)))
				{
					type = "Object";
				}
				else
				{
					type = "Object";

					equalsIndex = line.IndexOf('=');
					if (equalsIndex > -1)
					{
						// Without As, a final declaration uses _g4463's text as the type when it
						// returns any; a local asks for 'var' and keeps whatever type _g152
						// infers, filling typeParams and arrayBrackets when present; a field stays
						// Object.
						if (isConstant)
						{
							string initExpression = _g4380._g4463(line, equalsIndex);
							if (initExpression.Length > 0)
							{
								type = initExpression;
							}
						}
						else if (!isField)
						{
							useVar = true;

							string atomicType, inferredTypeParams, inferredArrayBrackets;
							if (_g3355._g152(line.Substring(equalsIndex + 1).Trim(), out atomicType, out inferredTypeParams, out inferredArrayBrackets, false, true))
							{
								type = atomicType;
								if (inferredTypeParams.Length > 0)
								{
									typeParams = _g2458._g2472(inferredTypeParams);
									hasTypeParams = true;
								}
								if (inferredArrayBrackets.Length > 0)
								{
									arrayBrackets = _g3062._g3139(inferredArrayBrackets);
									isArray = true;
								}
							}
						}
					}
				}
			}

			// For a String-typed declaration that is not an array initializer, the text after '='
			// is passed through _g4208.
			if (_g3355._g3430(type) == _g409.String && isArrayInitializer == false)
			{
				string init = line.Substring(equalsIndex + 1);
				Copyright_LorriVik_g4171._g4208(ref init);
				line = line.Substring(0, equalsIndex + 1) + init;
			}

			// Single-rank array initializers, with no '][' in the brackets, have their brace list
			// converted by _g4178 with the Java element type.
			if (isArrayInitializer && Copyright_LorriVik_g911._g922(arrayBrackets, "][") == -1)
			{
				int index = line.IndexOf('{');
				int matchingIndex = _g373.Copyright_LorriVik_g381(line, index);
				Copyright_LorriVik_g4171._g4178(ref line, TypeNameConversion.ConvertTypeName(type), Copyright_LorriVik_g406.ArrayType, index, ref matchingIndex);
			}
		}
	}

	/// <summary>
	/// Converts a For Each header into Java's enhanced for loop, 'for (Type var : iterable)'. The
	/// element type comes from an As clause, from an entry of the state's _g4762._g3655 list, from
	/// the symbol table, or is inferred from the iterable; map-like iterables get '.entrySet()' and
	/// strings '.toCharArray()' appended. _p2 and _p3 are filled only when the variable came from
	/// the _g3655 list. The next non-comment line is then handed to _g4204 with the header and the
	/// builder.
	/// </summary>
	public static void _g4669(ref string _p0, Command1__Converter.ConversionState Copyright_LorriVik_p1, out string _p2, out bool _p3, System.Collections.Generic.List<string> _p4, int _p5, System.Text.StringBuilder Copyright_LorriVik_p6)
	{
		_p2 = "";
		_p3 = false;

		bool undeclaredLoopVar = false;

		int forIndex = Copyright_LorriVik_g3781._g3835(_p0, _g3907._g3969 + " ", 0, false, true);
		// The loop variable is the identifier right after the keyword and one space.
		string loopVar = Copyright_LorriVik_g2486.Copyright_LorriVik_g2496(_p0, forIndex + (_g3907._g3969 + " ").Length);

		string elementType = "", typeParams = "", arrayBrackets = "";
		int inIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p0, _g3907._g3977, forIndex, true);

		string iterableName = _p0.Substring(inIndex + _g3907._g3977.Length).Trim();
		// A trailing ')' whose match is not in the iterable text is dropped from the iterable
		// name.
		if (Copyright_LorriVik_g911.Copyright_LorriVik_g916(iterableName, ')') && _g373.Copyright_LorriVik_g386(iterableName, iterableName.Length - 1) == -1)
		{
			iterableName = iterableName.Substring(0, iterableName.Length - 1);
		}

		// A dotted loop variable is an existing member; no type is worked out and the header
		// becomes 'for (' with the variable as written.
		if (loopVar.IndexOf('.') == -1)
		{
			int asIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p0, _g3907._g3912, forIndex, true);

			if (asIndex > forIndex && asIndex < inIndex)
			{
				// Generic arguments in the As clause are removed into typeParams, which shifts the
				// separator, so its index is found again.
				if (_g4685(ref _p0, out typeParams, true, asIndex, inIndex))
				{
					inIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p0, _g3907._g3977, forIndex, true);
				}

				elementType = Copyright_LorriVik_g2486.Copyright_LorriVik_g2496(_p0, asIndex + _g3907._g3912.Length + 1);
				int typeIndex = Copyright_LorriVik_g3781._g3835(_p0, elementType, asIndex + _g3907._g3912.Length + 1, false, true);

				// Array parentheses right after the element type are converted to brackets and
				// removed from the line.
				if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, typeIndex + elementType.Length) == '(')
				{
					int arrayOpenParenIndex = _p0.IndexOf('(', typeIndex + elementType.Length);
					int arrayCloseParenIndex = _g373.Copyright_LorriVik_g401(_p0, arrayOpenParenIndex);
					if (arrayCloseParenIndex > -1)
					{
						arrayBrackets = _g3062._g3139(_p0.Substring(arrayOpenParenIndex, (1 + arrayCloseParenIndex) - arrayOpenParenIndex));
						_p0 = _p0.Remove(arrayOpenParenIndex, (1 + arrayCloseParenIndex) - arrayOpenParenIndex);
					}
				}
				// Removes the space before the keyword, the keyword, one space and the type name,
				// leaving the loop variable directly before the separator.
				_p0 = _p0.Remove(asIndex - 1, 2 + _g3907._g3912.Length + elementType.Length);

				MemberSymbolTable.Instance.AddLocalVariable(loopVar, Copyright_LorriVik_p1._g4755._g3725, typeParams, arrayBrackets, true, elementType, false, false, _g1380.None);
				Copyright_LorriVik_g4171._g4273(_p0, _p4, _p5, loopVar, elementType, typeParams, arrayBrackets);
			}
			else
			{
				// Without As, the first entry of the _g3655 list that knows the variable supplies
				// its type; the variable is registered under its name plus 'WithinLoop', and _p2
				// names it.
				for (int i = 0; i < Copyright_LorriVik_p1._g4762._g3655.Count; i++)
				{
					if (Copyright_LorriVik_p1._g4762._g3655[i]._g3722(loopVar))
					{
						Copyright_LorriVik_p1._g4762._g3655[i]._g3723(out elementType, out _p3, out typeParams, out arrayBrackets);
						_p2 = loopVar;
						MemberSymbolTable.Instance.AddLocalVariable(loopVar + "WithinLoop", Copyright_LorriVik_p1._g4755._g3725, typeParams, arrayBrackets, true, elementType, false, false, _g1380.None);
						break;
					}
				}
			}

			if (elementType.Length == 0)
			{
				elementType = MemberSymbolTable.Instance.Copyright_LorriVik_g3046(loopVar);
			}

			// An element type that converts to java.util.Map.Entry means the iterable is a map,
			// whose entries Java reaches through entrySet().
			if (elementType.Length > 0 && TypeNameConversion.ConvertTypeName(elementType) == "java.util.Map.Entry")
			{
				_p0 = _p0 + ".entrySet()";
			}

			// Still untyped: the header will use 'var', and the type is inferred from the iterable
			// by trying, in order, array element types, the T of IEnumerable(Of T), types _g1186
			// accepts (KeyValuePair plus entrySet), String (Char) and finally the type of
			// 'iterable[0]'.
			if (elementType.Length == 0)
			{
				undeclaredLoopVar = true;

				string iterableType;
				string iterableTypeParams;
				string iterableArrayBrackets;
				if (_g3355._g152(iterableName, out iterableType, out iterableTypeParams, out iterableArrayBrackets, false, true))
				{
					if (iterableArrayBrackets.Length > 0)
					{
						elementType = iterableType;
						typeParams = iterableTypeParams;
					}
					else if (iterableTypeParams.Length > 0 && (iterableType == "IEnumerable" || iterableType == "System.Collections.Generic.IEnumerable"))
					{
						_g3062.Copyright_LorriVik_g3101(_g2458._g2473(iterableTypeParams), out elementType, out typeParams, out arrayBrackets);
					}
					else if (iterableTypeParams.Length > 0 && _g1173.Copyright_LorriVik_g1186(iterableType))
					{
						_p0 = _p0 + ".entrySet()";
						elementType = "KeyValuePair";
						typeParams = iterableTypeParams;
						arrayBrackets = iterableArrayBrackets;
					}
					else if (iterableTypeParams.Length == 0 && _g3355._g3430(iterableType) == _g409.String)
					{
						elementType = "Char";
					}
					else
					{
						string itemType, itemTypeParams, itemArrayBrackets;
						if (_g3355._g152(iterableName + "[0]", out itemType, out itemTypeParams, out itemArrayBrackets, false, true))
						{
							elementType = itemType;
							typeParams = itemTypeParams;
							arrayBrackets = itemArrayBrackets;
						}
					}
				}

				// Only an inferred type is registered; otherwise the element type falls back to
				// Object, which the header does not show because 'var' is written.
				if (elementType.Length > 0)
				{
					MemberSymbolTable.Instance.AddLocalVariable(loopVar, Copyright_LorriVik_p1._g4755._g3725, typeParams, arrayBrackets, true, elementType, false, false, _g1380.None);
				}
				else
				{
					elementType = "Object";
				}
			}
		}

		// Java iterates a string through its characters.
		string stringType, stringTypeParams, stringArrayBrackets;
		if (_g3355._g152(iterableName, out stringType, out stringTypeParams, out stringArrayBrackets, false, true) && stringTypeParams.Length == 0 && stringArrayBrackets.Length == 0 && _g3355._g3430(stringType) == _g409.String)
		{
			_p0 = _p0 + ".toCharArray()";
		}

		if (elementType.Length > 0)
		{
			if (undeclaredLoopVar)
			{
				_p0 = Copyright_LorriVik_g3781._g3829(_p0, _g3907._g3969 + " ", "for (var ", false, false, true);
			}
			else
			{
				_p0 = Copyright_LorriVik_g3781._g3829(_p0, _g3907._g3969 + " ", "for (" + elementType + typeParams + arrayBrackets + " ", false, false, true);
			}
		}
		else
		{
			_p0 = Copyright_LorriVik_g3781._g3829(_p0, _g3907._g3969 + " ", "for (", false, false, true);
		}

		_p0 = Copyright_LorriVik_g3781._g3829(_p0, " " + _g3907._g3977 + " ", " : ", false, false, true);
		_p0 = _p0 + ")";

		// The next non-comment line after the header, if there is one, is passed to _g4204 with
		// the header and the builder.
		int nextNonCommentIndex = _g4492._g4515(_p4, _p5);
		if (nextNonCommentIndex > -1)
		{
			Copyright_LorriVik_g4171._g4204(_p0, _p4, _p5, nextNonCommentIndex, Copyright_LorriVik_p6);
		}
	}

	/// <summary>
	/// Converts a Declare statement into a Java native method, appended to the builder after a note
	/// from _g2778; _g2607 then gets the declaration, the library name, the set and the builder.
	/// Words before '(' are split on spaces and taken by position: in 'Public Declare Function Name
	/// Lib "lib"' the name is word 3 and the library word 5, and a charset word after Declare moves
	/// them to 4 and 6.
	/// </summary>
	public static void _g4670(string _p0, string Copyright_LorriVik_p1, System.Text.StringBuilder _p2, System.Collections.Generic.HashSet<string> _p3)
	{
		string whitespace = Copyright_LorriVik_g3781._g3804(Copyright_LorriVik_p1);

		if (_p0.Length == 0)
		{
			// member was declared without an access modifier; declare it public
			_p0 = "Public";
			// The added access word keeps the word positions used below the same for every
			// declaration.
			Copyright_LorriVik_p1 = whitespace + _p0 + " " + Copyright_LorriVik_p1.TrimStart();
		}

		string unhandledStmt = Copyright_LorriVik_p1.Trim();
		int paramStartIndex = unhandledStmt.IndexOf('(');
		int paramEndIndex = _g373.Copyright_LorriVik_g381(unhandledStmt, paramStartIndex);
		string parameterList;
		// Empty parentheses give an empty parameter list; otherwise the text between them is
		// converted by _g4680 without registering locals.
		if (paramStartIndex != (paramEndIndex - 1))
		{
			parameterList = unhandledStmt.Substring(paramStartIndex + 1, paramEndIndex - paramStartIndex - 1);
		}
		else
		{
			parameterList = "";
		}

		bool hasVarArgs;
		parameterList = _g4680(parameterList, out hasVarArgs, false, null, null, -1);
		string parameters = parameterList;
		// Parameters that were turned into the reference-holder class mark that helper class as
		// needed.
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(parameters, DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified, 0, true) > -1)
		{
			ExtensionMethods.HelperClasses.SetNeeded(_g4710.RefObject);
		}

		string returnType;
		string rankSpecifiers = "";
		string genericParams = "";
		int funcDeclIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(unhandledStmt, "Declare", 0, true);
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(unhandledStmt, "Function", funcDeclIndex, true) > -1)
		{
			string typeText;
			// A Function with nothing after ')' has no As clause and returns Object; otherwise the
			// text after ' As ' is split and converted, and _g1328 gets its name. Anything without
			// Function returns void.
			if (paramEndIndex + 1 == unhandledStmt.Length)
			{
				typeText = "Object";
			}
			else
			{
				string remainderOfDecl = unhandledStmt.Substring(paramEndIndex + 1);
				int asOffset = Copyright_LorriVik_g3781._g3835(remainderOfDecl, " " + _g3907._g3912 + " ", 0, false, true);
				typeText = remainderOfDecl.Substring(asOffset + 4).Trim();
			}

			string typeName, rawTypeParams, rawArrayBrackets;
			_g3062.Copyright_LorriVik_g3101(typeText, out typeName, out rawTypeParams, out rawArrayBrackets);
			returnType = TypeNameConversion.ConvertTypeName(typeName);
			genericParams = _g2458._g2472(rawTypeParams);
			rankSpecifiers = _g3062._g3139(rawArrayBrackets);
			_g1199._g1328(typeName);
		}
		else
		{
			returnType = "void";
		}

		string[] brokenDecl = Copyright_LorriVik_g3781._g3832(unhandledStmt.Substring(0, paramStartIndex), ' ', false);
		bool hasCharsetModifier;
		if (brokenDecl[2] == _g3907.ElvaLin_g3971 || brokenDecl[2] == _g3907._g4025)
		{
			hasCharsetModifier = false;
		}
		else
		{
			hasCharsetModifier = true;
		}

		string methodName;
		string libraryName;
		if (hasCharsetModifier)
		{
			methodName = brokenDecl[4];
			libraryName = brokenDecl[6];
		}
		else
		{
			methodName = brokenDecl[3];
			libraryName = brokenDecl[5];
		}

		string access = _g4725._g4727(_p0);
		Copyright_LorriVik_p1 = whitespace + access + " static native " + returnType + genericParams + rankSpecifiers + " " + methodName + "(" + parameters + ");";

		Copyright_LorriVik_g4671(ref Copyright_LorriVik_p1);

		_g2762._g2778(_p2);
		_p2.Append("\r\n" + Copyright_LorriVik_p1);

		_g2559._g2607(Copyright_LorriVik_p1, libraryName, _p3, _p2);
	}

	/// <summary>
	/// Runs _g1219 on the line and then replaces type names, in that order.
	/// </summary>
	public static void Copyright_LorriVik_g4671(ref string _p0)
	{
		_g1199._g1219(ref _p0);
		_p0 = TypeNameConversion.ReplaceTypeNames(_p0);
	}

	/// <summary>
	/// Converts the header in _p2: 'Partial ' is dropped, the VB access in the second parameter is
	/// replaced by its Java form or _g4192 supplies one, and _g3907._g4024 becomes 'final class'.
	/// Generic lists are converted in place, and unless the _g4600._g2954 flag is set a header
	/// without 'static' becomes a 'static class'.
	/// </summary>
	public static void _g4672(string _p0, string Copyright_LorriVik_p1, ref string _p2)
	{
		_p2 = Copyright_LorriVik_g3781._g3830(_p2, "Partial ", "", false, true);

		if (Copyright_LorriVik_p1.Length > 0)
		{
			_p2 = Copyright_LorriVik_g3781._g3829(_p2, Copyright_LorriVik_p1, _g4725._g4727(Copyright_LorriVik_p1), false, false, true);
		}
		else
		{
			Copyright_LorriVik_g4171._g4192(ref _p2, Copyright_LorriVik_g4811._g4600._g2954);
		}
		_p2 = Copyright_LorriVik_g3781._g3830(_p2, _g3907._g4024, "final class", false, true);

		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p2, _g3907._g4020, 0, true) > -1)
		{
			_g2762._g2785(_g444.NoEquivalentToShadows);
			_p2 = Copyright_LorriVik_g3781._g3830(_p2, _g3907._g4020 + " ", "", false, true);
		}

		// The 'Of' test is only a quick filter; the converter itself returns unchanged when no
		// '(Of' opens the first parenthesis.
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p2, "Of", 0, true) > -1)
		{
			Copyright_LorriVik_g4661(ref _p2);
		}

		if (!Copyright_LorriVik_g4811._g4600._g2954 && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p2, "static", 0, true) == -1)
		{
			_p2 = Copyright_LorriVik_g3781._g3830(_p2, "class", "static class", false, true);
		}
	}

	/// <summary>
	/// Same steps for a class or module header, with _g3918 becoming 'class', _g3988 'abstract' and
	/// _g3997 'final'. _p4 is set when the result is final, either from that keyword or because the
	/// line is a module header, whose keyword becomes 'final class '.
	/// </summary>
	public static void _g4673(string _p0, DeclarationLineType Copyright_LorriVik_p1, string _p2, ref string _p3, out bool _p4)
	{
		_p4 = false;
		_p3 = Copyright_LorriVik_g3781._g3830(_p3, "Partial ", "", false, true);

		if (_p2.Length > 0)
		{
			_p3 = Copyright_LorriVik_g3781._g3830(_p3, _p2, _g4725._g4727(_p2), false, true);
		}
		else
		{
			Copyright_LorriVik_g4171._g4192(ref _p3, Copyright_LorriVik_g4811._g4600._g2954);
		}

		_p3 = Copyright_LorriVik_g3781._g3830(_p3, _g3907._g3918, "class", false, true);

		_p3 = Copyright_LorriVik_g3781._g3830(_p3, _g3907._g3988, "abstract", false, true);

		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p3, _g3907._g3997, 0, true) > -1)
		{
			_p4 = true;
			_p3 = Copyright_LorriVik_g3781._g3830(_p3, _g3907._g3997, "final", false, true);
		}

		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p3, _g3907._g4020, 0, true) > -1)
		{
			_g2762._g2785(_g444.NoEquivalentToShadows);
			_p3 = Copyright_LorriVik_g3781._g3830(_p3, _g3907._g4020 + " ", "", false, true);
		}

		if (Copyright_LorriVik_p1 == DeclarationLineType.ModuleHeader)
		{
			_p4 = true;
			_p3 = Copyright_LorriVik_g3781._g3830(_p3, _g3907._g3987 + " ", "final class ", false, true);
		}

		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p3, "Of", 0, true) > -1)
		{
			Copyright_LorriVik_g4661(ref _p3);
		}

		if (!Copyright_LorriVik_g4811._g4600._g2954 && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p3, "static", 0, true) == -1)
		{
			_p3 = Copyright_LorriVik_g3781._g3830(_p3, "class", "static class", false, true);
		}
	}

	/// <summary>
	/// Same steps for an interface header: the keyword in _g3979 becomes 'interface', and there is
	/// no static adjustment.
	/// </summary>
	public static void _g4674(string _p0, string Copyright_LorriVik_p1, ref string _p2)
	{
		_p2 = Copyright_LorriVik_g3781._g3830(_p2, "Partial ", "", false, true);

		if (Copyright_LorriVik_p1.Length > 0)
		{
			_p2 = Copyright_LorriVik_g3781._g3829(_p2, Copyright_LorriVik_p1, _g4725._g4727(Copyright_LorriVik_p1), false, false, true);
		}
		else
		{
			Copyright_LorriVik_g4171._g4192(ref _p2, Copyright_LorriVik_g4811._g4600._g2954);
		}
		_p2 = Copyright_LorriVik_g3781._g3830(_p2, _g3907._g3979, "interface", false, true);

		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p2, _g3907._g4020, 0, true) > -1)
		{
			_g2762._g2785(_g444.NoEquivalentToShadows);
			_p2 = Copyright_LorriVik_g3781._g3830(_p2, _g3907._g4020 + " ", "", false, true);
		}

		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p2, "Of", 0, true) > -1)
		{
			Copyright_LorriVik_g4661(ref _p2);
		}
	}

	/// <summary>
	/// Turns 'SyncLock obj' into 'synchronized (obj)' at the line's indentation; an operand already
	/// starting with '(' is used as it is. Text before the keyword other than indentation is not
	/// kept, and a line without the keyword is unchanged.
	/// </summary>
	public static void _g4675(ref string _p0)
	{
		int index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p0, "SyncLock", 0, true);

		if (index > -1)
		{
			string obj = _p0.Substring(index + "SyncLock".Length).Trim();
			if (!Copyright_LorriVik_g911._g915(obj, '('))
			{
				obj = "(" + obj + ")";
			}

			_p0 = Copyright_LorriVik_g3781._g3804(_p0) + "synchronized " + obj;
		}
	}

	/// <summary>
	/// Writes a Java cast of the expression _p2 to the type in the second parameter over the
	/// inclusive span _p3.._p4 of _p0, with array parentheses in the type turned into brackets
	/// unless _p5 is set. The cast gets an extra outer pair unless it ends the line or is followed
	/// by ',', ')', ']', '=' or '!'. Example: for 'CType(o, Foo).Bar' with the span covering the
	/// call, the result is '((Foo)o).Bar', since a Java cast binds looser than the member access
	/// after it.
	/// </summary>
	public static void Copyright_LorriVik_g4676(ref string _p0, string Copyright_LorriVik_p1, string _p2, int _p3, int _p4, bool _p5)
	{
		Copyright_LorriVik_g4171._g4189(ref Copyright_LorriVik_p1);

		string brackets;
		if (Copyright_LorriVik_p1.IndexOf('(') > -1 && !_p5)
		{
			int bracketsIndex = Copyright_LorriVik_p1.IndexOf('(');
			brackets = _g3062._g3139(Copyright_LorriVik_p1.Substring(bracketsIndex));
			Copyright_LorriVik_p1 = Copyright_LorriVik_p1.Substring(0, bracketsIndex).Trim();
		}
		else
		{
			brackets = "";
		}

		// The converted names are discarded; the calls are made only when the App flag is set, for
		// their side effects.
		if (App.Copyright_LorriVik_g6)
		{
			if (Copyright_LorriVik_g911.Copyright_LorriVik_g916(Copyright_LorriVik_p1, '>'))
			{
				int index = Copyright_LorriVik_p1.IndexOf('<');
				if (index > -1)
				{
					string type = Copyright_LorriVik_p1.Substring(0, index).TrimEnd();
					TypeNameConversion.ConvertTypeName(type);
				}
			}
			else
			{
				TypeNameConversion.ConvertTypeName(Copyright_LorriVik_p1);
			}
		}

		bool wrapInParens = true;
		bool isAtLineEnd;

		if (_p4 == _p0.Length - 1)
		{
			wrapInParens = false;
			isAtLineEnd = true;
		}
		else
		{
			isAtLineEnd = false;
			char ch = Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, _p4 + 1);
			if (ch == ',' || ch == ')' || ch == ']' || ch == '=' || ch == '!')
			{
				wrapInParens = false;
			}
		}

		bool parenthesizeExpression = false;

		// _g3137 decides whether the expression gets its own pair of parentheses after the cast.
		if (_g3062._g3137(_p2))
		{
			parenthesizeExpression = true;
		}

		string replacement = "";
		if (wrapInParens)
		{
			replacement = "(";
		}
		replacement = replacement + "(" + Copyright_LorriVik_p1 + brackets + ")";
		if (parenthesizeExpression)
		{
			replacement = replacement + "(" + _p2 + ")";
		}
		else
		{
			replacement += _p2;
		}
		if (wrapInParens)
		{
			replacement += ")";
		}

		// When a '(' follows the span with something other than spaces and ')' before it, _g4260
		// is applied to it if _g132 accepts the type with its generic argument count or the type
		// had array brackets.
		if (!isAtLineEnd)
		{
			int newOrParenIndex = Copyright_LorriVik_g3781._g3835(_p0, '(', _p4 + 1);
			if (newOrParenIndex > -1 && !Copyright_LorriVik_g3781._g3822(_p0.Substring(_p4, newOrParenIndex - _p4), " )"))
			{
				int index = Copyright_LorriVik_p1.IndexOf('<');
				int typeParamCount;
				string type;
				if (index > -1)
				{
					type = Copyright_LorriVik_p1.Substring(0, index).TrimEnd();
					if (_g373._g403(Copyright_LorriVik_p1, index) > -1)
					{
						string typeParams = Copyright_LorriVik_p1.Substring(index);
						typeParamCount = (typeParams.Length > 0)? _g2458._g2467(typeParams) : 0;
					}
					else
					{
						typeParamCount = 0;
					}
				}
				else
				{
					typeParamCount = 0;
					type = Copyright_LorriVik_p1;
				}

				if (_g1173._g132(type, typeParamCount) || brackets.Length > 0)
				{
					Copyright_LorriVik_g4171._g4260(ref _p0, newOrParenIndex, 1);
				}
			}
		}

		// The replacement is made last, so every index used above still refers to the original
		// text.
		_p0 = Copyright_LorriVik_g911._g913(_p0, _p3, _p4 - _p3 + 1, replacement);
	}

	/// <summary>
	/// Converts a Using header into a Java try-with-resources header. The text after the keyword is
	/// split on top-level commas and each part becomes one resource, joined with '; '. A bare name
	/// is used as it is; a part with '=' is converted as a declaration, and one without '=' is
	/// first prefixed with the keyword in _g3927. _p2 and _p3 are always left empty.
	/// </summary>
	public static void _g4677(ref string _p0, Command1__Converter.ConversionState Copyright_LorriVik_p1, out string _p2, out string _p3)
	{
		_p2 = "";
		_p3 = "";

		string whitespace = Copyright_LorriVik_g3781._g3804(_p0);
		int tryIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p0, _g3907._g4032, 0, true);
		string[] statements = Copyright_LorriVik_g3781._g3832(_p0.Substring(tryIndex + _g3907._g4032.Length).Trim(), ',', false);

		string resources = "";
		for (int i = 0; i < statements.Length; i++)
		{
			if (i > 0)
			{
				resources += "; ";
			}

			string stmt = statements[i].Trim();
			// The identifier at the start of the part; when it equals the whole part, the resource
			// is a plain name.
			string stmtTrimmedEqSign = Copyright_LorriVik_g2486.Copyright_LorriVik_g2496(stmt, 0);
			if (stmt == stmtTrimmedEqSign)
			{
				// just expression (no decl)
				string resourceName = stmtTrimmedEqSign;
				resources += resourceName;
			}
			else if (Copyright_LorriVik_g911._g917(Copyright_LorriVik_g911._g912(stmt), stmtTrimmedEqSign + "="))
			{
				// Dim with assignment
				string declStatement = Command1__Converter.Copyright_LorriVik_g4786(whitespace + stmt, true, Copyright_LorriVik_p1, false);
				// The ';' the declaration conversion ends with is trimmed, since resources are
				// separated by '; ' here.
				resources += declStatement.TrimEnd(new char[]{';'});
			}
			else
			{
				// Dim without assignment
				string declStatement = Command1__Converter.Copyright_LorriVik_g4786(whitespace + _g3907._g3927 + " " + stmt, true, Copyright_LorriVik_p1, false);
				resources += declStatement.Trim().TrimEnd(new char[]{';'});
			}
		}

		_p0 = whitespace + "try (" + resources + ")";
	}

	/// <summary>
	/// Adds 'new Type' before brace initializers that Java needs typed. Braces inside other braces
	/// or brackets, at the line start, empty, or after ']', 'From' or the object-initializer
	/// keyword constant are left. A brace after '(' or ',' inside parentheses, or, when the bool
	/// parameter is false, after 'return' or '=', gets a type: the method's return type for
	/// 'return', the assignment target's type for '=', else the type _g4383 finds followed by '[]'.
	/// </summary>
	public static void _g4678(ref string _p0, bool Copyright_LorriVik_p1, MethodDeclaration _p2)
	{
		int index = -1;

		while ((index = Copyright_LorriVik_g3781._g3835(_p0, '{', index + 1)) > -1)
		{
			if (App._g62)
			{
				return;
			}

			int endIndex = _g373.Copyright_LorriVik_g381(_p0, index);
			if (endIndex == -1)
			{
				return;
			}

			if (_g373._g392(_p0, index, BracketType.Curly) || _g373._g392(_p0, index, BracketType.Square) || _p0.Substring(0, index).Trim().Length == 0 || _g373._g379(_p0, index, endIndex).Length == 0)
			{
				continue;
			}

			if (index > 0 && (Copyright_LorriVik_g3781._g3853(_p0, index - 1) == ']' || Copyright_LorriVik_g3781._g3813(_p0, index - 1, "From", true, false, false) || Copyright_LorriVik_g3781._g3813(_p0, index - 1, _g3907.Copyright_LorriVik_g4036, true, false, true)))
			{
				continue;
			}

			bool addNewToInitializer = false;
			if (_g373._g392(_p0, index, BracketType.Round))
			{
				char ch = Copyright_LorriVik_g3781._g3853(_p0, index - 1);
				if (ch == '(' || ch == ',')
				{
					addNewToInitializer = true;
				}
			}
			if (!Copyright_LorriVik_p1)
			{
				if (_p0.Substring(0, index).Trim() == "return")
				{
					addNewToInitializer = true;
				}
				else if (Copyright_LorriVik_g3781._g3813(_p0, index - 1, '=', true))
				{
					addNewToInitializer = true;
				}
			}

			if (!addNewToInitializer)
			{
				continue;
			}

			string type, typeParams, arrayBrackets;

			if (Copyright_LorriVik_p1 == false)
			{
				if (_p2 != null && _p2._g3659.Length > 0 && _p0.Substring(0, index).Trim() == "return")
				{
					// The return type comes from the method declaration with its generic arguments
					// and Java array brackets, and the method returns after this single insertion.
					_p0 = _p0.Insert(index, "new " + _p2._g3659 + _p2.GenericArguments + _p2.JavaArrayBrackets + " ");
					return;
				}
				else if (Copyright_LorriVik_g3781._g3813(_p0, index - 1, '=', true))
				{
					int assignmentIndex = _p0.LastIndexOf('=', index);
					string assignedType;
					string assignedTypeParams;
					string assignedArrayBrackets;
					// The assignment target's type comes from _g152; after a successful insertion
					// the loop moves on to the next '{'.
					if (_g3355._g152(_p0.Substring(0, assignmentIndex).Trim(), out assignedType, out assignedTypeParams, out assignedArrayBrackets, true, false))
					{
						_p0 = _p0.Insert(index, "new " + assignedType + assignedTypeParams + assignedArrayBrackets + " ");
						continue;
					}
				}
			}

			_g4380._g4383(_p0, index, out type, out typeParams, out arrayBrackets);

			if (type.Length > 0)
			{
				// Only when _g4383 found a type is anything inserted, with '[]' after it.
				_p0 = _p0.Insert(index, "new " + type + typeParams + arrayBrackets + "[] ");
			}
		}
	}

	/// <summary>
	/// Removes attribute blocks from the line through _g362._g363 and collects them in a new _g4693
	/// returned in the out parameter. Each block loses its first and last characters and is split
	/// on commas. With BypassAttributeConversion every attribute is kept as written; otherwise
	/// attributes that _g728 does not accept are kept, converted by _g4275 unless App._g10 is set.
	/// Every non-empty block, even one that keeps nothing, is passed to _g727.
	/// </summary>
	public static void _g4274(ref string _p0, out _g4693 Copyright_LorriVik_p1)
	{
		Copyright_LorriVik_p1 = new _g4693();

		System.Collections.Generic.List<string> attributeBlocks;
		_g362._g363(ref _p0, out attributeBlocks);

		foreach (string attributeBlock in attributeBlocks)
		{
			string contents = attributeBlock.Substring(1, attributeBlock.Length - 2).Trim();
			if (contents.Length == 0)
			{
				continue;
			}

			string attributes = "";
			foreach (string attribute in Copyright_LorriVik_g3781._g3832(contents, ',', false))
			{
				string attributeTrimmed = attribute.Trim();
				if (Options.DotNetConversion.BypassAttributeConversion)
				{
					if (attributes.Length > 0)
					{
						attributes += ", ";
					}
					attributes += attributeTrimmed;
				}
				else if (!Copyright_LorriVik_p1._g728(attributeTrimmed))
				{
					if (!App._g10)
					{
						Copyright_LorriVik_g4171._g4275(ref attributeTrimmed);
					}
					if (attributes.Length > 0)
					{
						attributes += ", ";
					}
					attributes += attributeTrimmed;
				}
			}
			Copyright_LorriVik_p1._g727(attributes);
		}
	}

	/// <summary>
	/// Rewrites a ByRef argument so the called Java method can change it. The value is wrapped in a
	/// reference-holder temporary declared before the call, the argument is replaced by the
	/// temporary's name, and a statement after the call copies the value back for a plain variable
	/// or a getter call. _p7 holds the per-line name counts for GetTempRefVariableName; the line,
	/// builder, list and flag parameters are passed on to _g3145 and the statement-after helper.
	/// </summary>
	public static void _g4679(ref string _p0, string Copyright_LorriVik_p1, string _p2, ref string _p3, System.Text.StringBuilder _p4, System.Collections.Generic.List<string> _p5, ref int Copyright_LorriVik_p6, System.Collections.Generic.Dictionary<string, int> _p7, out bool _p8, ref bool _p9, ref bool _p10, Copyright_LorriVik_g3061 Copyright_LorriVik_p11)
	{
		_p8 = false;

		// An argument already ending in the holder's value field is a holder being passed on;
		// cutting the field access passes the holder itself, and nothing else is needed.
		if (Copyright_LorriVik_g911._g919(_p0, "." + DotNetToJavaHelperClasses.RefArgValueFieldName))
		{
			_p0 = _p0.Substring(0, _p0.Length - (".".Length + DotNetToJavaHelperClasses.RefArgValueFieldName.Length));
			return;
		}
		else if (Copyright_LorriVik_g911._g919(_p0, ".clone()"))
		{
			_p0 = _p0.Substring(0, _p0.Length - (".".Length + "clone".Length + "()".Length));
		}

		bool isProperty;
		bool isField;
		bool isFunctionCall;
		bool isArrayElement;
		bool isWriteableMember;
		bool isReadOnly;
		bool isClonedRefTypeArrayArg;
		MemberSymbolTable.Instance.ClassifyExpression(Copyright_LorriVik_p1, out isProperty, out isField, out isFunctionCall, out isArrayElement, out isWriteableMember, out isReadOnly, out isClonedRefTypeArrayArg);

		bool isSimpleName = Copyright_LorriVik_g2486.Copyright_LorriVik_g2491(_p0);
		// The classifier's outs are, in order: literal, known member, property, conversion, static
		// variable, this/super, parenthesized. An argument it does not classify is still given a
		// temporary: an element of a variable (arr(0)) is written back like a static variable, any
		// other expression (k + 1) is passed as a copy like a conversion.
		if (!(isClonedRefTypeArrayArg || isSimpleName || isProperty || isField || isArrayElement || isWriteableMember))
		{
			// An unclassified argument ending in '(...)' whose text before the parentheses is a
			// known variable counts as a writeable member; any other unclassified argument counts
			// as an array element, so every argument reaching this point gets a temporary.
			int openIndex = Copyright_LorriVik_g911.Copyright_LorriVik_g916(Copyright_LorriVik_p1, ')') ? _g373.Copyright_LorriVik_g386(Copyright_LorriVik_p1, Copyright_LorriVik_p1.Length - 1) : -1;
			isWriteableMember = openIndex > 0 && MemberSymbolTable.Instance.FindVariable(Copyright_LorriVik_p1.Substring(0, openIndex).Trim()) != null;
			isArrayElement = !isWriteableMember;
		}
		if (isClonedRefTypeArrayArg || isSimpleName || isProperty || isField || isArrayElement || isWriteableMember)
		{
			if (isClonedRefTypeArrayArg)
			{
				// A cloned reference-type array argument is passed through _g3136 first.
				_p0 = _g3062.Copyright_LorriVik_g3136(_p0);
			}

			// The argument text is the base only for a simple name that is not a field, so 'count'
			// gives tempRef_count while fields and expressions share tempRef_Object,
			// tempRef_Object2 and so on.
			string varName = GetTempRefVariableName(_p0, (isSimpleName && isField == false), _p7);
			// The declaration is written in VB syntax with '(Of T)' and converted by the
			// converter's declaration method, so the temporary is handled like any other
			// declaration.
			string statementPrecedingArgList = Command1__Converter.Copyright_LorriVik_g4786(_g3907._g3927 + " " + varName + " " + _g3907._g3912 + " " + DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified + "(Of " + _p2 + ") = new " + DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified + "(Of " + _p2 + ")(" + _p0 + ")", true, null, false);
			string insertBeforeFuncCallSiteArg = varName;

			string statementFollowingFuncCall = "";
			if (isFunctionCall)
			{
				string funcCall = "";

				if (Copyright_LorriVik_g911.Copyright_LorriVik_g916(_p0, ')'))
				{
					int funcStartIndex = _g373.Copyright_LorriVik_g386(_p0, _p0.Length - 1);
					if (funcStartIndex > -1)
					{
						funcCall = _p0.Substring(0, funcStartIndex);
					}
				}
				else
				{
					funcCall = _p0;
				}

				int dotIndex = funcCall.LastIndexOf('.');
				string funcName, funcQualifier;
				if (dotIndex == -1)
				{
					funcName = funcCall;
					funcQualifier = "";
				}
				else
				{
					funcName = funcCall.Substring(dotIndex + 1);
					funcQualifier = funcCall.Substring(0, dotIndex + 1);
				}

				string propertyName;
				// A getter call is written back through a name built from the getter's: 'get_',
				// 'get' and 'Get' are tried in that order, so 'get_Count' loses its underscore
				// too, and _g2521 builds the name from the rest. Example: 'obj.getCount()' gives
				// qualifier 'obj.' and 'Count'.
				if (Copyright_LorriVik_g911._g917(funcName, "get_"))
				{
					propertyName = funcQualifier + _g2499.Copyright_LorriVik_g2521(funcName.Substring("get_".Length));
				}
				else if (Copyright_LorriVik_g911._g917(funcName, "get"))
				{
					propertyName = funcQualifier + _g2499.Copyright_LorriVik_g2521(funcName.Substring("get".Length));
				}
				else if (Copyright_LorriVik_g911._g917(funcName, "Get"))
				{
					propertyName = funcQualifier + _g2499.Copyright_LorriVik_g2521(funcName.Substring("Get".Length));
				}
				else
				{
					propertyName = funcQualifier + _g2499.Copyright_LorriVik_g2521(funcName);
				}

				statementFollowingFuncCall = propertyName + "(" + varName + "." + DotNetToJavaHelperClasses.RefArgValueFieldName + ")";
			}
			else if (isProperty == false && isArrayElement == false && isField == false && isReadOnly == false && isClonedRefTypeArrayArg == false)
			{
				statementFollowingFuncCall = _p0 + " = " + varName + "." + DotNetToJavaHelperClasses.RefArgValueFieldName;
			}

			// The declaration is inserted before the statement and the write-back, if any, after
			// it; _p8 comes from _g3145.
			_g3062._g3145(ref _p3, Copyright_LorriVik_p11, _p4, statementPrecedingArgList, _p5, Copyright_LorriVik_p6, ref _p10, out _p8, "");

			if (statementFollowingFuncCall.Length > 0)
			{
				_g3062.Copyright_LorriVik_g3146(ref _p3, Copyright_LorriVik_p11, _p5, Copyright_LorriVik_p6, statementFollowingFuncCall, ref _p9, true);
			}

			_p0 = insertBeforeFuncCallSiteArg;
		}
	}

	/// <summary>
	/// Converts a VB parameter list into Java parameter text. Each parameter is split by
	/// _g4725._g4728 after its attributes are removed; ref and out parameters become
	/// reference-holder types, and ParamArray ones become varargs and set the out flag. With _p2
	/// each name is registered as a local, ref ones also as name plus the value field; _p3 collects
	/// ref and out names when given, and with _p4 the lines are checked for special types. An empty
	/// list returns an empty string.
	/// </summary>
	public static string _g4680(string _p0, out bool Copyright_LorriVik_p1, bool _p2, System.Collections.Generic.List<string> _p3, System.Collections.Generic.List<string> _p4, int _p5)
	{
		Copyright_LorriVik_p1 = false;

		if (_p0.Length == 0)
		{
			return "";
		}

		string types = "";

		bool isNotFirst = false;
		// One attribute holder serves all parameters: a fresh one replaces it when a parameter
		// starts with '<', otherwise _g4695 clears it so earlier attributes do not carry over.
		_g4693 attributes = new _g4693();

		string[] declParams = Copyright_LorriVik_g3781._g3832(_p0, ',', false);

		for (int i = 0; i < declParams.Length; i++)
		{
			declParams[i] = declParams[i].Trim();

			bool hasUnconvertedAttributes;
			if (Copyright_LorriVik_g3781._g3812(declParams[i], 0, '<', true))
			{
				_g4274(ref declParams[i], out attributes);
				// Attributes count as converted only when their text is non-empty and _g4394
				// accepts it; a parameter whose attributes fail that records a note.
				if (attributes.Copyright_LorriVik_g726.Length > 0 && _g4380._g4394(attributes.Copyright_LorriVik_g726))
				{
					hasUnconvertedAttributes = false;
				}
				else
				{
					hasUnconvertedAttributes = true;
				}
			}
			else
			{
				hasUnconvertedAttributes = false;
				attributes._g4695();
			}

			string modifier, name, type, arrayBrackets;
			bool isParamArray, isVarArg;
			string typeParams, vbType;
			_g4725._g4728(declParams[i], out modifier, out name, out type, out arrayBrackets, out isParamArray, out isVarArg, out typeParams, attributes.Copyright_LorriVik_g726, out vbType);

			bool isRef;
			if (modifier == "ref" || modifier == "out")
			{
				isRef = true;
				if (_p3 != null)
				{
					_p3.Add(name);
				}
			}
			else
			{
				isRef = false;
			}

			if (isParamArray)
			{
				Copyright_LorriVik_p1 = true;
			}

			string parameter = "";

			if (hasUnconvertedAttributes)
			{
				_g2762._g2785(_g444._g362);
			}

			_g1380 specialType = _g1380.None;
			// Special types are looked for only when lines are given and the type still has its VB
			// name.
			if (_p4 != null && type == vbType)
			{
				specialType = Copyright_LorriVik_g1381._g1383(vbType, name, _p4, _p5);
				if (specialType != _g1380.None)
				{
					type = Copyright_LorriVik_g1381._g1382(specialType);
				}
			}

			if (isRef)
			{
				parameter = parameter + DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified + "<" + type + typeParams + arrayBrackets + "> " + name;
			}
			else if (isVarArg)
			{
				// For a varargs jagged array the first rank becomes '...': brackets '[][]' have
				// '][' at 1, so the text from 2, '[]', is kept and the parameter reads 'T[]...
				// name'.
				int rank2RankSpecifierIndex = Copyright_LorriVik_g911._g922(arrayBrackets, "][");
				if (rank2RankSpecifierIndex > -1)
				{
					parameter = parameter + type + typeParams + arrayBrackets.Substring(rank2RankSpecifierIndex + 1) + "... " + name;
				}
				else
				{
					parameter = parameter + type + typeParams + "... " + name;
				}
			}
			else
			{
				parameter = parameter + type + typeParams + arrayBrackets + " " + name;
			}

			if (isNotFirst)
			{
				types += ", ";
			}
			if (_p2)
			{
				TypeDeclarationInfo_g insertedTypeVariable = MemberSymbolTable.Instance.AddLocalVariable(name, 0, typeParams, arrayBrackets, false, vbType, false, false, specialType);
				if (isRef)
				{
					MemberSymbolTable.Instance.AddLocalVariable(name + "." + DotNetToJavaHelperClasses.RefArgValueFieldName, 0, typeParams, arrayBrackets, false, vbType, false, false, specialType);
				}

				// A ModifiersClause from the symbol table replaces the trailing name in the
				// parameter text.
				if (insertedTypeVariable != null && insertedTypeVariable.ModifiersClause.Length > 0)
				{
					parameter = parameter.Substring(0, parameter.Length - name.Length) + insertedTypeVariable.ModifiersClause;
				}
			}
			types += parameter;
			isNotFirst = true;
		}

		return types;
	}

	/// <summary>
	/// Turns 'new System.Threading.Thread(...)' with a lambda or method argument into an anonymous
	/// subclass that overrides run(). A single-line argument is rebuilt from the call text; a
	/// multi-line 'Sub()' lambda is rebuilt from the following lines up to its End Sub. The new
	/// lines go into the list right after index _p2, and _p3 is cleared whenever a rewrite happens.
	/// </summary>
	public static void Copyright_LorriVik_g4681(ref string _p0, System.Collections.Generic.List<string> Copyright_LorriVik_p1, int _p2, ref bool _p3)
	{
		// When _g3471 returns true for Thread and System.Threading.Thread, unqualified 'new
		// Thread' is qualified first, so one search pattern covers both spellings.
		if (_g3355.Copyright_LorriVik_g3471("Thread", "System.Threading.Thread"))
		{
			_p0 = Copyright_LorriVik_g3781._g3830(_p0, "new Thread", "new System.Threading.Thread", true, true);
		}

		int asIndex = Copyright_LorriVik_g3781._g3835(_p0, "As new System.Threading.Thread", 0, false, false);
		// 'As New System.Threading.Thread' is rewritten by _g4248 into the '= new' form searched
		// below.
		if (asIndex > -1)
		{
			Copyright_LorriVik_g4171._g4248(ref _p0, asIndex);
		}

		for (int index = -1; (index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p0, "new System.Threading.Thread(", index + 1, true)) > -1;)
		{
			if (App._g62)
			{
				return;
			}

			int openParenIndex = _p0.IndexOf('(', index);
			int endIndex = _g373.Copyright_LorriVik_g381(_p0, openParenIndex);
			if (endIndex > -1)
			{
				string lambda = _g373._g379(_p0, openParenIndex, endIndex);

				// A leading word from _g3909 and its space are dropped, leaving the method name or
				// lambda.
				if (Copyright_LorriVik_g3781._g3812(lambda, 0, _g3907._g3909 + " ", false, false, true))
				{
					lambda = lambda.Substring(_g3907._g3909.Length).TrimStart();
				}

				if (lambda.Length > 0 && Copyright_LorriVik_g3781._g3832(lambda, ',', false).Length == 1)
				{
					string statement = "";
					// A name _g3048 recognises is called as 'name();'; a 'Sub()' lambda
					// contributes its body after the first ')' as the statement.
					if (MemberSymbolTable.Instance._g3048(lambda))
					{
						statement = lambda + "();";
					}
					else if (Copyright_LorriVik_g911._g917(Copyright_LorriVik_g911._g912(lambda), "Sub()"))
					{
						int parenIndex = lambda.IndexOf(')') + 1;
						statement = lambda.Substring(parenIndex).TrimStart() + ";";
					}

					if (statement.Length > 0)
					{
						_p3 = false;

						string whitespace = Copyright_LorriVik_g3781._g3804(_p0);
						// The line keeps 'new System.Threading.Thread()' and is followed by six
						// lines: '{', 'void run()', '{', the statement, '}' and '};', each at the
						// line's indentation plus one indent unit per level.
						_p0 = _p0.Remove(openParenIndex) + "()";
						Copyright_LorriVik_p1.Insert(_p2 + 1, whitespace + "{");
						Copyright_LorriVik_p1.Insert(_p2 + 2, whitespace + Copyright_LorriVik_g3871._g3883 + "void run()");
						Copyright_LorriVik_p1.Insert(_p2 + 3, whitespace + Copyright_LorriVik_g3871._g3883 + "{");
						Copyright_LorriVik_p1.Insert(_p2 + 4, whitespace + Copyright_LorriVik_g3871._g3883 + Copyright_LorriVik_g3871._g3883 + statement);
						Copyright_LorriVik_p1.Insert(_p2 + 5, whitespace + Copyright_LorriVik_g3871._g3883 + "}");
						Copyright_LorriVik_p1.Insert(_p2 + 6, whitespace + "};");
					}
				}
			}
			else
			{
				// Without a matching ')' the argument continues on later lines; only a line ending
				// in 'Sub()' is handled.
				if (Copyright_LorriVik_g3781._g3813(_p0, -1, "Sub()", false, false, true))
				{
					int endSubIndex;
					if (_g4492._g458(Copyright_LorriVik_p1, "End Sub", Scope.ClassLevel, _p2 + 1, false, true, out endSubIndex, ""))
					{
						// The End Sub line carries the call's closing ')', which is removed, and
						// 'End Sub' becomes '};'.
						endIndex = Copyright_LorriVik_p1[endSubIndex].IndexOf(')');
						if (endIndex > -1)
						{
							string stmt = Copyright_LorriVik_p1[endSubIndex];
							stmt = stmt.Remove(endIndex, 1);
							stmt = Copyright_LorriVik_g3781._g3830(stmt, "End Sub", "};", false, false);
							Copyright_LorriVik_p1[endSubIndex] = stmt;

							_p0 = _p0.Remove(openParenIndex) + "()";

							// Body lines between the call and End Sub get one more indent unit.
							for (int i = _p2 + 1; i < endSubIndex; i++)
							{
								Copyright_LorriVik_p1[i] = Copyright_LorriVik_g3871._g3883 + Copyright_LorriVik_p1[i];
							}

							_p3 = false;
							string whitespace = Copyright_LorriVik_g3781._g3804(_p0);
							// The '}' that closes run() is inserted at endSubIndex before the
							// lines after _p2 are inserted; inserting those first would shift
							// endSubIndex.
							Copyright_LorriVik_p1.Insert(endSubIndex, whitespace + Copyright_LorriVik_g3871._g3883 + "}");
							Copyright_LorriVik_p1.Insert(_p2 + 1, whitespace + "{");
							Copyright_LorriVik_p1.Insert(_p2 + 2, whitespace + Copyright_LorriVik_g3871._g3883 + "void run()");
							Copyright_LorriVik_p1.Insert(_p2 + 3, whitespace + Copyright_LorriVik_g3871._g3883 + "{");
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Converts member calls found after each match of _g2643._g2679. The identifier read one
	/// character past the match is the member, and it must be followed by '(' directly, after
	/// '&lt;...&gt;', or after '(Of ...)'. _g3118 then locates the argument list and may rewrite
	/// the line; when it fails, the match is skipped, otherwise ConvertMemberAccess receives the
	/// member with its generic arguments.
	/// </summary>
	public static void _g4682(ref string _p0, System.Collections.Generic.List<string> Copyright_LorriVik_p1, int _p2)
	{
		// A line without '.' is returned unchanged.
		if (_p0.IndexOf('.') == -1)
		{
			return;
		}

		int index = -1;

		while ((index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p0, _g2643._g2679, index + 1, true)) > -1)
		{
			if (App._g62)
			{
				return;
			}

			int offset = index + _g2643._g2679.Length;

			// A match at the end of the line, or directly followed by '(' or '=', is skipped.
			if (offset == _p0.Length)
			{
				continue;
			}

			char ch = Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, offset);
			if (ch == '(' || ch == '=')
			{
				continue;
			}

			string memberName = Copyright_LorriVik_g2486.Copyright_LorriVik_g2496(_p0, offset + 1);
			if (memberName.Length == 0)
			{
				continue;
			}

			int parenIndex = _p0.IndexOf('(', index);
			if (parenIndex == -1) // not a call
			{
				continue;
			}

			string genericParams;
			int memberNameOffset = Copyright_LorriVik_g911._g922(_p0, memberName, offset + 1) + memberName.Length;
			char parenOrAngleBracket = Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, memberNameOffset);

			int parenIndex2;
			if (parenOrAngleBracket == '<')
			{
				int typeParamStart = _p0.IndexOf('<', memberNameOffset);
				int matchingBracket = _g373._g403(_p0, typeParamStart);

				if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, matchingBracket + 1) != '(')
				{
					continue;
				}

				parenIndex2 = _p0.IndexOf('(', matchingBracket + 1);
				genericParams = _p0.Substring(typeParamStart, 1 + matchingBracket - typeParamStart);
			}
			else if (parenOrAngleBracket != '(')
			{
				continue;
			}
			else
			{
				int typeParamStart = _p0.IndexOf('(', memberNameOffset);
				// A '(Of ...)' list must itself be followed by '('; when it has no match or ends
				// the line, the method stops for the whole line.
				if (Copyright_LorriVik_g3781._g3812(_p0, typeParamStart, "(Of ", false, true, true))
				{
					int closeParenForOfIndex = _g373.Copyright_LorriVik_g381(_p0, typeParamStart);
					if (closeParenForOfIndex == -1 || closeParenForOfIndex == _p0.Length - 1)
					{
						return;
					}
					if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, closeParenForOfIndex + 1) != '(')
					{
						continue;
					}
					parenIndex2 = _p0.IndexOf('(', closeParenForOfIndex + 1);
					genericParams = _p0.Substring(typeParamStart, 1 + closeParenForOfIndex - typeParamStart);
				}
				else
				{
					parenIndex2 = parenIndex;
					genericParams = "";
				}
			}

			int matchingParenIndex;
			int endArg;
			if (_g3062._g3118(ref _p0, ref index, ref parenIndex2, out matchingParenIndex, out endArg) == false)
			{
				continue;
			}

			com.lorrivik.vb_to_java_converterutility.VariableTypeInfo memberAccessWoArgsInfo = new com.lorrivik.vb_to_java_converterutility.VariableTypeInfo(memberName, genericParams, "", new _g787(), false, _g1380.None);

			// nextItemInArgList is one past the argument list; isFollowedByCall tells
			// ConvertMemberAccess whether the identifier after it is itself called.
			int nextItemInArgList = endArg + 1;
			string nextIdentifier = Copyright_LorriVik_g2486.Copyright_LorriVik_g2496(_p0, nextItemInArgList + 1);
			int nextIdentifierEnd = nextItemInArgList + 1 + nextIdentifier.Length;
			bool isFollowedByCall = nextIdentifierEnd < _p0.Length && Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, nextIdentifierEnd) == '(';

			bool isRefHelperType;
			bool typeNeedsConfirmation;
			com.lorrivik.vb_to_java_converterutility.VariableTypeInfo.ConvertMemberAccess(memberAccessWoArgsInfo, ref _p0, isFollowedByCall, ref matchingParenIndex, ref nextItemInArgList, "", false, Copyright_LorriVik_p1, _p2, out isRefHelperType, out typeNeedsConfirmation);
		}
	}

	/// <summary>
	/// Inserts the collected lines into the builder at _p2, each on its own CRLF line after any
	/// FormerlyVBStaticLocalVariables note text from _g2788, then empties the list so they are
	/// inserted only once. A negative position or an empty list does nothing.
	/// </summary>
	public static void _g4683(System.Text.StringBuilder _p0, System.Collections.Generic.List<string> Copyright_LorriVik_p1, int _p2)
	{
		if (_p2 > -1 && Copyright_LorriVik_p1.Count > 0)
		{
			string eolCommentText = "";
			_g2762._g2788(ref eolCommentText, _g444.FormerlyVBStaticLocalVariables);

			if (eolCommentText.Length > 0)
			{
				eolCommentText = "\r\n" + eolCommentText;
			}

			for (int i = 0; i < Copyright_LorriVik_p1.Count; i++)
			{
				eolCommentText = eolCommentText + "\r\n" + Copyright_LorriVik_p1[i];
			}
			_p0.Insert(_p2, eolCommentText + "\r\n");

			Copyright_LorriVik_p1.Clear();
		}
	}

	/// <summary>
	/// Converts 'new' expressions. An anonymous type, with the object-initializer keyword constant
	/// right after 'new' and a brace list, becomes a generated class appended to the builder, with
	/// one public field and one constructor parameter per member, and the expression becomes a
	/// constructor call. Object initializers on named types only record a note. Other creations get
	/// generic arguments converted, '()' added where the constructor call lacks it, collection and
	/// array initializers passed to _g4178, and the type name converted.
	/// </summary>
	public static void _g4684(ref string _p0, System.Text.StringBuilder Copyright_LorriVik_p1, Command1__Converter.ConversionState _p2, bool _p3)
	{
		if (_p0.IndexOf(')') > -1 && _p0.IndexOf('{') > -1)
		{
			_p0 = Copyright_LorriVik_g3781._g3829(_p0, "){}", ") {}", true, true, true);
		}

		for (int newIndex = -1; (newIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p0, "new", newIndex + 1, true)) > -1;)
		{
			if (App._g62)
			{
				return;
			}

			if (newIndex + "new".Length < _p0.Length && _p0[newIndex + "new".Length] != ' ')
			{
				continue;
			}

			string type = Copyright_LorriVik_g2486.Copyright_LorriVik_g2496(_p0, newIndex + "new ".Length);

			if (type == _g3907.Copyright_LorriVik_g4036)
			{
				// The anonymous-type conversion needs both the builder and the state, and is
				// skipped when _p3 is set.
				if (Copyright_LorriVik_p1 != null && _p2 != null && !_p3)
				{
					int objInitIndex = Copyright_LorriVik_g911._g922(_p0, type, newIndex);
					if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, objInitIndex + type.Length) == '{')
					{
						int initValuesStart = _p0.IndexOf('{', objInitIndex);
						int initValuesEnd = _g373.Copyright_LorriVik_g381(_p0, initValuesStart);
						if (initValuesEnd > -1)
						{
							string initValues = _g373._g379(_p0, initValuesStart, initValuesEnd);
							if (initValues.Length > 0)
							{
								System.Collections.Generic.List<string> types = new System.Collections.Generic.List<string>();
								System.Collections.Generic.List<string> propertyNames = new System.Collections.Generic.List<string>();
								System.Collections.Generic.List<string> propertyValues = new System.Collections.Generic.List<string>();
								System.Collections.Generic.List<string> parameterNames = new System.Collections.Generic.List<string>();

								bool areTypesExplicitlyKnown = true;

								// Each member is 'Name = value', '.Name = value' or a bare
								// identifier, optionally after 'Key '. A bare 'a.b' is named 'b'
								// by _g2492 and keeps 'a.b' as its value; anything else without
								// '=' ends the conversion.
								foreach (string curAssignment in Copyright_LorriVik_g3781._g3832(initValues, ',', false))
								{
									string curAssignmentTrimmed = curAssignment.Trim();
									if (Copyright_LorriVik_g911._g917(curAssignmentTrimmed, "Key "))
									{
										curAssignmentTrimmed = curAssignmentTrimmed.Substring("Key ".Length);
									}

									string propertyName, propertyValue;
									int equalsIndex = curAssignmentTrimmed.IndexOf('=');
									if (equalsIndex == -1)
									{
										if (!Copyright_LorriVik_g2486.Copyright_LorriVik_g2491(curAssignmentTrimmed))
										{
											areTypesExplicitlyKnown = false;
											break;
										}

										propertyName = Copyright_LorriVik_g2486._g2492(curAssignmentTrimmed, -1);
										propertyValue = curAssignmentTrimmed;
									}
									else
									{
										propertyName = curAssignmentTrimmed.Substring(0, equalsIndex).Trim().TrimStart(new char[]{'.', ' '});
										propertyValue = curAssignmentTrimmed.Substring(equalsIndex + 1).Trim();
									}

									string atomicType;
									string propertyTypeParams;
									string propertyArrayBrackets;
									// Every member needs a type from _g152; one failure drops the
									// whole conversion, and the line keeps its text.
									if (_g3355._g152(propertyValue, out atomicType, out propertyTypeParams, out propertyArrayBrackets, false, false))
									{
										propertyNames.Add(propertyName);
										propertyValues.Add(propertyValue);
										string propertyType = TypeNameConversion.ConvertTypeName(atomicType);
										parameterNames.Add("_" + propertyName);
										types.Add(propertyType + propertyTypeParams + propertyArrayBrackets);

										// When the text before 'new' ends in '=' and has no '(',
										// the name at its end is the assigned variable, and each
										// member is registered as 'variable.member' with its type.
										string precedingCode = _p0.Substring(0, newIndex).Trim();
										string scaffoldingVarName;
										if (Copyright_LorriVik_g911.Copyright_LorriVik_g916(precedingCode, '=') && precedingCode.IndexOf('(') == -1)
										{
											scaffoldingVarName = Copyright_LorriVik_g2486._g2493(precedingCode.TrimEnd(new char[]{'=', ' '}), -1);
										}
										else
										{
											scaffoldingVarName = "";
										}

										MemberSymbolTable.Instance.AddLocalVariable(scaffoldingVarName + "." + propertyName, 0, propertyTypeParams, propertyArrayBrackets, false, atomicType, false, false, _g1380.None);
									}
									else
									{
										areTypesExplicitlyKnown = false;
										break;
									}
								}

								if (areTypesExplicitlyKnown)
								{
									// The class name is read only once all members are typed, so a
									// dropped conversion uses up no name.
									string scaffoldingClassName = _g4655;
									string whitespace = Copyright_LorriVik_g3781._g3804(_p0);
									Copyright_LorriVik_p1.Append("\r\n" + whitespace + "class " + scaffoldingClassName);
									Copyright_LorriVik_p1.Append("\r\n" + whitespace + "{");

									string decl = "";
									string assignment = "";

									for (int i = 0; i < types.Count; i++)
									{
										if (i > 0)
										{
											decl += ", ";
											assignment += ", ";
										}

										assignment += propertyValues[i];
										decl = decl + types[i] + " " + parameterNames[i];
										Copyright_LorriVik_p1.Append("\r\n" + whitespace + Copyright_LorriVik_g3871._g3883 + "public " + types[i] + " " + propertyNames[i] + ";");
									}
									// Constructor parameters are the member names prefixed with
									// '_', each assigned to its field. Example: 'New With {.X = 1,
									// .Y = s}' with both typed yields fields X and Y, a
									// constructor taking _X and _Y, and the call 'AnonymousType(1,
									// s)' after _g2679.
									Copyright_LorriVik_p1.Append("\r\n\r\n" + whitespace + Copyright_LorriVik_g3871._g3883 + "public " + scaffoldingClassName + "(" + decl + ")");
									Copyright_LorriVik_p1.Append("\r\n" + whitespace + Copyright_LorriVik_g3871._g3883 + "{");
									for (int i = 0; i < types.Count; i++)
									{
										Copyright_LorriVik_p1.Append("\r\n" + whitespace + Copyright_LorriVik_g3871._g3883 + Copyright_LorriVik_g3871._g3883 + propertyNames[i] + " = " + parameterNames[i] + ";");
									}
									Copyright_LorriVik_p1.Append("\r\n" + whitespace + Copyright_LorriVik_g3871._g3883 + "}");
									Copyright_LorriVik_p1.Append("\r\n" + whitespace + "}");

									// The span from 'new' through the closing brace is replaced.
									_p0 = Copyright_LorriVik_g911._g913(_p0, newIndex, 1 + initValuesEnd - newIndex, _g2643._g2679 + " " + scaffoldingClassName + "(" + assignment + ")");
								}
							}
						}
					}
				}
			}
			else
			{
				// 'new T(...)' or 'new T' followed by the object-initializer keyword only records
				// a note; the type name is still passed to ConvertTypeName when the App flag is
				// set.
				int typeIndex = newIndex + "new ".Length + type.Length;
				if (typeIndex < _p0.Length && Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, typeIndex) == '(')
				{
					int openParenIndex = _p0.IndexOf('(', newIndex);
					int closeParenIndex = _g373.Copyright_LorriVik_g401(_p0, openParenIndex);
					if (closeParenIndex > -1 && Copyright_LorriVik_g2486.Copyright_LorriVik_g2496(_p0, closeParenIndex + 1) == _g3907.Copyright_LorriVik_g4036)
					{
						_g2762._g2785(_g444.NoEquivalentToObjectInitializers);
						if (type.Length > 0 && App.Copyright_LorriVik_g6)
						{
							TypeNameConversion.ConvertTypeName(type);
						}
						continue;
					}
				}
				else if (Copyright_LorriVik_g3781._g3812(_p0, newIndex, "new " + type + " " + _g3907.Copyright_LorriVik_g4036, false, false, true))
				{
					_g2762._g2785(_g444.NoEquivalentToObjectInitializers);
					if (type.Length > 0 && App.Copyright_LorriVik_g6)
					{
						TypeNameConversion.ConvertTypeName(type);
					}
					continue;
				}

				// Generic arguments are either already in '<...>' or in '(Of ...)', which _g4685
				// converts in place.
				bool isTypeParamListLtGt = typeIndex < _p0.Length && Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, typeIndex) == '<';
				string typeParams = "";

				bool hasTypeParams;
				if (isTypeParamListLtGt)
				{
					hasTypeParams = true;
				}
				else
				{
					hasTypeParams = typeIndex < _p0.Length && Copyright_LorriVik_g3781._g3812(_p0, typeIndex, "(Of ", true, false, true);
					if (hasTypeParams)
					{
						_g4685(ref _p0, out typeParams, false, newIndex, -1);
					}
				}

				int afterTypeIndex;
				char arrayRanksOrInitializerOrMemberAccessStart;
				// afterTypeIndex points past the generic list, or past the type name when there is
				// none; a '<' without match stops the method for the whole line.
				if (hasTypeParams)
				{
					int typeParamsStart = Copyright_LorriVik_g3781._g3835(_p0, '<', newIndex);
					int typeParamsEnd = _g373._g403(_p0, typeParamsStart);
					if (typeParamsEnd > -1)
					{
						afterTypeIndex = typeParamsEnd + 1;
						arrayRanksOrInitializerOrMemberAccessStart = Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, afterTypeIndex);
						if (isTypeParamListLtGt)
						{
							typeParams = _p0.Substring(typeParamsStart, 1 + typeParamsEnd - typeParamsStart);
						}
					}
					else
					{
						return;
					}
				}
				else
				{
					afterTypeIndex = typeIndex;
					arrayRanksOrInitializerOrMemberAccessStart = Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, afterTypeIndex);
				}

				string javaType = TypeNameConversion.ConvertTypeName(type);

				// A creation not followed by '(' or '[' lacks constructor parentheses: '()' goes
				// before 'From', at the end after a generic list that ends the line, after the
				// member name when '.' follows the list, right after the list otherwise, or right
				// after the type. Example: 'new Foo' becomes 'new Foo()' before the type is
				// converted.
				switch (arrayRanksOrInitializerOrMemberAccessStart)
				{
					case '(':
					case '[':
						break;
					default:
						if (Copyright_LorriVik_g3781._g3812(_p0, afterTypeIndex, "From", true, false, false))
						{
							_p0 = _p0.Insert(afterTypeIndex, "()");
							arrayRanksOrInitializerOrMemberAccessStart = '(';
						}
						else if (hasTypeParams || arrayRanksOrInitializerOrMemberAccessStart == '<')
						{
							int typeParamsStart = Copyright_LorriVik_g3781._g3835(_p0, '<', newIndex);
							int typeParamsEnd = _g373._g403(_p0, typeParamsStart);
							if (typeParamsEnd > -1)
							{
								if (typeParamsEnd == _p0.Length - 1)
								{
									_p0 += "()";
									arrayRanksOrInitializerOrMemberAccessStart = '(';
								}
								else
								{
									char memberAccessOrType = Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, typeParamsEnd + 1);
									if (memberAccessOrType == '.')
									{
										int memberAccessIndex = _p0.IndexOf('.', typeParamsEnd + 1);
										string member = _g3062.Copyright_LorriVik_g3126(_p0, memberAccessIndex, OperatorPrecedence.UnaryOps);
										int parenIndex = Copyright_LorriVik_g911._g922(_p0, member, memberAccessIndex + 1) + member.Length;

										if (parenIndex == _p0.Length)
										{
											if (Copyright_LorriVik_g911._g919(member, "()") == false)
											{
												_p0 = _p0 + "()";
												arrayRanksOrInitializerOrMemberAccessStart = '(';
											}
										}
										else if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, parenIndex) != '(')
										{
											_p0 = _p0.Insert(parenIndex, "()");
											arrayRanksOrInitializerOrMemberAccessStart = '(';
										}
									}
									else if (memberAccessOrType != '(')
									{
										_p0 = _p0.Insert(typeParamsEnd + 1, "()");
										arrayRanksOrInitializerOrMemberAccessStart = '(';
									}
								}
							}
						}
						else
						{
							_p0 = _p0.Insert(afterTypeIndex, "()");
							arrayRanksOrInitializerOrMemberAccessStart = '(';
						}
						break;
				}

				if (arrayRanksOrInitializerOrMemberAccessStart == '(')
				{
					// _g4457 finds where the constructor parentheses end.
					int lpIndex = _p0.IndexOf('(', typeIndex);
					int constructorParensEnd = _g4380._g4457(_p0, lpIndex);

					// A collection initializer after a generic type: one type argument converts
					// the braces as a list of that type, two as a dictionary using the second
					// argument.
					if (Copyright_LorriVik_g3781._g3812(_p0, constructorParensEnd + 1, "From", true, false, false))
					{
						if (hasTypeParams)
						{
							int offset = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(_p0, "From", constructorParensEnd + 1, false) + "From".Length;
							if (offset < _p0.Length && Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, offset) == '{')
							{
								int collectionInitStart = _p0.IndexOf('{', offset);
								int collectionInitEnd = _g373.Copyright_LorriVik_g381(_p0, collectionInitStart);
								if (collectionInitEnd > -1)
								{
									System.Collections.Generic.List<string> typeParamsList = _g2458.Copyright_LorriVik_g2466(typeParams);
									if (typeParamsList.Count == 1)
									{
										Copyright_LorriVik_g4171._g4178(ref _p0, typeParamsList[0], Copyright_LorriVik_g406.ListType, collectionInitStart, ref collectionInitEnd);
									}
									else if (typeParamsList.Count == 2)
									{
										Copyright_LorriVik_g4171._g4178(ref _p0, typeParamsList[1], Copyright_LorriVik_g406.DictionaryType, collectionInitStart, ref collectionInitEnd);
									}
								}
							}
						}
					}
					else if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(_p0, constructorParensEnd + 1) == '{')
					{
						string pretype = _p0.Substring(newIndex, 1 + constructorParensEnd - newIndex);
						int pretypeLength = pretype.Length;
						string bounds = _g373._g378(_p0, lpIndex);

						string phTypeNameArrayRankSpecs;
						Copyright_LorriVik_g4171._g4269(ref pretype, out phTypeNameArrayRankSpecs, "");

						// Bounds with an empty initializer ("New String(1)() {}") create an
						// array of that size, which Java writes without the initializer.
						int emptyInitializerStart = _p0.IndexOf('{', constructorParensEnd);
						int emptyInitializerEnd = _g373.Copyright_LorriVik_g381(_p0, emptyInitializerStart);
						// The rank count is the number of '[' in the rank brackets, found as the
						// length lost when they are removed.
						string sizes = Copyright_LorriVik_g4171.ArraySizes(bounds, phTypeNameArrayRankSpecs.Length - phTypeNameArrayRankSpecs.Replace("[", "").Length);
						if (sizes.Length > 0 && emptyInitializerEnd > -1 && _g373._g379(_p0, emptyInitializerStart, emptyInitializerEnd).Trim().Length == 0)
						{
							_p0 = Copyright_LorriVik_g911._g913(_p0, newIndex, 1 + emptyInitializerEnd - newIndex, "new " + type + sizes);
							_p0 = Copyright_LorriVik_g911._g913(_p0, newIndex, "new ".Length + type.Length, "new " + javaType);
							continue;
						}

						// The rank brackets replace the VB bounds in the line, a non-empty
						// single-rank brace list is converted as an array of the Java element
						// type, and _g4268 then gets the brace position.
						pretype += phTypeNameArrayRankSpecs;

						_p0 = Copyright_LorriVik_g911._g913(_p0, newIndex, pretypeLength, pretype);

						int nextOpenCurlyBrace = _p0.IndexOf('{', newIndex + pretype.Length);
						if (_g373._g378(_p0, nextOpenCurlyBrace).Trim().Length > 0 && Copyright_LorriVik_g911._g922(phTypeNameArrayRankSpecs, "][") == -1)
						{
							int matchingCurlyBraceIndex2 = _g373.Copyright_LorriVik_g381(_p0, nextOpenCurlyBrace);
							Copyright_LorriVik_g4171._g4178(ref _p0, javaType, Copyright_LorriVik_g406.ArrayType, nextOpenCurlyBrace, ref matchingCurlyBraceIndex2);
						}

						Copyright_LorriVik_g4171._g4268(ref _p0, nextOpenCurlyBrace);
					}

					// Finally 'new ' plus the VB type becomes 'new ' plus its Java name; every
					// edit above lies after the type, so newIndex and type.Length still mark it.
					_p0 = Copyright_LorriVik_g911._g913(_p0, newIndex, "new ".Length + type.Length, "new " + javaType);
				}
			}
		}
	}

	/// <summary>
	/// Converts the first '(Of ...)' list found from _p3 (the start when -1) that opens no later
	/// than _p4 (no limit when -1). The list is removed from _p0, and when _p2 is false the
	/// angle-bracket form is inserted in its place. Returns true when a list was found; the out
	/// text is '&lt;...&gt;', '&lt;&gt;' for an empty list, and carries a '.member' that followed
	/// the list, so '(Of T).Create' yields '&lt;T&gt;.Create' with the member removed from the
	/// line.
	/// </summary>
	public static bool _g4685(ref string _p0, out string Copyright_LorriVik_p1, bool _p2, int _p3, int _p4)
	{
		Copyright_LorriVik_p1 = "";

		if (_p0.IndexOf('(') == -1)
		{
			return false;
		}

		int openParenIndex;
		if (_p3 == -1)
		{
			openParenIndex = Copyright_LorriVik_g3781._g3835(_p0, "(Of", 0, false, true);
		}
		else
		{
			openParenIndex = Copyright_LorriVik_g3781._g3835(_p0, "(Of", _p3, false, true);
		}

		if (openParenIndex > -1)
		{
			if (_p3 == -1 || openParenIndex >= _p3)
			{
				if (_p4 == -1 || openParenIndex <= _p4)
				{
					int endIndex = _g373.Copyright_LorriVik_g381(_p0, openParenIndex);
					int genericParenLength = (1 + endIndex) - openParenIndex;
					string genericParams = _g373._g379(_p0, openParenIndex, endIndex).Substring("Of".Length).Trim();

					if (genericParams.Length == 0)
					{
						Copyright_LorriVik_p1 = "<>";
					}
					else
					{
						string param = "";

						// The '.member' is read with _g3126 from the dot, cut from the line with
						// its dot, and appended to the out text after '>'.
						if (_p0.Length > endIndex + 1 && _p0[endIndex + 1] == '.')
						{
							param = _g3062.Copyright_LorriVik_g3126(_p0, endIndex + 1, OperatorPrecedence.UnaryOps);
							if (param.Length > 0)
							{
								_p0 = _p0.Remove(endIndex + 1, 1 + param.Length);
							}
						}

						if (App._g62)
						{
							return false;
						}

						string[] types = Copyright_LorriVik_g3781._g3832(genericParams, ',', false);
						string allTypes = "";
						for (int i = 0; i < types.Length; i++)
						{
							if (i > 0)
							{
								allTypes += ", ";
							}

							string curType = types[i].Trim();
							string nestedTypeParams;
							// Each argument is converted recursively first, so 'Dictionary(Of
							// String, List(Of Integer))' gives nested angle brackets.
							_g4685(ref curType, out nestedTypeParams, false, -1, -1);

							// A parenthesised argument lists element types: 'x As Integer' is
							// written as the type converted by _g2460 followed by ' x'; an unnamed
							// entry is just converted.
							if (Copyright_LorriVik_g911._g915(curType, '(') && Copyright_LorriVik_g911.Copyright_LorriVik_g916(curType, ')'))
							{
								int closeParenIndex = _g373.Copyright_LorriVik_g381(curType, 0);

								if (closeParenIndex > -1)
								{
									string scaffoldTypeArgs = _g373._g379(curType, 0, closeParenIndex);

									if (scaffoldTypeArgs.Length > 0)
									{
										string[] scaffoldTypes = Copyright_LorriVik_g3781._g3832(scaffoldTypeArgs, ',', false);
										curType = "(";

										for (int j = 0; j < scaffoldTypes.Length; j++)
										{
											if (j > 0)
											{
												curType += ", ";
											}

											string scaffoldVariable = scaffoldTypes[j].Trim();
											int asIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(scaffoldVariable, _g3907._g3912, 0, true);

											if (asIndex > -1)
											{
												string typePart = scaffoldVariable.Substring(asIndex + _g3907._g3912.Length).TrimStart();
												string namePart = scaffoldVariable.Substring(0, asIndex).TrimEnd();

												_g2458._g2460(ref typePart);

												curType = curType + typePart + " " + namePart;

												if (App.Copyright_LorriVik_g6)
												{
													_g320._g323(typePart);
												}
											}
											else
											{
												_g2458._g2460(ref scaffoldVariable);

												curType += scaffoldVariable;

												if (App.Copyright_LorriVik_g6)
												{
													_g320._g323(scaffoldVariable);
												}
											}
										}
										curType += ")";
									}
								}
							}
							else
							{
								// A plain argument is converted by _g2460; with the App flag set
								// its leading identifier goes to _g320._g323.
								_g2458._g2460(ref curType);

								if (App.Copyright_LorriVik_g6)
								{
									string genericTypeArg = Copyright_LorriVik_g2486.Copyright_LorriVik_g2496(curType, 0);
									if (genericTypeArg.Length > 0)
									{
										_g320._g323(genericTypeArg);
									}
								}
							}
							allTypes += curType;
						}

						Copyright_LorriVik_p1 = "<" + allTypes + ">";

						if (param.Length > 0)
						{
							Copyright_LorriVik_p1 = Copyright_LorriVik_p1 + "." + param;
						}
					}

					// Remove first, then optionally insert at the same index, so the line always
					// loses the VB list.
					_p0 = _p0.Remove(openParenIndex, genericParenLength);
					if (_p2 == false)
					{
						_p0 = _p0.Insert(openParenIndex, Copyright_LorriVik_p1);
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Reverses the keyword table, replacing each Java word by its VB keyword, so 'null' becomes
	/// 'Nothing' and 'this' becomes 'Me'.
	/// </summary>
	public static void _g2678(ref string _p0)
	{
		foreach (System.Collections.Generic.KeyValuePair<string, string> keyValuePair in KeywordReplacements)
		{
			_p0 = Copyright_LorriVik_g3781._g3830(_p0, keyValuePair.Value, keyValuePair.Key, true, true);
		}
	}

	/// <summary>
	/// Converts the text inside the first parenthesis pair of the line as a Boolean condition
	/// through AjB._g4622, replacing the inner text only when that conversion reports success. A
	/// first '(' without match leaves the line unchanged.
	/// </summary>
	public static void _g4688(ref string _p0)
	{
		int openParenIndex = _p0.IndexOf('(');
		int matchingParenIndex = _g373.Copyright_LorriVik_g381(_p0, openParenIndex);
		if (matchingParenIndex > -1)
		{
			string expr = _g373._g379(_p0, openParenIndex, matchingParenIndex);

			AjB._g4622 isTypeInfo = new AjB._g4622(_g3355._g3435(_g409.Boolean), "", "");
			if (isTypeInfo.ElvaLin_g4641(ref expr, "", false, false))
			{
				// Start is one past '(' and the length stops before ')', so only the inside is
				// replaced.
				_p0 = Copyright_LorriVik_g911._g913(_p0, (1 + openParenIndex), (matchingParenIndex - 1 - openParenIndex), expr);
			}
		}
	}

	/// <summary>
	/// Expands each marked multiline literal, written as a quote, the open marker, the content, the
	/// close marker and a quote. With UseTextBlocks it becomes a Java text block; otherwise a chain
	/// of ordinary literals joined with a CRLF literal. Placeholders in the content for embedded
	/// quotes and line joins are replaced here.
	/// </summary>
	public static void _g4689(ref string _p0)
	{
		bool isMultipleLine = false;

		int markerStartIndex = -1;
		while ((markerStartIndex = Copyright_LorriVik_g911._g922(_p0, "\"TangibleTempMultilineOpenTag", markerStartIndex + 1)) > -1)
		{
			if (App._g62)
			{
				return;
			}

			isMultipleLine = true;

			// A missing close marker or closing quote stops processing of the whole line.
			int markerEndIndex = Copyright_LorriVik_g911._g922(_p0, "TangibleTempMultilineCloseTag", markerStartIndex + "TangibleTempMultilineOpenTag".Length);
			if (markerEndIndex == -1)
			{
				break;
			}

			int tagEndIndex = Copyright_LorriVik_g911._g922(_p0, "\"", markerEndIndex);
			if (tagEndIndex == -1)
			{
				break;
			}

			// The content starts after the quote and the open marker and ends where the close
			// marker begins.
			int contentStart = (markerStartIndex + "\"".Length) + "TangibleTempMultilineOpenTag".Length;
			int contentEnd = markerEndIndex; 
			string data = _p0.Substring(contentStart, contentEnd - contentStart);

			if (Options.JavaConversion.UseTextBlocks)
			{
				data = data.Replace("TangibleTempMultilineDoubleQuote", "\"");

				// Quote runs are escaped so none can close the text block: a run ending the
				// content has every quote escaped, since it would merge with the closing
				// delimiter; runs longer than two are escaped; runs of one or two stay. Escapes
				// are written as TempBackslash placeholders for now.
				int lastQuoteIndex = -1;
				while (lastQuoteIndex < data.Length && (lastQuoteIndex = data.IndexOf('"', lastQuoteIndex + 1)) > -1)
				{
					int originalDoubleQuoteLength = 1;
					for (int i = lastQuoteIndex + 1; i < data.Length; i++)
					{
						if (data[i] != '"')
						{
							break;
						}
						originalDoubleQuoteLength++;
					}

					if (lastQuoteIndex + originalDoubleQuoteLength == data.Length)
					{
						data = Copyright_LorriVik_g911._g913(data, lastQuoteIndex, originalDoubleQuoteLength, Copyright_LorriVik_g3781._g3859(originalDoubleQuoteLength, "TempBackslash\""));
						break;
					}
					else if (originalDoubleQuoteLength > 2)
					{
						data = Copyright_LorriVik_g911._g913(data, lastQuoteIndex, originalDoubleQuoteLength, Copyright_LorriVik_g3781._g3859(originalDoubleQuoteLength, "TempBackslash\""));
						// Advancing by twice the run length lands inside the new placeholders; for
						// a run of 3 the next search starts 6 further on and meets each rewritten
						// quote as a run of one, which is passed over.
						lastQuoteIndex += originalDoubleQuoteLength * 2;
					}
					else
					{
						lastQuoteIndex += originalDoubleQuoteLength;
					}
				}

				// Real backslashes are doubled before the placeholders become backslashes, so only
				// the inserted escapes stay single.
				data = data.Replace("\\", "\\\\");
				data = data.Replace("TempBackslash", "\\");
				data = data.Replace("TangibleTempMultilineStringLiteralLineJoin", "\r\n");

				if (Copyright_LorriVik_g3781._g3804(data.TrimStart('\r')).Length == 0) // if first line is blank
				{
					// A blank first line sits right after the opening delimiter and the content is
					// closed directly.
					_p0 = Copyright_LorriVik_g911._g913(_p0, markerStartIndex, 1 + tagEndIndex - markerStartIndex, "\"\"\"\r\n" + data + "\"\"\"");
				}
				else
				{
					// Otherwise the content gets a line break before the closing delimiter, and
					// '.stripTrailing()' removes the trailing whitespace that break adds.
					_p0 = Copyright_LorriVik_g911._g913(_p0, markerStartIndex, 1 + tagEndIndex - markerStartIndex, "\"\"\"\r\n" + data + "\r\n\"\"\".stripTrailing()");
				}
			}
			else
			{
				// One past the close marker skips the closing quote; a '.' there means a member
				// call follows, so the chain is wrapped in parentheses and the call applies to the
				// whole string, not its last piece.
				int afterCloseTagIndex = markerEndIndex + "TangibleTempMultilineCloseTag".Length + 1;
				bool parenNeededAroundConcatenation = afterCloseTagIndex < _p0.Length && _p0[afterCloseTagIndex] == '.';

				data = data.Replace("TangibleTempMultilineDoubleQuote", "\\\"");
				// Each line join ends the current literal, adds a CRLF literal and opens the next,
				// so content a, join, b gives "a" + "\r\n" + "b"; a trailing '" + "' left at the
				// end is removed below.
				data = data.Replace("TangibleTempMultilineStringLiteralLineJoin", "\" + \"\\r\\n\" + \"");

				// remove redundant blank string that no longer has a purpose
				data = data.Replace(" + \"\" + ", " + ");

				if (Copyright_LorriVik_g911._g919(data, "\" + \""))
				{
					data = data.Substring(0, data.Length - "\" + \"".Length);
				}
				if (parenNeededAroundConcatenation)
				{
					_p0 = Copyright_LorriVik_g911._g913(_p0, markerStartIndex, ((1 + tagEndIndex) - markerStartIndex), "(\"" + data + "\")");
				}
				else
				{
					_p0 = Copyright_LorriVik_g911._g913(_p0, markerStartIndex, ((1 + tagEndIndex) - markerStartIndex), "\"" + data + "\"");
				}
			}
		}

		// Once all literals are expanded, a real line break follows each '"\r\n" + ' so the chain
		// spreads over several output lines.
		if (isMultipleLine && Options.JavaConversion.UseTextBlocks == false)
		{
			_p0 = _p0.Replace("\"\\r\\n\" + ", "\"\\r\\n\" + \r\n");
		}
	}
}
