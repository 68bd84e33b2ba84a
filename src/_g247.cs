using System;
using System.Collections.Generic;

/// <summary>
/// The catalogue of one referenced assembly: it reads the assembly with Mono.Cecil and files its
/// public types and members in name-keyed tables. _g248 runs the types pass and then the members
/// pass; the derived catalogue decides per type what is recorded (_g210) and which members are
/// kept (ElvaLin_g211).
/// </summary>
internal abstract class _g247
{
	/// <summary>
	/// Set for the framework's own assemblies. Their names are never filtered, and a few types
	/// (System.String, System.Convert) get special treatment in the derived catalogue.
	/// </summary>
	protected readonly bool _g198;
	/// <summary>
	/// The simple name of the assembly, for messages.
	/// </summary>
	public string AssemblyName { get; private set; } = "";
	private readonly Mono.Cecil.AssemblyDefinition assembly;

	/// <summary>
	/// Type entries keyed by full name and arity ("System.Collections.Generic.List`1"), and the
	/// same entries keyed by short name and arity for names written without their namespace.
	/// </summary>
	private readonly Dictionary<string, _g297> typesByFullName = new Dictionary<string, _g297>();
	private readonly Dictionary<string, List<_g297>> typesByName = new Dictionary<string, List<_g297>>();
	private readonly Dictionary<string, string> enums = new Dictionary<string, string>();
	private readonly Dictionary<string, string> structs = new Dictionary<string, string>();
	private readonly Dictionary<string, List<DelegateSymbol>> delegatesByName = new Dictionary<string, List<DelegateSymbol>>();
	private readonly HashSet<string> delegateNames = new HashSet<string>();

	/// <summary>
	/// Non-protected fields, properties and non-array functions, keyed by member name (ordinal).
	/// </summary>
	private readonly Dictionary<string, List<_g4742>> membersByName = new Dictionary<string, List<_g4742>>();
	/// <summary>
	/// Per type name and then per member name. The first definition of a name wins.
	/// </summary>
	private readonly Dictionary<string, Dictionary<string, _g4742>> fieldsByType = new Dictionary<string, Dictionary<string, _g4742>>();
	private readonly Dictionary<string, Dictionary<string, _g4742>> propertiesByType = new Dictionary<string, Dictionary<string, _g4742>>();
	/// <summary>
	/// Non-abstract methods per type, protected ones included, all overloads kept.
	/// </summary>
	private readonly Dictionary<string, List<_g4742>> methodsByType = new Dictionary<string, List<_g4742>>();

	/// <summary>
	/// Method overloads that take arguments, keyed by method name.
	/// </summary>
	protected readonly Dictionary<string, List<_g4742>> _g205 = new Dictionary<string, List<_g4742>>(StringComparer.OrdinalIgnoreCase);
	/// <summary>
	/// Constructors that take arguments, keyed by the type's short name.
	/// </summary>
	protected readonly Dictionary<string, List<_g4742>> ElvaLin_g206 = new Dictionary<string, List<_g4742>>();
	/// <summary>
	/// Methods callable without arguments, keyed by method name.
	/// </summary>
	protected readonly Dictionary<string, List<_g3690>> _g254 = new Dictionary<string, List<_g3690>>(StringComparer.OrdinalIgnoreCase);
	/// <summary>
	/// Members of modules (VB [StandardModule] types such as Microsoft.VisualBasic.Strings), which
	/// code uses without the module name, keyed by member name.
	/// </summary>
	private readonly Dictionary<string, List<ModuleMember>> moduleMembers = new Dictionary<string, List<ModuleMember>>(StringComparer.OrdinalIgnoreCase);

	protected _g247(string path) : this(path, false)
	{
	}

	protected _g247(string path, bool isSystemAssembly, out bool success, ref string error) : this(path, isSystemAssembly)
	{
		success = this.assembly != null;
		if (!success)
		{
			error = "Could not read the assembly " + path + ": " + readError;
		}
	}

	private readonly string readError = "";

	private _g247(string path, bool isSystemAssembly)
	{
		_g198 = isSystemAssembly;
		AssemblyName = System.IO.Path.GetFileNameWithoutExtension(path);
		try
		{
			Mono.Cecil.DefaultAssemblyResolver resolver = new Mono.Cecil.DefaultAssemblyResolver();
			resolver.AddSearchDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path)));
			assembly = Mono.Cecil.AssemblyDefinition.ReadAssembly(path, new Mono.Cecil.ReaderParameters { AssemblyResolver = resolver, ReadingMode = Mono.Cecil.ReadingMode.Deferred, ReadSymbols = false, InMemory = true });
			AssemblyName = assembly.Name.Name;
		}
		catch (Exception ex)
		{
			assembly = null;
			readError = ex.Message;
		}
	}

	/// <summary>
	/// Records one type in the types pass: the shortName and fullName are the dotted names without
	/// arity suffix.
	/// </summary>
	protected abstract void _g210(Mono.Cecil.TypeDefinition type, string shortName, string fullName, int genericParameterCount);

	/// <summary>
	/// Catalogues the members of one type in the members pass. skipRegistration is set for the
	/// members a derived interface inherits from its base interfaces.
	/// </summary>
	protected abstract void ElvaLin_g211(Mono.Cecil.TypeDefinition type, _g297 typeInfo, string typeName, string fullTypeName, Mono.Collections.Generic.Collection<Mono.Cecil.GenericParameter> genericParameters, int genericParameterCount, bool skipRegistration);

	/// <summary>
	/// Runs the types pass and then the members pass over every public type. The members pass
	/// only visits types that the types pass registered. A stop request ends either pass.
	/// </summary>
	public void _g248()
	{
		if (assembly == null)
		{
			return;
		}
		foreach (Mono.Cecil.TypeDefinition type in _g483.GetAllTypes(assembly))
		{
			if (App._g62)
			{
				return;
			}
			if (!IsVisible(type))
			{
				continue;
			}
			try
			{
				_g483.GetTypeNames(type, out string shortName, out string fullName);
				if (fullName.Length == 0)
				{
					continue;
				}
				int arity = type.HasGenericParameters ? OwnGenericParameterCount(type) : 0;
				RegisterType(type, shortName, fullName, arity);
				_g210(type, shortName, fullName, arity);
			}
			catch (Exception)
			{
				// One unreadable type (for instance one whose base lives in an assembly that cannot
				// be resolved) does not stop the rest.
			}
		}
		foreach (Mono.Cecil.TypeDefinition type in _g483.GetAllTypes(assembly))
		{
			if (App._g62)
			{
				return;
			}
			if (!IsVisible(type))
			{
				continue;
			}
			try
			{
				_g483.GetTypeNames(type, out string shortName, out string fullName);
				if (fullName.Length == 0)
				{
					continue;
				}
				Mono.Collections.Generic.Collection<Mono.Cecil.GenericParameter> genericParameters = type.HasGenericParameters ? type.GenericParameters : null;
				int arity = type.HasGenericParameters ? OwnGenericParameterCount(type) : 0;
				_g297 typeInfo = _g228(fullName, arity);
				if (typeInfo == null)
				{
					continue;
				}
				ElvaLin_g211(type, typeInfo, shortName, fullName, genericParameters, arity, false);
				// An interface also answers for the members of the interfaces it extends, as
				// IList(Of T) does for Count of ICollection(Of T).
				if (type.IsInterface)
				{
					foreach (Mono.Cecil.InterfaceImplementation implementation in _g483.GetInterfaces(type))
					{
						try
						{
							Mono.Cecil.TypeDefinition baseInterface = implementation.InterfaceType.Resolve();
							if (baseInterface != null)
							{
								ElvaLin_g211(baseInterface, typeInfo, shortName, fullName, genericParameters, arity, true);
							}
						}
						catch (Exception)
						{
							// A base interface whose assembly cannot be resolved is skipped.
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}
	}

	/// <summary>
	/// Public top-level types and public or protected nested types whose outer types are visible
	/// too. Other assemblies' names are also filtered by ElvaLin_g186.
	/// </summary>
	private bool IsVisible(Mono.Cecil.TypeDefinition type)
	{
		for (Mono.Cecil.TypeDefinition current = type; current != null; current = current.DeclaringType)
		{
			if (current.IsNested ? !(current.IsNestedPublic || current.IsNestedFamily || current.IsNestedFamilyOrAssembly) : current.IsNotPublic)
			{
				return false;
			}
		}
		return _g198 || !ElvaLin_g186._g239(type.Name);
	}

	/// <summary>
	/// A nested type repeats its outer types' generic parameters in Cecil; only its own ones count
	/// (Dictionary(Of K, V).KeyCollection has none of its own).
	/// </summary>
	private static int OwnGenericParameterCount(Mono.Cecil.TypeDefinition type)
	{
		int count = type.GenericParameters.Count;
		if (type.DeclaringType != null && type.DeclaringType.HasGenericParameters)
		{
			count -= type.DeclaringType.GenericParameters.Count;
		}
		return Math.Max(count, 0);
	}

	private void RegisterType(Mono.Cecil.TypeDefinition type, string shortName, string fullName, int arity)
	{
		string key = fullName + "`" + arity;
		if (typesByFullName.ContainsKey(key))
		{
			return;
		}
		TypeKind kind;
		if (type.IsEnum)
		{
			kind = TypeKind.EnumType;
		}
		else if (type.IsInterface)
		{
			kind = TypeKind.InterfaceType;
		}
		else if (_g483._g544(type, shortName))
		{
			kind = TypeKind.DelegateType;
		}
		else if (type.IsValueType)
		{
			kind = TypeKind.DotNetStructType;
		}
		else
		{
			kind = TypeKind.ClassType;
		}
		InterfaceReference baseType = null;
		if (type.BaseType != null && !type.IsEnum && !type.IsValueType)
		{
			baseType = ToReference(type.BaseType);
		}
		HashSet<InterfaceReference> interfaces = new HashSet<InterfaceReference>();
		if (!type.IsEnum)
		{
			foreach (Mono.Cecil.InterfaceImplementation implementation in _g483.GetInterfaces(type))
			{
				interfaces.Add(ToReference(implementation.InterfaceType));
			}
		}
		_g297 entry = new _g297(shortName, fullName, arity, kind, baseType, interfaces, type.Namespace);
		typesByFullName.Add(key, entry);
		string shortKey = shortName + "`" + arity;
		if (typesByName.TryGetValue(shortKey, out List<_g297> sameName))
		{
			sameName.Add(entry);
		}
		else
		{
			typesByName.Add(shortKey, new List<_g297>() { entry });
		}
	}

	private static InterfaceReference ToReference(Mono.Cecil.TypeReference type)
	{
		_g483._g547(type, out string name, out string genericArguments, out string arraySuffix);
		int arity = 0;
		if (type is Mono.Cecil.GenericInstanceType genericInstance)
		{
			arity = genericInstance.GenericArguments.Count;
		}
		return new InterfaceReference(name, arity, genericArguments);
	}

	/// <summary>
	/// The parameters of a library method or constructor. requiredCount counts those a call must
	/// give (neither optional nor a ParamArray), and hasParamArray tells whether the last one
	/// takes any number of arguments.
	/// </summary>
	protected static List<VBToJavaConverter.ConvertedParameter> ElvaLin_g576(Mono.Collections.Generic.Collection<Mono.Cecil.ParameterDefinition> parameters, Mono.Collections.Generic.Collection<Mono.Cecil.GenericParameter> methodGenericParameters, Mono.Collections.Generic.Collection<Mono.Cecil.GenericParameter> typeGenericParameters, out int requiredCount, out bool hasParamArray)
	{
		List<VBToJavaConverter.ConvertedParameter> converted = new List<VBToJavaConverter.ConvertedParameter>();
		requiredCount = 0;
		hasParamArray = false;
		foreach (Mono.Cecil.ParameterDefinition parameter in parameters)
		{
			bool isByRef = parameter.ParameterType.IsByReference;
			bool isParamArray = false;
			foreach (Mono.Cecil.CustomAttribute attribute in parameter.CustomAttributes)
			{
				if (attribute.AttributeType.FullName == "System.ParamArrayAttribute")
				{
					isParamArray = true;
				}
			}
			hasParamArray |= isParamArray;
			bool isOptional = parameter.IsOptional || parameter.HasDefault;
			if (!isOptional && !isParamArray)
			{
				requiredCount++;
			}
			_g483._g547(parameter.ParameterType, out string typeName, out string genericArguments, out string arraySuffix);
			_g787 position = CommonTypeMap.Instance._g147(typeGenericParameters, methodGenericParameters, typeName, genericArguments, arraySuffix);
			converted.Add(new VBToJavaConverter.ConvertedParameter(parameter.Name, isByRef, isByRef && parameter.IsOut, parameter.HasConstant ? ConstantText(parameter.Constant) : "", typeName, arraySuffix, genericArguments, position, isOptional));
		}
		return converted;
	}

	/// <summary>
	/// The Java text of an optional parameter's default value.
	/// </summary>
	private static string ConstantText(object constant)
	{
		if (constant == null)
		{
			return "null";
		}
		if (constant is string text)
		{
			return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
		}
		if (constant is bool flag)
		{
			return flag ? "true" : "false";
		}
		if (constant is char character)
		{
			return "'" + character + "'";
		}
		return System.Convert.ToString(constant, System.Globalization.CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The type entry for a full name and arity, or null when this assembly has no such type.
	/// </summary>
	protected _g297 _g228(string fullName, int arity)
	{
		typesByFullName.TryGetValue(fullName + "`" + arity, out _g297 entry);
		return entry;
	}

	/// <summary>
	/// Finds a type by the name code uses for it: its full name, or the end of it ("List",
	/// "Dictionary.KeyCollection") when only one type of this assembly has that name.
	/// </summary>
	public _g297 FindType(string name, int arity)
	{
		_g297 entry = _g228(name, arity);
		if (entry != null)
		{
			return entry;
		}
		string shortName = name.Substring(name.LastIndexOf('.') + 1);
		if (!typesByName.TryGetValue(shortName + "`" + arity, out List<_g297> sameName))
		{
			return null;
		}
		_g297 found = null;
		foreach (_g297 candidate in sameName)
		{
			if (candidate.FullName == name || candidate.FullName.EndsWith("." + name))
			{
				if (found != null)
				{
					return null;
				}
				found = candidate;
			}
		}
		return found;
	}

	/// <summary>
	/// The class or interface record for a type. Its nested types and statics are filled later
	/// through the returned entry.
	/// </summary>
	protected void _g232(Mono.Cecil.TypeDefinition type, string shortName, string fullName)
	{
		_g297 entry = _g228(fullName, type.HasGenericParameters ? OwnGenericParameterCount(type) : 0);
		if (entry != null)
		{
			entry.Indexers = _g483.GetIndexers(type);
		}
	}

	protected void _g235(string fullName, string shortName)
	{
		structs[fullName] = shortName;
	}

	protected void _g237(string fullName, string shortName)
	{
		enums[fullName] = shortName;
	}

	public bool IsEnum(string fullName)
	{
		return enums.ContainsKey(fullName);
	}

	public bool IsStruct(string fullName)
	{
		return structs.ContainsKey(fullName);
	}

	protected void _g242(string shortName, DelegateSymbol delegateInfo)
	{
		if (delegatesByName.TryGetValue(shortName, out List<DelegateSymbol> delegates))
		{
			delegates.Add(delegateInfo);
		}
		else
		{
			delegatesByName.Add(shortName, new List<DelegateSymbol>() { delegateInfo });
		}
		delegateNames.Add(shortName);
	}

	/// <summary>
	/// The delegate of that short name and number of type parameters, or null.
	/// </summary>
	public DelegateSymbol _g244(string name, int typeParameterCount)
	{
		if (delegatesByName.TryGetValue(name, out List<DelegateSymbol> delegates))
		{
			foreach (DelegateSymbol delegateInfo in delegates)
			{
				if (delegateInfo.TypeParameterCount == typeParameterCount)
				{
					return delegateInfo;
				}
			}
		}
		return null;
	}

	public bool _g245(string name)
	{
		return delegateNames.Contains(name);
	}

	public bool Copyright_LorriVik_g246(string name, int typeParameterCount)
	{
		return _g244(name, typeParameterCount) != null;
	}

	/// <summary>
	/// The static methods a type offers under a name and argument count (members that code may call
	/// through an instance). It reports whether this assembly has the type at all.
	/// </summary>
	public bool _g224(string typeName, int arity, out List<ElvaLin_g2961> entries)
	{
		_g297 entry = FindType(typeName, arity);
		if (entry == null)
		{
			entries = null;
			return false;
		}
		entries = entry.ExtensionSources.Count > 0 ? entry.ExtensionSources : null;
		return true;
	}

	/// <summary>
	/// Decides whether the members of a type are also filed as module members, usable without the
	/// type name. That holds for VB modules ([StandardModule]).
	/// </summary>
	protected void _g257(Mono.Cecil.TypeDefinition type, string typeName, bool isSystemAssembly, out bool register)
	{
		register = false;
		if (type.HasCustomAttributes)
		{
			foreach (Mono.Cecil.CustomAttribute attribute in type.CustomAttributes)
			{
				if (attribute.AttributeType.FullName == "Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute")
				{
					register = true;
					return;
				}
			}
		}
	}

	protected void _g255(string memberName, string typeName, int parameterCount, int requiredCount, string namespaceName, bool hasReturnValue, bool isProperty, bool isArray, bool isGeneric)
	{
		AddModuleMember(memberName, new ModuleMember(typeName, namespaceName, isProperty ? MemberCategory.Properties : MemberCategory.Methods, parameterCount, requiredCount, hasReturnValue, isArray, isGeneric));
	}

	protected void ElvaLin_g256(string fieldName, string typeName, string namespaceName, bool isArray)
	{
		AddModuleMember(fieldName, new ModuleMember(typeName, namespaceName, MemberCategory.Fields, 0, 0, true, isArray, false));
	}

	private void AddModuleMember(string name, ModuleMember member)
	{
		if (moduleMembers.TryGetValue(name, out List<ModuleMember> members))
		{
			members.Add(member);
		}
		else
		{
			moduleMembers.Add(name, new List<ModuleMember>() { member });
		}
	}

	/// <summary>
	/// The modules that declare a member usable without qualification, or null.
	/// </summary>
	public List<ModuleMember> FindModuleMembers(string name)
	{
		moduleMembers.TryGetValue(name, out List<ModuleMember> members);
		return members;
	}

	protected void _g219(_g4742 member)
	{
		if (membersByName.TryGetValue(member.Name, out List<_g4742> members))
		{
			members.Add(member);
		}
		else
		{
			membersByName.Add(member.Name, new List<_g4742>() { member });
		}
	}

	protected void _g220(string typeName, _g4742 member)
	{
		AddFirst(fieldsByType, typeName, member);
	}

	/// <summary>
	/// Abstract properties are not filed per type: a derived type's own property is what code calls.
	/// </summary>
	protected void ElvaLin_g221(string typeName, _g4742 member, bool isAbstract)
	{
		if (!isAbstract)
		{
			AddFirst(propertiesByType, typeName, member);
		}
	}

	protected void _g222(string typeName, _g4742 member, bool isAbstract)
	{
		if (isAbstract)
		{
			return;
		}
		if (methodsByType.TryGetValue(typeName, out List<_g4742> methods))
		{
			methods.Add(member);
		}
		else
		{
			methodsByType.Add(typeName, new List<_g4742>() { member });
		}
	}

	private static void AddFirst(Dictionary<string, Dictionary<string, _g4742>> table, string typeName, _g4742 member)
	{
		if (!table.TryGetValue(typeName, out Dictionary<string, _g4742> members))
		{
			members = new Dictionary<string, _g4742>();
			table.Add(typeName, members);
		}
		if (!members.ContainsKey(member.Name))
		{
			members.Add(member.Name, member);
		}
	}

	/// <summary>
	/// The fields, properties and methods filed for a type name, for types derived from it.
	/// </summary>
	public IEnumerable<_g4742> GetTypeMembers(string typeName)
	{
		if (fieldsByType.TryGetValue(typeName, out Dictionary<string, _g4742> fields))
		{
			foreach (_g4742 field in fields.Values)
			{
				yield return field;
			}
		}
		if (propertiesByType.TryGetValue(typeName, out Dictionary<string, _g4742> properties))
		{
			foreach (_g4742 property in properties.Values)
			{
				yield return property;
			}
		}
		if (methodsByType.TryGetValue(typeName, out List<_g4742> methods))
		{
			foreach (_g4742 method in methods)
			{
				yield return method;
			}
		}
	}

	/// <summary>
	/// The methods of that name that a call may make without arguments (one per type), or null.
	/// </summary>
	public List<_g3690> FindParameterlessMethods(string name)
	{
		_g254.TryGetValue(name, out List<_g3690> methods);
		return methods;
	}

	/// <summary>
	/// The non-protected members of that name, from any type of this assembly, or null.
	/// </summary>
	public List<_g4742> FindMembers(string name)
	{
		membersByName.TryGetValue(name, out List<_g4742> members);
		return members;
	}
}
