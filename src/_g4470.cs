/*
 * Builds lookup tables of the public types and members of one loaded assembly, read through
 * Mono.Cecil, and uses them to rewrite source lines and to answer member queries. A type pass
 * registers each public type with the base class: enums, structs, classes, interfaces and
 * delegates. A member pass then walks the same types and records properties, methods and fields.
 * Each member goes into type-keyed maps and, unless protected, into name-keyed maps. The rewrite
 * methods look a name up and try its candidates in insertion order, and the first accepted
 * candidate ends the search. The query methods all go through FindMember, which filters candidates
 * by kind, by expression shape and by qualifier type.
 */
using Mono.Cecil;
using Mono.Collections.Generic;
using System;
using System.Collections.Generic;
using System.Text;
using VBToJavaConverter;

internal class _g4470 : _g223
{
	/// <summary>
	/// Public fields grouped by name, compared case-insensitively, and searched by _g4487. When
	/// _g197 is set, fields declared on System.String are left out.
	/// </summary>
	private Dictionary<string, List<_g4647>> fieldsByName = new Dictionary<string, List<_g4647>>(StringComparer.OrdinalIgnoreCase);

	/// <summary>
	/// Non-protected properties grouped by name, compared case-insensitively. Same-named properties
	/// from different types share one list, and _g4485 tries them in the order they were added.
	/// </summary>
	private Dictionary<string, List<_g4647>> propertiesByName = new Dictionary<string, List<_g4647>>(StringComparer.OrdinalIgnoreCase);

	/// <summary>
	/// Functions grouped by name: non-protected methods with a return value that either take
	/// parameters or are not excluded by _g972._g982. A type's list is appended only after its
	/// whole method loop has finished.
	/// </summary>
	private Dictionary<string, List<_g4647>> functionsByName = new Dictionary<string, List<_g4647>>(StringComparer.OrdinalIgnoreCase);

	/// <summary>
	/// Full names of types that declare an op_Equality special method. Each name is added at most
	/// once.
	/// </summary>
	public List<string> _g4473
	{
		get;
		private set;
	} = new List<string>();


	/// <summary>
	/// Call descriptors grouped by name, compared case-insensitively. Only non-protected methods
	/// with at least one parameter reach this map, because parameterless methods leave the loop
	/// earlier.
	/// </summary>
	private Dictionary<string, List<_g4497>> methodCallsByName = new Dictionary<string, List<_g4497>>(StringComparer.OrdinalIgnoreCase);

	/// <summary>
	/// Delegate descriptions keyed by the short type name passed to AddDelegate. The default
	/// comparer makes lookups case-sensitive, unlike the three name maps above.
	/// </summary>
	private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<_g4579>> delegatesByName = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<_g4579>>();

	/// <summary>
	/// Full names of every delegate added, so that _g4490 can answer with a single set lookup.
	/// </summary>
	private readonly System.Collections.Generic.HashSet<string> delegateFullNames = new System.Collections.Generic.HashSet<string>();

	/// <summary>
	/// The only source FindMember searches: non-protected properties, fields, and methods whose
	/// return type is not an array and whose name is not ToString.
	/// </summary>
	private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<_g4647>> membersByName = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<_g4647>>();

	/// <summary>
	/// Fields of each type name, keyed by field name. Protected fields are included, and the first
	/// field stored under a name wins.
	/// </summary>
	private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, _g4647>> fieldsByType = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, _g4647>>();

	/// <summary>
	/// Non-abstract properties of each type name, keyed by property name; the first one stored
	/// wins. Protected properties are included.
	/// </summary>
	private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, _g4647>> propertiesByType = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, _g4647>>();

	/// <summary>
	/// Non-abstract methods of each type name, with every overload kept in order.
	/// </summary>
	private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<_g4647>> methodsByType = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<_g4647>>();

	/// <summary>
	/// Both constructors only forward their arguments to the base class.
	/// </summary>
	public _g4470(string assemblyPath)
		: base(assemblyPath)
	{
	}

	public _g4470(string assemblyPath, bool loadOption, out bool result)
		: base(assemblyPath, loadOption, out result)
	{
	}

	/// <summary>
	/// Type pass. It enumerates the module types from DotNetReflection._g474 and skips non-public
	/// types, names rejected by _g184._g222 (the check applies only when _g197 is off) and types
	/// with an empty full name. It then registers each remaining type. A failure on one type is
	/// caught and reported, and the loop goes on to the next type.
	/// </summary>
	public void Copyright_LorriVik_g4481()
	{
		try
		{
			if (Copyright_LorriVik_g196 == null)
			{
				return;
			}
			foreach (TypeDefinition type in DotNetReflection._g474(Copyright_LorriVik_g196))
			{
				// Checked before each type. Returning here also skips the final _g194 update
				// below.
				if (App._g79)
				{
					return;
				}
				if (type.IsNotPublic)
				{
					continue;
				}
				try
				{
					if (!_g197 && _g184._g222(type.Name))
					{
						continue;
					}
					DotNetReflection._g460(type, out var typeName, out var fullTypeName);
					// An empty full name from _g460 means the type cannot be named, so it is
					// skipped.
					if (fullTypeName.Length == 0)
					{
						continue;
					}
					// The count is the number of declared generic parameters. For example, a
					// definition with parameters T and U gives 2, while a generic instance or a
					// non-generic type gives 0.
					int genericParameterCount;
					if (type.IsGenericInstance)
					{
						genericParameterCount = 0;
					}
					else if (type.HasGenericParameters)
					{
						genericParameterCount = type.GenericParameters.Count;
					}
					else
					{
						genericParameterCount = 0;
					}
					// For enums the last argument is null instead of the value DotNetReflection
					// returns for other types.
					_g208(type, fullTypeName, typeName, genericParameterCount, type.BaseType, type.IsEnum ? null : DotNetReflection.Copyright_LorriVik_g471(type));
					RegisterType(type, typeName, fullTypeName, genericParameterCount);
					string namespaceName;
					string shortName;
					// Splits the full name into namespace and short name using the namespace of
					// the type that _g473 returns. For example, namespace "A.B" and full name
					// "A.B.Outer.Inner" give short name "Outer.Inner", which relies on the full
					// name starting with that namespace plus a dot. When there is no such type, or
					// its namespace is empty, the whole full name is used with an empty namespace.
					TypeDefinition outerType = DotNetReflection._g473(type);
					if (outerType != null)
					{
						if (outerType.Namespace != null && outerType.Namespace.Length > 0)
						{
							namespaceName = outerType.Namespace;
							shortName = fullTypeName.Substring(namespaceName.Length + 1);
						}
						else
						{
							namespaceName = "";
							shortName = fullTypeName;
						}
					}
					else
					{
						namespaceName = "";
						shortName = fullTypeName;
					}
					// Records the pair together with _g198, the same value named in the error
					// messages.
					_g4347._g4362(namespaceName, shortName, _g198);
				}
				catch (Exception ex2)
				{
					string text = "Could not extract types for " + _g198 + " / Type Failed: " + type.FullName + " / Exception: " + ex2.Message;
					// Reports are suppressed when _g197 is set or when the Options flag is on; the
					// same rule applies to every report in this class.
					if (!_g197 && !Options._g997.Copyright_LorriVik_g1001)
					{
						Copyright_LorriVik_g3301.Copyright_LorriVik_g3326(text);
					}
				}
			}
		}
		catch (Exception ex3)
		{
			string text2 = "Could not extract types for " + _g198 + ".  Exception: " + ex3.Message;
			if (!_g197 && !Options._g997.Copyright_LorriVik_g1001)
			{
				Copyright_LorriVik_g3301.Copyright_LorriVik_g3326(text2);
			}
		}
		// Reached only when the loop finishes or an exception is caught. The early returns for a
		// null source or for cancellation leave _g194 unchanged.
		if (_g197)
		{
			_g194 = true;
		}
	}

	/// <summary>
	/// Member pass. It uses the same type filters as the type pass, and then skips any type for
	/// which _g210 returns no type info. The members of each type are extracted under its own name,
	/// and also under an alias when _g452 supplies one. For interfaces, members of each implemented
	/// interface are added under the implementing interface's name as well.
	/// </summary>
	public void _g4482()
	{
		try
		{
			if (Copyright_LorriVik_g196 == null)
			{
				return;
			}
			foreach (TypeDefinition type in DotNetReflection._g474(Copyright_LorriVik_g196))
			{
				if (App._g79)
				{
					return;
				}
				if (type.IsNotPublic)
				{
					continue;
				}
				try
				{
					if (!_g197 && _g184._g222(type.Name))
					{
						continue;
					}
					DotNetReflection._g460(type, out var typeName, out var fullTypeName);
					if (fullTypeName.Length == 0)
					{
						continue;
					}
					// The declared generic parameters are kept so that member and return types can
					// be resolved against them later. Generic instances and non-generic types pass
					// null.
					Collection<GenericParameter> genericParameters;
					int genericParameterCount;
					if (type.IsGenericInstance)
					{
						genericParameters = null;
						genericParameterCount = 0;
					}
					else if (type.HasGenericParameters)
					{
						genericParameters = type.GenericParameters;
						genericParameterCount = genericParameters.Count;
					}
					else
					{
						genericParameters = null;
						genericParameterCount = 0;
					}

					_g268 typeInfo = _g210(fullTypeName, genericParameterCount);
					if (typeInfo == null)
					{
						continue;
					}
					// When _g199 is set and an alias exists, the alias is registered with no base
					// type. Its members are extracted under the alias before they are extracted
					// again under the real name.
					if (_g199 && DotNetReflection._g452(type, typeName, fullTypeName, out var aliasName, out var aliasFullName))
					{
						if (type.HasGenericParameters)
						{
							_g208(type, aliasFullName, aliasName, type.GenericParameters.Count, null, null);
						}
						else
						{
							_g208(type, aliasFullName, aliasName, 0, null, null);
						}
						ExtractMembers(type, typeInfo, aliasName, aliasFullName, genericParameters, genericParameterCount, false);
					}
					ExtractMembers(type, typeInfo, typeName, fullTypeName, genericParameters, genericParameterCount, false);
					// Only interfaces go on to the inherited-interface step.
					if (!type.IsInterface)
					{
						continue;
					}
					foreach (InterfaceImplementation implementation in DotNetReflection._g470(type))
					{
						try
						{
							// Cecil's Resolve can return null or throw when the defining assembly
							// is not available. Either way that interface is skipped without a
							// report.
							TypeDefinition interfaceType = implementation.InterfaceType.Resolve();
							if (interfaceType != null)
							{
								// The final true stops ExtractMembers from registering globals for
								// these inherited members.
								ExtractMembers(interfaceType, typeInfo, typeName, fullTypeName, genericParameters, genericParameterCount, true);
							}
						}
						catch
						{
						}
					}
				}
				catch (Exception ex2)
				{
					string text = "Could not extract members for " + _g198 + " / Type Failed: " + type.FullName + " / Exception: " + ex2.Message;
					if (!_g197 && !Options._g997.Copyright_LorriVik_g1001)
					{
						Copyright_LorriVik_g3301.Copyright_LorriVik_g3326(text);
					}
				}
			}
		}
		catch (Exception ex3)
		{
			string text2 = "Could not extract members for " + _g198 + ".  Exception: " + ex3.Message;
			if (!_g197 && !Options._g997.Copyright_LorriVik_g1001)
			{
				Copyright_LorriVik_g3301.Copyright_LorriVik_g3326(text2);
			}
		}
	}

	/// <summary>
	/// Registers one type by category. Enums go to _g219. Non-primitive value types go to _g217 and
	/// _g214. Classes and interfaces go to _g214, except System.String when _g197 is set. Any type
	/// that passes the DotNetReflection delegate check is then also described as a delegate built
	/// from its Invoke method.
	/// </summary>
	private void RegisterType(TypeDefinition type, string typeName, string fullTypeName, int genericParameterCount)
	{
		if (type.IsEnum)
		{
			_g219(fullTypeName, typeName);
		}
		else if (type.IsValueType)
		{
			if (!type.IsPrimitive)
			{
				_g217(fullTypeName, typeName);
				_g214(type, typeName, fullTypeName);
			}
		}
		else if ((type.IsInterface || type.IsClass) && (!_g197 || !(fullTypeName == "System.String")))
		{
			if (type.IsClass)
			{
				Collection<TypeDefinition> nestedTypes = type.NestedTypes;
				if (nestedTypes != null)
				{
					// Every branch looks the type up by its generic parameter count. A non-generic
					// definition uses 0, which is the count callers pass for it anyway.
					_g268 typeInfo = ((!type.IsGenericInstance) ? (type.HasGenericParameters ? _g210(fullTypeName, genericParameterCount) : _g210(fullTypeName, 0)) : _g210(fullTypeName, genericParameterCount));
					if (typeInfo != null)
					{
						foreach (TypeDefinition nestedType in nestedTypes)
						{
							// Nested types are listed unless they are not public at top level or
							// are nested private, so nested protected or internal types are
							// included.
							if (!nestedType.IsNotPublic && !nestedType.IsNestedPrivate)
							{
								typeInfo._g278(nestedType.Name);
							}
						}
					}
				}
			}
			_g214(type, typeName, fullTypeName);
		}
		if (!DotNetReflection.Copyright_LorriVik_g451(type, typeName))
		{
			return;
		}
		// Uses the first method named Invoke. A delegate-like type without one is not registered
		// as a delegate.
		MethodDefinition invokeMethod = null;
		foreach (MethodDefinition method in type.Methods)
		{
			if (method.Name == "Invoke")
			{
				invokeMethod = method;
				break;
			}
		}
		if (invokeMethod == null)
		{
			return;
		}
		List<_g4663> parameterInfos = new List<_g4663>();
		Collection<ParameterDefinition> parameters = invokeMethod.Parameters;
		// The return is detected by the Cecil type name "Void". The signature uses the return
		// type's short name, for example "Boolean" for bool.
		bool hasReturnValue = invokeMethod.ReturnType.Name != "Void";
		int parameterCount = ((parameters != null) ? parameters.Count : 0);
		int requiredParameterCount = 0;
		// All three strings are built in one pass over the parameters. For Invoke(int a, string b)
		// returning bool, with converted type names X and Y, the parameter list is "(X a, Y b)",
		// the signature is "Boolean invoke(X a, Y b)" and the argument list is "(a, b)".
		string parameterList = "(";
		string signature = ((hasReturnValue ? invokeMethod.ReturnType.Name : "void") + " invoke(");
		string argumentList = "(";
		if (parameters != null)
		{
			bool needsSeparator = false;
			foreach (ParameterDefinition parameter in parameters)
			{
				if (!parameter.IsOptional)
				{
					// Only parameters that are not optional count as required, so a delegate whose
					// parameters are all optional has a required count of 0.
					requiredParameterCount++;
				}
				// _g454 splits the parameter type into its base name, generic-argument text and
				// array-size text. Only the base name is converted; the other two parts are
				// appended to it unchanged.
				DotNetReflection._g454(parameter.ParameterType, out var typeNameOfParameter, out var genericArguments, out var arraySizes);
				string convertedTypeName = VBToJavaConverter._g4935._g4938(typeNameOfParameter);
				string declaration = convertedTypeName + genericArguments + arraySizes + " " + parameter.Name;
				if (needsSeparator)
				{
					parameterList = parameterList + ", ";
					signature += ", ";
					argumentList = argumentList + ", ";
				}
				else
				{
					needsSeparator = true;
				}
				parameterList += declaration;
				signature += declaration;
				argumentList += parameter.Name;
				parameterInfos.Add(new _g4663(parameter.Name, false, false, "", convertedTypeName, arraySizes, genericArguments, new _g598(), false));
			}
		}
		parameterList += ")";
		signature += ")";
		argumentList += ")";
		// For two generic parameters T and U this builds "<T, U>". The separator check relies on
		// the text still being exactly "<" before the first name is added. With no parameters the
		// text stays empty.
		string genericList = "";
		if (genericParameterCount > 0)
		{
			genericList += "<";
			foreach (GenericParameter genericParameter in type.GenericParameters)
			{
				if (genericList != "<")
				{
					genericList += ", ";
				}
				genericList += genericParameter.Name;
			}
			genericList += ">";
		}
		AddDelegate(typeName, new _g4579(fullTypeName, genericParameterCount, hasReturnValue, genericList, parameterList, argumentList, signature, parameterCount, requiredParameterCount, parameterInfos));
	}

	/// <summary>
	/// Extracts properties, then methods, then fields of one type under the given name. Enums skip
	/// properties and methods but still have their fields extracted. Interfaces skip fields. Each
	/// member goes into the type-keyed maps. Non-protected members also go into the name-keyed maps
	/// and, when registerGlobals is set, into the global registry of the base class.
	/// </summary>
	private void ExtractMembers(TypeDefinition type, _g268 typeInfo, string typeName, string fullTypeName, Collection<GenericParameter> typeGenericParameters, int genericParameterCount, bool isInheritedInterface)
	{
		bool registerGlobals;
		// Members inherited from another interface never register globals. Otherwise _g233
		// decides, and may perform its own registration for the type.
		if (isInheritedInterface)
		{
			registerGlobals = false;
		}
		else
		{
			_g233(type, typeName, _g197, out registerGlobals);
		}
		if (!type.IsEnum)
		{
			List<string> indexerNames = DotNetReflection._g472(type);
			foreach (PropertyDefinition property in DotNetReflection.Copyright_LorriVik_g466(type))
			{
				// Parameterized properties whose names appear in the indexer list from _g472 are
				// skipped. A parameterless property with the same name is kept.
				if (indexerNames.Contains(property.Name) && property.HasParameters)
				{
					continue;
				}
				if (!_g197 && _g184._g222(property.Name))
				{
					continue;
				}
				// The accessor returned by _g457 decides everything here: whether the property is
				// kept (public, family or family-or-assembly), whether it is static and whether it
				// is protected.
				MethodDefinition accessor = DotNetReflection._g457(property, out var hasGetter, out var hasSetter);
				if (accessor == null || (!accessor.IsPublic && !accessor.IsFamily && !accessor.IsFamilyOrAssembly))
				{
					continue;
				}
				// Names accepted by _g2470._g2499 or _g2500 are stored with an "@" prefix, so "X"
				// becomes "@X". Methods and fields follow the same rule.
				string propertyName = ((!_g2470._g2499(property.Name) && !_g2470._g2500(property.Name)) ? property.Name : ("@" + property.Name));
				bool isStatic = accessor.IsStatic;
				bool isProtected = accessor.IsFamily;
				DotNetReflection._g454(property.PropertyType, out var propertyTypeName, out var genericArguments, out var arraySizes);
				if (isStatic)
				{
					// Static properties are also recorded on the type info together with their
					// array-size text.
					typeInfo._g280(propertyName, arraySizes, _g197 ? _g328.Java : _g328.CSharp);
				}
				try
				{
					_g598 propertyTypeInfo = new _g598(DotNetReflection._g458(property.PropertyType, type), -1);
					_g4647 propertyMember = new _g4647(_g329.Properties, propertyName, propertyTypeName, isProtected, isStatic, fullTypeName, genericParameterCount, hasGetter, hasSetter, genericArguments, arraySizes, null, 0, propertyTypeInfo, false, _g197, accessor.IsAbstract);
					// Stored per type before the protected check, so protected properties appear
					// in propertiesByType but not in the name maps.
					AddPropertyForType(typeName, propertyMember, accessor.IsAbstract);
					if (isProtected)
					{
						continue;
					}
					if (registerGlobals)
					{
						Copyright_LorriVik_g231(propertyName, typeName, 0, 0, type.Namespace, false, true, arraySizes.Length > 0);
					}
					AddMember(propertyMember);
					if (propertiesByName.TryGetValue(propertyName, out var sameNamedProperties))
					{
						sameNamedProperties.Add(propertyMember);
					}
					else
					{
						propertiesByName.Add(propertyName, new List<_g4647> { propertyMember });
					}
				}
				catch
				{
				}
			}
		}
		if (!type.IsEnum)
		{
			// These collections are scoped to one type. They are created lazily and published to
			// shared state after the method loop ends.
			List<_g4647> functions = null;
			Dictionary<string, Copyright_LorriVik_g3516> parameterlessMethods = null;
			HashSet<string> requiredParameterMethods = null;
			Dictionary<string, _g2784> staticMethods = null;
			HashSet<string> instanceMethods = null;
			List<MethodDefinition> methods = DotNetReflection._g467(type);
			List<_g4497> methodCalls = new System.Collections.Generic.List<_g4497>();
			List<_g4647> functionsWithParameters = new System.Collections.Generic.List<_g4647>();
			for (int i = 0; i < methods.Count; i++)
			{
				if (!methods[i].IsPublic && !methods[i].IsFamily && !methods[i].IsFamilyOrAssembly)
				{
					continue;
				}
				if (methods[i].IsConstructor)
				{
					continue;
				}
				// Special-name methods such as accessors and operators are never extracted; an
				// op_Equality only records the declaring type.
				if (methods[i].IsSpecialName)
				{
					if (methods[i].Name == "op_Equality" && !_g4473.Contains(fullTypeName))
					{
						_g4473.Add(fullTypeName);
					}
					continue;
				}
				// Names excluded by _g972._g983 are skipped. When _g197 is set,
				// System.Convert.ToString is kept anyway.
				if (_g972._g983(methods[i].Name) && (!_g197 || !(fullTypeName == "System.Convert") || !(methods[i].Name == "ToString")))
				{
					continue;
				}
				if (!_g197 && _g184._g222(methods[i].Name))
				{
					continue;
				}
				string methodName = ((!_g2470._g2499(methods[i].Name) && !_g2470._g2500(methods[i].Name)) ? methods[i].Name : ("@" + methods[i].Name));
				if (_g197 && fullTypeName == "System.Math" && _g3120._g3228(methodName))
				{
					continue;
				}
				bool isProtectedMethod = methods[i].IsFamily;
				bool hasReturnValue = methods[i].ReturnType.Name != "Void";
				string returnTypeName;
				string returnGenericArguments;
				string returnArraySizes;
				if (hasReturnValue)
				{
					DotNetReflection._g454(methods[i].ReturnType, out returnTypeName, out returnGenericArguments, out returnArraySizes);
				}
				else
				{
					returnTypeName = "";
					returnGenericArguments = "";
					returnArraySizes = "";
				}
				Collection<ParameterDefinition> parameters = methods[i].Parameters;
				Collection<GenericParameter> methodGenericParameters = methods[i].GenericParameters;
				bool isStaticMethod = methods[i].IsStatic;
				_g598 returnTypeInfo;
				if (hasReturnValue)
				{
					// Return type info is resolved against both the type's and the method's
					// generic parameters. Void methods get null.
					returnTypeInfo = _g4450.Copyright_LorriVik_g4451.Copyright_LorriVik_g171(typeGenericParameters, methodGenericParameters, returnTypeName, returnGenericArguments, returnArraySizes);
				}
				else
				{
					returnTypeInfo = null;
				}
				int requiredParameterCount;
				bool hasParamArray;
				// Builds the parameter descriptions and also returns the required-parameter count
				// and whether the last parameter is a parameter array.
				List<_g4663> parameterInfos = _g3554._g3558(parameters, typeGenericParameters, methodGenericParameters, out requiredParameterCount, out hasParamArray);
				_g4647 methodMember = new _g4647(_g329.Methods, methodName, returnTypeName, isProtectedMethod, isStaticMethod, fullTypeName, genericParameterCount, false, false, returnGenericArguments, returnArraySizes, parameterInfos, requiredParameterCount, returnTypeInfo, hasReturnValue, _g197, methods[i].IsAbstract);
				// Overloads are distinguished only by name and parameter count; for example,
				// Parse(string) gives the key "Parse1".
				string overloadKey = methodName + parameters.Count;
				if (isStaticMethod)
				{
					if (staticMethods == null)
					{
						staticMethods = new Dictionary<string, _g2784>();
					}
					// A static entry is kept only if no instance method shares its key, whichever
					// comes first. If static Parse(string) is followed by instance Parse(int),
					// both use "Parse1" and the static entry is removed below.
					if (!staticMethods.ContainsKey(overloadKey) && (instanceMethods == null || !instanceMethods.Contains(overloadKey)))
					{
						staticMethods.Add(overloadKey, new _g2784(methodName, false, false, hasReturnValue, parameters.Count, requiredParameterCount, false, returnArraySizes.Length > 0, _g197 ? _g328.Java : _g328.CSharp));
					}
				}
				else
				{
					if (instanceMethods == null)
					{
						instanceMethods = new HashSet<string>();
					}
					if (!instanceMethods.Contains(overloadKey))
					{
						instanceMethods.Add(overloadKey);
					}
					if (staticMethods != null && staticMethods.ContainsKey(overloadKey))
					{
						staticMethods.Remove(overloadKey);
					}
				}
				// Non-abstract methods are stored per type even when protected.
				AddMethodForType(typeName, methodMember, methods[i].IsAbstract);
				if (isProtectedMethod)
				{
					// Protected methods stop here. They get no global registration, no name-map
					// entries, no parameterless entry and no call descriptor.
					continue;
				}
				if (registerGlobals)
				{
					Copyright_LorriVik_g231(methodName, typeName, parameters.Count, requiredParameterCount, type.Namespace, hasReturnValue, false, returnArraySizes.Length > 0);
				}
				bool returnsNonArray = false;
				if (hasReturnValue)
				{
					if (!methods[i].ReturnType.IsArray)
					{
						returnsNonArray = true;
						// Array-returning methods and ToString stay out of membersByName, so
						// FindMember never sees them.
						if (methodName != "ToString")
						{
							AddMember(methodMember);
						}
					}
					// Parameterless functions whose names _g972._g982 accepts are left out of the
					// functions list. Those that take parameters are also queued for the
					// post-processing below.
					if (parameters.Count != 0 || !_g972._g982(methodName))
					{
						if (functions == null)
						{
							functions = new List<_g4647>();
						}
						functions.Add(methodMember);
						if (parameterInfos != null && parameterInfos.Count > 0)
						{
							functionsWithParameters.Add(methodMember);
						}
					}
				}
				if (parameters.Count == 0)
				{
					// Parameterless methods are skipped when _g4245 excludes the name: the _g4267
					// check applies to methods with a return value, and the other _g4245 check
					// applies to void ones.
					if ((!hasReturnValue || !_g4245._g4267(methodName)) && (hasReturnValue || !_g4245.Copyright_LorriVik_g4266(methodName)))
					{
						if (parameterlessMethods == null)
						{
							parameterlessMethods = new System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g3516>();
						}
						if (!parameterlessMethods.ContainsKey(methodName))
						{
							Copyright_LorriVik_g3516 parameterlessEntry = new Copyright_LorriVik_g3516(methodName, hasReturnValue, fullTypeName, type.HasGenericParameters ? type.GenericParameters.Count : 0, isStaticMethod, returnsNonArray);
							parameterlessMethods.Add(methodName, parameterlessEntry);
							if (requiredParameterMethods != null && requiredParameterMethods.Contains(methodName))
							{
								parameterlessEntry._g3520();
							}
						}
					}
					continue;
				}
				// A method whose first parameter is optional can be called with no arguments, so
				// it gets the same parameterless entry. It still goes on to produce a call
				// descriptor.
				if (parameters[0].IsOptional)
				{
					if ((!hasReturnValue || !_g4245._g4267(methodName)) && (hasReturnValue || !_g4245.Copyright_LorriVik_g4266(methodName)))
					{
						if (parameterlessMethods == null)
						{
							parameterlessMethods = new System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g3516>();
						}
						if (!parameterlessMethods.ContainsKey(methodName))
						{
							Copyright_LorriVik_g3516 optionalEntry = new Copyright_LorriVik_g3516(methodName, hasReturnValue, fullTypeName, type.HasGenericParameters ? type.GenericParameters.Count : 0, isStaticMethod, returnsNonArray);
							parameterlessMethods.Add(methodName, optionalEntry);
							if (requiredParameterMethods != null && requiredParameterMethods.Contains(methodName))
							{
								optionalEntry._g3520();
							}
						}
					}
				}
				else
				{
					if (requiredParameterMethods == null)
					{
						requiredParameterMethods = new HashSet<string>();
					}
					requiredParameterMethods.Add(methodName);
					// This overload needs an argument, so an existing parameterless entry for the
					// name is marked, and any later one is marked when it is created.
					if (parameterlessMethods != null && parameterlessMethods.TryGetValue(methodName, out var existingEntry))
					{
						existingEntry._g3520();
					}
				}
				try
				{
					// When _g197 is set, System.Convert methods for which _g750._g754 holds with
					// "To" produce no call descriptor.
					if (_g197 && fullTypeName == "System.Convert" && _g750._g754(methodName, "To"))
					{
						continue;
					}
					_g4497 methodCall = new _g4497(methodName, typeName, fullTypeName, type.HasGenericParameters ? type.GenericParameters.Count : 0, hasReturnValue, isStaticMethod, methods[i].ReturnType.IsArray, parameters.Count, requiredParameterCount, parameterInfos, hasParamArray);
					methodCalls.Add(methodCall);
					if (methodCallsByName.TryGetValue(methodName, out var sameNamedCalls))
					{
						sameNamedCalls.Add(methodCall);
					}
					else
					{
						methodCallsByName.Add(methodName, new List<_g4497> { methodCall });
					}
				}
				catch
				{
				}
			}
			// This post-processing runs only on this type's new descriptors and parameterized
			// functions, after all of them have been collected.
			_g4450.Copyright_LorriVik_g4451._g4457(methodCalls);
			_g4450.Copyright_LorriVik_g4451._g4457(functionsWithParameters);
			if (staticMethods != null)
			{
				foreach (string staticKey in staticMethods.Keys)
				{
					// Only static keys that were never shadowed by an instance overload reach the
					// type info.
					typeInfo._g279(staticMethods[staticKey]);
				}
			}
			if (parameterlessMethods != null)
			{
				foreach (string key in parameterlessMethods.Keys)
				{
					// _g230 is shared across types, so one name can gather parameterless entries
					// from several types.
					if (_g230.TryGetValue(key, out var entries))
					{
						entries.Add(parameterlessMethods[key]);
					}
					else
					{
						_g230.Add(key, new List<Copyright_LorriVik_g3516> { parameterlessMethods[key] });
					}
				}
			}
			if (functions != null)
			{
				foreach (_g4647 function in functions)
				{
					if (functionsByName.TryGetValue(function._g4648, out var sameNamedFunctions))
					{
						sameNamedFunctions.Add(function);
					}
					else
					{
						functionsByName.Add(function._g4648, new List<_g4647> { function });
					}
				}
			}
		}
		// Interfaces have no fields, so extraction ends here for them.
		if (type.IsInterface)
		{
			return;
		}
		foreach (FieldDefinition field in DotNetReflection._g468(type))
		{
			// Skips special-name fields, fields that are neither public, family nor
			// family-or-assembly, and, when _g197 is off, names rejected by _g184._g222.
			if (field.IsSpecialName || (!field.IsPublic && !field.IsFamily && !field.IsFamilyOrAssembly) || (!_g197 && _g184._g222(field.Name)))
			{
				continue;
			}
			string fieldName = ((!_g2470._g2499(field.Name) && !_g2470._g2500(field.Name)) ? field.Name : ("@" + field.Name));
			DotNetReflection._g454(field.FieldType, out var fieldTypeName, out var fieldGenericArguments, out var fieldArraySizes);
			bool isProtectedField = field.IsFamily;
			if (field.IsStatic)
			{
				typeInfo.Copyright_LorriVik_g281(fieldName, fieldArraySizes, _g197 ? _g328.Java : _g328.CSharp);
			}
			_g598 fieldTypeInfo = new _g598(DotNetReflection._g458(field.FieldType, type), -1);
			_g4647 fieldMember = new _g4647(_g329.Fields, fieldName, fieldTypeName, isProtectedField, field.IsStatic, fullTypeName, genericParameterCount, false, false, fieldGenericArguments, fieldArraySizes, null, 0, fieldTypeInfo, false, _g197, false);
			// The first field with a given name is kept per type, including protected fields.
			AddFieldForType(typeName, fieldMember);
			if (!isProtectedField)
			{
				if (registerGlobals)
				{
					_g232(fieldName, typeName, type.Namespace, fieldArraySizes.Length > 0);
				}
				AddMember(fieldMember);
				// When _g197 is set, System.String fields still enter membersByName but stay out
				// of fieldsByName.
				if (!_g197 || !(fullTypeName == "System.String"))
				{
					if (fieldsByName.TryGetValue(fieldName, out var sameNamedFields))
					{
						sameNamedFields.Add(fieldMember);
					}
					else
					{
						fieldsByName.Add(fieldName, new List<_g4647> { fieldMember });
					}
				}
			}
		}
	}

	/// <summary>
	/// Tries each call descriptor recorded for the method name in insertion order. The first whose
	/// _g4499 accepts the call rewrites the line and ends the search with true. It returns false
	/// when the name is unknown or when no descriptor accepts the call.
	/// </summary>
	public bool _g4467(ref string line, System.Text.StringBuilder builder, List<string> lines, ref int lineIndex, bool option, string context, Dictionary<string, int> counters, string methodName, int position, ref bool changed, bool flag, VBToJavaConverter._g4667._g4668 settings)
	{
		if (methodCallsByName.TryGetValue(methodName, out var candidates))
		{
			foreach (_g4497 methodCall in candidates)
			{
				if (methodCall._g4499(ref line, position, context, option, builder, lines, ref lineIndex, counters, ref changed, flag, _g197, settings))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Rewrites a property use at the given position. It always returns true once the matcher
	/// accepts a candidate, even if nothing on the line changes. The position is moved by the
	/// distance the match start shifted; for example, a start moved from 10 to 14 adds 4. When the
	/// conversion info reports the use as handled, the method returns without adjusting the
	/// position.
	/// </summary>
	public bool _g4485(ref string line, bool option, string context, StringBuilder builder, List<string> lines, ref int lineIndex, string propertyName, ref int position)
	{
		if (propertiesByName.TryGetValue(propertyName, out var candidates))
		{
			foreach (_g4647 member in candidates)
			{
				if (Copyright_LorriVik_g2506.Copyright_LorriVik_g2511(line, member._g4648, position, _g330.Global, member._g4649, member._g722, member.Copyright_LorriVik_g4651, null, out var qualifiedName, out var arguments, context, out var start, out var end, member._g734, member._g4662._g4890, option, _g197 ? _g328.Java : _g328.CSharp, null, false, false))
				{
					int originalStart = start;
					// When _g197 is set and the _g1139 option is off, the conversion info alone
					// rewrites the use, and the setter logic below is skipped.
					if (_g197 && !Options._g1139._g1150)
					{
						member._g4662.Copyright_LorriVik_g4901(ref line, qualifiedName, false, ref start, ref end, "", member._g4649, lines, lineIndex, builder, false, out _, out var handled);
						if (handled)
						{
							return true;
						}
						position += start - originalStart;
						return true;
					}
					bool isSetterCall = false;
					// Members named "Item", as judged by the _g3663 comparison, skip the getter
					// and setter rewriting and go straight to the conversion info.
					if (!_g3663.Copyright_LorriVik_g3686(member._g4648, "Item"))
					{
						if (Options._g1139._g1150)
						{
							if (!member._g4662._g3113 || _g2363._g2433(line, member._g4648, position))
							{
								// Getter and setter names are built only for the accessors the
								// property has. An empty name tells _g2640 that the accessor is
								// missing.
								string getterName = (member._g4654 ? _g2303._g2322(member._g4648) : "");
								string setterName = (member._g4655 ? _g2303._g2325(member._g4648) : "");
								Copyright_LorriVik_g2631._g2640(ref line, member._g4648, setterName, getterName, position);
							}
						}
						// A setter call counts only if the property has a setter and the _g2303
						// setter name for it occurs at the position.
						isSetterCall = member._g4655 && _g3663._g3687(line, position, _g2303._g2325(member._g4648), false, true, true);
						if (isSetterCall)
						{
							Copyright_LorriVik_g1006.Copyright_LorriVik_g1121(ref line, member._g4662._g4885, position, ref end);
						}
					}
					if (isSetterCall)
					{
						string setter = _g2303._g2325(member._g4648);
						if (member._g4662._g4882)
						{
							// Finds the first setter call "name(" in the line and the expression
							// before it. If the matching close parenthesis is found, the span from
							// the start of that expression to just after the parenthesis is
							// rewritten; otherwise the line is left as it is.
							int callIndex = _g3663._g3709(line, setter + "(", 0, false, true);
							if (callIndex > -1 && _g2289._g2297(line, callIndex))
							{
								string target = _g2882.Copyright_LorriVik_g2951(line, callIndex - 1, _g2880.None);
								int openParen = line.IndexOf('(', callIndex);
								int closeParen = _g295._g303(line, openParen);
								if (closeParen > -1)
								{
									int afterCall = closeParen + 1;
									int targetStart = _g750.Copyright_LorriVik_g761(line, target, callIndex);
									Copyright_LorriVik_g1006.Copyright_LorriVik_g1036(ref line, setter, true, ref targetStart, ref afterCall);
								}
							}
						}
						else if (member._g4662._g4883)
						{
							int callIndex = _g3663._g3709(line, setter + "(", 0, false, true);
							if (callIndex > -1 && _g2289._g2297(line, callIndex))
							{
								string target = _g2882.Copyright_LorriVik_g2951(line, callIndex - 1, _g2880.None);
								int openParen = line.IndexOf('(', callIndex);
								int closeParen = _g295._g303(line, openParen);
								if (closeParen > -1)
								{
									int afterCall = closeParen + 1;
									int targetStart = _g750.Copyright_LorriVik_g761(line, target, callIndex);
									Copyright_LorriVik_g1006._g1037(ref line, setter, true, ref targetStart, ref afterCall);
								}
							}
						}
						else if (member._g4662._g3113)
						{
							_g2363._g2434(ref line, setter, member._g4662._g3117);
						}
					}
					else
					{
						member._g4662.Copyright_LorriVik_g4901(ref line, qualifiedName, true, ref start, ref end, "", member._g4649, lines, lineIndex, builder, false, out _, out var handledCall);
						if (handledCall)
						{
							return true;
						}
					}
					position += start - originalStart;
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Rewrites a function call at the given position using the first candidate the matcher
	/// accepts, then returns true. If the matcher yields no argument text but the function has
	/// parameters, the arguments are read again from the line between the position and the match
	/// end.
	/// </summary>
	public bool Copyright_LorriVik_g4486(ref string line, bool option, string context, StringBuilder builder, List<string> lines, ref int lineIndex, string functionName, ref int position)
	{
		if (functionsByName.TryGetValue(functionName, out var candidates))
		{
			foreach (_g4647 member in candidates)
			{
				if (Copyright_LorriVik_g2506.Copyright_LorriVik_g2511(line, member._g4648, position, _g330.Global, member._g4649, member._g722, member.Copyright_LorriVik_g4651, null, out var qualifiedName, out var arguments, context, out var start, out var end, member._g734, member._g4662._g4890, option, _g197 ? _g328.Java : _g328.CSharp, member.Copyright_LorriVik_g731, member._g732, false))
				{
					if (arguments.Length == 0 && member._g490 > 0)
					{
						arguments = _g2260._g2263(line, position, end, member.Copyright_LorriVik_g731);
					}
					int originalStart = start;
					member._g4662.Copyright_LorriVik_g4901(ref line, qualifiedName, true, ref start, ref end, arguments, member._g4649, lines, lineIndex, builder, false, out _, out _);
					position += start - originalStart;
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Rewrites a field use with the first candidate the field matcher accepts. The position is
	/// adjusted by the shift of the match start, as for properties.
	/// </summary>
	public bool _g4487(ref string line, bool option, string context, StringBuilder builder, List<string> lines, ref int lineIndex, string fieldName, ref int position)
	{
		if (fieldsByName.TryGetValue(fieldName, out var candidates))
		{
			foreach (_g4647 member in candidates)
			{
				if (Copyright_LorriVik_g2506._g2513(line, member._g4648, position, _g330.Global, member._g4649, member._g722, member.Copyright_LorriVik_g4651, null, out var qualifiedName, context, out var start, out var end, option, _g197 ? _g328.Java : _g328.CSharp, member._g4662._g4890))
				{
					int originalStart = start;
					member._g4662.Copyright_LorriVik_g4901(ref line, qualifiedName, false, ref start, ref end, "", member._g4649, lines, lineIndex, builder, false, out _, out _);
					position += start - originalStart;
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Only members with _g4653 set can report true, and the flag read depends on option. When
	/// option is off, _g3114 must be set and the other conversion flag clear.
	/// </summary>
	public bool _g4488(string expression, string qualifier, ref string qualifierType, ref string qualifierMember, ref string qualifierRest, string memberName, bool option)
	{
		_g4647 member = FindMember(expression, _g329.None, qualifier, ref qualifierType, ref qualifierMember, ref qualifierRest, memberName, option, out _);
		if (member != null && member._g4653)
		{
			if (option)
			{
				return member._g4662._g4899;
			}
			return member._g4662._g3114 && !member._g4662.Copyright_LorriVik_g3111;
		}
		return false;
	}

	/// <summary>
	/// Groups delegates under their short name and also records the full name for _g4490.
	/// </summary>
	private void AddDelegate(string typeName, _g4579 delegateInfo)
	{
		if (delegatesByName.TryGetValue(typeName, out var delegates))
		{
			delegates.Add(delegateInfo);
		}
		else
		{
			delegatesByName.Add(typeName, new List<_g4579>());
			delegatesByName[typeName].Add(delegateInfo);
		}
		delegateFullNames.Add(delegateInfo._g270);
	}

	/// <summary>
	/// Rebuilds the short key from the full name with _g2882._g2932, which must produce the key
	/// AddDelegate stored. A delegate matches if its generic count is equal and its full name is
	/// equal or accepted by _g3120._g3285.
	/// </summary>
	public _g4579 _g4458(string fullName, int genericParameterCount)
	{
		string key = _g2882._g2932(fullName);
		if (delegatesByName.TryGetValue(key, out var delegates))
		{
			foreach (_g4579 delegateInfo in delegates)
			{
				if (delegateInfo._g269 == genericParameterCount && (delegateInfo._g270 == fullName || _g3120._g3285(fullName, delegateInfo._g270)))
				{
					return delegateInfo;
				}
			}
		}
		return null;
	}

	public bool _g4490(string fullName)
	{
		return delegateFullNames.Contains(fullName);
	}

	/// <summary>
	/// Same check with the matched name discarded.
	/// </summary>
	public bool Copyright_LorriVik_g4461(string fullName, int genericParameterCount)
	{
		string matchedName;
		return Copyright_LorriVik_g4461(fullName, genericParameterCount, out matchedName);
	}

	/// <summary>
	/// A generic count of -1 accepts any count. On success the stored full name is returned, and on
	/// failure an empty string.
	/// </summary>
	public bool Copyright_LorriVik_g4461(string fullName, int genericParameterCount, out string matchedName)
	{
		string key = _g2882._g2932(fullName);
		if (delegatesByName.TryGetValue(key, out var delegates))
		{
			foreach (_g4579 delegateInfo in delegates)
			{
				if (genericParameterCount == -1 || delegateInfo._g269 == genericParameterCount)
				{
					if (delegateInfo._g270 == fullName || _g3120._g3285(fullName, delegateInfo._g270))
					{
						matchedName = delegateInfo._g270;
						return true;
					}
				}
			}
		}
		matchedName = "";
		return false;
	}

	/// <summary>
	/// Returns true for a member with _g4653 set if _g3113 is set, or if option is on and the other
	/// conversion flag is set.
	/// </summary>
	public bool _g180(string expression, string qualifier, string memberName, ref string qualifierType, ref string qualifierMember, ref string qualifierRest, bool option)
	{
		_g4647 member = FindMember(expression, _g329.None, qualifier, ref qualifierType, ref qualifierMember, ref qualifierRest, memberName, option, out _);
		if (member != null && member._g4653)
		{
			if (option && member._g4662.Copyright_LorriVik_g4896)
			{
				return true;
			}
			return member._g4662._g3113;
		}
		return false;
	}

	/// <summary>
	/// Reports which kind of member matched, and whether a property has a setter. A flagged match
	/// counts only when the member has no conversion info or that info lacks _g3111.
	/// </summary>
	public bool Copyright_LorriVik_g181(string expression, string qualifier, ref string qualifierType, ref string qualifierMember, ref string qualifierRest, string memberName, bool option, out bool isField, out bool isMethod, out bool isProperty, out bool hasSetter, out bool isFlagged)
	{
		isField = false;
		isMethod = false;
		isProperty = false;
		hasSetter = false;
		isFlagged = false;
		_g4647 member = FindMember(expression, _g329.None, qualifier, ref qualifierType, ref qualifierMember, ref qualifierRest, memberName, option, out var matchFlagged);
		if (member != null)
		{
			switch (member._g4159)
			{
			case _g329.Fields:
				isField = true;
				break;
			case _g329.Methods:
				isMethod = true;
				break;
			case _g329.Properties:
				isProperty = true;
				hasSetter = member._g4655;
				break;
			}
			isFlagged = matchFlagged && (!member._g4653 || !member._g4662.Copyright_LorriVik_g3111);
			return true;
		}
		return false;
	}

	private void AddMember(_g4647 member)
	{
		// Same-named members from all types share one list, which FindMember walks in insertion
		// order.
		if (membersByName.TryGetValue(member._g4648, out var sameNamedMembers))
		{
			sameNamedMembers.Add(member);
		}
		else
		{
			membersByName.Add(member._g4648, new List<_g4647> { member });
		}
	}

	private void AddFieldForType(string typeName, _g4647 field)
	{
		// A later field with the same name on the same type name is ignored, so the first one
		// added wins.
		if (!fieldsByType.ContainsKey(typeName))
		{
			fieldsByType.Add(typeName, new System.Collections.Generic.Dictionary<string, _g4647>());
		}
		if (!fieldsByType[typeName].ContainsKey(field._g4648))
		{
			fieldsByType[typeName].Add(field._g4648, field);
		}
	}

	private void AddPropertyForType(string typeName, _g4647 property, bool isAbstract)
	{
		// Abstract properties are never stored per type.
		if (isAbstract)
		{
			return;
		}
		if (!propertiesByType.ContainsKey(typeName))
		{
			propertiesByType.Add(typeName, new System.Collections.Generic.Dictionary<string, _g4647>());
		}
		if (!propertiesByType[typeName].ContainsKey(property._g4648))
		{
			propertiesByType[typeName].Add(property._g4648, property);
		}
	}

	private void AddMethodForType(string typeName, _g4647 method, bool isAbstract)
	{
		if (!isAbstract)
		{
			if (methodsByType.TryGetValue(typeName, out var typeMethods))
			{
				typeMethods.Add(method);
			}
			else
			{
				methodsByType.Add(typeName, new List<_g4647> { method });
			}
		}
	}

	/// <summary>
	/// Looks for a method only. A match the shape check flags counts as no match.
	/// </summary>
	public bool _g4469(string expression, string qualifier, ref string qualifierType, ref string qualifierMember, ref string qualifierRest, string memberName)
	{
		_g4647 member = FindMember(expression, _g329.Methods, qualifier, ref qualifierType, ref qualifierMember, ref qualifierRest, memberName, false, out var matchFlagged);
		if (matchFlagged)
		{
			return false;
		}
		if (member != null)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Looks for a property only and reports whether it has a setter. A flagged match returns
	/// false.
	/// </summary>
	public override bool _g173(string expression, string qualifier, ref string qualifierType, ref string qualifierMember, ref string qualifierRest, string memberName, out bool hasSetter)
	{
		hasSetter = false;
		_g4647 member = FindMember(expression, _g329.Properties, qualifier, ref qualifierType, ref qualifierMember, ref qualifierRest, memberName, false, out var matchFlagged);
		if (matchFlagged)
		{
			return false;
		}
		if (member != null)
		{
			hasSetter = member._g4655;
			return true;
		}
		return false;
	}

	/// <summary>
	/// True only if the named type has a non-abstract property of that name stored per type.
	/// </summary>
	public bool _g4495(string propertyName, string typeName)
	{
		return propertiesByType.TryGetValue(typeName, out var typeProperties) && typeProperties.ContainsKey(propertyName);
	}

	/// <summary>
	/// Passes the methods, properties, fields and events of one type name to the _g4908 handlers
	/// with the target. The first member whose declaring name is accepted by _g3285 fixes that
	/// name, and every later member in any of the four groups must match it exactly. Members with
	/// _g4650 set, members without fullName in their declaring name, and members with a different
	/// generic count are skipped. Returns whether any member matched.
	/// </summary>
	public override bool _g174(string fullName, string typeName, string target, int genericParameterCount)
	{
		string matchedTypeName = "";
		if (methodsByType.TryGetValue(typeName, out var typeMethods))
		{
			foreach (_g4647 method in typeMethods)
			{
				if (method._g4650 || _g750._g759(method._g722, fullName) <= -1 || method.Copyright_LorriVik_g4651 != genericParameterCount)
				{
					continue;
				}
				if (matchedTypeName.Length > 0)
				{
					if (!(method._g722 == matchedTypeName))
					{
						continue;
					}
				}
				else
				{
					if (!_g3120._g3285(fullName, method._g722))
					{
						continue;
					}
					matchedTypeName = method._g722;
				}
				_g4908.Copyright_LorriVik_g4451._g4919(method, target, _g197);
			}
		}
		if (propertiesByType.TryGetValue(typeName, out var typeProperties))
		{
			foreach (KeyValuePair<string, _g4647> entry in typeProperties)
			{
				_g4647 property = entry.Value;
				if (property._g4650 || _g750._g759(property._g722, fullName) <= -1 || property.Copyright_LorriVik_g4651 != genericParameterCount)
				{
					continue;
				}
				if (matchedTypeName.Length > 0)
				{
					if (!(property._g722 == matchedTypeName))
					{
						continue;
					}
				}
				else
				{
					if (!_g3120._g3285(fullName, property._g722))
					{
						continue;
					}
					matchedTypeName = property._g722;
				}
				_g4908.Copyright_LorriVik_g4451._g4920(property, target, _g197);
			}
		}
		if (fieldsByType.TryGetValue(typeName, out var typeFields))
		{
			foreach (KeyValuePair<string, _g4647> entry in typeFields)
			{
				_g4647 field = entry.Value;
				if (_g750._g759(field._g722, fullName) <= -1 || field.Copyright_LorriVik_g4651 != genericParameterCount)
				{
					continue;
				}
				if (matchedTypeName.Length > 0)
				{
					if (!(field._g722 == matchedTypeName))
					{
						continue;
					}
				}
				else
				{
					if (!_g3120._g3285(fullName, field._g722))
					{
						continue;
					}
					matchedTypeName = field._g722;
				}
				_g4908.Copyright_LorriVik_g4451.Copyright_LorriVik_g4921(field, target, _g197);
			}
		}
		// Events come from the base class map _g192. They are matched by name only, without the
		// generic-count check.
		if (_g192.TryGetValue(typeName, out var typeEvents))
		{
			foreach (KeyValuePair<string, _g514> entry in typeEvents)
			{
				_g514 eventInfo = entry.Value;
				if (_g750._g759(eventInfo._g515, fullName) <= -1)
				{
					continue;
				}
				if (matchedTypeName.Length > 0)
				{
					if (!(eventInfo._g515 == matchedTypeName))
					{
						continue;
					}
				}
				else
				{
					if (!_g3120._g3285(fullName, eventInfo._g515))
					{
						continue;
					}
					matchedTypeName = eventInfo._g515;
				}
				_g4908.Copyright_LorriVik_g4451._g4922(eventInfo, target);
			}
		}
		return matchedTypeName.Length > 0;
	}

	/// <summary>
	/// Resolves the converted type, member and suffix for a member reference. When no member is
	/// found but the qualifier parsed into a type and a rest, _g972._g979 may still supply a
	/// conversion. Members without conversion info return false.
	/// </summary>
	public override bool _g175(string expression, string qualifier, ref string qualifierType, ref string qualifierMember, ref string qualifierRest, string memberName, out string convertedType, out string convertedMember, out string convertedSuffix, bool option)
	{
		convertedType = "";
		convertedMember = "";
		convertedSuffix = "";
		if (expression.Length == 0)
		{
			return false;
		}
		_g4647 member = FindMember(expression, _g329.None, qualifier, ref qualifierType, ref qualifierMember, ref qualifierRest, memberName, option, out var matchFlagged);
		if (member == null && qualifierType != null && qualifierType.Length > 0 && qualifierRest != null && qualifierRest.Length > 0 && _g972._g979(memberName, qualifierType, qualifierRest, out convertedType, out convertedSuffix, out convertedMember))
		{
			return true;
		}
		if (member != null && member._g4653)
		{
			// When option is on or the match was flagged, only the flagged conversion from _g672
			// is accepted. If it fails, the result is false.
			if (option | matchFlagged)
			{
				if (member._g4662._g672(expression, matchFlagged, out var flaggedType, out var flaggedMember, out var flaggedSuffix, false))
				{
					convertedType = flaggedType;
					convertedMember = flaggedMember;
					convertedSuffix = flaggedSuffix;
					return true;
				}
				return false;
			}
			// Otherwise an expression-specific conversion from _g725 is preferred, with the
			// member's default type, member and suffix as the fallback.
			if (member._g4662._g725(expression, out var specificType, out var specificMember, out var specificSuffix, false))
			{
				convertedType = specificType;
				convertedMember = specificMember;
				convertedSuffix = specificSuffix;
			}
			else
			{
				convertedType = member._g4662.Copyright_LorriVik_g351;
				convertedMember = member._g4662._g508;
				convertedSuffix = member._g4662._g353;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns the first candidate that survives every filter: kind, expression shape, the flag
	/// requirements, the qualifier match and, for methods with parameters, the argument check. A
	/// name with no entries is retried without the _g2303._g2320 prefix, so "prefix+Name" can match
	/// "Name" as long as something remains after the prefix.
	/// </summary>
	private _g4647 FindMember(string expression, _g329 memberKind, string qualifier, ref string qualifierType, ref string qualifierMember, ref string qualifierRest, string memberName, bool requireFlag, out bool matchFlagged)
	{
		matchFlagged = false;
		if (membersByName == null || membersByName.Count == 0)
		{
			return null;
		}
		if (expression.Length == 0)
		{
			return null;
		}
		if (!membersByName.TryGetValue(memberName, out var candidates))
		{
			string prefix = _g2303._g2320;
			int prefixLength = prefix.Length;
			if (memberName.Length <= prefixLength || !_g750._g754(memberName, prefix) || !membersByName.TryGetValue(memberName.Substring(prefixLength), out candidates))
			{
				return null;
			}
		}
		for (int i = 0; i < candidates.Count; i++)
		{
			if (memberKind != _g329.None && memberKind != candidates[i]._g4159)
			{
				continue;
			}
			if (!Copyright_LorriVik_g2506._g2520(expression, candidates[i]._g4159, memberName, candidates[i]._g490, candidates[i]._g342, true, candidates[i]._g343, out var flagged))
			{
				continue;
			}
			if (requireFlag && (!candidates[i]._g4653 || !candidates[i]._g4662._g3114))
			{
				continue;
			}
			// A match the shape check flags is usable only by members whose conversion info has
			// _g4890 set.
			if (flagged && (!candidates[i]._g4653 || !candidates[i]._g4662._g4890))
			{
				continue;
			}
			bool isMatch = false;
			// The qualifier matches either directly against the declaring type, for members with
			// _g4649 set, or through the type parsed from the qualifier.
			if (candidates[i]._g4649 && _g3120._g3285(qualifier, candidates[i]._g722))
			{
				isMatch = true;
			}
			// The qualifier is parsed at most once per call and only when a candidate gets this
			// far. The parsed parts flow back to the caller through the ref parameters.
			if (qualifierType == null)
			{
				_g3120._g175(qualifier, out qualifierType, out qualifierMember, out qualifierRest, false, false);
			}
			if (qualifierType.Length > 0 && _g3120._g3285(qualifierType, candidates[i]._g722))
			{
				if (qualifierMember.Length == 0)
				{
					// A bare type qualifier with no member part matches only when both values of
					// _g679 are -1.
					if (candidates[i]._g679._g488 == -1 && candidates[i]._g679.Copyright_LorriVik_g601 == -1)
					{
						isMatch = true;
					}
				}
				else
				{
					isMatch = true;
				}
			}
			if (!isMatch)
			{
				continue;
			}
			// For methods with parameters, the argument text after "qualifier.name" is checked
			// against the parameter descriptions. A count or type mismatch rejects this overload
			// and the next candidate is tried.
			if (candidates[i]._g4159 == _g329.Methods && candidates[i]._g490 > 0 && candidates[i].Copyright_LorriVik_g731 != null)
			{
				int callIndex = _g2882._g2920(expression, 0, qualifier + "." + candidates[i]._g4648);
				if (callIndex > -1)
				{
					int closeIndex = _g295._g303(expression, callIndex);
					if (closeIndex > -1)
					{
						string arguments = _g295.Copyright_LorriVik_g301(expression, callIndex, closeIndex);
						if (arguments.Length > 0)
						{
							_g3554.Copyright_LorriVik_g3556(ref arguments, candidates[i]._g490, candidates[i].Copyright_LorriVik_g731, out List<int> _, out bool mismatch);
							if (mismatch || (candidates[i]._g732 && _g662._g669(_g3663._g3708(arguments, ',', false), candidates[i]._g490, candidates[i]._g734, candidates[i].Copyright_LorriVik_g731)))
							{
								continue;
							}
						}
					}
				}
			}
			matchFlagged = flagged;
			return candidates[i];
		}
		return null;
	}

}
