/*
 * Builds a catalogue of the public types and members of an external assembly, read with
 * Mono.Cecil, so that converted code can recognise and rewrite references to them. CatalogTypes
 * walks the assembly's types once: it registers each type with the base class and records enums,
 * value types, public nested type names and delegate signatures. CatalogMembers then walks the
 * same types again and fills per-name and per-type tables of properties, methods and fields, but
 * only for types the base lookup returns; in this file, types are registered with the base through
 * the _g189 call that CatalogTypes makes. The Convert* methods look a member name up in those
 * tables, and the first definition that matches the code at the given position rewrites it. The
 * query methods resolve through FindMemberDef over _memberDefsByName, so their answers depend on
 * everything CatalogMembers has already stored.
 */
namespace VBConversions.CS
{
	using System.Linq;

	using System.Collections.Generic;

	/// <summary>
	/// Holds the lookup tables described below; every table is filled by the catalogue passes and
	/// read by the Convert*, Is* and override methods.
	/// </summary>
	internal class ExternalAssemblyCatalog : _g204
	{

		// keys are member names (not including parameters), compared case-insensitively
		private Dictionary<string, List<_g4602>> _fieldDefsByName = new Dictionary<string, List<_g4602>>(System.StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// Non-protected property definitions grouped by name, with case-insensitive keys;
		/// ConvertPropertyInvocation tries the list for a name in insertion order.
		/// </summary>
		private Dictionary<string, List<_g4602>> _propertyDefsByName = new Dictionary<string, List<_g4602>>(System.StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// Methods with a return value that were accepted into allowedExtensions (they take
		/// parameters, or their name is not flagged by _g1110), merged per catalogued type;
		/// ConvertMethodInvocation reads it.
		/// </summary>
		private Dictionary<string, List<_g4602>> _returningMethodDefsByName = new Dictionary<string, List<_g4602>>(System.StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// Full names of types that declare op_Equality, each listed once because of the Contains
		/// check before Add.
		/// </summary>
		public List<string> TypesWithEqualityOperator {get; private set;} = new List<string>();
		/// <summary>
		/// Only methods with at least one parameter reach this table (see the else branch of the
		/// parameters.Count == 0 test); ConvertMethodInEquality tries them by name in insertion
		/// order.
		/// </summary>
		private Dictionary<string, List<_g4477>> _catalogedMethodsByName = new Dictionary<string, List<_g4477>>(System.StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// Delegate descriptions keyed by the string RecordType passes to AddDelegate, which is the
		/// typeName from _g484; unlike the name tables above, keys compare ordinally and
		/// case-sensitively.
		/// </summary>
		private readonly Dictionary<string, List<_g4558>> _delegatesByNamespace = new Dictionary<string, List<_g4558>>();
		/// <summary>
		/// The _g257 of every delegate added, for the quick exact-match test in IsDelegateName.
		/// </summary>
		private readonly HashSet<string> _delegateNames = new HashSet<string>();
		/// <summary>
		/// Every non-protected property and field, plus every non-protected method that has a
		/// non-array return and is not named ToString, keyed case-sensitively; FindMemberDef
		/// searches only this table.
		/// </summary>
		private readonly Dictionary<string, List<_g4602>> _memberDefsByName = new Dictionary<string, List<_g4602>>();
		/// <summary>
		/// Per type name, the first field definition stored under each field name; protected fields
		/// are included because AddFieldDef runs before the protected check.
		/// </summary>
		private readonly Dictionary<string, Dictionary<string, _g4602>> _fieldsByType = new Dictionary<string, Dictionary<string, _g4602>>();
		/// <summary>
		/// Per type name, the first non-abstract property definition under each name, protected
		/// ones included; read by IsPropertyOfType and _g155.
		/// </summary>
		private readonly Dictionary<string, Dictionary<string, _g4602>> _propertiesByType = new Dictionary<string, Dictionary<string, _g4602>>();
		/// <summary>
		/// Per type name, all non-abstract method definitions in catalogue order, so overloads
		/// sharing a name all stay in the list.
		/// </summary>
		private readonly Dictionary<string, List<_g4602>> _methodsByType = new Dictionary<string, List<_g4602>>();

		/// <summary>
		/// Passes the assembly path straight to the base class, which loads it.
		/// </summary>
		public ExternalAssemblyCatalog(string assemblyPath) : base(assemblyPath)
		{
		}

		/// <summary>
		/// Same as the other constructor, but the base reports a load failure through failed and
		/// errorMessage instead of the caller having to check afterwards.
		/// </summary>
		public ExternalAssemblyCatalog(string assemblyPath, bool option, out bool failed, ref string errorMessage) : base(assemblyPath, option, out failed, ref errorMessage)
		{
		}

		/// <summary>
		/// First pass over the assembly: registers each public type with the base and records its
		/// kind, nested types and delegate shape; CatalogMembers relies on these registrations.
		/// </summary>
		public void CatalogTypes()
		{
			if (Copyright_LorriVik_g176)
			{
				_ = _g175;
			}

			// This outer handler catches failures of the enumeration itself, which end the whole
			// pass; failures inside one type are caught by the inner handler and skip only that
			// type.
			try
			{
				// No loaded assembly means there is nothing to catalogue.
				if (_g180 == null)
					return;

				foreach (Mono.Cecil.TypeDefinition typeDef in DotNetReflection._g498(_g180))
				{
					// Checked before each type so a global stop request ends the pass early;
					// returning here also skips setting _g175 at the end.
					if (App._g69)
						return;
					// Only public types are catalogued; IsNotPublic is true for types without
					// public visibility.
					if (!typeDef.IsNotPublic)
					{
						try
						{
							// The _g165._g203 name filter applies only when the inherited mode
							// flag (the same flag that selects case-insensitive matching
							// elsewhere) is off.
							if (!Copyright_LorriVik_g176)
							{
								if (_g165._g203(typeDef.Name))
									continue;
							}

							DotNetReflection._g484(typeDef, out string typeName, out string fullName);
							// A type for which _g484 yields no full name cannot be keyed, so it is
							// skipped.
							if (fullName.Length == 0)
								continue;

							int genericParamsCount;
							// A generic definition such as Dictionary`2 gives a count of 2, while
							// a generic instance or a non-generic type gives 0; CatalogMembers
							// repeats this rule so that both passes use the same key.
							if (typeDef.IsGenericInstance)
								genericParamsCount = 0;
							else if (typeDef.HasGenericParameters)
								genericParamsCount = typeDef.GenericParameters.Count;
							else
								genericParamsCount = 0;

							// Registers the type with the base; enums pass null as the last
							// argument instead of the result of _g495.
							_g189(typeDef, fullName, typeName, genericParamsCount, typeDef.BaseType, typeDef.IsEnum ? null : DotNetReflection._g495(typeDef));
							RecordType(typeDef, typeName, fullName, genericParamsCount);

							string namespaceName, nestedName;
							// The namespace comes from _g497's result; when it has a non-empty
							// namespace, that prefix and its separator are cut off. For example,
							// full name "A.B.Outer.Inner" with namespace "A.B" gives the nested
							// name "Outer.Inner".
							Mono.Cecil.TypeDefinition declaringType = DotNetReflection._g497(typeDef);
							if (declaringType != null)
							{
								if (declaringType.Namespace != null && declaringType.Namespace.Length > 0)
								{
									namespaceName = declaringType.Namespace;
									nestedName = fullName.Substring(namespaceName.Length + 1);
								}
								else
								{
									// With no usable namespace, the whole full name is used as the
									// nested name under an empty namespace.
									namespaceName = "";
									nestedName = fullName;
								}
							}
							else
							{
								namespaceName = "";
								nestedName = fullName;
							}

							// Records the namespace and nested-name pair against _g177.
							_g4297._g4312(namespaceName, nestedName, _g177);
						}
						catch (System.Exception ex)
						{
							// The message is built but not stored or thrown, so a type that fails
							// here is simply left out of the catalogue.
							_ = "Could not extract types for " + _g177 + " / Type Failed: " + typeDef.FullName + " / Exception: " + ex.Message;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				_ = "Could not extract types for " + _g177 + ".  Exception: " + ex.Message;
			}

			// _g175 is set only after a full pass under the mode flag; an early return from the
			// stop check or from a null assembly leaves it unchanged.
			if (Copyright_LorriVik_g176)
			{
				_g175 = true;
			}

		}

		/// <summary>
		/// Second pass, with the same visibility, name and empty-name filters as CatalogTypes. For
		/// each type that the base lookup returns, it catalogues properties, methods and fields,
		/// optionally under a parent name as well, and for interfaces it also catalogues the
		/// members of the interfaces they inherit.
		/// </summary>
		public void CatalogMembers()
		{
			try
			{
				if (_g180 == null)
					return;

				foreach (Mono.Cecil.TypeDefinition typeDef in DotNetReflection._g498(_g180))
				{
					if (App._g69)
						return;
					if (!typeDef.IsNotPublic)
					{
						try
						{
							if (!Copyright_LorriVik_g176)
							{
								if (_g165._g203(typeDef.Name))
									continue;
							}

							DotNetReflection._g484(typeDef, out string typeName, out string fullName);
							if (fullName.Length == 0)
								continue;

							// The type's generic parameters are kept so that member signatures
							// that mention them can be resolved; they are null for instances and
							// for non-generic types.
							Mono.Collections.Generic.Collection<Mono.Cecil.GenericParameter> typeGenericParams;
							int genericParamsCount;
							if (typeDef.IsGenericInstance)
							{
								typeGenericParams = null;
								genericParamsCount = 0;
							}
							else if (typeDef.HasGenericParameters)
							{
								typeGenericParams = typeDef.GenericParameters;
								genericParamsCount = typeGenericParams.Count;
							}
							else
							{
								typeGenericParams = null;
								genericParamsCount = 0;
							}

							// Types for which the base lookup returns no _g250 are not catalogued;
							// this is what ties this pass to the registrations made by
							// CatalogTypes.
							_g250 typeVar = Copyright_LorriVik_g191(fullName, genericParamsCount);
							if (typeVar == null)
								continue;

							// When _g178 is set and _g477 reports a parent name pair, the type is
							// also registered and catalogued under those names, sharing the same
							// typeVar.
							if (_g178)
							{
								if (DotNetReflection._g477(typeDef, typeName, fullName, out string parentFullName, out string parentUnqualifName))
								{
									if (typeDef.HasGenericParameters)
									{
										_g189(typeDef, parentUnqualifName, parentFullName, typeDef.GenericParameters.Count, null, null);
									}
									else
									{
										_g189(typeDef, parentUnqualifName, parentFullName, 0, null, null);
									}

									CatalogTypeMembers(typeDef, typeVar, parentFullName, parentUnqualifName, typeGenericParams, genericParamsCount, false);
								}
							}

							// Normal cataloguing under the type's own names; this runs whether or
							// not the parent-name branch ran.
							CatalogTypeMembers(typeDef, typeVar, typeName, fullName, typeGenericParams, genericParamsCount, false);

							// An interface's inherited interfaces are resolved and their members
							// are stored under this interface's names; fromInterface = true turns
							// off converter registration for them.
							if (typeDef.IsInterface)
							{
								foreach (Mono.Cecil.InterfaceImplementation implementation in DotNetReflection._g494(typeDef))
								{
									// An inherited interface that fails to resolve or to catalogue
									// is skipped silently, and the other interfaces are still
									// processed.
									try
									{
										Mono.Cecil.TypeDefinition interfaceDef = implementation.InterfaceType.Resolve();
										if (interfaceDef != null)
										{
											CatalogTypeMembers(interfaceDef, typeVar, typeName, fullName, typeGenericParams, genericParamsCount, true);
										}
									}
									catch
									{
									}
								}
							}
						}
						catch (System.Exception ex)
						{
							// As in CatalogTypes, the message is discarded, so a failing type
							// loses only its own members.
							_ = "Could not extract members for " + _g177 + " / Type Failed: " + typeDef.FullName + " / Exception: " + ex.Message;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				_ = "Could not extract members for " + _g177 + ".  Exception: " + ex.Message;
			}
		}

		/// <summary>
		/// Sorts the type by kind for the base registries: enums go to _g200; non-primitive value
		/// types go to _g198 and _g195; interfaces and classes go to _g195, except System.String
		/// under the mode flag. Any type that _g476 accepts is then also recorded as a delegate
		/// built from its Invoke method.
		/// </summary>
		private void RecordType(Mono.Cecil.TypeDefinition typeDef, string typeName, string fullName, int genericParamsCount)
		{
			if (typeDef.IsEnum)
			{
				_g200(fullName, typeName);
			}
			else if (typeDef.IsValueType)
			{
				// Primitive value types such as Int32 are not recorded as structures.
				if (!typeDef.IsPrimitive)
				{
					_g198(fullName, typeName);
					_g195(typeDef, typeName, fullName);
				}
			}
			else if (typeDef.IsInterface || typeDef.IsClass)
			{
				if (!Copyright_LorriVik_g176 || fullName != "System.String")
				{
					if (typeDef.IsClass)
					{
						// record the public nested types of this class
						Mono.Collections.Generic.Collection<Mono.Cecil.TypeDefinition> nestedTypes = typeDef.NestedTypes;
						if (nestedTypes != null)
						{
							_g250 type;
							// Each branch passes the caller's count, which is already 0 for
							// generic instances and non-generic types, so the lookup key matches
							// the one registered in CatalogTypes.
							if (typeDef.IsGenericInstance)
							{
								type = Copyright_LorriVik_g191(fullName, genericParamsCount);
							}
							else if (typeDef.HasGenericParameters)
							{
								type = Copyright_LorriVik_g191(fullName, genericParamsCount);
							}
							else
							{
								type = Copyright_LorriVik_g191(fullName, 0);
							}

							if (type != null)
							{
								foreach (Mono.Cecil.TypeDefinition nestedType in nestedTypes)
								{
									// Public and protected nested types are recorded, and nested
									// private ones are not.
									if (!(nestedType.IsNotPublic || nestedType.IsNestedPrivate))
									{
										type._g260(nestedType.Name); // Name doesn't include the declaring type
									}
								}		
							}
						}
					}

					_g195(typeDef, typeName, fullName);
				}
			}

			// For a type that _g476 reports as a delegate, the signature is taken from the first
			// method named Invoke; with no Invoke, no delegate is recorded.
			if (DotNetReflection.Copyright_LorriVik_g476(typeDef, typeName))
			{
				Mono.Cecil.MethodDefinition invokeMethodDef = null;
				foreach (Mono.Cecil.MethodDefinition methodDef in typeDef.Methods)
				{
					if (methodDef.Name == "Invoke")
					{
						invokeMethodDef = methodDef;
						break;
					}
				}

				if (invokeMethodDef != null)
				{
					List<_g4618> paramsInfo = new List<_g4618>();

					Mono.Collections.Generic.Collection<Mono.Cecil.ParameterDefinition> parameters = invokeMethodDef.Parameters;
					// Only the type's Name is compared, so both "System.Void" and "Void" count as
					// no return value.
					bool hasReturn = invokeMethodDef.ReturnType.Name != "Void";
					int numParams = parameters != null ? parameters.Count : 0;

					int numRequiredParams = 0;

					// Three strings are built in parallel: the declaration parameter list, a
					// formatting signature prefixed with the return type name, and the bare
					// argument list. With parameters a and b, argsString becomes "(a, b)"; with
					// none, all three end as "(" + ")".
					string delegateParams = "(";
					string formattingString = (hasReturn ? invokeMethodDef.ReturnType.Name : "void") + " invoke(";
					string argsString = "(";
					if (parameters != null)
					{
						// Despite its name, firstTime is false until the first parameter has been
						// written, and a separator goes before every later parameter.
						bool firstTime = false;
						foreach (Mono.Cecil.ParameterDefinition param in parameters)
						{
							// Parameters not marked optional are counted as required, so
							// numRequiredParams is never larger than numParams.
							if (!param.IsOptional)
								numRequiredParams++;

							DotNetReflection._g479(param.ParameterType, out string paramStr, out string arrayType, out string parameterName);
							string typeStr = Copyright_LorriVik_g4851._g4854(paramStr);
							string paramString = typeStr + arrayType + parameterName + " " + param.Name;

							if (firstTime)
							{
								delegateParams += ", ";
								formattingString += ", ";
								argsString += ", ";
							}
							else
								firstTime = true;

							delegateParams += paramString;
							formattingString += paramString;
							argsString += param.Name;

							paramsInfo.Add(new _g4618(param.Name, false, false, "", typeStr, parameterName, arrayType, new _g718(), false));
						}
					}

					delegateParams += ")";
					formattingString += ")";
					argsString += ")";

					// For generic delegates, the type parameter names are joined, for example T
					// and TResult become "<T, TResult>"; the comparison with "<" decides whether a
					// comma is needed.
					string typeParams = "";
					if (genericParamsCount > 0)
					{
						typeParams += "<";
						foreach (Mono.Cecil.GenericParameter genParam in typeDef.GenericParameters)
						{
							if (typeParams != "<")
								typeParams += ", ";
							typeParams += genParam.Name;
						}
						typeParams += ">";
					}

					// Stored under the type's short name; FindDelegate and IsDelegate look the
					// same key up through _g3025.
					AddDelegate(typeName, new _g4558(fullName, genericParamsCount, hasReturn, typeParams, delegateParams, argsString, formattingString, numParams, numRequiredParams, paramsInfo));
				}
			}
		}

		/// <summary>
		/// Catalogues one type's members into the tables above. Properties and methods are skipped
		/// for enums, and fields are skipped for interfaces, so an enum's constants are catalogued
		/// only as static fields. Protected members go only into the per-type tables. Per-type
		/// extension and optional-argument information is gathered first and merged into shared
		/// tables at the end of the method section.
		/// </summary>
		private void CatalogTypeMembers(Mono.Cecil.TypeDefinition typeDef, _g250 typeVar, string typeName, string fullName, Mono.Collections.Generic.Collection<Mono.Cecil.GenericParameter> typeGenericParams, int genericParamsCount, bool fromInterface)
		{
			bool converterEnabled;
			if (fromInterface)
				converterEnabled = false;
			else
			{
				// _g214 decides whether members of this type are also registered with the
				// converter through _g212 and _g213; members taken from an inherited interface
				// never are.
				_g214(typeDef, typeName, Copyright_LorriVik_g176, out converterEnabled);
			}

			if (!typeDef.IsEnum)
			{
				// Properties that are named by _g496 and take parameters are indexers, and they
				// are left out here.
				List<string> indexerMembers = DotNetReflection.Copyright_LorriVik_g496(typeDef);

				foreach (Mono.Cecil.PropertyDefinition propDef in DotNetReflection._g490(typeDef))
				{
					if (indexerMembers.Contains(propDef.Name) && propDef.HasParameters)
						continue;

					if (!Copyright_LorriVik_g176)
					{
						if (_g165._g203(propDef.Name))
							continue;
					}

					Mono.Cecil.MethodDefinition methodDef;
					bool hasGetter, hasSetter;
					// Returns the accessor that stands for the property and reports which
					// accessors exist; a property with no usable accessor is skipped.
					methodDef = DotNetReflection.Copyright_LorriVik_g481(propDef, out hasGetter, out hasSetter);

					if (methodDef == null)
						continue;

					// Visibility is judged from the accessor: public, protected or
					// protected-internal accessors are kept.
					if (!(methodDef.IsPublic || methodDef.IsFamily || methodDef.IsFamilyOrAssembly))
						continue;

					string keywordAvoidantName;
					// When either _g2565 check matches the name, it is prefixed with '@' (the C#
					// verbatim-identifier form), and that prefixed form becomes the key in every
					// table.
					if (_g2565._g2595(propDef.Name) || _g2565.Copyright_LorriVik_g2596(propDef.Name))
						keywordAvoidantName = '@' + propDef.Name;
					else
						keywordAvoidantName = propDef.Name;

					bool isStatic = methodDef.IsStatic;
					bool isProtected = methodDef.IsFamily;

					DotNetReflection._g479(propDef.PropertyType, out string paramStr, out string arrayType, out string parameterName);

					// Static properties are also registered on the type's _g250, using
					// case-insensitive comparison under the mode flag.
					if (isStatic)
					{
						typeVar._g262(keywordAvoidantName, parameterName, Copyright_LorriVik_g176 ? Copyright_LorriVik_g356.CaseInsensitive : Copyright_LorriVik_g356.None);
					}

					// An exception while building or storing one property skips only that
					// property.
					try
					{
						_g718 declaredTypeParams = new _g718(DotNetReflection._g482(propDef.PropertyType, typeDef), -1);
						_g4602 def = new _g4602(_g357.Properties, keywordAvoidantName, paramStr, isProtected, isStatic, fullName, genericParamsCount, hasGetter, hasSetter, arrayType, parameterName, null, 0, declaredTypeParams, false, Copyright_LorriVik_g176, methodDef.IsAbstract);

						// Added to the per-type table before the protected check, so protected
						// properties stay reachable by type name while staying out of the
						// name-based tables.
						AddPropertyDef(typeName, def, methodDef.IsAbstract);

						if (isProtected) // (protected fields, properties, and methods won't ever be accessed thru the Type object referring to the derived class)
							continue;

						if (converterEnabled)
						{
							// The final argument is true when _g479 produced a non-empty
							// parameterName for the property type.
							_g212(keywordAvoidantName, typeName, 0, 0, typeDef.Namespace, false, true, (parameterName.Length > 0));
						}

						// Only non-protected properties reach the shared member table and the
						// case-insensitive property table below.
						AddMemberDef(def);

						if (_propertyDefsByName.TryGetValue(keywordAvoidantName, out List<_g4602> defList))
						{
							defList.Add(def);
						}
						else
						{
							_propertyDefsByName.Add(keywordAvoidantName, new List<_g4602> {def});
						}
					}
					catch
					{
					}
				}
			}

			if (!typeDef.IsEnum)
			{
				// These per-type collections are created on first use; allowedExtensions and
				// optionalExtension are merged into shared tables after the loop, and the other
				// three feed the extension registration.
				List<_g4602> allowedExtensions = null;
				Dictionary<string, _g3524> optionalExtension = null;
				HashSet<string> requiredExtension = null;
				Dictionary<string, _g2877> extensionMethodsWithParams = null;
				HashSet<string> notExtensionMethodsWithParams = null;

				List<Mono.Cecil.MethodDefinition> methodDefs = DotNetReflection.Copyright_LorriVik_g491(typeDef);

				List<_g4477> cataloggedMethodsList = new List<_g4477>();
				List<_g4602> cataloggedMethodInfos = new List<_g4602>();

				for (int i = 0; i < methodDefs.Count; i++)
				{
					// Method visibility follows the same rule as property accessors.
					if (!(methodDefs[i].IsPublic || methodDefs[i].IsFamily || methodDefs[i].IsFamilyOrAssembly))
						continue;

					if (methodDefs[i].IsConstructor)
						continue;

					// Special-name methods (operators and accessors) are never catalogued as
					// methods; an op_Equality among them only marks the type in
					// TypesWithEqualityOperator.
					if (methodDefs[i].IsSpecialName)
					{
						if (methodDefs[i].Name == "op_Equality" && !TypesWithEqualityOperator.Contains(fullName))
							TypesWithEqualityOperator.Add(fullName);

						continue;
					}

					// Names flagged by _g1111 are skipped, except that System.Convert.ToString is
					// kept under the mode flag.
					if (Copyright_LorriVik_g1101.Copyright_LorriVik_g1111(methodDefs[i].Name) && !(Copyright_LorriVik_g176 && fullName == "System.Convert" && methodDefs[i].Name == "ToString"))
						continue;

					if (!Copyright_LorriVik_g176)
					{
						if (_g165._g203(methodDefs[i].Name))
							continue;
					}

					string keywordAvoidantMethodName;
					if (_g2565._g2595(methodDefs[i].Name) || _g2565.Copyright_LorriVik_g2596(methodDefs[i].Name))
						keywordAvoidantMethodName = '@' + methodDefs[i].Name;
					else
						keywordAvoidantMethodName = methodDefs[i].Name;

					// Under the mode flag, System.Math methods matched by _g3252 are left out
					// entirely.
					if (Copyright_LorriVik_g176 && fullName == "System.Math" && _g3210._g3252(keywordAvoidantMethodName))
						continue;

					bool isProtected = methodDefs[i].IsFamily;

					bool hasReturn = methodDefs[i].ReturnType.Name != "Void"; // covers return types of System.Void and Void

					string rtType, rtArrayType, rtParameterName;
					// Without a return value the three strings are set to empty rather than left
					// unset, because rtParameterName.Length is read below.
					if (hasReturn)
					{
						DotNetReflection._g479(methodDefs[i].ReturnType, out rtType, out rtArrayType, out rtParameterName);
					}
					else
					{
						rtType = "";
						rtArrayType = "";
						rtParameterName = "";
					}

					Mono.Collections.Generic.Collection<Mono.Cecil.ParameterDefinition> parameters = methodDefs[i].Parameters;
					Mono.Collections.Generic.Collection<Mono.Cecil.GenericParameter> methodGenericParams = methodDefs[i].GenericParameters;
					bool isStatic = methodDefs[i].IsStatic;

					_g718 declaredTypeParams;
					if (hasReturn)
					{
						declaredTypeParams = _g4433._g4434._g152(typeGenericParams, methodGenericParams, rtType, rtArrayType, rtParameterName);
					}
					else
					{
						declaredTypeParams = null;
					}

					int paramInfoListCountMethod;
					// Builds the parameter descriptions, the count that _g3566 derives, and
					// whether any parameter needs conversion statements.
					List<_g4618> paramsInfo = _g3562.Copyright_LorriVik_g3566(parameters, typeGenericParams, methodGenericParams, out paramInfoListCountMethod, out bool hasConvertStmts);

					_g4602 methodDef = new _g4602(_g357.Methods, keywordAvoidantMethodName, rtType, isProtected, isStatic, fullName, genericParamsCount, false, false, rtArrayType, rtParameterName, paramsInfo, paramInfoListCountMethod, declaredTypeParams, hasReturn, Copyright_LorriVik_g176, methodDefs[i].IsAbstract);

					// The key pairs the name with the declared parameter count, for example "Max"
					// with two parameters gives "Max2", so overloads with different counts are
					// tracked separately.
					string methodNameWithParamsCount = keywordAvoidantMethodName + parameters.Count.ToString();

					// A static key is offered for extension registration unless an instance method
					// with the same key has already been seen.
					if (isStatic)
					{
						if (extensionMethodsWithParams == null)
							extensionMethodsWithParams = new Dictionary<string, _g2877>();
						if (!extensionMethodsWithParams.ContainsKey(methodNameWithParamsCount) && (notExtensionMethodsWithParams == null || !notExtensionMethodsWithParams.Contains(methodNameWithParamsCount)))
							extensionMethodsWithParams.Add(methodNameWithParamsCount, new _g2877(keywordAvoidantMethodName, false, false, hasReturn, parameters.Count, paramInfoListCountMethod, false, (rtParameterName.Length > 0), Copyright_LorriVik_g176 ? Copyright_LorriVik_g356.CaseInsensitive : Copyright_LorriVik_g356.None));
					}
					else
					{
						// An instance method blocks its key from later static methods and removes
						// any static entry already added. For example, static Foo(x) followed by
						// instance Foo(y) leaves "Foo1" unregistered.
						if (notExtensionMethodsWithParams == null)
							notExtensionMethodsWithParams = new HashSet<string>();
						if (!notExtensionMethodsWithParams.Contains(methodNameWithParamsCount))
							notExtensionMethodsWithParams.Add(methodNameWithParamsCount);

						if (extensionMethodsWithParams != null && extensionMethodsWithParams.ContainsKey(methodNameWithParamsCount))
						{
							extensionMethodsWithParams.Remove(methodNameWithParamsCount);
						}
					}

					// Non-abstract methods go into the per-type list whether or not they are
					// protected.
					AddMethodDef(typeName, methodDef, methodDefs[i].IsAbstract);

					if (isProtected) // (protected fields, properties, and methods won't ever be accessed thru the Type object referring to the derived class)
						continue;

					if (converterEnabled)
					{
						_g212(keywordAvoidantMethodName, typeName, parameters.Count, paramInfoListCountMethod, typeDef.Namespace, hasReturn, false, (rtParameterName.Length > 0));
					}

					bool cataloggedMethodAsAllowedAsExtension = false;
					// The flag passed to _g3524 is true only for methods with a non-array return,
					// and only those methods (except ToString) go into the shared member table.
					if (hasReturn)
					{
						if (!methodDefs[i].ReturnType.IsArray)
						{
							cataloggedMethodAsAllowedAsExtension = true;

							if (keywordAvoidantMethodName != "ToString")
								AddMemberDef(methodDef);
						}

						// A method with a return value is accepted as an allowed extension if it
						// takes parameters or its name is not flagged by _g1110; accepted methods
						// with parameter descriptions are also sent to _g4438 in
						// cataloggedMethodInfos.
						if (parameters.Count != 0 || !Copyright_LorriVik_g1101._g1110(keywordAvoidantMethodName))
						{
							if (allowedExtensions == null)
								allowedExtensions = new List<_g4602>();
							allowedExtensions.Add(methodDef);

							if (paramsInfo != null && paramsInfo.Count > 0)
							{
								cataloggedMethodInfos.Add(methodDef);
							}
						}
					}

					// A method with no parameters, unless _g4212 lists its name for its return
					// kind, is recorded once per name as usable with optional arguments; if a
					// required-argument overload was seen earlier, _g3528 is called on it at once.
					if (parameters.Count == 0)
					{
						if (!((hasReturn && _g4212._g4220(keywordAvoidantMethodName)) || (!hasReturn && _g4212._g4219(keywordAvoidantMethodName))))
						{
							if (optionalExtension == null)
								optionalExtension = new Dictionary<string, _g3524>();
							if (!optionalExtension.ContainsKey(keywordAvoidantMethodName))
							{
								_g3524 methodWithOptionalExp = new _g3524(keywordAvoidantMethodName, hasReturn, fullName, typeDef.HasGenericParameters ? typeDef.GenericParameters.Count : 0, isStatic, cataloggedMethodAsAllowedAsExtension);
								optionalExtension.Add(keywordAvoidantMethodName, methodWithOptionalExp);
								if (requiredExtension != null && requiredExtension.Contains(keywordAvoidantMethodName))
									methodWithOptionalExp._g3528();
							}
						}
					}
					else
					{
						// A method whose first parameter is optional is treated like a
						// parameterless one.
						if (parameters[0].IsOptional)
						{
							if (!((hasReturn && _g4212._g4220(keywordAvoidantMethodName)) || (!hasReturn && _g4212._g4219(keywordAvoidantMethodName))))
							{
								if (optionalExtension == null)
									optionalExtension = new Dictionary<string, _g3524>();
								if (!optionalExtension.ContainsKey(keywordAvoidantMethodName))
								{
									_g3524 methodWithOptionalExp = new _g3524(keywordAvoidantMethodName, hasReturn, fullName, typeDef.HasGenericParameters ? typeDef.GenericParameters.Count : 0, isStatic, cataloggedMethodAsAllowedAsExtension);
									optionalExtension.Add(keywordAvoidantMethodName, methodWithOptionalExp);
									if (requiredExtension != null && requiredExtension.Contains(keywordAvoidantMethodName))
										methodWithOptionalExp._g3528();
								}
							}
						}
						else
						{
							// A required first parameter marks the name in requiredExtension and
							// calls _g3528 on any optional entry already recorded, so the call
							// happens whichever overload comes first.
							if (requiredExtension == null)
								requiredExtension = new HashSet<string>();
							requiredExtension.Add(keywordAvoidantMethodName);

							if (optionalExtension != null && optionalExtension.TryGetValue(keywordAvoidantMethodName, out _g3524 methodWithOptionalExp))
							{
								methodWithOptionalExp._g3528();
							}
						}

						try
						{
							// Under the mode flag, System.Convert methods whose names _g848
							// matches with "To" are not catalogued; the continue also skips the
							// rest of this loop iteration.
							if (Copyright_LorriVik_g176 && fullName == "System.Convert" && _g844._g848(keywordAvoidantMethodName, "To"))
								continue;

							// Only methods with at least one parameter reach this point, so
							// parameterless methods never enter _catalogedMethodsByName.
							_g4477 cataloggedMethod = new _g4477(keywordAvoidantMethodName, typeName, fullName, typeDef.HasGenericParameters ? typeDef.GenericParameters.Count : 0, hasReturn, isStatic, methodDefs[i].ReturnType.IsArray, parameters.Count, paramInfoListCountMethod, paramsInfo, hasConvertStmts);

							cataloggedMethodsList.Add(cataloggedMethod);

							if (_catalogedMethodsByName.TryGetValue(keywordAvoidantMethodName, out List<_g4477> cataloggedMethodsByName))
							{
								cataloggedMethodsByName.Add(cataloggedMethod);
							}
							else
							{
								_catalogedMethodsByName.Add(keywordAvoidantMethodName, new List<_g4477> {cataloggedMethod});
							}
						}
						catch
						{
						}
					}
				}

				// Both lists go to _g4438 once per catalogued type, after every method of the type
				// has been seen.
				_g4433._g4434._g4438(cataloggedMethodsList);
				_g4433._g4434._g4438(cataloggedMethodInfos);

				if (extensionMethodsWithParams != null)
				{
					// The static name+count keys that survived the instance-method checks are
					// registered on the type's _g250.
					foreach (string methodEx in extensionMethodsWithParams.Keys)
					{
						typeVar.Copyright_LorriVik_g261(extensionMethodsWithParams[methodEx]);
					}
				}

				if (optionalExtension != null)
				{
					// Each optional-argument entry is appended to the inherited dictionary of
					// lists keyed by method name, so several types can contribute an entry under
					// the same name.
					foreach (string methodOE in optionalExtension.Keys)
					{
						if (Copyright_LorriVik_g211.TryGetValue(methodOE, out List<_g3524> methodOEList))
						{
							methodOEList.Add(optionalExtension[methodOE]);
						}
						else
						{
							Copyright_LorriVik_g211.Add(methodOE, new List<_g3524> { optionalExtension[methodOE] });
						}
					}
				}

				if (allowedExtensions != null)
				{
					// Allowed extensions are appended under each definition's _g4608, the name the
					// definition was built with.
					foreach (_g4602 methodDef in allowedExtensions)
					{
						if (_returningMethodDefsByName.TryGetValue(methodDef._g4608, out List<_g4602> methods))
						{
							methods.Add(methodDef);
						}
						else
						{
							_returningMethodDefsByName.Add(methodDef._g4608, new List<_g4602>() { methodDef });
						}
					}
				}
			}

			if (!typeDef.IsInterface)
			{
				foreach (Mono.Cecil.FieldDefinition fieldDef in DotNetReflection._g492(typeDef))
				{
					// Special-name fields, such as the value__ field every enum carries, are
					// skipped.
					if (fieldDef.IsSpecialName)
						continue;

					if (!(fieldDef.IsPublic || fieldDef.IsFamily || fieldDef.IsFamilyOrAssembly))
						continue;

					if (!Copyright_LorriVik_g176)
					{
						if (_g165._g203(fieldDef.Name))
							continue;
					}

					string keywordAvoidantName;
					if (_g2565._g2595(fieldDef.Name) || _g2565.Copyright_LorriVik_g2596(fieldDef.Name))
						keywordAvoidantName = '@' + fieldDef.Name;
					else
						keywordAvoidantName = fieldDef.Name;

					DotNetReflection._g479(fieldDef.FieldType, out string paramStr, out string arrayType, out string parameterName);

					bool isProtected = fieldDef.IsFamily;

					// Static fields, which include every enum constant, are registered on the
					// type's _g250.
					if (fieldDef.IsStatic)
					{
						typeVar._g263(keywordAvoidantName, parameterName, Copyright_LorriVik_g176 ? Copyright_LorriVik_g356.CaseInsensitive : Copyright_LorriVik_g356.None);
					}

					_g718 declaredTypeParams = new _g718(DotNetReflection._g482(fieldDef.FieldType, typeDef), -1);
					_g4602 def = new _g4602(_g357.Fields, keywordAvoidantName, paramStr, isProtected, fieldDef.IsStatic, fullName, genericParamsCount, false, false, arrayType, parameterName, null, 0, declaredTypeParams, false, Copyright_LorriVik_g176, false);

					// Added per type before the protected check, as with properties.
					AddFieldDef(typeName, def);

					if (isProtected) // (protected fields, properties, and methods won't ever be accessed thru the Type object referring to the derived class)
						continue;

					if (converterEnabled)
					{
						// The last argument is true when the field's type produced a non-empty
						// parameterName.
						_g213(keywordAvoidantName, typeName, typeDef.Namespace, (parameterName.Length > 0));
					}

					AddMemberDef(def);

					// Under the mode flag, System.String fields still enter the shared member
					// table but not the field-name table, so ConvertFieldReference never rewrites
					// them.
					if (!Copyright_LorriVik_g176 || fullName != "System.String")
					{
						if (_fieldDefsByName.TryGetValue(keywordAvoidantName, out List<_g4602> fldDefList))
						{
							fldDefList.Add(def);
						}
						else
						{
							_fieldDefsByName.Add(keywordAvoidantName, new List<_g4602>() { def });
						}
					}
				}
			}


		}

	/// <summary>
	/// Use this when method invocation is part of an explicit equality expression
	/// </summary>
		public bool ConvertMethodInEquality(ref string code, System.Text.StringBuilder output, List<string> lines, ref int lineIndex, bool negated, string comparedValue, Dictionary<string, int> counters, string methodName, int minParams, ref bool changed, bool inCondition, _g4622._g4623 context)
		{
			// Tries each catalogued method of that name in catalogue order; the first whose _g4479
			// succeeds ends the search, and false means none matched or the name is unknown.
			if (_catalogedMethodsByName.TryGetValue(methodName, out List<_g4477> methods))
			{
				foreach (_g4477 meth in methods)
				{
					if (meth._g4479(ref code, minParams, comparedValue, negated, output, lines, ref lineIndex, counters, ref changed, inCondition, Copyright_LorriVik_g176, context))
						return true;
				}
			}

			return false;
		}

	/// <summary>
	/// Use this when property invocation isn't part of an explicit equality expression and is passed arguments
	/// </summary>
		public bool ConvertPropertyInvocation(ref string code, bool allowUnqualified, string containingType, System.Text.StringBuilder output, List<string> lines, ref int lineIndex, string memberName, ref int position)
		{
			// For each property definition with this name, _g2615 checks whether the code at
			// position refers to it; the first match is handled and always returns true, and later
			// definitions are not tried.
			if (_propertyDefsByName.TryGetValue(memberName, out List<_g4602> defList))
			{
				foreach (_g4602 def in defList)
				{
					if (_g2609._g2615(code, def._g4608, position, _g358.Global, def._g4609, def._g817, def.Copyright_LorriVik_g4611, null, out string parsedTypeArguments, out string parsedArguments, containingType, out int start, out int stop, def._g825, def._g4617._g4812, allowUnqualified, Copyright_LorriVik_g176 ? Copyright_LorriVik_g356.CaseInsensitive : Copyright_LorriVik_g356.None, null, false, false))
					{
						// The original start is saved so that position can be moved by however far
						// the rewrite shifted the start, for example from 40 to 46 moves position
						// on by 6.
						int len = start;
						// Under the mode flag with _g1268 off, the rewrite goes directly through
						// _g4821, and position moves only when no conversions were reported.
						if (Copyright_LorriVik_g176 && !Options._g1257._g1268)
						{
							def._g4617.Copyright_LorriVik_g4821(ref code, parsedTypeArguments, false, ref start, ref stop, "", def._g4609, lines, lineIndex, output, false, out bool methodIsNotKnown, out bool conversionsPreformed);

							if (!conversionsPreformed)
								position += (start - len);

							return true;
						}

						bool instanceMemberFromStaticMemberAlreadyConverted = false;

						// The static/instance handling below does not apply to properties whose
						// name _g3652 matches with "Item".
						if (!_g3628._g3652(def._g4608, "Item"))
						{
							if (Options._g1257._g1268)
							{
								// When _g1268 is on, non-static members, or static ones that _g508
								// flags at this position, have their access rewritten by _g2738;
								// each name form is computed only when the matching accessor flag
								// (_g4614 or _g4615) is set.
								if (!def._g4617._g3204 || _g503._g508(code, def._g4608, position)) // means the member is not static, and is subject to this issue
								{
									string paramName;
									if (def._g4614)
									{
										paramName = _g2414.Copyright_LorriVik_g2431(def._g4608);
									}
									else
									{
										paramName = "";
									}

									string altParamName;
									if (def._g4615)
									{
										altParamName = _g2414._g2434(def._g4608);
									}
									else
									{
										altParamName = "";
									}

									_g2729._g2738(ref code, def._g4608, altParamName, paramName, position);
								}
							}

							// Checks, only for properties with a setter, whether the _g2434 form
							// of the name is already present at position; if so, _g1239 adjusts
							// the code and stop.
							instanceMemberFromStaticMemberAlreadyConverted = def._g4615 && _g3628._g3653(code, position, _g2414._g2434(def._g4608), false, true, true);

							if (instanceMemberFromStaticMemberAlreadyConverted)
							{
								_g1130._g1239(ref code, def._g4617._g4810, position, ref stop);
							}
						}

						if (instanceMemberFromStaticMemberAlreadyConverted)
						{
							string replacementName = _g2414._g2434(def._g4608);
							// For the append case, the replacement call is found, its receiver is
							// taken from just before it, and its parentheses are matched; the edit
							// is made only when a closing parenthesis is found.
							if (def._g4617._g4807) // Append method
							{
								int replacementPos = _g3628._g3675(code, replacementName + "(", 0, false, true);
								if (replacementPos > -1 && Copyright_LorriVik_g2401._g2409(code, replacementPos))
								{
									string variableName = Copyright_LorriVik_g2976.Copyright_LorriVik_g3041(code, replacementPos - 1, _g2974.None);
									int parensOpen = code.IndexOf('(', replacementPos);
									int parensClose = _g322._g330(code, parensOpen);

									if (parensClose > -1)
									{
										// The expression ends just after the closing parenthesis,
										// and the left-hand side starts where _g855 finds the
										// receiver variable.
										int binaryExprWhole_StartOffset = parensClose + 1;
										int binaryExprLHS_StartOffset = _g844._g855(code, variableName, replacementPos);
										_g1130._g1160(ref code, replacementName, true, ref binaryExprLHS_StartOffset, ref binaryExprWhole_StartOffset);
									}
								}
							}
							else if (def._g4617._g4808)
							{
								int replacementPos = _g3628._g3675(code, replacementName + "(", 0, false, true);
								if (replacementPos > -1 && Copyright_LorriVik_g2401._g2409(code, replacementPos))
								{
									string variableName = Copyright_LorriVik_g2976.Copyright_LorriVik_g3041(code, replacementPos - 1, _g2974.None);
									int parensOpen = code.IndexOf('(', replacementPos);
									int parensClose = _g322._g330(code, parensOpen);

									if (parensClose > -1)
									{
										int binaryExprWhole_StartOffset = parensClose + 1;
										int binaryExprLHS_StartOffset = _g844._g855(code, variableName, replacementPos);
										_g1130.Copyright_LorriVik_g1161(ref code, replacementName, true, ref binaryExprLHS_StartOffset, ref binaryExprWhole_StartOffset);
									}
								}
							}
							else if (def._g4617._g3204)
							{
								// For static members, _g2529 rewrites the replacement name using
								// _g3207.
								_g2475._g2529(ref code, replacementName, def._g4617._g3207);
							}
						}
						else
						{
							// Every other case goes through _g4821 with arguments allowed; when it
							// reports conversions, it returns at once without moving position.
							def._g4617.Copyright_LorriVik_g4821(ref code, parsedTypeArguments, true, ref start, ref stop, "", def._g4609, lines, lineIndex, output, false, out bool methodIsNotKnown, out bool conversionsPreformed);

							if (conversionsPreformed)
								return true;
						}

						position += (start - len);
						return true;
					}
				}
			}

			return false;
		}

	/// <summary>
	/// Use this when trying to catch all invocations of a method, including ones without args
	/// </summary>
		public bool ConvertMethodInvocation(ref string code, bool allowUnqualified, string containingType, System.Text.StringBuilder output, List<string> lines, ref int lineIndex, string memberName, ref int position)
		{
			// Only methods that were accepted as allowed extensions are considered; the first
			// definition that _g2615 matches is rewritten, and the call returns true.
			if (_returningMethodDefsByName.TryGetValue(memberName, out List<_g4602> defList))
			{
				foreach (_g4602 def in defList)
				{
					string parsedTypeArguments, parsedArguments;
					int start, stop;
					if (_g2609._g2615(code, def._g4608, position, _g358.Global, def._g4609, def._g817, def.Copyright_LorriVik_g4611, null, out parsedTypeArguments, out parsedArguments, containingType, out start, out stop, def._g825, def._g4617._g4812, allowUnqualified, Copyright_LorriVik_g176 ? Copyright_LorriVik_g356.CaseInsensitive : Copyright_LorriVik_g356.None, def._g828, def.Copyright_LorriVik_g826, false))
					{
						// When no arguments were parsed but the definition takes parameters, they
						// are rebuilt from the text between position and stop.
						if (parsedArguments.Length == 0 && def._g610 > 0)
							parsedArguments = _g2373.Copyright_LorriVik_g2376(code, position, stop, def._g828);

						int len = start;

						def._g4617.Copyright_LorriVik_g4821(ref code, parsedTypeArguments, true, ref start, ref stop, parsedArguments, def._g4609, lines, lineIndex, output, false, out bool methodIsNotKnown, out bool conversionsPreformed);

						// Position moves by the shift of start, as in ConvertPropertyInvocation.
						position = position + (start - len);
						return true;
					}
				}
			}

			return false;
		}

	/// <summary>
	/// Use this when invocation is not part of a binary expression and has no arguments (a field or a property)
	/// </summary>
		public bool ConvertFieldReference(ref string code, bool allowUnqualified, string containingType, System.Text.StringBuilder output, List<string> lines, ref int lineIndex, string memberName, ref int position)
		{
			// Uses _g2617, which parses no argument list, so the rewrite always receives an empty
			// argument string; String fields are absent under the mode flag.
			if (_fieldDefsByName.TryGetValue(memberName, out List<_g4602> defList))
			{
				foreach (_g4602 def in defList)
				{
					if (_g2609._g2617(code, def._g4608, position, _g358.Global, def._g4609, def._g817, def.Copyright_LorriVik_g4611, null, out string parsedTypeArguments, containingType, out int start, out int stop, allowUnqualified, Copyright_LorriVik_g176 ? Copyright_LorriVik_g356.CaseInsensitive : Copyright_LorriVik_g356.None, def._g4617._g4812))
					{
						int len = start;

						def._g4617.Copyright_LorriVik_g4821(ref code, parsedTypeArguments, false, ref start, ref stop, "", def._g4609, lines, lineIndex, output, false, out bool methodIsNotKnown, out bool conversionsPreformed);

						position = position + (start - len);
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Delegates are grouped in a list under the same key, duplicates included, and the
		/// delegate's _g257 is always added to the name set.
		/// </summary>
		private void AddDelegate(string namespaceName, _g4558 delegateInfo)
		{
			if (_delegatesByNamespace.TryGetValue(namespaceName, out List<_g4558> del))
			{
				del.Add(delegateInfo);
			}
			else
			{
				_delegatesByNamespace.Add(namespaceName, new List<_g4558>());
				_delegatesByNamespace[namespaceName].Add(delegateInfo);
			}

			_delegateNames.Add(delegateInfo._g257);
		}

		/// <summary>
		/// Computes the key with _g3025, then returns the first delegate under it whose generic
		/// count is exactly typeParamCount and whose _g257 equals delegateName or matches it under
		/// _g3311; otherwise returns null.
		/// </summary>
		public _g4558 FindDelegate(string delegateName, int typeParamCount)
		{
			string fullTypeName = Copyright_LorriVik_g2976._g3025(delegateName);
			if (_delegatesByNamespace.TryGetValue(fullTypeName, out List<_g4558> dels))
			{
				foreach (_g4558 di in dels)
				{
					if (di.Copyright_LorriVik_g256 == typeParamCount && (di._g257 == delegateName || _g3210.Copyright_LorriVik_g3311(delegateName, di._g257)))
					{
						return di;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// An exact, case-sensitive match against the recorded _g257 values; it ignores generic
		/// counts.
		/// </summary>
		public bool IsDelegateName(string name)
		{
			return _delegateNames.Contains(name);
		}

		public bool IsDelegate(string delegateName, int typeParamCount)
		{
			return IsDelegate(delegateName, typeParamCount, out _);
		}

		/// <summary>
		/// Works like FindDelegate, except that a typeParamCount of -1 accepts any generic count;
		/// matchedName is the stored _g257 on success and "" on failure.
		/// </summary>
		public bool IsDelegate(string delegateName, int typeParamCount, out string matchedName)
		{
			string fullTypeName = Copyright_LorriVik_g2976._g3025(delegateName);
			if (_delegatesByNamespace.TryGetValue(fullTypeName, out List<_g4558> dels))
			{
				foreach (_g4558 di in dels)
				{
					if (typeParamCount == -1 || di.Copyright_LorriVik_g256 == typeParamCount)
					{
						if (di._g257 == delegateName || _g3210.Copyright_LorriVik_g3311(delegateName, di._g257))
						{
							matchedName = di._g257;
							return true;
						}
					}
				}
			}

			matchedName = "";
			return false;
		}

		/// <summary>
		/// True only when the found definition has _g4613 set, and either resolveTypeOnly is true
		/// and _g4817 is set, or _g3204 is set; with no definition it returns false.
		/// </summary>
		public bool IsStaticMember(string code, string typeExpression, string memberName, ref string typeName, ref string namespaceName, ref string typeArgs, bool resolveTypeOnly)
		{
			_g4602 def = FindMemberDef(code, _g357.None, typeExpression, ref typeName, ref namespaceName, ref typeArgs, memberName, resolveTypeOnly, out _);

			if (def != null && def._g4613)
			{
				if (resolveTypeOnly && def._g4617._g4817)
					return true;
				else
				{
					return def._g4617._g3204;
				}
			}

			return false;
		}

		public bool GetMemberKind(string code, string typeExpression, ref string typeName, ref string namespaceName, ref string typeArgs, string memberName, bool resolveTypeOnly, out bool isField, out bool isMethod, out bool isProperty, out bool hasSetter, out bool isAmbiguous)
		{
			// All outputs are reset first, so callers see false for every flag when no definition
			// is found.
			isField = false;
			isMethod = false;
			isProperty = false;
			hasSetter = false;
			isAmbiguous = false;
			_g4602 def = FindMemberDef(code, _g357.None, typeExpression, ref typeName, ref namespaceName, ref typeArgs, memberName, resolveTypeOnly, out bool multMatches);

			if (def != null)
			{
				switch (def.Copyright_LorriVik_g4126)
				{
				case _g357.Fields:
					isField = true;
					break;
				case _g357.Methods:
					isMethod = true;
					break;
				case _g357.Properties:
					isProperty = true;
					hasSetter = def._g4615;
					break;
				}

				// The result counts as ambiguous when several definitions matched, unless the
				// chosen one has _g4613 set and its _g3203 is true.
				isAmbiguous = multMatches && (!def._g4613 || !def._g4617._g3203);

				return true;
			}

			return false;
		}

		/// <summary>
		/// Keeps every definition in catalogue order, so FindMemberDef returns the
		/// earliest-catalogued one that fits.
		/// </summary>
		private void AddMemberDef(_g4602 def)
		{
			if (_memberDefsByName.TryGetValue(def._g4608, out List<_g4602> defList))
			{
				defList.Add(def);
			}
			else
			{
				_memberDefsByName.Add(def._g4608, new List<_g4602>(1) { def });
			}
		}

		/// <summary>
		/// The first field stored under a name for a type wins, and later ones are ignored.
		/// </summary>
		private void AddFieldDef(string typeName, _g4602 def)
		{
			if (!_fieldsByType.ContainsKey(typeName))
			{
				_fieldsByType.Add(typeName, new Dictionary<string, _g4602>());
			}

			if (!_fieldsByType[typeName].ContainsKey(def._g4608))
				_fieldsByType[typeName].Add(def._g4608, def);
		}

		/// <summary>
		/// Abstract properties are never stored per type; otherwise the first definition under a
		/// name wins.
		/// </summary>
		private void AddPropertyDef(string typeName, _g4602 def, bool isAbstract)
		{
			if (!isAbstract)
			{
				if (!_propertiesByType.ContainsKey(typeName))
				{
					_propertiesByType.Add(typeName, new Dictionary<string, _g4602>());
				}

				if (!_propertiesByType[typeName].ContainsKey(def._g4608))
					_propertiesByType[typeName].Add(def._g4608, def);
			}
		}

		/// <summary>
		/// Abstract methods are never stored; all concrete overloads are appended.
		/// </summary>
		private void AddMethodDef(string typeName, _g4602 def, bool isAbstract)
		{
			if (!isAbstract)
			{
				if (_methodsByType.TryGetValue(typeName, out List<_g4602> tableOfMeths))
				{
					tableOfMeths.Add(def);
				}
				else
				{
					_methodsByType.Add(typeName, new List<_g4602>(1) { def });
				}
			}
		}

		/// <summary>
		/// Returns true only when exactly one method definition resolves; no match, or several
		/// matches, both give false.
		/// </summary>
		public bool IsUniqueMethod(string code, string typeExpression, ref string typeName, ref string namespaceName, ref string typeArgs, string memberName)
		{
			_g4602 def = FindMemberDef(code, _g357.Methods, typeExpression, ref typeName, ref namespaceName, ref typeArgs, memberName, false, out bool multMatches);

			if (multMatches)
				return false;

			if (def != null)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Property counterpart of IsUniqueMethod; hasSetter is filled in only on a single match.
		/// </summary>
		public override bool _g154(string code, string typeExpression, ref string typeName, ref string namespaceName, ref string typeArgs, string memberName, out bool hasSetter)
		{
			hasSetter = false;

			_g4602 def = FindMemberDef(code, _g357.Properties, typeExpression, ref typeName, ref namespaceName, ref typeArgs, memberName, false, out bool multMatches);

			if (multMatches)
				return false;

			if (def != null)
			{
				hasSetter = def._g4615;

				return true;
			}

			return false;

		}

		/// <summary>
		/// Reads the per-type table, so abstract properties always give false.
		/// </summary>
		public bool IsPropertyOfType(string propertyName, string typeName)
		{
			System.Collections.Generic.Dictionary<string, _g4602> catalogged_defs;
			if (_propertiesByType.TryGetValue(typeName, out catalogged_defs))
			{
				if (catalogged_defs.ContainsKey(propertyName))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Visits this type's methods, properties and fields, then the base's _g173 entries for the
		/// type, and keeps candidates whose _g817 contains namespaceName according to _g853. The
		/// first candidate that _g3311 matches fixes mtd, and from then on only candidates with
		/// exactly that _g817 are passed to the helper, across all four loops. Returns whether
		/// anything was matched.
		/// </summary>
		public override bool _g155(string namespaceName, string typeName, string target, int genericParamCount)
		{
			string mtd = "";
			if (_methodsByType.TryGetValue(typeName, out List<_g4602> tableOfMeths))
			{
				foreach (var meth in tableOfMeths)
				{
					// Methods and properties with _g4610 set are skipped; fields and _g173 entries
					// do not have this check.
					if (meth._g4610)
						continue;

					if (_g844._g853(meth._g817, namespaceName) > -1 && meth.Copyright_LorriVik_g4611 == genericParamCount)
					{
						bool process;
						if (mtd.Length > 0)
						{
							if (meth._g817 == mtd)
								process = true;
							else
								process = false;
						}
						else if (_g3210.Copyright_LorriVik_g3311(namespaceName, meth._g817))
						{
							process = true;
							mtd = meth._g817;
						}
						else
							process = false;

						if (process)
						{
							Copyright_LorriVik_g4826._g4434._g4837(meth, target, Copyright_LorriVik_g176);
						}
					}
				}
			}

			System.Collections.Generic.Dictionary<string, _g4602> catalogged_defs_meth;
			if (_propertiesByType.TryGetValue(typeName, out catalogged_defs_meth))
			{
				foreach (var catalogged_def in catalogged_defs_meth)
				{
					_g4602 catalogged_meth = catalogged_def.Value;

					if (catalogged_meth._g4610)
						continue;

					if (_g844._g853(catalogged_meth._g817, namespaceName) > -1 && catalogged_meth.Copyright_LorriVik_g4611 == genericParamCount)
					{
						bool process;
						if (mtd.Length > 0)
						{
							if (catalogged_meth._g817 == mtd)
								process = true;
							else
								process = false;
						}
						else if (_g3210.Copyright_LorriVik_g3311(namespaceName, catalogged_meth._g817))
						{
							process = true;
							mtd = catalogged_meth._g817;
						}
						else
							process = false;

						if (process)
						{
							Copyright_LorriVik_g4826._g4434._g4838(catalogged_meth, target, Copyright_LorriVik_g176);
						}
					}
				}
			}

			if (_fieldsByType.TryGetValue(typeName, out System.Collections.Generic.Dictionary<string, _g4602> catalogged_defs))
			{
				foreach (var catalogged_def in catalogged_defs)
				{
					_g4602 catalogged = catalogged_def.Value;

					if (_g844._g853(catalogged._g817, namespaceName) > -1 && catalogged.Copyright_LorriVik_g4611 == genericParamCount)
					{
						bool process;
						if (mtd.Length > 0)
						{
							if (catalogged._g817 == mtd)
								process = true;
							else
								process = false;
						}
						else if (_g3210.Copyright_LorriVik_g3311(namespaceName, catalogged._g817))
						{
							process = true;
							mtd = catalogged._g817;
						}
						else
							process = false;

						if (process)
						{
							Copyright_LorriVik_g4826._g4434._g4839(catalogged, target, Copyright_LorriVik_g176);
						}
					}
				}
			}

			if (_g173.TryGetValue(typeName, out System.Collections.Generic.Dictionary<string, _g634> definedFrameworkMethods))
			{
				foreach (var catalogged_def in definedFrameworkMethods)
				{
					_g634 catalogged = catalogged_def.Value;

					if (_g844._g853(catalogged._g635, namespaceName) > -1)
					{
						bool process;
						if (mtd.Length > 0)
						{
							if (catalogged._g635 == mtd)
								process = true;
							else
								process = false;
						}
						else if (_g3210.Copyright_LorriVik_g3311(namespaceName, catalogged._g635))
						{
							process = true;
							mtd = catalogged._g635;
						}
						else
							process = false;

						if (process)
						{
							Copyright_LorriVik_g4826._g4434._g4840(catalogged, target);
						}
					}
				}
			}

			return mtd.Length > 0;
		}

		public override bool Copyright_LorriVik_g156(string code, string typeExpression, ref string typeName, ref string namespaceName, ref string typeArgs, string memberName, out string resultType, out string arrayType, out string typeParams, bool resolveTypeOnly)
		{
			resultType = "";
			arrayType = "";
			typeParams = "";

			// Empty code cannot be resolved, so the call returns false with all outputs empty.
			if (code.Length == 0)
				return false;

			_g4602 def = FindMemberDef(code, _g357.None, typeExpression, ref typeName, ref namespaceName, ref typeArgs, memberName, resolveTypeOnly, out bool multMatches);

			// With no definition found, a type name that carries type arguments gets one more try
			// through _g1107, which fills the outputs itself.
			if (def == null)
			{
				// if this is a generic class, the class name passed may carry the generic parameters - so strip them and try again
				if (typeName != null && typeName.Length > 0 && typeArgs != null && typeArgs.Length > 0 && Copyright_LorriVik_g1101._g1107(memberName, typeName, typeArgs, out resultType, out typeParams, out arrayType))
				{
					return true;
				}
			}

			if (def != null && def._g4613)
			{
				// When only the type is wanted, or the match was ambiguous, _g767 must confirm the
				// type; otherwise false is returned even though a definition exists.
				if (resolveTypeOnly || multMatches)
				{
					if (def._g4617._g767(code, multMatches, out string matchedType, out string matchedArrayType, out string matchedTypeParams, false))
					{
						resultType = matchedType;
						arrayType = matchedArrayType;
						typeParams = matchedTypeParams;
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					// _g819 may refine the type from the code; if it cannot, the types stored on
					// the definition are returned, so this branch always succeeds.
					if (def._g4617._g819(code, out string _typename, out string _arrTypeStr, out string _typeParamsStr, false))
					{
						resultType = _typename;
						arrayType = _arrTypeStr;
						typeParams = _typeParamsStr;
					}
					else
					{
						resultType = def._g4617._g305;
						arrayType = def._g4617._g628;
						typeParams = def._g4617.Copyright_LorriVik_g306;
					}

					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns the first definition under memberName that passes the kind filter, the _g2624
		/// code check, the resolveTypeOnly and ambiguity rules, and a type or namespace match. It
		/// may fill typeName, namespaceName and typeArgs from typeExpression, and those values go
		/// back to the caller through ref.
		/// </summary>
		private _g4602 FindMemberDef(string code, _g357 memberKind, string typeExpression, ref string typeName, ref string namespaceName, ref string typeArgs, string memberName, bool resolveTypeOnly, out bool multipleMatches)
		{
			multipleMatches = false;

			if (_memberDefsByName == null || _memberDefsByName.Count == 0)
				return null;

			// Without code, nothing can be checked, so the lookup gives up.
			if (code.Length == 0)
				return null;

			// If the name is not found and starts with the _g2429 prefix (and is longer than it),
			// the rest of the name is looked up instead; otherwise the lookup returns null.
			if (!_memberDefsByName.TryGetValue(memberName, out List<_g4602> defList))
			{
				// handles case when inner type of external class is referenced without the qualified external class name
				string base_ = _g2414._g2429;
				int len = base_.Length;
				if (memberName.Length > len && _g844._g848(memberName, base_))
				{
					if (!_memberDefsByName.TryGetValue(memberName.Substring(len), out defList))
					{
						return null;
					}
				}
				else
				{ 
					return null;
				}
			}

			for (int i = 0; i < defList.Count; i++)
			{
				// memberKind None accepts fields, methods and properties alike.
				if (memberKind == _g357.None || memberKind == defList[i].Copyright_LorriVik_g4126)
				{
					bool multMatches;
					if (_g2609._g2624(code, defList[i].Copyright_LorriVik_g4126, memberName, defList[i]._g610, defList[i]._g370, true, defList[i].Copyright_LorriVik_g371, out multMatches))
					{
						// When only the type is wanted, definitions qualify only if _g4613 and
						// _g3205 are both set.
						if (resolveTypeOnly == false || (defList[i]._g4613 && defList[i]._g4617._g3205))
						{
							// An ambiguous hit is accepted only when the definition has _g4613 and
							// _g4812 set.
							if (!multMatches || (defList[i]._g4613 && defList[i]._g4617._g4812))
							{
								bool nsMatchFound;

								// A namespace match can come first from comparing typeExpression
								// with the declaring type name, but only for definitions with
								// _g4609 set.
								if (defList[i]._g4609)
								{
									if (_g3210.Copyright_LorriVik_g3311(typeExpression, defList[i]._g817))
										nsMatchFound = true;
									else
										nsMatchFound = false;
								}
								else
									nsMatchFound = false;

								// A null typeName means the caller has not split the expression
								// yet, so it is split here, and the results are written back to
								// the caller.
								if (typeName == null)
								{
									_g3210.Copyright_LorriVik_g156(typeExpression, out typeName, out namespaceName, out typeArgs, false, false); // split the namespace away from the type name
								}

								// A matching type name counts as a match when the search had a
								// namespace; without one, the existing rule below applies.
								if (typeName.Length > 0 && _g3210.Copyright_LorriVik_g3311(typeName, defList[i]._g817))
								{
									if (namespaceName.Length == 0)
									{
										// if the search was for a type with no namespace, the match must be a type with no namespace
										if (defList[i]._g774._g608 == -1 && defList[i]._g774.Copyright_LorriVik_g721 == -1)
											nsMatchFound = true;
									}
									else
										nsMatchFound = true;
								}

								if (nsMatchFound)
								{
									// For methods with parameters and a _g828 list, the actual
									// call "typeExpression.member(...)" is located and its
									// arguments are checked; this definition is passed over when
									// they hold a convertible lambda or, with the _g826 flag set,
									// when _g764 accepts the split arguments.
									if (defList[i].Copyright_LorriVik_g4126 == _g357.Methods && defList[i]._g610 > 0 && defList[i]._g828 != null)
									{
										int mthIdx = Copyright_LorriVik_g2976._g3015(code, 0, typeExpression + "." + defList[i]._g4608);
										if (mthIdx > -1)
										{
											int mthParenOpen = _g322._g330(code, mthIdx);
											if (mthParenOpen > -1)
											{
												string mthArgs = _g322._g328(code, mthIdx, mthParenOpen);
												if (mthArgs.Length > 0)
												{
													_g3562._g3564(ref mthArgs, defList[i]._g610, defList[i]._g828, out _, out bool hasConvertableLambda);
													if (hasConvertableLambda || (defList[i].Copyright_LorriVik_g826 && _g757._g764(_g3628._g3674(mthArgs, ','), defList[i]._g610, defList[i]._g825, defList[i]._g828)))
													{
														continue;
													}
												}
											}
										}
									}

									// The first definition that survives every check is returned,
									// together with whether _g2624 saw several matches.
									multipleMatches = multMatches;
									return defList[i];
								}
							}
						}
					}
				}
			}

			return null;
		}
	}
}
