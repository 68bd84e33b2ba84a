/*
 * Reads type metadata through Mono.Cecil and turns each type into lookup tables that later
 * text-rewriting calls consult. _g210 classifies a type as an enum, struct, class or interface,
 * records its nested type names and, when _g483._g544 accepts it, builds a delegate signature from
 * its Invoke method. ElvaLin_g211 then walks the type's properties, methods, constructors and
 * fields. Public members land in the base-class tables (_g205, ElvaLin_g206, _g254) and in this
 * class's own name-keyed lists, while protected ones reach only the per-type registrations. The
 * _g4617 to ElvaLin_g4621 methods try each stored candidate for a name in insertion order and stop
 * at the first that reports a match, so they find nothing until types have been scanned.
 */
using System.Linq;

internal sealed class _g4614 : _g247
{
	/// <summary>
	/// Candidates are keyed by member name with OrdinalIgnoreCase, so "Count" and "count" share one
	/// list, and each list keeps same-named members from every scanned type in scan order.
	/// </summary>
	private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<_g4742>> fieldsByName = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<_g4742>>(System.StringComparer.OrdinalIgnoreCase);
	private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<_g4742>> propertiesByName = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<_g4742>>(System.StringComparer.OrdinalIgnoreCase);
	/// <summary>
	/// Filled only for non-protected methods that return a value, keyed by the member's _g163
	/// rather than by the raw method name.
	/// </summary>
	private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<_g4742>> functionsByName = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<_g4742>>(System.StringComparer.OrdinalIgnoreCase);
	/// <summary>
	/// Full names of types that declare a public, protected or protected-internal op_Equality; each
	/// name is added once however many such overloads the type has.
	/// </summary>
	public System.Collections.Generic.List<string> ElvaLin_g4616 {get; private set;} = new System.Collections.Generic.List<string>();

	public _g4614(string path) : base(path)
	{
	}

	public _g4614(string path, bool flag, out bool success, ref string error) : base(path, flag, out success, ref error)
	{
	}

	/// <summary>
	/// Classifies one type and hands it to the matching base registration; the delegate step at the
	/// end runs for every kind of type, whichever branch was taken above.
	/// </summary>
	protected override void _g210(Mono.Cecil.TypeDefinition type, string scope, string typeName, int genericParameterCount)
	{
		if (type.IsEnum)
		{
			_g237(typeName, scope);
		}
		else if (type.IsValueType)
		{
			// Primitive value types register nothing in this branch.
			if (!type.IsPrimitive)
			{
				_g235(typeName, scope);
				_g232(type, scope, typeName);
			}
		}
		else if (type.IsInterface || type.IsClass)
		{
			// When _g198 is set, System.String is left out of the class/interface registration,
			// though it still reaches the delegate check below.
			if (!_g198 || "System.String" != typeName)
			{
				if (type.IsClass)
				{
					var nestedTypes = type.NestedTypes;
					if (nestedTypes != null)
					{
						_g297 typeInfo = null;
						// Generic instances and open generic definitions look up their type info
						// with the arity; non-generic classes use 0.
						if (type.IsGenericInstance)
						{
							typeInfo = _g228(typeName, genericParameterCount);
						}
						else if (type.HasGenericParameters)
						{
							typeInfo = _g228(typeName, genericParameterCount);
						}
						else
						{
							typeInfo = _g228(typeName, 0);
						}
						if (typeInfo != null)
						{
							foreach (var nestedType in nestedTypes)
							{
								// Only nested types that are neither not-public nor nested-private
								// have their names recorded on the type info.
								if (!nestedType.IsNotPublic && !nestedType.IsNestedPrivate)
								{
									typeInfo._g307(nestedType.Name);
								}
							}
						}
					}
				}
				_g232(type, scope, typeName);
			}
		}

		// The first method named Invoke is taken as the delegate signature; a type without one
		// registers no delegate.
		if (_g483._g544(type, scope))
		{
			Mono.Cecil.MethodDefinition invokeMethod = null;
			foreach (var method in type.Methods)
			{
				if (method.Name == "Invoke")
				{
					invokeMethod = method;
					break;
				}
			}

			if (invokeMethod != null)
			{
				var delegateParameters = new System.Collections.Generic.List<_g4752>();
				var parameters = invokeMethod.Parameters;
				// Void is detected by the Cecil short name, and a non-void signature starts with
				// that raw short name rather than a converted one.
				bool hasReturnValue = invokeMethod.ReturnType.Name != "Void";

				int parameterCount = parameters != null ? parameters.Count : 0;
				int requiredParameterCount = 0;
				// The three strings grow in step: for an Invoke returning R with converted
				// parameters A a and B b, the loop yields "(A a, B b)", "R invoke(A a, B b)" and
				// "(a, b)"; with no parameters each ends as "()".
				string parameterList = "(", invokeSignature = (hasReturnValue ? invokeMethod.ReturnType.Name : "void") + " invoke(", argumentList = "(";

				if (parameters != null)
				{
					bool notFirst = false;

					foreach (var parameter in parameters)
					{
						// Optional parameters still appear in every list but are not counted as
						// required: two parameters with the second optional give parameterCount 2
						// and requiredParameterCount 1.
						if (!parameter.IsOptional)
						{
							requiredParameterCount++;
						}
						_g483._g547(parameter.ParameterType, out string parameterTypeName, out string genericArguments, out string arraySuffix);

						string convertedTypeName = TypeNameConversion.ConvertTypeName(parameterTypeName);
						string declaration = convertedTypeName + genericArguments + arraySuffix + " " + parameter.Name;

						// The separator goes before every parameter except the first, which keeps
						// the three lists aligned.
						if (notFirst)
						{
							parameterList += ", ";
							invokeSignature += ", ";
							argumentList += ", ";
						}
						else
						{
							notFirst = true;
						}
						parameterList += declaration;
						invokeSignature += declaration;
						argumentList += parameter.Name;

						// Each delegate parameter is also stored as a structured entry with its
						// converted type name and a fresh _g787.
						delegateParameters.Add(new _g4752(parameter.Name, false, false, "", convertedTypeName, arraySuffix, genericArguments, new _g787(), false));
					}
				}

				parameterList += ")";
				invokeSignature += ")";
				argumentList += ")";

				string genericParameterList = "";
				// Builds "<T, U>" from the type's own generic parameter names; the first name is
				// recognised by the string still being exactly "<".
				if (genericParameterCount > 0)
				{
					genericParameterList += "<";
					foreach (var genericParameter in type.GenericParameters)
					{
						if (genericParameterList != "<")
						{
							genericParameterList += ", ";
						}
						genericParameterList += genericParameter.Name;
					}
					genericParameterList += ">";
				}

				_g242(scope, new _g4698(typeName, genericParameterCount, hasReturnValue, genericParameterList, parameterList, argumentList, invokeSignature, parameterCount, requiredParameterCount, delegateParameters));
			}
		}
	}

	protected override void ElvaLin_g211(Mono.Cecil.TypeDefinition type, _g297 typeInfo, string typeName, string fullTypeName, Mono.Collections.Generic.Collection<Mono.Cecil.GenericParameter> genericParameters, int genericParameterCount, bool skipRegistration)
	{
		// register decides whether non-protected members are also announced through _g255 or
		// ElvaLin_g256; skipRegistration forces it off without consulting _g257.
		bool register;
		if (skipRegistration)
		{
			register = false;
		}
		else
		{
			_g257(type, typeName, _g198, out register);
		}

		if (!type.IsEnum)
		{
			// Default member names mark indexers: a property is skipped only when it is both a
			// default member and takes parameters, so a plain property with that name is kept.
			System.Collections.Generic.List<string> defaultMemberNames = _g483._g565(type);

			foreach (var property in _g483._g559(type))
			{
				if (!defaultMemberNames.Contains(property.Name) || !property.HasParameters)
				{
					// Names rejected by ElvaLin_g186._g239 are dropped unless _g198 is set.
					if (_g198 || !ElvaLin_g186._g239(property.Name))
					{
						var accessor = _g483._g549(property, out bool isReadOnly, out bool isWriteOnly);
						if (accessor != null)
						{
							// Visibility is read from the accessor that _g483._g549 returns, not
							// from the property; private and internal-only accessors are ignored.
							if (accessor.IsPublic || accessor.IsFamily || accessor.IsFamilyOrAssembly)
							{
								string memberName;
								// A name flagged by either _g2643 check gets the C# @
								// verbatim-identifier prefix, and that prefixed form is the key
								// used everywhere below.
								if (_g2643._g2672(property.Name) || _g2643._g2673(property.Name))
								{
									memberName = "@" + property.Name;
								}
								else
								{
									memberName = property.Name;
								}

								bool isStatic = accessor.IsStatic;
								bool isProtected = accessor.IsFamily;
								_g483._g547(property.PropertyType, out string memberTypeName, out string genericArguments, out string arraySuffix);

								if (isStatic)
								{
									// Static properties are recorded on the type info, with an
									// origin that follows _g198.
									typeInfo._g309(memberName, arraySuffix, _g198 ? CodeOrigin.SystemAssemblyCode : CodeOrigin.CustomAssemblyCode);
								}

								// Any exception while building or storing the member drops only
								// this property; the loop moves on to the next.
								try
								{
									var typeDefault = new _g787(_g483._g550(property.PropertyType, type), -1);

									var member = new _g4742(_g408.Properties, memberName, memberTypeName, isProtected, isStatic, typeName, fullTypeName, genericParameterCount, isReadOnly, isWriteOnly, genericArguments, arraySuffix, null, 0, typeDefault, false, _g198, accessor.IsAbstract, false);

									ElvaLin_g221(typeName, member, accessor.IsAbstract);

									// Protected properties stop after the per-type registration
									// above, so they never reach _g255, _g219 or propertiesByName.
									if (isProtected)
									{
										continue;
									}

									if (register)
									{
										_g255(memberName, typeName, 0, 0, type.Namespace, false, true, arraySuffix.Length > 0, false);
									}

									_g219(member);

									if (propertiesByName.TryGetValue(memberName, out System.Collections.Generic.List<_g4742> properties))
									{
										properties.Add(member);
									}
									else
									{
										propertiesByName.Add(memberName, new System.Collections.Generic.List<_g4742>() { member });
									}
								}
								catch
								{
								}
							}
						}
					}
				}
			}
		}

		if (!type.IsEnum)
		{
			// Per-type state for the method pass: overloads collects this type's method members so
			// each new one can see the earlier ones, and the lazily created collections track name
			// clashes between static, instance, argument-taking and argument-free methods.
			var overloads = new System.Collections.Generic.List<_g4742>();
			System.Collections.Generic.Dictionary<string, _g3690> parameterlessMethods = null;
			System.Collections.Generic.HashSet<string> methodsRequiringArguments = null;
			System.Collections.Generic.Dictionary<string, ElvaLin_g2961> staticMethods = null;
			System.Collections.Generic.HashSet<string> instanceMethodKeys = null;

			var methods = _g483._g560(type);
			for (int index = 0;index < methods.Count;index++)
			{
				if (methods[index].IsPublic || methods[index].IsFamily || methods[index].IsFamilyOrAssembly)
				{
					if (!methods[index].IsConstructor)
					{
						if (methods[index].IsSpecialName)
						{
							// Every special-name method (accessors, operators) is skipped;
							// op_Equality only leaves a mark in ElvaLin_g4616 first.
							if (methods[index].Name == "op_Equality")
							{
								if (!ElvaLin_g4616.Contains(fullTypeName))
								{
									ElvaLin_g4616.Add(fullTypeName);
								}
							}
							continue;
						}

						// Names that _g1173._g1185 accepts are skipped, except
						// System.Convert.ToString when _g198 is set.
						if (_g1173._g1185(methods[index].Name) && !(_g198 && "System.Convert" == fullTypeName && methods[index].Name == "ToString"))
						{
							continue;
						}

						if (!_g198 && ElvaLin_g186._g239(methods[index].Name))
						{
							continue;
						}

						string methodName;
						if (_g2643._g2672(methods[index].Name) || _g2643._g2673(methods[index].Name))
						{
							methodName = "@" + methods[index].Name;
						}
						else
						{
							methodName = methods[index].Name;
						}

						bool isProtected = methods[index].IsFamily;
						bool hasReturnValue = methods[index].ReturnType.Name != "Void";
						string returnTypeName;
						string returnGenericArguments;
						string returnArraySuffix;
						if (hasReturnValue)
						{
							_g483._g547(methods[index].ReturnType, out returnTypeName, out returnGenericArguments, out returnArraySuffix);
						}
						else
						{
							returnTypeName = "";
							returnGenericArguments = "";
							returnArraySuffix = "";
						}

						var parameters = methods[index].Parameters;
						var methodGenericParameters = methods[index].GenericParameters;

						bool isStatic = methods[index].IsStatic;

						_g787 returnTypeInfo;
						if (hasReturnValue)
						{
							// Return types are resolved against both the type's and the method's
							// generic parameters; void methods get null.
							returnTypeInfo = CommonTypeMap.Instance._g147(genericParameters, methodGenericParameters, returnTypeName, returnGenericArguments, returnArraySuffix);
						}
						else
						{
							returnTypeInfo = null;
						}

						var methodParameters = ElvaLin_g576(parameters, methodGenericParameters, genericParameters, out int requiredCount, out bool hasParamArray);

						int parameterCount = methodParameters == null ? 0 : methodParameters.Count;

						bool isGeneric = methodGenericParameters != null && methodGenericParameters.Count > 0;

						var memberInfo = new _g4742(_g408.Methods, methodName, returnTypeName, isProtected, isStatic, typeName, fullTypeName, genericParameterCount, false, false, returnGenericArguments, returnArraySuffix, methodParameters, requiredCount, returnTypeInfo, hasReturnValue, _g198, methods[index].IsAbstract, isGeneric);
						// _g182 receives the overloads seen so far before this member joins the
						// list, so the first overload sees an empty list.
						memberInfo._g182(overloads);
						overloads.Add(memberInfo);

						// The overload key joins name and parameter count, for example Parse with
						// two parameters gives "Parse2".
						string overloadKey = methodName + parameterCount;
						if (isStatic)
						{
							if (staticMethods == null)
							{
								staticMethods = new System.Collections.Generic.Dictionary<string, ElvaLin_g2961>();
							}
							// A static key is added only once and only while no instance method
							// with that key has been seen; the instance branch removes it if one
							// turns up later, so only purely static name and count pairs reach
							// _g308.
							if (!staticMethods.ContainsKey(overloadKey) && (instanceMethodKeys == null || !instanceMethodKeys.Contains(overloadKey)))
							{
								staticMethods.Add(overloadKey, new ElvaLin_g2961(methodName, false, false, hasReturnValue, parameterCount, requiredCount, false, returnArraySuffix.Length > 0, _g198 ? CodeOrigin.SystemAssemblyCode : CodeOrigin.CustomAssemblyCode, isGeneric));
							}
						}
						else
						{
							if (instanceMethodKeys == null)
							{
								instanceMethodKeys = new System.Collections.Generic.HashSet<string>();
							}
							if (!instanceMethodKeys.Contains(overloadKey))
							{
								instanceMethodKeys.Add(overloadKey);
							}
							if (staticMethods != null && staticMethods.ContainsKey(overloadKey))
							{
								staticMethods.Remove(overloadKey);
							}
						}

						// Every method, protected or not, is registered per type before the
						// protected filter below.
						_g222(typeName, memberInfo, methods[index].IsAbstract);

						if (!isProtected)
						{
							if (register)
							{
								_g255(methodName, typeName, parameterCount, requiredCount, type.Namespace, hasReturnValue, false, returnArraySuffix.Length > 0, isGeneric);
							}

							bool returnsNonArray = false;
							bool callableWithoutArguments;
							if (hasReturnValue)
							{
								// Non-array return values set returnsNonArray and go to _g219,
								// except for ToString.
								if (!methods[index].ReturnType.IsArray)
								{
									returnsNonArray = true;
									if (methodName != "ToString")
									{
										_g219(memberInfo);
									}
								}
								// Argument-free methods whose names _g1173._g1184 accepts are kept
								// out of functionsByName; any method with parameters is added.
								if (parameterCount != 0 || !_g1173._g1184(methodName))
								{
									if (functionsByName.TryGetValue(memberInfo._g163, out System.Collections.Generic.List<_g4742> functions))
									{
										functions.Add(memberInfo);
									}
									else
									{
										functionsByName.Add(memberInfo._g163, new System.Collections.Generic.List<_g4742>() { memberInfo });
									}
								}
							}

							if (parameterCount == 0)
							{
								callableWithoutArguments = true;
							}
							else
							{
								// A method also counts as callable without arguments when its
								// first parameter is optional.
								if (parameters[0].IsOptional)
								{
									callableWithoutArguments = true;
								}
								else
								{
									// The name is remembered as needing arguments, and an
									// argument-free entry already stored under it is marked
									// through _g3694; the check in the branch below covers the
									// opposite order.
									callableWithoutArguments = false;
									if (methodsRequiringArguments == null)
									{
										methodsRequiringArguments = new System.Collections.Generic.HashSet<string>();
									}
									methodsRequiringArguments.Add(methodName);
									if (parameterlessMethods != null && parameterlessMethods.TryGetValue(methodName, out var parameterless))
									{
										parameterless._g3694();
									}
								}

								try
								{
									// Methods with parameters go into the shared _g205 table,
									// except System.Convert methods whose names _g917 matches
									// against "To" when _g198 is set; an exception here skips only
									// that insertion.
									if (!_g198 || !("System.Convert" == fullTypeName && Copyright_LorriVik_g911._g917(methodName, "To")))
									{
										if (_g205.TryGetValue(methodName, out var overloadList))
										{
											overloadList.Add(memberInfo);
										}
										else
										{
											_g205.Add(methodName, new System.Collections.Generic.List<_g4742>() { memberInfo });
										}
									}
								}
								catch
								{
								}
							}

							if (callableWithoutArguments)
							{
								// Argument-free methods pass a _g4380 filter that depends on
								// whether they return a value: ElvaLin_g4391 for functions, _g4390
								// for the rest.
								if (!hasReturnValue || !_g4380.ElvaLin_g4391(methodName))
								{
									if (hasReturnValue || !_g4380._g4390(methodName))
									{
										if (parameterlessMethods == null)
										{
											parameterlessMethods = new System.Collections.Generic.Dictionary<string, _g3690>();
										}
										// Only the first argument-free method per name in this
										// type is kept; it is also appended to the shared _g254
										// list, which can hold entries from many types.
										if (!parameterlessMethods.ContainsKey(methodName))
										{
											// The arity stored here comes from
											// type.GenericParameters, not from
											// genericParameterCount.
											var parameterlessMethod = new _g3690(methodName, hasReturnValue, fullTypeName, type.HasGenericParameters ? type.GenericParameters.Count : 0, isStatic, returnsNonArray, isGeneric);
											parameterlessMethods.Add(methodName, parameterlessMethod);

											if (methodsRequiringArguments != null && methodsRequiringArguments.Contains(methodName))
											{
												parameterlessMethod._g3694();
											}

											if (_g254.TryGetValue(methodName, out System.Collections.Generic.List<_g3690> parameterlessList))
											{
												parameterlessList.Add(parameterlessMethod);
											}
											else
											{
												_g254.Add(methodName, new System.Collections.Generic.List<_g3690>() { parameterlessMethod });
											}
										}
									}
								}
							}
						}
					}
				}
			}

			// The surviving static-only keys are handed to the type info only after the whole
			// method list is done, so later instance overloads can still remove them.
			if (staticMethods != null)
			{
				foreach (var key in staticMethods.Keys)
				{
					typeInfo._g308(staticMethods[key]);
				}
			}
		}

		// Constructors are read from type.Methods; parameterless ones and those not public,
		// protected or protected-internal are skipped, and any one that throws is dropped on its
		// own.
		if (!type.IsInterface && !type.IsEnum)
		{
			try
			{
				var constructors = new System.Collections.Generic.List<_g4742>();
				var methodDefinitions = new System.Collections.Generic.List<Mono.Cecil.MethodDefinition>(from Mono.Cecil.MethodDefinition method in type.Methods select method);
				for (int index = 0;index < methodDefinitions.Count;index++)
				{
					try
					{
						if (!methodDefinitions[index].IsConstructor)
						{
							continue;
						}

						if (!methodDefinitions[index].IsPublic && !methodDefinitions[index].IsFamily && !methodDefinitions[index].IsFamilyOrAssembly)
						{
							continue;
						}

						var parameters = methodDefinitions[index].Parameters;

						if (parameters.Count == 0)
						{
							continue;
						}

						var constructorParameters = ElvaLin_g576(parameters, null, genericParameters, out int requiredCount, out bool hasParamArray);

						// A constructor member uses the type name as both its name and its type,
						// has no return info and is filed under typeName in ElvaLin_g206.
						var constructor = new _g4742(_g408.Methods, typeName, typeName, false, methodDefinitions[index].IsStatic, typeName, fullTypeName, genericParameterCount, false, false, "", "", constructorParameters, requiredCount, null, false, _g198, false, false);
						constructor._g182(constructors);
						constructors.Add(constructor);

						if (ElvaLin_g206.TryGetValue(typeName, out System.Collections.Generic.List<_g4742> constructorList))
						{
							constructorList.Add(constructor);
						}
						else
						{
							ElvaLin_g206.Add(typeName, new System.Collections.Generic.List<_g4742>() { constructor });
						}
					}
					catch (System.Exception)
					{
					}
				}
			}
			catch (System.Exception)
			{
			}
		}

		// Fields are scanned for every kind of type except interfaces; enums are not excluded
		// here.
		if (!type.IsInterface)
		{
			var fieldDefinitions = _g483.ElvaLin_g561(type);
			foreach (var field in fieldDefinitions)
			{
				// Special-name fields are skipped, then the same visibility, name filter and @
				// prefix rules used for properties apply.
				if (!field.IsSpecialName)
				{
					if (field.IsPublic || field.IsFamily || field.IsFamilyOrAssembly)
					{
						if (_g198 || !ElvaLin_g186._g239(field.Name))
						{
							string fieldName;
							if (_g2643._g2672(field.Name) || _g2643._g2673(field.Name))
							{
								fieldName = "@" + field.Name;
							}
							else
							{
								fieldName = field.Name;
							}

							_g483._g547(field.FieldType, out string fieldTypeName, out string genericArguments, out string arraySuffix);
							bool isProtected = field.IsFamily;

							if (field.IsStatic)
							{
								typeInfo._g310(fieldName, arraySuffix, _g198 ? CodeOrigin.SystemAssemblyCode : CodeOrigin.CustomAssemblyCode);
							}

							var typeDefault = new _g787(_g483._g550(field.FieldType, type), -1);

							var member = new _g4742(_g408.Fields, fieldName, fieldTypeName, isProtected, field.IsStatic, typeName, fullTypeName, genericParameterCount, false, false, genericArguments, arraySuffix, null, 0, typeDefault, false, _g198, false, false);

							// _g220 sees protected fields too; only non-protected ones go on to
							// ElvaLin_g256, _g219 and fieldsByName.
							_g220(typeName, member);
							if (isProtected)
							{
								continue;
							}

							if (register)
							{
								ElvaLin_g256(fieldName, typeName, type.Namespace, arraySuffix.Length > 0);
							}

							_g219(member);

							// With _g198 set, fields of System.String stay out of fieldsByName
							// while still passing through _g219.
							if (!_g198 || "System.String" != fullTypeName)
							{
								if (fieldsByName.TryGetValue(fieldName, out System.Collections.Generic.List<_g4742> fields))
								{
									fields.Add(member);
								}
								else
								{
									fieldsByName.Add(fieldName, new System.Collections.Generic.List<_g4742>() { member });
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Tries each constructor stored under typeName and returns true at the first whose _g4749
	/// succeeds, false if none match or none exist; start is recomputed per candidate because text
	/// is passed by reference and a call may change it.
	/// </summary>
	public bool _g4617(ref string text, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, ref int lineIndex, System.Collections.Generic.Dictionary<string, int> counts, string typeName, string suffix, int position, ref bool changed, bool flag, Command1__Converter.ConversionState context)
	{
		if (ElvaLin_g206.TryGetValue(typeName, out System.Collections.Generic.List<_g4742> constructors))
		{
			foreach (var constructor in constructors)
			{
				int start = Copyright_LorriVik_g911._g924(text, typeName, position);

				if (constructor._g4749(ref text, start, suffix, position, output, lines, ref lineIndex, counts, ref changed, flag, _g198, context))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same first-match loop over the _g205 entries for methodName, passing _g198 to each member's
	/// _g4750.
	/// </summary>
	public bool _g4618(ref string text, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, ref int lineIndex, bool flag, string qualifier, System.Collections.Generic.Dictionary<string, int> counts, string methodName, int position, ref bool changed, bool secondFlag, Command1__Converter.ConversionState context)
	{
		if (_g205.TryGetValue(methodName, out System.Collections.Generic.List<_g4742> methods))
		{
			foreach (var method in methods)
			{
				if (method._g4750(ref text, position, qualifier, flag, output, lines, ref lineIndex, counts, ref changed, secondFlag, _g198, context))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Looks up memberName case-insensitively in functionsByName; text and position are passed by
	/// reference, so each candidate sees whatever earlier candidates left in them.
	/// </summary>
	public bool _g4619(ref string text, bool flag, string qualifier, System.Collections.Generic.List<string> lines, ref int lineIndex, string memberName, ref int position)
	{
		if (functionsByName.TryGetValue(memberName, out System.Collections.Generic.List<_g4742> functions))
		{
			foreach (var function in functions)
			{
				if (function._g4619(ref text, flag, _g198, qualifier, lines, ref lineIndex, memberName, ref position))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Property counterpart of _g4619, walking propertiesByName in scan order until one candidate
	/// succeeds.
	/// </summary>
	public bool _g4620(ref string text, bool flag, string qualifier, System.Collections.Generic.List<string> lines, ref int lineIndex, string memberName, ref int position)
	{
		if (propertiesByName.TryGetValue(memberName, out System.Collections.Generic.List<_g4742> properties))
		{
			foreach (var property in properties)
			{
				if (property._g4620(ref text, flag, _g198, qualifier, lines, ref lineIndex, memberName, ref position))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Field counterpart of _g4619, walking fieldsByName in scan order until one candidate
	/// succeeds.
	/// </summary>
	public bool ElvaLin_g4621(ref string text, bool flag, string qualifier, System.Collections.Generic.List<string> lines, ref int lineIndex, string memberName, ref int position)
	{
		if (fieldsByName.TryGetValue(memberName, out System.Collections.Generic.List<_g4742> fields))
		{
			foreach (var field in fields)
			{
				if (field.ElvaLin_g4621(ref text, flag, _g198, qualifier, lines, ref lineIndex, memberName, ref position))
				{
					return true;
				}
			}
		}
		return false;
	}
}
