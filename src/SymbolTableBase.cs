using System;
using System.Collections.Generic;
using VBToJavaConverter;

/// <summary>
/// The stores of the user symbol table: the methods and fields of each declared type, the visible
/// ones also by member name, the local variables of the method being converted, and the records of
/// the declared types. VB names are compared without case.
/// </summary>
internal abstract class SymbolTableBase
{
	/// <summary>The methods, properties and constructors of each type, by type name.</summary>
	protected readonly Dictionary<string, List<ConvertedMethod>> MethodsByType = new Dictionary<string, List<ConvertedMethod>>(StringComparer.OrdinalIgnoreCase);

	/// <summary>The methods that other types may call, by member name.</summary>
	protected readonly Dictionary<string, List<ConvertedMethod>> MethodsByName = new Dictionary<string, List<ConvertedMethod>>(StringComparer.OrdinalIgnoreCase);

	protected readonly Dictionary<string, List<TypeDeclarationInfo_g>> FieldsByType = new Dictionary<string, List<TypeDeclarationInfo_g>>(StringComparer.OrdinalIgnoreCase);

	protected readonly Dictionary<string, List<TypeDeclarationInfo_g>> FieldsByName = new Dictionary<string, List<TypeDeclarationInfo_g>>(StringComparer.OrdinalIgnoreCase);

	/// <summary>The locals and parameters of the method being converted, in declaration order.</summary>
	protected readonly List<TypeDeclarationInfo_g> LocalVariables = new List<TypeDeclarationInfo_g>();

	/// <summary>The declared types by simple name; several types may share one.</summary>
	private readonly Dictionary<string, List<ModifierInfo>> types = new Dictionary<string, List<ModifierInfo>>(StringComparer.OrdinalIgnoreCase);

	protected SymbolTableBase()
	{
	}

	protected void ResetBase()
	{
		MethodsByType.Clear();
		MethodsByName.Clear();
		FieldsByType.Clear();
		FieldsByName.Clear();
		LocalVariables.Clear();
		types.Clear();
	}

	/// <summary>Records a type declared in the converted code, so that its members can be filed under it.</summary>
	public void AddType(ModifierInfo type)
	{
		string simpleName = SimpleName(type.FullName);
		if (!types.TryGetValue(simpleName, out List<ModifierInfo> namedTypes))
		{
			namedTypes = new List<ModifierInfo>();
			types.Add(simpleName, namedTypes);
		}
		namedTypes.Add(type);
	}

	/// <summary>
	/// The type of exactly that full name and number of type parameters; -1 accepts any number.
	/// </summary>
	protected ModifierInfo GetTypeSymbol(string fullName, int typeParameterCount)
	{
		if (types.TryGetValue(SimpleName(fullName), out List<ModifierInfo> namedTypes))
		{
			foreach (ModifierInfo type in namedTypes)
			{
				if (string.Equals(type.FullName, fullName, StringComparison.OrdinalIgnoreCase) && (typeParameterCount == -1 || type.TypeParameterCount == typeParameterCount))
					return type;
			}
		}
		return null;
	}

	/// <summary>
	/// The type that a name written in code means: its full name, or a simple or partly qualified
	/// name that ends one type's full name. A type nested in the current type wins over others.
	/// </summary>
	protected ModifierInfo FindTypeSymbol(string name, int typeParameterCount)
	{
		ModifierInfo type = GetTypeSymbol(name, typeParameterCount);
		if (type != null)
			return type;
		string currentTypeName = Copyright_LorriVik_g4811._g4600._g2942();
		if (currentTypeName.Length > 0)
		{
			type = GetTypeSymbol(currentTypeName + "." + name, typeParameterCount);
			if (type != null)
				return type;
		}
		if (types.TryGetValue(SimpleName(name), out List<ModifierInfo> namedTypes))
		{
			foreach (ModifierInfo candidate in namedTypes)
			{
				if ((typeParameterCount == -1 || candidate.TypeParameterCount == typeParameterCount) && candidate.FullName.EndsWith("." + name, StringComparison.OrdinalIgnoreCase))
					return candidate;
			}
		}
		return null;
	}

	/// <summary>The type that a name written in code means, whatever its number of type parameters.</summary>
	public ModifierInfo FindType(string name)
	{
		return FindTypeSymbol(name, -1);
	}

	/// <summary>
	/// The record of a user type by the name code writes (see FindTypeSymbol) and its number of
	/// type parameters, for the type info of an expression.
	/// </summary>
	public bool TryGetType(string name, int arity, out ModifierInfo type)
	{
		type = FindTypeSymbol(name, arity);
		return type != null;
	}

	public bool IsInterface(string name)
	{
		ModifierInfo type = FindType(name);
		return type != null && type.TypeKind == TypeKind.InterfaceType;
	}

	public bool IsStruct(string name)
	{
		ModifierInfo type = FindType(name);
		return type != null && type.TypeKind == TypeKind.DotNetStructType;
	}

	/// <summary>
	/// The operators a user class or structure declares; found is false for any other name, so
	/// that the caller tries the library types.
	/// </summary>
	public List<OperatorInfo> GetOperators(string name, int arity, out bool found)
	{
		if (FindTypeSymbol(name, arity) is ModifierInfo_g type)
			return type.GetOperators(out found);
		found = false;
		return null;
	}

	/// <summary>The default properties of a user type, or null.</summary>
	public List<Indexer> GetIndexers(string name, int arity)
	{
		ModifierInfo type = FindTypeSymbol(name, arity);
		return type == null ? null : type.Indexers;
	}

	/// <summary>Adds the types that the user type itself implements.</summary>
	public void CollectInterfaces(string name, int arity, HashSet<InterfaceReference> interfaces)
	{
		ModifierInfo type = FindTypeSymbol(name, arity);
		if (type != null)
			interfaces.UnionWith(type.Interfaces);
	}

	/// <summary>
	/// Adds the types that the user type and its user base types implement, nearest first; a base
	/// chain that comes back to a type already visited stops there.
	/// </summary>
	public void CollectBaseInterfaces(string name, int arity, HashSet<InterfaceReference> interfaces)
	{
		HashSet<ModifierInfo> visited = new HashSet<ModifierInfo>();
		for (ModifierInfo type = FindTypeSymbol(name, arity); type != null && visited.Add(type); type = type.BaseType == null ? null : FindTypeSymbol(type.BaseType.Name, type.BaseType.Arity))
			interfaces.UnionWith(type.Interfaces);
	}

	/// <summary>
	/// Adds the library types that a user type inherits: the interfaces it and its user base types
	/// implement, and the first base type that is no user type. A type the table does not know adds
	/// nothing.
	/// </summary>
	public void Copyright_LorriVik_g2996(string qualifiedName, int typeParameterCount, HashSet<_g437> inheritedTypes)
	{
		HashSet<ModifierInfo> visited = new HashSet<ModifierInfo>();
		ModifierInfo type = FindTypeSymbol(qualifiedName, typeParameterCount);
		while (type != null && visited.Add(type))
		{
			foreach (InterfaceReference implementedType in type.Interfaces)
			{
				if (FindTypeSymbol(implementedType.Name, implementedType.Arity) == null)
					inheritedTypes.Add(new _g437(_g3062._g3109(implementedType.Name), implementedType.Name, implementedType.Arity));
			}
			if (type.BaseType == null)
				return;
			ModifierInfo baseType = FindTypeSymbol(type.BaseType.Name, type.BaseType.Arity);
			if (baseType == null)
				inheritedTypes.Add(new _g437(_g3062._g3109(type.BaseType.Name), type.BaseType.Name, type.BaseType.Arity));
			type = baseType;
		}
	}

	/// <summary>
	/// The fields the member passes recorded for a type that the main pass enters (name as the
	/// header writes it, with its number of type parameters), or null when it has none.
	/// </summary>
	public List<TypeDeclarationInfo_g> _g133(string name, string typeName, int typeParameterCount)
	{
		ModifierInfo type = FindTypeSymbol(typeName, typeParameterCount);
		return FieldsByType.TryGetValue(type != null ? type.FullName : typeName, out List<TypeDeclarationInfo_g> fields) ? fields : null;
	}

	/// <summary>The record of the type being converted, or null while outside a type.</summary>
	protected ModifierInfo CurrentTypeSymbol
	{
		get
		{
			return GetTypeSymbol(Copyright_LorriVik_g4811._g4600._g2942(), -1);
		}
	}

	/// <summary>
	/// The variable a name refers to in the code being converted: the latest local of that name,
	/// otherwise a field of the current type.
	/// </summary>
	public TypeDeclarationInfo_g FindVariable(string name)
	{
		for (int index = LocalVariables.Count - 1; index >= 0; index--)
		{
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(LocalVariables[index].Name, name))
				return LocalVariables[index];
		}
		if (FieldsByType.TryGetValue(Copyright_LorriVik_g4811._g4600._g2942(), out List<TypeDeclarationInfo_g> fields))
		{
			foreach (TypeDeclarationInfo_g field in fields)
			{
				if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(field.Name, name))
					return field;
			}
		}
		return null;
	}

	protected bool IsKnownVariable(string name)
	{
		return FindVariable(name) != null;
	}

	/// <summary>
	/// True when the expression, a name or a call "F(...)", names a method or property of the
	/// converted code: one of the current type, or one that other types may call. isProperty tells
	/// a property, whose value a setter writes back.
	/// </summary>
	protected bool IsKnownMember(string expression, out bool isProperty)
	{
		isProperty = false;
		string text = expression.Trim();
		if (text.EndsWith(")"))
		{
			int openIndex = _g373.Copyright_LorriVik_g386(text, text.Length - 1);
			if (openIndex <= 0)
				return false;
			text = text.Substring(0, openIndex);
		}
		string name = Copyright_LorriVik_g2486._g2492(text, -1);
		if (name.Length == 0)
			return false;
		ConvertedMethod method = null;
		if (MethodsByType.TryGetValue(Copyright_LorriVik_g4811._g4600._g2942(), out List<ConvertedMethod> typeMethods))
			method = typeMethods.Find(candidate => !candidate.IsConstructor && Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(candidate.Name, name));
		if (method == null && MethodsByName.TryGetValue(name, out List<ConvertedMethod> namedMethods) && namedMethods.Count > 0)
			method = namedMethods[0];
		if (method == null)
			return false;
		isProperty = method.IsProperty;
		return true;
	}

	/// <summary>True when a local variable of the method being converted has that name (a field of that name is hidden).</summary>
	public bool IsLocalVariableName(string name)
	{
		return IsVariableDeclared(name);
	}

	/// <summary>True when a parameter of the method being converted has that name.</summary>
	public bool IsParameterName(string name)
	{
		ConvertedMethod method = _g3020;
		return method != null && method.Parameters != null && method.Parameters.Exists(parameter => Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(parameter.Name, name));
	}

	/// <summary>True when a local of that name is already declared in the current method.</summary>
	protected bool IsVariableDeclared(string name)
	{
		foreach (TypeDeclarationInfo_g variable in LocalVariables)
		{
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(variable.Name, name))
				return true;
		}
		return false;
	}

	protected void RemoveVariable(string name)
	{
		LocalVariables.RemoveAll(variable => Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(variable.Name, name));
	}

	/// <summary>
	/// True for "new T(...)" where T is a type of the converted code that declares a constructor.
	/// </summary>
	protected bool IsConstructorCall(string expression)
	{
		string text = expression.Trim();
		if (!Copyright_LorriVik_g3781._g3812(text, 0, "new ", false, true, true))
			return false;
		int openIndex = text.IndexOf('(');
		if (openIndex == -1)
			return false;
		string typeName = SimpleName(text.Substring(4, openIndex - 4).Trim());
		foreach (List<ConvertedMethod> methods in MethodsByType.Values)
		{
			foreach (ConvertedMethod method in methods)
			{
				if (method.IsConstructor && Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(method.Name, typeName))
					return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Files a procedure whose parameters are already read (an API declaration) under typeName,
	/// as AddMethod files a declared method: by type, and by name unless it is private.
	/// </summary>
	protected void RegisterMethod(string name, string fileName, string typeName, List<ConvertedParameter> parameters, string returnType, bool isPrivate, bool isStatic, bool isProperty, bool isOverride, bool isInterfaceMember)
	{
		int requiredCount = parameters == null ? 0 : parameters.FindAll(parameter => !parameter.IsOptional).Count;
		_g3062.Copyright_LorriVik_g3101(returnType, out string returnTypeName, out string genericArguments, out string arraySuffix);
		ConvertedMethod method = new ConvertedMethod(name, typeName, isPrivate ? "Private" : "Public", returnTypeName, genericArguments, arraySuffix, false, isStatic, false, isProperty, isOverride, false,
			isInterfaceMember, false, false, isProperty, isProperty, false, parameters == null ? 0 : parameters.Count, requiredCount, parameters, false, "", IdentifierKind.None, false, false, false, false);
		if (!MethodsByType.TryGetValue(typeName, out List<ConvertedMethod> typeMethods))
			MethodsByType.Add(typeName, typeMethods = new List<ConvertedMethod>());
		else
			RemoveDuplicate(typeMethods, method);
		typeMethods.Add(method);
		if (isPrivate)
			return;
		if (!MethodsByName.TryGetValue(name, out List<ConvertedMethod> namedMethods))
			MethodsByName.Add(name, namedMethods = new List<ConvertedMethod>());
		namedMethods.Add(method);
	}

	/// <summary>
	/// Marks the clash of a method that every call can make without arguments with a same-named
	/// one of its type that needs arguments: the one that needs none is marked (MarkReferenced), so
	/// that a call is matched by its arguments and not by its name alone. One mark is enough.
	/// </summary>
	protected void RemoveDuplicate(List<ConvertedMethod> methods, ConvertedMethod method)
	{
		foreach (ConvertedMethod existing in methods)
		{
			if (method.FixedParameterCount == 0)
			{
				if (method.IsReferenced || existing.FixedParameterCount <= 0 || existing.Name != method.Name)
					continue;
				method.MarkReferenced();
				return;
			}
			if (existing.FixedParameterCount == 0 && existing.Name == method.Name)
			{
				existing.MarkReferenced();
				return;
			}
		}
	}

	/// <summary>
	/// Writes out the import aliases ("Imports WF = System.Windows.Forms") that qualify a name in
	/// the line: "WF.Form" becomes "System.Windows.Forms.Form", so that the later rewrites and
	/// lookups see the real name. A member of that name ("x.WF.y") is left alone.
	/// </summary>
	public void _g4148(ref string line, Dictionary<string, string> aliases)
	{
		foreach (KeyValuePair<string, string> alias in aliases)
			line = ReplaceAlias(line, alias.Key, alias.Value, true);
	}

	/// <summary>
	/// Writes out the remaining uses of an import alias as a name of its own, such as a type
	/// ("As Lst", "new Lst()"), after the statement's rewrites.
	/// </summary>
	public void _g4149(ref string line, Dictionary<string, string> aliases)
	{
		foreach (KeyValuePair<string, string> alias in aliases)
			line = ReplaceAlias(line, alias.Key, alias.Value, false);
	}

	private static string ReplaceAlias(string line, string alias, string target, bool qualifiersOnly)
	{
		int index = -1;
		while ((index = Copyright_LorriVik_g3781._g3835(line, alias, index + 1, true, false)) > -1)
		{
			if (Copyright_LorriVik_g3781._g3853(line, index - 1) == '.')
				continue;
			bool qualifies = Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, index + alias.Length) == '.';
			if (qualifies != qualifiersOnly)
				continue;
			line = line.Substring(0, index) + target + line.Substring(index + alias.Length);
			index += target.Length - 1;
		}
		return line;
	}

	/// <summary>
	/// A statement that is only the name of a method of the converted code that needs no
	/// arguments (of the current type, or of a module) is a call: "Recalculate" becomes
	/// "Recalculate()". Only inside a method body.
	/// </summary>
	public void _g159(ref string line, bool inMethodBody)
	{
		if (inMethodBody)
			ParameterlessCalls.AddToStatement(ref line, name => FindParameterlessMethod(name, false) != null);
	}

	/// <summary>
	/// Functions of the converted code read by their name alone in the expressions of a statement
	/// or of a declaration's initializer are calls: "x = NextId + 1" becomes "x = NextId() + 1".
	/// The function being converted keeps its name: inside it, VB reads its own name as its result.
	/// </summary>
	public void _g158(ref string line, bool isDeclaration)
	{
		ParameterlessCalls.AddToExpressions(ref line, isDeclaration, name => (currentMethod == null || !Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(name, currentMethod.MethodName))
			&& FindParameterlessMethod(name, true) != null);
	}

	/// <summary>
	/// The method of that name that a call reaches without a qualifier and without arguments: one
	/// of the current type or of a module, not a property or constructor; null when a variable of
	/// that name hides it or there is none.
	/// </summary>
	private ConvertedMethod FindParameterlessMethod(string name, bool mustReturnValue)
	{
		if (FindVariable(name) != null)
			return null;
		string currentTypeName = Copyright_LorriVik_g4811._g4600._g2942();
		foreach (KeyValuePair<string, List<ConvertedMethod>> typeMethods in MethodsByType)
		{
			foreach (ConvertedMethod method in typeMethods.Value)
			{
				if (method.IsConstructor || method.IsProperty || method.FixedParameterCount > 0 || mustReturnValue && !method.HasReturnType
					|| !Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(method.Name, name))
					continue;
				if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(typeMethods.Key, currentTypeName) || method.IsModuleMember)
					return method;
			}
		}
		return null;
	}

	/// <summary>The method (not a constructor or property) of that name that the current type declares; null when there is none.</summary>
	public ConvertedMethod FindMethodOfCurrentType(string name)
	{
		if (!MethodsByType.TryGetValue(Copyright_LorriVik_g4811._g4600._g2942(), out List<ConvertedMethod> methods))
			return null;
		return methods.Find(method => !method.IsConstructor && !method.IsProperty && Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(method.Name, name));
	}

	/// <summary>The declaration of the method, property or constructor the main pass is converting.</summary>
	private MemberDeclarationBase currentMethod;

	/// <summary>The main pass starts converting a member (its header was read).</summary>
	public void EnterMethod(MemberDeclarationBase method)
	{
		currentMethod = method;
	}

	/// <summary>
	/// The symbol of the method being converted: the one of its name in the current type, among
	/// overloads the one with its number of parameters; null when the table does not know it.
	/// </summary>
	public ConvertedMethod _g3020
	{
		get
		{
			if (currentMethod == null || !MethodsByType.TryGetValue(Copyright_LorriVik_g4811._g4600._g2942(), out List<ConvertedMethod> methods))
				return null;
			List<ConvertedMethod> named = methods.FindAll(method => Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(method.Name, currentMethod.MethodName));
			if (named.Count == 0)
				return null;
			return named.Find(method => method.ParameterCount == currentMethod.ParameterCount) ?? named[0];
		}
	}

	/// <summary>
	/// The Java name the table gave the method being converted (a name Java reserves gets the
	/// renaming tag), with the kind of the rename; false when it keeps its name.
	/// </summary>
	public bool Copyright_LorriVik_g3021(out string javaName, out IdentifierKind kind)
	{
		ConvertedMethod method = _g3020;
		if (method != null && method.TargetName.Length > 0 && method.TargetName != method.Name)
		{
			javaName = method.TargetName;
			kind = method.Owner;
			return true;
		}
		javaName = "";
		kind = IdentifierKind.None;
		return false;
	}

	/// <summary>
	/// After a call of a method of the current type at position has been converted, converts the
	/// call chained to it ("F(x).G(y)") when G is a method of the user type that F returns, and so
	/// on along the chain; the member after a call that returns another type is that type's.
	/// </summary>
	public void ConvertChainedCall(ref string code, int position, string contextTypeName, System.Text.StringBuilder output, List<string> pendingLines, int currentLine, ref int lineIndex,
		bool isStaticContext, Dictionary<string, int> tempCounters, Command1__Converter.ConversionState state)
	{
		string name = Copyright_LorriVik_g2486._g2495(code, position);
		ConvertedMethod method = null;
		if (MethodsByType.TryGetValue(Copyright_LorriVik_g4811._g4600._g2942(), out List<ConvertedMethod> typeMethods))
			method = typeMethods.Find(candidate => Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(candidate.Name, name));
		while (method != null && method.ReturnType != null && !App._g62)
		{
			if (!CallMatcher.TryFindCall(code, name, position, method.Signature, out string _, out int _, out int callEnd, out string _) || callEnd >= code.Length || code[callEnd] != '.' && code[callEnd] != '(')
				return;
			ModifierInfo returnType = FindType(method.ReturnType.VbTypeName);
			if (returnType == null)
			{
				// A method that returns a library or built-in type: the member or index after the
				// call is that type's ("F().Length" of a String, "F()(0)" of an array).
				int start = position;
				com.lorrivik.vb_to_java_converterutility.VariableTypeInfo.ConvertMemberAccess(method.ReturnType, ref code, false, ref start, ref callEnd, "", false, pendingLines, currentLine, out bool _, out bool _);
				return;
			}
			if (returnType == null || code[callEnd] != '.' || !MethodsByType.TryGetValue(returnType.FullName, out List<ConvertedMethod> chainedMethods))
				return;
			int chainedPosition = callEnd + 1;
			string chainedName = Copyright_LorriVik_g2486._g2495(code, chainedPosition);
			ConvertedMethod chained = chainedMethods.Find(candidate => Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(candidate.Name, chainedName));
			if (chained == null)
				return;
			bool changed = false;
			if (!chained.ConvertGlobalCall(ref code, ref chainedPosition, output, contextTypeName, pendingLines, ref lineIndex, isStaticContext, tempCounters, out bool aborted, ref changed, false, state) || aborted)
				return;
			method = chained;
			name = chainedName;
			position = chainedPosition;
		}
	}

	/// <summary>The last part of a dotted name, e.g. "Inner" for "Outer.Inner".</summary>
	private static string SimpleName(string name)
	{
		int dotIndex = name.LastIndexOf('.');
		return dotIndex == -1 ? name : name.Substring(dotIndex + 1);
	}

	/// <summary>
	/// The declared type of a variable: its name, type arguments and array suffix. False when the
	/// expression is no known variable.
	/// </summary>
	public bool _g3038(string expression, out string typeName, out string typeArguments, out string arraySuffix)
	{
		TypeDeclarationInfo_g variable = FindVariable(expression.Trim());
		if (variable != null && variable.TypeInfo != null)
		{
			typeName = variable.TypeInfo.VbTypeName;
			typeArguments = variable.TypeInfo.VbTypeArguments;
			arraySuffix = variable.TypeInfo.ArrayRank;
			return true;
		}
		typeName = typeArguments = arraySuffix = "";
		return false;
	}

	/// <summary>The declared type name of a variable, or "" for an unknown name.</summary>
	public string Copyright_LorriVik_g3046(string name)
	{
		return _g3038(name, out string typeName, out string _, out string _) ? typeName : "";
	}

	/// <summary>
	/// Finds a declared variable, with its type name and how its name was changed for Java.
	/// </summary>
	public bool _g3022(string name, out string typeName, out IdentifierKind changeKind)
	{
		TypeDeclarationInfo_g variable = FindVariable(name);
		if (variable != null)
		{
			typeName = variable.TypeInfo != null ? variable.TypeInfo.VbTypeName : "";
			changeKind = variable.CurrentMemberType;
			return true;
		}
		typeName = "";
		changeKind = IdentifierKind.None;
		return false;
	}

	/// <summary>True when the name is a method of the current type, so that it can be called as it is.</summary>
	public bool _g3048(string name)
	{
		if (MethodsByType.TryGetValue(Copyright_LorriVik_g4811._g4600._g2942(), out List<ConvertedMethod> methods))
		{
			foreach (ConvertedMethod method in methods)
			{
				if (!method.IsConstructor && !method.IsProperty && Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(method.Name, name.Trim()))
					return true;
			}
		}
		return false;
	}
}
