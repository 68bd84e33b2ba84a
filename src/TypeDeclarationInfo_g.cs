/*
 * Holds one declared name with its type and modifiers, and rewrites occurrences of that name
 * inside a line of text being converted. The constructor builds the VariableTypeInfo. When that
 * type yields delegate information, it also builds a MethodDeclarationInfo_g, so calls through the
 * name, with or without ".Invoke", can be converted as method calls. Public entry points pick a
 * scope (global, class level or local) and call ConvertIdentifierInstances, which scans the item
 * for each occurrence and passes matches to ConvertSingleMemberInstance. Item and pos travel by
 * ref through this chain, so each step works on text already changed by the previous one.
 */
using VariableTypeInfo = com.lorrivik.vb_to_java_converterutility.VariableTypeInfo;

internal sealed class TypeDeclarationInfo_g : TypeDeclarationInfo
{
	/// <summary>
	/// Set only in the constructor, and only when TypeInfo yields delegate information; it is null
	/// otherwise, and every delegate-call path tests it before use.
	/// </summary>
	private readonly MethodDeclarationInfo_g DotNetClassInfo;
	public readonly bool IsAbstract;
	public readonly bool IsWriteOnce;
	/// <summary>
	/// Kept, together with the next field, so RefreshTypeInfo can rebuild TypeInfo with the same
	/// event flag and conversion type.
	/// </summary>
	private readonly bool DeclaredAsEvent;
	private readonly ConversionType DeclaredConversionType;

	/// <summary>
	/// Replaced only by RefreshTypeInfo; ConvertSingleMemberInstance builds a separate value for
	/// use-site type arguments instead of changing this one.
	/// </summary>
	public VariableTypeInfo TypeInfo { get; private set; }
	public TypeOfMember CurrentMemberType { get; private set; }
	/// <summary>
	/// Holds the interfaceNames constructor argument; when non-empty, ConvertSingleMemberInstance
	/// writes it in place of the name.
	/// </summary>
	public string ModifiersClause { get; private set; }

	public TypeDeclarationInfo_g(string name, bool nameHasTypeArgument, string accessModifier, string nonAccessModifier, bool isNew, string argumentString, string typeName1, string typeName2, bool isSealed, bool isAbstract, bool isWriteOnce, bool isVolatile, bool isExtern, bool isEvent, string interfaceNames, TypeOfMember currentMemberType, ConversionType conversionType, int nameStartPos) : base(name, nameHasTypeArgument, isExtern, isSealed, isNew, isVolatile, accessModifier, nonAccessModifier, nameStartPos)
	{
		IsAbstract = isAbstract;
		IsWriteOnce = isWriteOnce;
		DeclaredAsEvent = isEvent;
		DeclaredConversionType = conversionType;

		ModifiersClause = interfaceNames;
		CurrentMemberType = currentMemberType;

		// The TypeUsage built here is the one whose TypeParameterIndex RefreshTypeInfo later
		// reads.
		TypeInfo = new VariableTypeInfo(argumentString, typeName1, typeName2, new TypeUsage(argumentString, typeName1), isEvent, conversionType);

		if (TypeInfo.TryGetDelegateInfo(out DelegateSymbol nameChange))
		{
			// The delegate's function flag, parameter counts, parameter list and presence of type
			// parameters describe a method under this member's own name, so invocations of the
			// name can go through ConvertCall and ConvertAllCalls.
			DotNetClassInfo = new MethodDeclarationInfo_g(NameChangeFromItem, accessModifier, nonAccessModifier, argumentString, typeName1, typeName2, false, isNew, isVolatile, false, nameChange.IsFunction, false, false, false, false, false, false, false, nameChange.ParameterCount, nameChange.RequiredParameterCount, nameChange.ParameterList, false, interfaceNames, TypeOfMember.None, false, false, isEvent, nameChange.TypeParameterCount > 0);
		}
	}

	public new TypeDeclarationInfo_g Copy
	{
		get
		{
			// The cast throws InvalidCastException if base.Copy returns an object that is not a
			// TypeDeclarationInfo_g.
			return (TypeDeclarationInfo_g)base.Copy;
		}
	}

	/// <summary>
	/// Tries one use of the name at pos in global scope: first as a plain member access, then, if
	/// that does not match, as a delegate call. It returns true as soon as the plain access
	/// matches, whether or not the text changed. Nothing is tried when WholeArgumentMembers is
	/// empty.
	/// </summary>
	public bool ConvertMemberInfo(ref string item, ref int pos, string nextDelimiter, System.Text.StringBuilder nextDelimiterValue, System.Collections.Generic.List<string> descendantAndSiblingMemberAccesses, ref int descendantAndSiblingMemberAccessCount, bool precedingMemberAccessually, out bool wholeMemberWasConverted, System.Collections.Generic.Dictionary<string, int> localVariableHiddenNames, Command1__Converter.ConversionState checkForCatchVariable)
	{
		wholeMemberWasConverted = false;
		if (WholeArgumentMembers.Length > 0)
		{
			string nextItem;
			int nextItemStartPos, itemEndPos;
			if (CallMatcher.TryFindCall(item, NameChangeFromItem, pos, out nextItem, out nextItemStartPos, out itemEndPos) && CallMatcher.IsMatchingCall(item, NameChangeFromItem, pos, Scope.Global, WithinClassNotInStructure, WithinStructure, WithinInterface, NameChange_Conflict, nextItem, nextDelimiter, precedingMemberAccessually, SourceKind.UserCode, TypeInfo.TakesArguments))
			{
				ConvertSingleMemberInstance(ref item, nextItem, descendantAndSiblingMemberAccesses, descendantAndSiblingMemberAccessCount, ref nextItemStartPos, ref pos, ref itemEndPos, out wholeMemberWasConverted);
				return true;
			}
			if (DotNetClassInfo != null && TryConvertMemberDelegateInstance(ref item, Scope.Global, nextDelimiter, precedingMemberAccessually, nextDelimiterValue, descendantAndSiblingMemberAccesses, ref descendantAndSiblingMemberAccessCount, localVariableHiddenNames, ref pos, checkForCatchVariable))
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Tests the "name.Invoke" form first and the bare name only when that form does not match. A
	/// form that matches but whose ConvertCall returns false ends the method with false, without
	/// trying the other form.
	/// </summary>
	private bool TryConvertMemberDelegateInstance(ref string item, Scope scope, string nextDelimiter, bool precedingMemberAccessually, System.Text.StringBuilder nextDelimiterValue, System.Collections.Generic.List<string> descendantAndSiblingMemberAccesses, ref int descendantAndSiblingMemberAccessCount, System.Collections.Generic.Dictionary<string, int> localVariableHiddenNames, ref int pos, Command1__Converter.ConversionState checkForCatchVariable)
	{
		if (DotNetClassInfo != null)
		{
			int nextItemStartPos, nextItemEndPos;
			string nextItem, nextItemQualifier;
			if (CallMatcher.TryFindCall(item, NameChangeFromItem + ".Invoke", pos, DotNetClassInfo.Name, out nextItem, out nextItemStartPos, out nextItemEndPos, out nextItemQualifier) && CallMatcher.IsMatchingCall(item, NameChangeFromItem + ".Invoke", pos, scope, WithinClassNotInStructure, WithinStructure, WithinInterface, NameChange_Conflict, nextItem, nextDelimiter, DotNetClassInfo.Name, precedingMemberAccessually, SourceKind.UserCode, null, false, false, false, false))
			{
				bool identifiesTarget = false;
				if (DotNetClassInfo.ConvertCall(ref item, ref nextItemStartPos, ref pos, ref nextItemEndPos, NameChangeFromItem + ".Invoke", nextItem, nextItemQualifier, nextDelimiterValue, descendantAndSiblingMemberAccesses, ref descendantAndSiblingMemberAccessCount, localVariableHiddenNames, true, out _, ref identifiesTarget, true, checkForCatchVariable))
					return true;
			}
			else if (CallMatcher.TryFindCall(item, NameChangeFromItem, pos, DotNetClassInfo.Name, out nextItem, out nextItemStartPos, out nextItemEndPos, out nextItemQualifier) && CallMatcher.IsMatchingCall(item, NameChangeFromItem, pos, scope, WithinClassNotInStructure, WithinStructure, WithinInterface, NameChange_Conflict, nextItem, nextDelimiter, DotNetClassInfo.Name, precedingMemberAccessually, SourceKind.UserCode, null, false, false, false, false))
			{
				bool identifiesTarget = false;
				if (DotNetClassInfo.ConvertCall(ref item, ref nextItemStartPos, ref pos, ref nextItemEndPos, NameChangeFromItem, nextItem, nextItemQualifier, nextDelimiterValue, descendantAndSiblingMemberAccesses, ref descendantAndSiblingMemberAccessCount, localVariableHiddenNames, true, out _, ref identifiesTarget, true, checkForCatchVariable))
					return true;
			}
		}
		return false;
	}

	public void ConvertClassLevelIdentifierInstances(ref string item, string precedingDelimiter, System.Text.StringBuilder nextDelimiterValue, System.Collections.Generic.List<string> descendantAndSiblingMemberAccesses, int precedingMembersCount, ref int descendantAndSiblingMemberAccessCount, bool precedingMemberAccessually, out bool wholeMemberWasConverted, System.Collections.Generic.Dictionary<string, int> localVariableHiddenNames, Command1__Converter.ConversionState checkForCatchVariable)
	{
		ConvertIdentifierInstances(ref item, Scope.ClassLevel, nextDelimiterValue, descendantAndSiblingMemberAccesses, precedingMembersCount, ref descendantAndSiblingMemberAccessCount, precedingDelimiter, precedingMemberAccessually, out wholeMemberWasConverted, localVariableHiddenNames, checkForCatchVariable);
	}

	/// <summary>
	/// Inside a class that is not a structure, the name is handled at class level. Otherwise it is
	/// converted only when IsPublic or IsFriend is set, in global scope and with the global
	/// preceding delimiter. In every other case the item is untouched and wholeMemberWasConverted
	/// stays false.
	/// </summary>
	public void ConvertOtherClassInstances(ref string item, string precedingDelimiter, string globalPrecedingDelimiter, System.Text.StringBuilder nextDelimiterValue, System.Collections.Generic.List<string> descendantAndSiblingMemberAccesses, int precedingMembersCount, ref int descendantAndSiblingMemberAccessCount, bool precedingMemberAccessually, out bool wholeMemberWasConverted, System.Collections.Generic.Dictionary<string, int> localVariableHiddenNames, Command1__Converter.ConversionState checkForCatchVariable)
	{
		wholeMemberWasConverted = false;
		if (WithinClassNotInStructure)
		{
			ConvertIdentifierInstances(ref item, Scope.ClassLevel, nextDelimiterValue, descendantAndSiblingMemberAccesses, precedingMembersCount, ref descendantAndSiblingMemberAccessCount, precedingDelimiter, precedingMemberAccessually, out wholeMemberWasConverted, localVariableHiddenNames, checkForCatchVariable);
			return;
		}
		if (IsPublic || IsFriend)
		{
			ConvertIdentifierInstances(ref item, Scope.Global, nextDelimiterValue, descendantAndSiblingMemberAccesses, precedingMembersCount, ref descendantAndSiblingMemberAccessCount, globalPrecedingDelimiter, precedingMemberAccessually, out wholeMemberWasConverted, localVariableHiddenNames, checkForCatchVariable);
		}
	}

	public void ConvertLocalInstances(ref string item, string precedingDelimiter, System.Text.StringBuilder nextDelimiterValue, System.Collections.Generic.List<string> descendantAndSiblingMemberAccesses, int precedingMembersCount, ref int descendantAndSiblingMemberAccessCount, bool precedingMemberAccessually, out bool wholeMemberWasConverted, System.Collections.Generic.Dictionary<string, int> localVariableHiddenNames, Command1__Converter.ConversionState checkForCatchVariable)
	{
		ConvertIdentifierInstances(ref item, Scope.Local, nextDelimiterValue, descendantAndSiblingMemberAccesses, precedingMembersCount, ref descendantAndSiblingMemberAccessCount, precedingDelimiter, precedingMemberAccessually, out wholeMemberWasConverted, localVariableHiddenNames, checkForCatchVariable);
	}

	/// <summary>
	/// Scans the whole item for the name, then runs the delegate-call conversions. It returns early
	/// whenever a step reports the whole member converted, and also when App._g62 is found set at
	/// any hit.
	/// </summary>
	private void ConvertIdentifierInstances(ref string item, Scope scope, System.Text.StringBuilder nextDelimiterValue, System.Collections.Generic.List<string> descendantAndSiblingMemberAccesses, int precedingMembersCount, ref int descendantAndSiblingMemberAccessCount, string precedingDelimiter, bool precedingMemberAccessually, out bool wholeMemberWasConverted, System.Collections.Generic.Dictionary<string, int> localVariableHiddenNames, Command1__Converter.ConversionState checkForCatchVariable)
	{
		wholeMemberWasConverted = false;
		// Starts at -1 so that the first search, at pos + 1, begins at index 0. A name that is a
		// Java keyword or literal in other letter case ("Class", "Null") is matched with its exact
		// case, so that the keyword of the converted code is not taken for it.
		int pos = -1;
		bool IdentifierContainsGeneral = _g2643._g2672(NameChangeFromItem.ToLowerInvariant()) || _g2643._g2673(NameChangeFromItem.ToLowerInvariant());
		// In global scope each hit is tested with IsGlobalReference instead of the call-matching
		// pair, and ConvertSingleMemberInstance gets an empty nextItem.
		if (scope == Scope.Global)
		{
			int nextItemStartPos, nextItemEndPos;
			while ((pos = Copyright_LorriVik_g3781._g3835(item, NameChangeFromItem, pos + 1, false, IdentifierContainsGeneral)) > -1)
			{
				if (App._g62)
					return;
				nextItemStartPos = pos;
				// The span covers exactly the name at this hit: a name of length 5 found at 10
				// gives start 10 and end 15.
				nextItemEndPos = pos + NameChangeFromItem.Length;
				if (CallMatcher.IsGlobalReference(item, NameChangeFromItem, pos, precedingMemberAccessually, TypeInfo.TakesArguments))
				{
					ConvertSingleMemberInstance(ref item, "", descendantAndSiblingMemberAccesses, descendantAndSiblingMemberAccessCount, ref nextItemStartPos, ref pos, ref nextItemEndPos, out wholeMemberWasConverted);
					if (wholeMemberWasConverted)
						return;
				}
			}
		}
		else
		{
			int nextItemStartPos2, nextItemEndPos2;
			string nextItem;
			// Each search resumes at pos + 1, and ConvertSingleMemberInstance may move pos past
			// inserted text, so a qualifier it adds is not searched again.
			while ((pos = Copyright_LorriVik_g3781._g3835(item, NameChangeFromItem, pos + 1, true, IdentifierContainsGeneral)) > -1)
			{
				if (App._g62)
					return;
				// A skipped hit keeps pos, so the next search starts one character further on.
				if (IsJavaKeywordInUse(item, pos, NameChangeFromItem))
					continue;
				if (CallMatcher.TryFindCall(item, NameChangeFromItem, pos, out nextItem, out nextItemStartPos2, out nextItemEndPos2) && CallMatcher.IsMatchingCall(item, NameChangeFromItem, pos, scope, WithinClassNotInStructure, WithinStructure, WithinInterface, NameChange_Conflict, nextItem, precedingDelimiter, precedingMemberAccessually, SourceKind.UserCode, TypeInfo.TakesArguments))
				{
					ConvertSingleMemberInstance(ref item, nextItem, descendantAndSiblingMemberAccesses, descendantAndSiblingMemberAccessCount, ref nextItemStartPos2, ref pos, ref nextItemEndPos2, out wholeMemberWasConverted);
					if (wholeMemberWasConverted)
						return;
					// After a class-level match with no following item, MemberSymbolTable may
					// rewrite the name as a this-reference. This happens only when the _g3812 test
					// at pos still passes and the name is not "this" or "super". The pos <
					// item.Length guard covers a pos moved to the end of the text.
					if (nextItem.Length == 0 && scope == Scope.ClassLevel && NameChangeFromItem != "this" && NameChangeFromItem != "super" && pos < item.Length && Copyright_LorriVik_g3781._g3812(item, pos, NameChangeFromItem, false, false, false))
					{
						MemberSymbolTable.Instance.ConvertThisReference(ref item, pos, precedingDelimiter, nextDelimiterValue, descendantAndSiblingMemberAccesses, precedingMembersCount, ref descendantAndSiblingMemberAccessCount, precedingMemberAccessually, localVariableHiddenNames, checkForCatchVariable);
					}
				}
			}
		}

		// Delegate calls are converted after the scan, with no start position. The ".Invoke" form
		// goes first, and the bare name follows only if the first pass did not convert the whole
		// member; VariableIsPointer is shared by both passes.
		if (DotNetClassInfo != null)
		{
			bool VariableIsPointer = false;
			DotNetClassInfo.ConvertAllCalls(ref item, NameChangeFromItem + ".Invoke", scope, precedingDelimiter, precedingMemberAccessually, nextDelimiterValue, descendantAndSiblingMemberAccesses, precedingMembersCount, ref descendantAndSiblingMemberAccessCount, localVariableHiddenNames, out wholeMemberWasConverted, ref VariableIsPointer, true, checkForCatchVariable, true);
			if (wholeMemberWasConverted)
				return;
			DotNetClassInfo.ConvertAllCalls(ref item, NameChangeFromItem, scope, precedingDelimiter, precedingMemberAccessually, nextDelimiterValue, descendantAndSiblingMemberAccesses, precedingMembersCount, ref descendantAndSiblingMemberAccessCount, localVariableHiddenNames, out wholeMemberWasConverted, ref VariableIsPointer, true, checkForCatchVariable, true);
		}
	}

	/// <summary>
	/// True where a name spelled as a Java keyword ("int") stands in the converted code as that keyword:
	/// a type before a declared name ("int x", "int[] a", "int... a"), a class literal ("int.class") or
	/// a cast ("(int) x"); only the other places are uses of the member.
	/// </summary>
	private static bool IsJavaKeywordInUse(string item, int pos, string name)
	{
		if (!_g2643._g2672(name))
			return false;
		// Nothing but white space after the name means a plain use of the member.
		string after = item.Substring(pos + name.Length).TrimStart();
		if (after.Length == 0)
			return false;
		if (Copyright_LorriVik_g2486._g2488(after[0]) || after.StartsWith("[]") || after.StartsWith("...") || after.StartsWith(".class"))
			return true;
		// Worked example: item "(int) x" with pos 1 gives after ") x" and operand "x". After
		// begins with ')', the text before pos ends with "(", and operand is non-empty and begins
		// with a character accepted by _g2488, so the result is true. For "(int)" alone, operand
		// is empty and the result is false. Substring(1) is reached only after the length check
		// above.
		string operand = after.Substring(1).TrimStart();
		return after[0] == ')' && item.Substring(0, pos).TrimEnd().EndsWith("(") && operand.Length > 0 && (Copyright_LorriVik_g2486._g2488(operand[0]) || operand[0] == '(' || operand[0] == '"');
	}

	/// <summary>
	/// Rewrites one occurrence at pos in three steps: it converts the member access, corrects the
	/// name's spelling, then either replaces the name with ModifiersClause or prefixes a qualifier.
	/// pos and the item bounds are moved along with the text so the caller's next search starts
	/// after this occurrence.
	/// </summary>
	private void ConvertSingleMemberInstance(ref string item, string nextItem, System.Collections.Generic.List<string> descendantAndSiblingMemberAccesses, int descendantAndSiblingMemberAccessCount, ref int nextItemStartPos, ref int pos, ref int nextItemEndPos, out bool wholeMemberWasConverted)
	{
		string argumentText = TypeInfo.VbTypeName;
		string typeName1 = TypeInfo.VbTypeArguments;
		string typeName2 = TypeInfo.ArrayRank;
		VariableTypeInfo argumentString;
		// Type arguments written at the use site, taken from nextItem, produce a one-off argument
		// string, so the stored TypeInfo is never changed.
		if (TypeNameHelper.TryResolveGenericType("", TypeInfo.Usage, nextItem, ref argumentText, ref typeName1, ref typeName2, true))
		{
			argumentString = new VariableTypeInfo(argumentText, typeName1, typeName2, new TypeUsage(), false, ConversionType.None);
		}
		else
		{
			argumentString = TypeInfo;
		}

		// Remembered so that any shift ConvertMemberAccess applies to nextItemStartPos can be
		// applied to pos as well.
		int originalStartPos = nextItemStartPos;
		bool conversionStopped;
		VariableTypeInfo.ConvertMemberAccess(argumentString, ref item, false, ref nextItemStartPos, ref nextItemEndPos, "", WithinClassNotInStructure, descendantAndSiblingMemberAccesses, descendantAndSiblingMemberAccessCount, out wholeMemberWasConverted, out conversionStopped);
		// When the whole member was converted or conversion stopped, the text is left as
		// ConvertMemberAccess wrote it.
		if (wholeMemberWasConverted || conversionStopped)
			return;

		// Example: if ConvertMemberAccess moves nextItemStartPos from 10 to 15, pos also moves by
		// 5 and stays on the name.
		pos = pos + (nextItemStartPos - originalStartPos);
		// The name at pos is rewritten with NameChangeFromItem when the _g3812 test with its last
		// two flags true fails but the test with all flags false passes; pos is not moved.
		if (pos < item.Length && !Copyright_LorriVik_g3781._g3812(item, pos, NameChangeFromItem, false, true, true) && Copyright_LorriVik_g3781._g3812(item, pos, NameChangeFromItem, false, false, false))
		{
			item = Copyright_LorriVik_g911._g913(item, pos, NameChangeFromItem.Length, NameChangeFromItem);
		}
		if (pos < item.Length && Copyright_LorriVik_g3781._g3812(item, pos, NameChangeFromItem, false, false, false))
		{
			string qualifier = "";
			// A non-empty ModifiersClause always replaces the name. A qualifier is chosen only for
			// a class field used bare whose name is shadowed: by a parameter or local named like
			// ModifiersClause, or, when ModifiersClause is empty, by a local with the member's own
			// name. The qualifier is WholeArgumentMembers inside a class and "this" elsewhere.
			if (ModifiersClause.Length > 0)
			{
				if (IsClassField && nextItem.Length == 0)
				{
					if (MemberSymbolTable.Instance.IsParameterName(ModifiersClause) || MemberSymbolTable.Instance.IsLocalVariableName(ModifiersClause))
					{
						if (WithinClassNotInStructure)
							qualifier = WholeArgumentMembers;
						else
							qualifier = "this";
					}
				}
				// The qualifier is inserted afterwards at the same pos, so it ends up before the
				// replacement text.
				item = Copyright_LorriVik_g911._g913(item, pos, NameChangeFromItem.Length, ModifiersClause);
			}
			else if (IsClassField && nextItem.Length == 0 && MemberSymbolTable.Instance.IsLocalVariableName(NameChangeFromItem))
			{
				if (WithinClassNotInStructure)
					qualifier = WholeArgumentMembers;
				else
					qualifier = "this";
			}
			// Example: with qualifier "this" and the name at 8, "this." is inserted at 8 and pos
			// becomes 13, again pointing at the name.
			if (qualifier.Length > 0)
			{
				item = item.Insert(pos, qualifier + ".");
				pos = pos + (qualifier + ".").Length;
			}
		}
	}

	/// <summary>
	/// For a member inherited from a generic base type whose type is one of the base type's type
	/// parameters: re-reads the type from the derived type's base type arguments.
	/// </summary>
	public void RefreshTypeInfo()
	{
		// Runs only when TypeParameterIndex is 0 or more; otherwise TypeInfo stays unchanged.
		if (TypeInfo.Usage.TypeParameterIndex > -1)
		{
			string line = TypeNameHelper.ArgumentAt(Copyright_LorriVik_g4811._g4600.BaseTypeArguments, TypeInfo.Usage.TypeParameterIndex);
			// An empty argument from ArgumentAt also leaves TypeInfo unchanged.
			if (line.Length > 0)
			{
				string argumentText, typeName1, typeName2;
				_g3062.Copyright_LorriVik_g3101(line, out argumentText, out typeName1, out typeName2);
				_g4492._g4499(ref typeName1, ref typeName2);
				// Only TypeInfo is rebuilt; DotNetClassInfo is readonly and keeps the delegate
				// description made by the constructor.
				TypeInfo = new VariableTypeInfo(argumentText, typeName1, typeName2, new TypeUsage(argumentText, typeName1), DeclaredAsEvent, DeclaredConversionType);
			}
		}
	}
}
