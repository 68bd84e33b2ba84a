/*
 * Holds one member's metadata and rewrites references to that member inside a string of code being
 * converted to Java. Each public Convert method finds an occurrence of the member's name (or this,
 * super, or a given access text) and resolves it with ReferenceFinder.TryResolve at class or
 * global scope. It then passes the match to ConvertReference, which qualifies the name, converts
 * and completes its argument list, applies accessor-class or class-prefix rewriting and records a
 * MemberReference. The code, the index positions, lineIndex and the changed flag are passed by
 * ref, so each step must shift the shared indexes after it edits the text. Rebind and the two
 * Substitute methods change the owner, parameter types and target type that these conversions
 * read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using VBToJavaConverter;

namespace VBToJavaConverter
{
	class MemberSymbol : CodeMember
	{
		/// <summary>
		/// Narrows the base copy to MemberSymbol; the cast throws if base.Copy returns an object of
		/// another type.
		/// </summary>
		public MemberSymbol Copy
		{
			get
			{
				return (MemberSymbol)base.Copy;
			}
		}
		/// <summary>
		/// The type the member is resolved against. Member and variable lookups are forwarded to
		/// it, and SubstituteTargetType may replace it.
		/// </summary>
		public TypeSymbol TargetType {get; private set;}
		public DeclarationContext SourceContext {get; private set;}
		public string SourceName {get; private set;}
		public bool IsImplicit {get; private set;}
		/// <summary>
		/// Stays empty until Rebind stores the owner it replaces; only the most recent former owner
		/// is kept.
		/// </summary>
		public string PreviousOwnerName {get; private set;} = "";
		public string NamespaceName {get; private set;}
		/// <summary>
		/// This flag and UseAccessorClass are set only when the constructor receives inStaticClass;
		/// otherwise both stay false.
		/// </summary>
		public bool UseClassPrefix {get; private set;}
		public bool UseAccessorClass {get; private set;}
		/// <summary>
		/// Set by Mark and never cleared here. It is passed to every TryResolve call except the one
		/// for super.
		/// </summary>
		public bool IsMarked {get; private set;}
		/// <summary>
		/// When true, ConvertAllReferences returns at once, ConvertGlobalReference does nothing,
		/// and ConvertReference skips static qualification and static access rewriting.
		/// </summary>
		private readonly bool _skipReferences;
		/// <summary>
		/// Selects the outer-member path in ConvertReference: extra instance qualification, scoped
		/// or class-prefixed names, and no static qualification.
		/// </summary>
		private readonly bool _isOuterMember;

		/// <summary>
		/// The base receives isOverridable || isMustOverride || isOverrides as one flag, so the
		/// three modifiers are not told apart from here on.
		/// </summary>
		public MemberSymbol(string name, string stackName, bool skipReferences, TypeSymbol targetType, bool isPublic, bool isPrivate, bool inStaticClass, bool isShared, bool isReadOnly, bool isOverridable, bool isMustOverride, bool isOverrides, bool useClassPrefix, bool useAccessorClass, bool isOuterMember, int paramArrayIndex, int parameterCount, List<ParameterSymbol> parameters, bool isExtension, string sourceName, DeclarationContext sourceContext, bool ownerFromType, bool isImplicit, bool noNamespace) : base(name, isOverridable || isMustOverride || isOverrides, isPublic, isPrivate, stackName, isShared, isReadOnly, inStaticClass, paramArrayIndex, parameterCount, parameters, isExtension)
		{
			// noNamespace forces an empty namespace; otherwise the app's root namespace is used
			// with surrounding whitespace removed.
			NamespaceName = (noNamespace ? "" : App.RootNamespace.Trim());

			IsImplicit = isImplicit;

			if (inStaticClass)
			{
				UseAccessorClass = useAccessorClass;

				UseClassPrefix = useClassPrefix;
			}

			// The owner comes from the target type's name when ownerFromType is set (empty for a
			// null type). Otherwise it is the session's current class when the base has a
			// container name, and empty otherwise. For example, ownerFromType with a TypeSymbol
			// named Order gives owner Order whatever class is being converted.
			if (ownerFromType)
			{
				OwnerName = targetType == null ? "" : targetType.Name;
			}
			else if (ContainerName.Length > 0)
			{
				OwnerName = ConversionSession.Current.CurrentClassName;
			}
			else
			{
				OwnerName = "";
			}

			_skipReferences = skipReferences;

			SetSource(sourceContext, sourceName);

			TargetType = targetType;

			_isOuterMember = isOuterMember;
		}

		public override bool HasTargetType
		{
			get
			{
				return TargetType != null;
			}
		}

		/// <summary>
		/// Forwards to TargetType, so callers need HasTargetType to be true first.
		/// </summary>
		public override bool TryFindMember(string name, bool caseInsensitive, out string parentTypeName, out string asType, out string memberKind, bool includePrivate = false)
		{
			return TargetType.TryFindMember(name, caseInsensitive, out parentTypeName, out asType, out memberKind, includePrivate);
		}

		/// <summary>
		/// Forwards to TargetType, with the same HasTargetType precondition as TryFindMember.
		/// </summary>
		public override bool TryFindVariable(string name, out string parentStackName, out string type, out string dimensions, bool includePrivate = false)
		{
			return TargetType.TryFindVariable(name, out parentStackName, out type, out dimensions, includePrivate);
		}

		public void SetSource(DeclarationContext context, string access)
		{
			SourceContext = context;

			SourceName = access;
		}

		public void Mark()
		{
			IsMarked = true;
		}

		/// <summary>
		/// Moves the member to a new owner. Type parameters are parsed from the typeParameters
		/// text, and the signature's owner becomes access. If the session reports the new owner as
		/// a module, the signature is also marked shared.
		/// </summary>
		public void Rebind(string ownerName, string access, string typeParameters)
		{
			PreviousOwnerName = OwnerName;

			OwnerName = ownerName;

			OwnerTypeParameters = TypeNames.ParseTypeParameters(typeParameters);

			Signature.SetOwner(access);

			if (ConversionSession.Current.IsModule(ownerName))
			{
				Signature.MarkShared();
			}
		}

		/// <summary>
		/// Converts the single reference at startIndexOffset in global scope. It returns true once
		/// the reference is converted or aborted. It returns false when nothing resolves, and also
		/// for a static member whose target type is static, even after that member is converted.
		/// Constructors, skipped members and members without a container name return false at once.
		/// </summary>
		public bool ConvertGlobalReference(ref string code, ref int startIndexOffset, StringBuilder output, string enclosingMember, List<string> imports, ref int lineIndex, bool strict, Dictionary<string, int> counters, out bool aborted, ref bool changed, bool inLambda, List<MemberReference> references, ConversionTracker.State trackerState)
		{
			aborted = false;

			if (!IsConstructor && !_skipReferences && ContainerName.Length > 0)
			{
				string parentStackName, type;
				int qualifierIndex, endIndex;
				if (ReferenceFinder.TryResolve(code, Name, startIndexOffset, SearchScope.Global, IsClassMember, OwnerName, OwnerTypeParameters, OwnerScope, out parentStackName, out type, enclosingMember, out qualifierIndex, out endIndex, Signature, TargetType != null && TargetType.IsStaticType, strict, CodeOrigin.UserCode, Parameters, TypeParameters, IsMarked) && ConvertReference(ref code, ref qualifierIndex, ref startIndexOffset, ref endIndex, Name, parentStackName, type, output, imports, ref lineIndex, counters, false, out aborted, ref changed, inLambda, references, trackerState))
				{
					if (aborted)
					{
						return true;
					}

					// Accessor-class rewriting scans the whole code after the reference itself is
					// converted.
					if (IsStatic && UseAccessorClass)
					{
						ConvertAccessorCall(ref code);
					}

					if (!(IsStatic && TargetType.IsStaticType))
					{
						return true;
					}
				}
			}

			return false;
		}


		/// <summary>
		/// Runs the class-level search for the member's own name with no IsClassMember or
		/// IsConstructor check, unlike ConvertReferences.
		/// </summary>
		public void ConvertClassLevelReferences(ref string code, StringBuilder output, string enclosingMember, List<string> imports, int firstLine, ref int lineIndex, bool strict, Dictionary<string, int> counters, out bool aborted, ref bool changed, bool inLambda, List<MemberReference> references, ConversionTracker.State trackerState)
		{
			ConvertAllReferences(ref code, Name, SearchScope.ClassLevel, enclosingMember, strict, output, imports, firstLine, ref lineIndex, counters, out aborted, ref changed, inLambda, references, trackerState, false);
		}

		/// <summary>
		/// Chooses the scope from the member kind. Class members are searched at class level inside
		/// enclosingMember; module or global members are searched globally inside
		/// enclosingGlobalMember. Constructors and members of neither kind leave code unchanged,
		/// with aborted false.
		/// </summary>
		public void ConvertReferences(ref string code, StringBuilder output, string enclosingMember, string enclosingGlobalMember, List<string> imports, int firstLine, ref int lineIndex, bool strict, Dictionary<string, int> counters, out bool aborted, ref bool changed, bool inLambda, List<MemberReference> references, ConversionTracker.State trackerState)
		{
			aborted = false;

			if (IsConstructor)
			{
				return;
			}

			if (IsClassMember)
			{
				ConvertAllReferences(ref code, Name, SearchScope.ClassLevel, enclosingMember, strict, output, imports, firstLine, ref lineIndex, counters, out aborted, ref changed, inLambda, references, trackerState, false);
			}
			else if (IsModuleMember || IsGlobal)
			{
				ConvertAllReferences(ref code, Name, SearchScope.Global, enclosingGlobalMember, strict, output, imports, firstLine, ref lineIndex, counters, out aborted, ref changed, inLambda, references, trackerState, false);
			}
		}

		public bool ConvertThisCall(ref string code, StringBuilder output, string enclosingMember, List<string> imports, ref int lineIndex, bool strict, Dictionary<string, int> counters, out bool aborted, ref bool changed, bool inLambda, List<MemberReference> references, ConversionTracker.State trackerState)
		{
			aborted = false;

			// Only the first this( call from the start of code is handled, and the static-type
			// flag passed to TryResolve is false.
			int thisMethodIndex = TextUtil.IndexOfCall(code, "this(", 0, true);

			if (thisMethodIndex > -1)
			{
				string parentStackName, type;
				int qualifierIndex, endIndex;
				if (ReferenceFinder.TryResolve(code, "this", thisMethodIndex, SearchScope.ClassLevel, IsClassMember, OwnerName, OwnerTypeParameters, OwnerScope, out parentStackName, out type, enclosingMember, out qualifierIndex, out endIndex, Signature, false, strict, CodeOrigin.UserCode, Parameters, TypeParameters, IsMarked) && ConvertReference(ref code, ref qualifierIndex, ref thisMethodIndex, ref endIndex, "this", parentStackName, type, output, imports, ref lineIndex, counters, false, out aborted, ref changed, inLambda, references, trackerState))
				{
					return true;
				}
			}

			return false;
		}

		public bool ConvertSuperCall(ref string code, ref int startIndexOffset, StringBuilder output, string parentStackName, string type, List<string> imports, ref int lineIndex, bool strict, Dictionary<string, int> counters, out bool aborted, ref bool changed, bool inLambda, List<MemberReference> references, ConversionTracker.State trackerState)
		{
			aborted = false;

			// Applies only when this member is a constructor whose owner is named parentStackName.
			// The type argument goes where other callers pass the enclosing member, and IsMarked
			// is replaced by false.
			if (IsConstructor && OwnerName == parentStackName)
			{
				string resolvedStackName, resolvedType;
				int qualifierIndex, endIndex;
				if (ReferenceFinder.TryResolve(code, "super", startIndexOffset, SearchScope.ClassLevel, IsClassMember, OwnerName, OwnerTypeParameters, OwnerScope, out resolvedStackName, out resolvedType, type, out qualifierIndex, out endIndex, Signature, false, strict, CodeOrigin.UserCode, Parameters, TypeParameters, false) && ConvertReference(ref code, ref qualifierIndex, ref startIndexOffset, ref endIndex, "super", resolvedStackName, resolvedType, output, imports, ref lineIndex, counters, false, out aborted, ref changed, inLambda, references, trackerState))
				{
					return true;
				}
			}

			return false;
		}

		public bool ConvertConstructorReference(ref string code, string access, int startIndex, StringBuilder output, string enclosingMember, List<string> imports, ref int lineIndex, bool strict, Dictionary<string, int> counters, out bool aborted, ref bool changed, bool inLambda, List<MemberReference> references, ConversionTracker.State trackerState)
		{
			aborted = false;

			if (IsConstructor && ContainerName.Length > 0)
			{
				// Takes the first whole word access at or after startIndex. If it is absent,
				// parentIndex is -1 and that value still goes to TryResolve.
				int parentIndex = TextUtil.IndexOfWord(code, access, startIndex, false, true);

				string parentStackName, type;
				int qualifierIndex, endIndex;
				if (ReferenceFinder.TryResolve(code, access, parentIndex, SearchScope.ClassLevel, IsClassMember, OwnerName, OwnerTypeParameters, OwnerScope, out parentStackName, out type, enclosingMember, out qualifierIndex, out endIndex, Signature, false, strict, CodeOrigin.UserCode, Parameters, TypeParameters, IsMarked) && ConvertReference(ref code, ref qualifierIndex, ref parentIndex, ref endIndex, access, parentStackName, type, output, imports, ref lineIndex, counters, false, out aborted, ref changed, inLambda, references, trackerState))
				{
					return true;
				}
			}

			return false;
		}

		public void ConvertAllReferences(ref string code, string access, SearchScope searchScope, string enclosingMember, bool strict, StringBuilder output, List<string> imports, int firstLine, ref int lineIndex, Dictionary<string, int> counters, out bool aborted, ref bool changed, bool inLambda, List<MemberReference> references, ConversionTracker.State trackerState, bool isDelegateInvoke = false)
		{
			aborted = false;

			if (_skipReferences)
			{
				return;
			}

			// Starting at -1 makes the first search begin at index 0.
			int startIndexOffset = -1;

			// The result is passed as the last IndexOfWord flag on every search in the loop.
			bool onlyFieldsAndProperties = MemberKinds.IsFieldOrPropertyName(access);

			// ConvertReference may move startIndexOffset, so each search resumes one character
			// past where the previous conversion left the name, not past its original position.
			while ((startIndexOffset = TextUtil.IndexOfWord(code, access, startIndexOffset + 1, false, onlyFieldsAndProperties)) > -1)
			{
				// Cancellation returns with the code partly converted and aborted still false.
				if (App.CancelRequested)
				{
					return;
				}

				string parentStackName, type;
				int qualifierIndex, endIndex;
				if (ReferenceFinder.TryResolve(code, access, startIndexOffset, searchScope, IsClassMember, OwnerName, OwnerTypeParameters, OwnerScope, out parentStackName, out type, enclosingMember, out qualifierIndex, out endIndex, Signature, TargetType != null && TargetType.IsStaticType, strict, CodeOrigin.UserCode, Parameters, TypeParameters, IsMarked))
				{
					// Non-static, non-constructor class-level references have their qualifier
					// adjusted first, which may shift the indexes passed on.
					if (searchScope == SearchScope.ClassLevel && !IsStatic && !IsConstructor)
					{
						ClassMembers.QualifyClassLevel(ref code, access, IsClassMember, OwnerName, ref parentStackName, ref qualifierIndex, ref startIndexOffset, ref endIndex);
					}

					ConvertReference(ref code, ref qualifierIndex, ref startIndexOffset, ref endIndex, access, parentStackName, type, output, imports, ref lineIndex, counters, isDelegateInvoke, out aborted, ref changed, inLambda, references, trackerState);

					if (aborted)
					{
						return;
					}

					// If resolution found no parent and the name still sits at the same place
					// after conversion, the occurrence is handed to the declaration registry as
					// unresolved.
					if (parentStackName.Length == 0 && searchScope == SearchScope.ClassLevel && startIndexOffset < code.Length && TextUtil.IsWordAt(code, startIndexOffset, access, false, false, false))
					{
						DeclarationRegistry.Current.RegisterUnresolved(ref code, startIndexOffset, enclosingMember, output, imports, firstLine, ref lineIndex, strict, counters, trackerState);
					}
				}
			}

			// Runs once after the loop, even when no occurrence was found.
			if (IsStatic && UseAccessorClass)
			{
				ConvertAccessorCall(ref code);
			}
		}

		/// <summary>
		/// Rewrites only the first call to the member's accessor class name in code. The wrapped
		/// span starts at the qualifier before the call when there is one, otherwise at the name.
		/// It ends just after the matching closing bracket: in Acc(x) at index 0 the bracket closes
		/// at 5, so endIndex is 6. Getter wrapping wins when the target type has both a getter and
		/// a setter; a plain property gets static-access conversion instead.
		/// </summary>
		private void ConvertAccessorCall(ref string code)
		{
			if (TargetType != null)
			{
				string accessClassName = AccessorNames.GetAccessorClassName(Name);

				if (TargetType.HasGetter)
				{
					int prefixIndex = TextUtil.IndexOfWord(code, accessClassName + "(", 0, false, true);
					if (prefixIndex > -1)
					{
						string qualifier;
						if (Qualifiers.HasQualifier(code, prefixIndex))
						{
							qualifier = CodeParser.GetQualifierBefore(code, prefixIndex - 1, QualifierOptions.None).Trim();
						}
						else
						{
							qualifier = "";
						}

						int openIndex = code.IndexOf('(', prefixIndex);
						int closeIndex = Brackets.FindClosing(code, openIndex);
						// Without a matching closing bracket the call is left untouched.
						if (closeIndex > -1)
						{
							int prefixOffset;
							if (qualifier.Length == 0)
							{
								prefixOffset = prefixIndex;
							}
							else
							{
								prefixOffset = StringUtil.IndexOfQualifiedName(code, qualifier, prefixIndex);
							}

							int endIndex = closeIndex + 1;
							AccessorConversion.WrapGetter(ref code, accessClassName, true, ref prefixOffset, ref endIndex);
						}
					}
				}
				else if (TargetType.HasSetter)
				{
					int prefixIndex = TextUtil.IndexOfWord(code, accessClassName + "(", 0, false, true);
					if (prefixIndex > -1)
					{
						string qualifier;
						if (Qualifiers.HasQualifier(code, prefixIndex))
						{
							qualifier = CodeParser.GetQualifierBefore(code, prefixIndex - 1, QualifierOptions.None).Trim();
						}
						else
						{
							qualifier = "";
						}

						int openIndex = code.IndexOf('(', prefixIndex);
						int closeIndex = Brackets.FindClosing(code, openIndex);
						if (closeIndex > -1)
						{
							int prefixOffset;
							if (qualifier.Length == 0)
							{
								prefixOffset = prefixIndex;
							}
							else
							{
								prefixOffset = StringUtil.IndexOfQualifiedName(code, qualifier, prefixIndex);
							}

							int endIndex = closeIndex + 1;
							AccessorConversion.WrapSetter(ref code, accessClassName, true, ref prefixOffset, ref endIndex);
						}
					}
				}
				else if (TargetType.IsProperty)
				{
					ClassMembers.ConvertStaticAccess(ref code, accessClassName, TargetType.Name);
				}
			}
		}

		/// <summary>
		/// Rewrites one resolved reference whose name starts at startIndexOffset. It returns false
		/// only when its argument list cannot be found, closed or converted, and any edits made
		/// before that point stay in code. qualifierIndex, startIndexOffset and endIndex are kept
		/// in step with every edit and handed back to the caller.
		/// </summary>
		public bool ConvertReference(ref string code, ref int qualifierIndex, ref int startIndexOffset, ref int endIndex, string access, string parentStackName, string type, StringBuilder output, List<string> imports, ref int lineIndex, Dictionary<string, int> counters, bool isDelegateInvoke, out bool aborted, ref bool changed, bool inLambda, List<MemberReference> references, ConversionTracker.State trackerState)
		{
			aborted = false;

			// Static members get static qualification unless they are outer or skipped. Other
			// non-constructors with ParamArrayIndex 0 get instance qualification instead.
			if (IsStatic && !_isOuterMember && !_skipReferences)
			{
				Qualification.QualifyStatic(ref code, access, startIndexOffset, ref endIndex);
			}
			else if (!IsConstructor && ParamArrayIndex == 0)
			{
				bool inNonStaticClass;
				Qualification.QualifyInstance(ref code, out inNonStaticClass, access, startIndexOffset, TargetType != null && (TargetType.IsField || TargetType.IsEvent), IsExtensionMethod, ParameterCount > 0 && ParamArrayIndex == 0);

				// When instance qualification applied in a non-static class, endIndex moves two
				// characters further to stay past the reference.
				if (inNonStaticClass)
				{
					endIndex = endIndex + 2;
				}
			}

			if (ParameterCount > 0)
			{
				// The length is captured before type-argument conversion so endIndex shifts by
				// exactly the change; code growing from 20 to 26 characters moves endIndex by 6.
				int codeLength = code.Length;

				string typeArguments;
				// Type-argument conversion is limited to the span from the name's start to one
				// character past its end.
				if (VBToJavaConverter.ArgumentConversion.ConvertTypeArguments(ref code, out typeArguments, false, startIndexOffset, startIndexOffset + access.Length + 1))
				{
					endIndex = endIndex + (code.Length - codeLength);
				}

				// Outer members with ParamArrayIndex 0 get a second instance qualification, this
				// time with both trailing flags set. When it applies, endIndex moves by two.
				if (_isOuterMember && ParamArrayIndex == 0)
				{
					bool qualified;
					Qualification.QualifyInstance(ref code, out qualified, access, startIndexOffset, TargetType != null && (TargetType.IsField || TargetType.IsEvent), true, true);

					if (qualified)
					{
						endIndex = endIndex + 2;
					}
				}

				int openIndex;
				string memberText;
				// openIndex is the argument list's opening bracket, found after the name and any
				// qualification added above.
				openIndex = CodeParser.FindArgumentListStart(code, startIndexOffset, access, out memberText);

				if (openIndex == -1)
				{
					return false;
				}

				int closeIndex = Brackets.FindClosing(code, openIndex);
				if (closeIndex == -1)
				{
					return false;
				}

				string arguments = Brackets.GetInner(code, openIndex, closeIndex);
				// An empty argument list skips argument conversion entirely.
				if (arguments.Length > 0)
				{
					// The calls of the same name before this one, so that this call, not the first
					// of that name, is found again below.
					int occurrence = 0;
					int earlierCall = TextUtil.IndexOfWord(code, access, 0, false, false);
					while (earlierCall > -1 && earlierCall < startIndexOffset)
					{
						occurrence++;
						earlierCall = TextUtil.IndexOfWord(code, access, earlierCall + access.Length, false, false);
					}

					string convertedArguments = ConvertArguments(ref code, arguments, Signature.HasParamArray, output, imports, ref lineIndex, counters, parentStackName, type, out var failed, out var statementsInserted, out var statementsMoved, ref changed, inLambda);

					// Inserted statements change the code the tracker follows. The primary state
					// is therefore refreshed, and any secondary state is flagged changed and
					// refreshed.
					if (statementsInserted)
					{
						trackerState.Primary.Refresh();

						if (trackerState.HasSecondary)
						{
							trackerState.Secondary.SetChanged(true);

							trackerState.Secondary.Refresh(true);
						}
					}

					// An empty conversion result counts as failure, so a call whose arguments
					// convert to nothing is reported unconverted.
					if (convertedArguments.Length == 0 || failed)
					{
						return false;
					}

					// Inserting or moving statements shifts the call, so the stored indexes are
					// stale. The call is found again as the same occurrence of its name.
					if (statementsInserted || statementsMoved)
					{
						startIndexOffset = TextUtil.IndexOfWord(code, access, 0, false, false);
						for (int skipped = 0; skipped < occurrence && startIndexOffset > -1; skipped++)
						{
							startIndexOffset = TextUtil.IndexOfWord(code, access, startIndexOffset + access.Length, false, false);
						}
						if (startIndexOffset == -1)
						{
							return false;
						}

						openIndex = CodeParser.FindArgumentListStart(code, startIndexOffset, access, out memberText);

						// After relocation, endIndex is rebuilt from the new closing bracket
						// rather than shifted.
						endIndex = Brackets.FindClosing(code, openIndex) + 1;
					}

					// The replacement starts just after the opening bracket, and endIndex then
					// moves by the length difference: arguments a becoming a.x moves it by 2.
					code = TextUtil.ReplaceAt(code, openIndex + 1, arguments.Length, convertedArguments);

					endIndex = endIndex + (convertedArguments.Length - arguments.Length);
				}

				// Missing trailing arguments are filled from parameter defaults. With three
				// parameters, f(x) has one argument, so ", d1, d2" is built from the second and
				// third defaults and inserted before the closing bracket, giving f(x, d1, d2).
				if (!Options.Arguments.OmitOptionalArguments)
				{
					closeIndex = Brackets.FindClosing(code, openIndex);
					string currentArguments = Brackets.GetContents(code, openIndex, closeIndex);
					int argumentCount;
					if (currentArguments.Length == 0)
					{
						argumentCount = 0;
					}
					else
					{
						argumentCount = TextUtil.SplitTopLevel(currentArguments, ',', false).Length;
					}

					if (argumentCount < ParameterCount)
					{
						string defaults = "";
						// The separator is skipped only for parameter 0, so with no arguments the
						// first default opens the list.
						for (int parameterIndex = argumentCount; parameterIndex < ParameterCount; parameterIndex++)
						{
							if (parameterIndex > 0)
							{
								defaults += ", ";
							}

							defaults += Parameters[parameterIndex].DefaultValue;
						}

						code = code.Insert(closeIndex, defaults);

						endIndex = endIndex + defaults.Length;
					}
				}

				// Outer members whose outer access is found take the scoped accessor-class name.
				// Otherwise they may take the class-prefix name, unless access begins with the
				// this keyword.
				if (_isOuterMember)
				{
					string outerAccess;
					string newStackName;

					if (NestedTypes.TryGetOuterAccess(code, access, startIndexOffset, out outerAccess, out newStackName))
					{
						if (UseAccessorClass)
						{
							string scopedAccess = AccessorNames.GetAccessorClassName(access);

							StaticAccess.ConvertScoped(ref code, access, startIndexOffset, newStackName, outerAccess, scopedAccess);

							// openIndex, endIndex and access all move to the new name, so later
							// word checks and edits match the rewritten text.
							openIndex = openIndex + (scopedAccess.Length - access.Length);

							endIndex = endIndex + (scopedAccess.Length - access.Length);

							access = scopedAccess;
						}
					}
					else if (UseClassPrefix && !TextUtil.IsWordAt(access, 0, Keywords.This, false, false, true))
					{
						string accessClassPrefix = AccessorNames.GetClassPrefix(access);

						// The name is overwritten in place, and the same index and access updates
						// follow as for the scoped case.
						code = TextUtil.ReplaceAt(code, startIndexOffset, access.Length, accessClassPrefix);

						openIndex = openIndex + (accessClassPrefix.Length - access.Length);

						endIndex = endIndex + (accessClassPrefix.Length - access.Length);

						access = accessClassPrefix;
					}
				}

				if (IsExtensionMethod)
				{
					// Type inference only runs when no type was resolved. It reads arguments as
					// they were before conversion.
					if (type.Length == 0 && arguments.Length > 0)
					{
						type = TypeNames.InferType(arguments, Parameters);
					}
				}
			} 

			// Extension methods and prefixed statics have their member access converted by the
			// target type. If that aborts, reports that the member cannot be static, or moves the
			// name off its recomputed position, the reference is reported done.
			if (IsExtensionMethod || IsStatic && UseClassPrefix)
			{
				if (startIndexOffset < code.Length)
				{
					if (TextUtil.IsWordAt(code, startIndexOffset, access, false, false, false))
					{
						int qualifierStart = qualifierIndex;

						bool cannotBeStatic;
						TargetType.ConvertMemberAccess(ref code, parentStackName, IsExtensionMethod || _isOuterMember, ref qualifierIndex, ref endIndex, type, IsClassMember, imports, lineIndex, output, false, out aborted, out cannotBeStatic);

						if (aborted || cannotBeStatic)
						{
							return true;
						}

						// The name moves by the same amount as the qualifier start: a qualifier
						// moved from 10 to 14 moves a name at 15 to 19.
						startIndexOffset = startIndexOffset + (qualifierIndex - qualifierStart);

						if (startIndexOffset < code.Length && !TextUtil.IsWordAt(code, startIndexOffset, access, false, false, false))
						{
							return true;
						}
					}
				}
			}

			// Static members that are not outer or skipped get their access rewritten. The
			// exceptions are names equal to Item in any letter case, and auto properties unless
			// the option converts all properties. A property is rewritten only where ClassMembers
			// reports a property access at that position.
			if (IsStatic && !_isOuterMember && !_skipReferences)
			{
				if (startIndexOffset < code.Length)
				{
					if (TextUtil.IsWordAt(code, startIndexOffset, access, false, false, false))
					{
						if (!TextUtil.EqualsIgnoreCase(access, "Item"))
						{
							if (!TargetType.IsAutoProperty || Options.Properties.ConvertAll)
							{
								if (!TargetType.IsProperty || ClassMembers.IsPropertyAccess(code, access, startIndexOffset))
								{
									string classPrefix;
									if (UseClassPrefix)
									{
										classPrefix = AccessorNames.GetClassPrefix(access);
									}
									else
									{
										classPrefix = "";
									}

									string accessorClassName;
									if (UseAccessorClass)
									{
										accessorClassName = AccessorNames.GetAccessorClassName(access);
									}
									else
									{
										accessorClassName = "";
									}

									StaticAccess.Convert(ref code, access, accessorClassName, classPrefix, startIndexOffset);
								}

								// If the accessor class name now stands at the position, indexer
								// syntax after it is converted against the target's default
								// member.
								if (UseAccessorClass && TextUtil.IsWordAt(code, startIndexOffset, AccessorNames.GetAccessorClassName(access), false, false, false))
								{
									AccessorConversion.ConvertIndexer(ref code, TargetType.DefaultMember, startIndexOffset, ref endIndex);
								}
							}
						}
					}
				}
			}

			// When the text at the position matches the name only under the looser of the two
			// IsWordAt checks, it is overwritten with access's own text.
			if (startIndexOffset < code.Length && !TextUtil.IsWordAt(code, startIndexOffset, access, false, true, true))
			{
				if (TextUtil.IsWordAt(code, startIndexOffset, access, false, false, false))
				{
					code = TextUtil.ReplaceAt(code, startIndexOffset, access.Length, access);
				}
			}

			// Delegate calls get a Java functional method. An access ending in .Invoke (any case)
			// has that suffix replaced. Otherwise the suffix is appended after the name, so
			// handler(x) becomes handler.invoke(x), or handler.test(x) for a predicate target.
			if (isDelegateInvoke)
			{
				if (StringUtil.EndsWithIgnoreCase(access, ".Invoke"))
				{
					int invokeIndex = StringUtil.IndexOfIgnoreCase(code, ".Invoke", startIndexOffset);
					if (TargetType != null && TargetType.IsPredicate)
					{
						code = TextUtil.ReplaceAt(code, invokeIndex, ".Invoke".Length, ".test");
					}
					else
					{
						code = TextUtil.ReplaceAt(code, invokeIndex, ".Invoke".Length, ".invoke");
					}
				}
				else if (TargetType != null && TargetType.IsPredicate)
				{
					code = code.Insert(startIndexOffset + access.Length, ".test");
				}
				else
				{
					code = code.Insert(startIndexOffset + access.Length, ".invoke");
				}
			}

			// A reference is recorded only for non-constructors with a source name, and only while
			// the name still stands at its position.
			if (!IsConstructor && SourceName.Length > 0 && startIndexOffset < code.Length && TextUtil.IsWordAt(code, startIndexOffset, access, false, false, false))
			{
				references.Add(new MemberReference(parentStackName, access, SourceName, true));
			}

			return true;
		}

		/// <summary>
		/// Converts each top-level argument and joins the results with ", ". It returns an empty
		/// string when param-array normalising or expansion fails. Statement insertions and moves
		/// from by-ref conversion are reported through the out flags so the caller can relocate the
		/// call.
		/// </summary>
		private string ConvertArguments(ref string code, string arguments, bool hasParamArray, StringBuilder output, List<string> imports, ref int lineIndex, Dictionary<string, int> counters, string parentStackName, string type, out bool failed, out bool statementsInserted, out bool statementsMoved, ref bool changed, bool inLambda)
		{
			statementsInserted = false;

			statementsMoved = false;

			List<int> expandedIndexes;
			ParamArrays.Normalize(ref arguments, ParameterCount, Parameters, out expandedIndexes, out failed);

			if (failed)
			{
				return "";
			}

			string[] argumentList = TextUtil.SplitTopLevel(arguments, ',', false);

			// Expansion is attempted only when the parameter count exceeds ParamArrayIndex.
			if (ParameterCount > ParamArrayIndex)
			{
				bool expanded = false;
				ParamArrays.Expand(Parameters, argumentList, ref expanded, out failed);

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
					result += ", ";
				}

				argumentList[i] = argumentList[i].Trim();

				if (hasParamArray)
				{
					bool isArrayCreation = false;
					string arrayType, arrayDimensions, arrayInitializer;
					// Only the last argument, and only when it sits exactly at the param array
					// index, counts as an explicit array creation. It must also have a non-empty
					// initializer.
					if (i == ParamArrayIndex && i == argumentList.Length - 1 && ArrayInitializers.TryParse(argumentList[i], out arrayType, out arrayDimensions, out arrayInitializer, false, false) && arrayInitializer.Length > 0)
					{
						isArrayCreation = true;
					}

					// Every argument from the param array index onward is converted against the
					// param array parameter's type. These arguments bypass the per-parameter
					// handling below, except an explicit array creation, which is kept as written.
					if (i >= ParamArrayIndex)
					{
						if (!isArrayCreation)
						{
							VBToJavaConverter.TypeReference.Create(Parameters[ParamArrayIndex].Name, Parameters[ParamArrayIndex].TypeArguments, "").ConvertArgument(ref argumentList[i], type, true, false);
						}

						result += argumentList[i];
						continue;
					}
				}

				string originalArgument = argumentList[i];

				bool isGeneric;
				VBToJavaConverter.TypeReference parameterType = Parameters[i].ResolveType(parentStackName, type, out isGeneric);

				// By-value arguments are converted to the parameter's resolved type. By-ref and
				// out arguments keep their text for the handling that follows.
				if (parameterType != null && !Parameters[i].IsByRef && !Parameters[i].IsOut)
				{
					parameterType.ConvertArgument(ref argumentList[i], type, true, false);
				}

				if (Parameters[i].IsByRef || Parameters[i].IsOut)
				{
					// Arguments already starting with tempRef_ (any case) are left as they are.
					// Inside a do-while or switch block, by-ref conversion is not attempted.
					if (!StringUtil.StartsWithIgnoreCase(argumentList[i], "tempRef_"))
					{
						BlockKind enclosingBlock = CodeParser.GetEnclosingBlock(code, inLambda);
						if (enclosingBlock != BlockKind.DoWhileBlock && enclosingBlock != BlockKind.SwitchBlock)
						{
							string argument = argumentList[i];

							// The type text joins the parameter type's name, type arguments and
							// array suffix. This call is where statements may be inserted or
							// moved.
							VBToJavaConverter.ArgumentConversion.ConvertByRefArgument(ref argument, originalArgument, parameterType.Name + parameterType.TypeArguments + parameterType.ArraySuffix, ref code, output, imports, ref lineIndex, counters, ref statementsInserted, ref statementsMoved, ref changed, enclosingBlock);

							argumentList[i] = argument;
						}
					}
				}

				result += argumentList[i];
			}

			return result;
		}

		/// <summary>
		/// Gives each parameter whose Name equals a type parameter name the matching type argument,
		/// converted to Java type text. For names [T, U] and arguments [A, B], a parameter named U
		/// takes B. Null lists, an empty parameter list or mismatched counts change nothing.
		/// </summary>
		public void SubstituteParameterTypes(List<string> typeParameterNames, List<string> typeArguments)
		{
			if (Parameters == null || Parameters.Count == 0)
			{
				return;
			}

			if (typeParameterNames != null && typeArguments != null && typeParameterNames.Count == typeArguments.Count)
			{
				List<ParameterSymbol> substitutedParameters = new List<ParameterSymbol>();

				for (int parameterIndex = 0; parameterIndex < Parameters.Count; parameterIndex++)
				{
					// The work is done on each parameter's Copy, and Parameters is replaced with
					// the list of these at the end.
					ParameterSymbol parameter = Parameters[parameterIndex].Copy;

					substitutedParameters.Add(parameter);

					for (int nameIndex = 0; nameIndex < typeParameterNames.Count; nameIndex++)
					{
						if (Parameters[parameterIndex].Name == typeParameterNames[nameIndex])
						{
							string typeName, typeArgumentText, dimensions;
							CodeParser.SplitDeclaration(typeArguments[nameIndex], out typeName, out typeArgumentText, out dimensions);

							string convertedTypeArguments;
							if (typeArgumentText.Length > 0)
							{
								convertedTypeArguments = TypeNames.ConvertArgumentList(typeArgumentText);
							}
							else
							{
								convertedTypeArguments = "";
							}

							string arraySuffix = CodeParser.NormalizeArrayDimensions(dimensions);

							parameter.SetType(VBToJavaConverter.Identifiers.Normalize(typeName), convertedTypeArguments, arraySuffix);
							// The first matching type parameter name wins.
							break;
						}
					}
				}

				Parameters = substitutedParameters;
			}
		}

		/// <summary>
		/// When TargetType's name equals a type parameter name, it is replaced by a TypeSymbol
		/// built from the matching argument with a new, empty MemberTable. Only the first match
		/// applies. TargetType is read whenever the lists match in count, so it must be set then.
		/// </summary>
		public void SubstituteTargetType(List<string> typeParameterNames, List<string> typeArguments)
		{
			if (typeParameterNames != null && typeArguments != null && typeParameterNames.Count == typeArguments.Count)
			{
				for (int index = 0; index < typeParameterNames.Count; index++)
				{
					if (TargetType.Name == typeParameterNames[index])
					{
						string typeName, typeArgumentText, dimensions;
						CodeParser.SplitDeclaration(typeArguments[index], out typeName, out typeArgumentText, out dimensions);

						GenericArguments.Adjust(ref typeArgumentText, ref dimensions);

						TargetType = new VBToJavaConverter.TypeSymbol(typeName, typeArgumentText, dimensions, new MemberTable(), false, TypeFlags.None);
						return;
					}
				}
			}
		}
	}
}
