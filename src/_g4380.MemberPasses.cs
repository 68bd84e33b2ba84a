using System;
using System.Collections.Generic;

/// <summary>
/// The four member passes. Each reads the declarations of one file (normalized VB) and records in
/// the user symbol table what the main pass will ask for; ProjectConverter runs each pass over all
/// files before the next one starts.
/// </summary>
internal static partial class _g4380
{
	/// <summary>
	/// The user types seen by the first pass, by full name ("Outer.Inner"), so that later passes
	/// and partial declarations in other files add to the same record.
	/// </summary>
	private static readonly Dictionary<string, ModifierInfo_g> userTypes = new Dictionary<string, ModifierInfo_g>(StringComparer.OrdinalIgnoreCase);

	/// <summary>The base type (Inherits) of each class, by full name, without type arguments.</summary>
	private static readonly Dictionary<string, string> baseTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

	/// <summary>The inheritable members of each user type, kept by the Members pass for the derived types.</summary>
	private static readonly Dictionary<string, List<MemberLine>> inheritableMembers = new Dictionary<string, List<MemberLine>>(StringComparer.OrdinalIgnoreCase);

	/// <summary>The signatures of each type's own members (see Signature), which hide inherited ones.</summary>
	private static readonly Dictionary<string, HashSet<string>> ownSignatures = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

	/// <summary>The pass run last; a TypesIndexers pass after another pass starts a new run.</summary>
	private static ResolutionPass? lastPhase;

	private sealed class MemberLine
	{
		public readonly string Line;
		public readonly string Modifier;
		public readonly DeclarationLineType Kind;
		public readonly bool IsStructure;
		public readonly bool IsModule;
		public readonly List<string> Lines;
		public readonly int Index;

		public MemberLine(string line, string modifier, DeclarationLineType kind, bool isStructure, bool isModule, List<string> lines, int index)
		{
			Line = line;
			Modifier = modifier;
			Kind = kind;
			IsStructure = isStructure;
			IsModule = isModule;
			Lines = lines;
			Index = index;
		}
	}

	/// <summary>
	/// One type being read: its record and whether it is a module, structure, interface or enum.
	/// </summary>
	private sealed class TypeScope
	{
		public readonly string FullName;
		public readonly DeclarationLineType Kind;

		public TypeScope(string fullName, DeclarationLineType kind)
		{
			FullName = fullName;
			Kind = kind;
		}
	}

	/// <summary>
	/// Runs one member pass over a file. With insideMethod the text is a method body and declares
	/// no members, so there is nothing to record.
	/// </summary>
	public static void _g4387(string code, ResolutionPass phase, bool insideMethod, string path, string extra)
	{
		// ProjectConverter runs each pass over all files before the next pass, so the first call of
		// the first pass starts a conversion, and the first call of the last pass comes after
		// every file's members are known.
		bool firstCall = lastPhase != phase;
		lastPhase = phase;
		if (firstCall && phase == ResolutionPass.TypesIndexersStaticsAndAssemblyBaseClassMembers)
		{
			MemberSymbolTable.Instance.Clear();
			userTypes.Clear();
			baseTypes.Clear();
			inheritableMembers.Clear();
			ownSignatures.Clear();
			_g974.ResetRenamedMethods();
		}
		if (firstCall && phase == ResolutionPass.UserBaseClassMembers)
			AddBaseClassMembers();
		if (insideMethod || phase == ResolutionPass.UserBaseClassMembers)
			return;
		List<string> lines = new List<string>(Copyright_LorriVik_g3781._g3808(code));
		Stack<TypeScope> types = new Stack<TypeScope>();
		Copyright_LorriVik_g4811._g4600._g867();
		Copyright_LorriVik_g4811._g4600._g869(path);
		for (int index = 0; index < lines.Count; index++)
		{
			if (App._g62)
				return;
			string line = lines[index].TrimEnd('\r');
			string statement = line.Trim();
			if (statement.Length == 0 || IsComment(statement) || statement.StartsWith("#"))
				continue;
			TypeScope current = types.Count > 0 ? types.Peek() : null;
			VBKeywordStatement keyword = Copyright_LorriVik_g4466(statement, false);
			if (keyword == VBKeywordStatement.EndClass || keyword == VBKeywordStatement.EndModule || keyword == VBKeywordStatement.EndStructure
				|| keyword == VBKeywordStatement.EndInterface || keyword == VBKeywordStatement.EndEnum)
			{
				if (types.Count > 0 && types.Pop().Kind != DeclarationLineType.EnumHeader)
					Copyright_LorriVik_g4811._g4600._g2937();
				continue;
			}
			if (current != null && current.Kind == DeclarationLineType.EnumHeader)
			{
				if (phase == ResolutionPass.TypesIndexersStaticsAndAssemblyBaseClassMembers)
					AddEnumMember(statement, current, path);
				continue;
			}
			if (current != null && (Same(FirstWord(statement), "Inherits") || Same(FirstWord(statement), "Implements")))
			{
				if (phase == ResolutionPass.BaseClasses)
					AddBaseTypes(statement, current);
				continue;
			}
			bool isInterface = current != null && current.Kind == DeclarationLineType.InterfaceHeader;
			string modifier = _g4445(statement);
			DeclarationLineType kind = _g4399(statement, modifier, lines, index, isInterface);
			switch (kind)
			{
				case DeclarationLineType.ClassHeader:
				case DeclarationLineType.ModuleHeader:
				case DeclarationLineType.StructureHeader:
				case DeclarationLineType.InterfaceHeader:
				case DeclarationLineType.EnumHeader:
					TypeScope type = new TypeScope(TypeFullName(current, statement, kind), kind);
					types.Push(type);
					EnterType(statement, type);
					if (phase == ResolutionPass.TypesIndexersStaticsAndAssemblyBaseClassMembers)
						AddUserType(statement, type);
					break;
				case DeclarationLineType.DelegateDeclaration:
					if (phase == ResolutionPass.TypesIndexersStaticsAndAssemblyBaseClassMembers)
						AddDelegate(statement, current, path);
					break;
				case DeclarationLineType.MethodHeader:
				case DeclarationLineType.AbstractMethodHeader:
				case DeclarationLineType.AutomaticProperty:
				case DeclarationLineType.OlderStyleAPIDeclaration:
					if (current != null)
					{
						if (phase == ResolutionPass.TypesIndexersStaticsAndAssemblyBaseClassMembers)
							AddToTypeRecord(statement, current);
						else if (phase == ResolutionPass.Members)
							AddMember(new MemberLine(line, modifier, kind, current.Kind == DeclarationLineType.StructureHeader, current.Kind == DeclarationLineType.ModuleHeader, lines, index), current.FullName, true);
					}
					// A snippet's methods outside any type belong to the type the main pass
					// converts them in, which has no name.
					else if (phase == ResolutionPass.Members)
						AddMember(new MemberLine(line, modifier, kind, false, false, lines, index), "", true);
					if (kind == DeclarationLineType.MethodHeader && !isInterface)
						index = EndOfBody(lines, index, statement);
					break;
				case DeclarationLineType.FieldDeclaration:
					if (current != null)
					{
						if (phase == ResolutionPass.TypesIndexersStaticsAndAssemblyBaseClassMembers)
							AddToTypeRecord(statement, current);
						else if (phase == ResolutionPass.Members)
							AddMember(new MemberLine(line, modifier, kind, current.Kind == DeclarationLineType.StructureHeader, current.Kind == DeclarationLineType.ModuleHeader, lines, index), current.FullName, true);
					}
					break;
				case DeclarationLineType.CustomEvent:
					index = EndOfBlock(lines, index, "End Event");
					break;
			}
		}
		Copyright_LorriVik_g4811._g4600._g867();
	}

	/// <summary>
	/// The name of a type qualified by the types around it ("Outer.Inner").
	/// </summary>
	private static string TypeFullName(TypeScope outer, string statement, DeclarationLineType kind)
	{
		string name;
		switch (kind)
		{
			case DeclarationLineType.ClassHeader: name = _g4448(statement); break;
			case DeclarationLineType.ModuleHeader: name = _g4449(statement); break;
			case DeclarationLineType.StructureHeader: name = _g4423(statement); break;
			case DeclarationLineType.InterfaceHeader: name = _g4424(statement); break;
			default: name = NameAfter(statement, "Enum"); break;
		}
		return outer == null ? name : outer.FullName + "." + name;
	}

	/// <summary>
	/// Records a user type (or finds the record of its other partial declaration).
	/// </summary>
	private static void AddUserType(string statement, TypeScope type)
	{
		if (userTypes.ContainsKey(type.FullName))
			return;
		TypeKind typeKind;
		switch (type.Kind)
		{
			case DeclarationLineType.StructureHeader: typeKind = TypeKind.DotNetStructType; break;
			case DeclarationLineType.InterfaceHeader: typeKind = TypeKind.InterfaceType; break;
			case DeclarationLineType.EnumHeader: typeKind = TypeKind.EnumType; break;
			default: typeKind = TypeKind.ClassType; break;
		}
		ModifierInfo_g record = new ModifierInfo_g(type.FullName.Substring(type.FullName.LastIndexOf('.') + 1), type.FullName, typeKind, TypeParameterNames(TypeParameterListOf(statement)));
		if (type.Kind == DeclarationLineType.ModuleHeader)
			record.MarkModule();
		userTypes.Add(type.FullName, record);
		MemberSymbolTable.Instance.AddType(record);
	}

	/// <summary>
	/// Adds to the type's record its constructors and operators, and its shared members (all
	/// members of a module), which a type import makes usable without qualification.
	/// </summary>
	private static void AddToTypeRecord(string statement, TypeScope type)
	{
		if (!userTypes.TryGetValue(type.FullName, out ModifierInfo_g record))
			return;
		List<string> words = LeadingWords(StripAttributes(statement));
		int keywordIndex = SkipModifiers(words, ModifierWords);
		bool isShared = HasWord(words, keywordIndex, "Shared") || HasWord(words, keywordIndex, "Const") || type.Kind == DeclarationLineType.ModuleHeader;
		string keyword = keywordIndex < words.Count ? words[keywordIndex] : "";
		if (Same(keyword, "Sub") && keywordIndex + 1 < words.Count && Same(words[keywordIndex + 1], "New"))
		{
			if (isShared)
				record.MarkSharedConstructor();
			else
				record.AddConstructor(statement);
			return;
		}
		if (Same(keyword, "Operator"))
		{
			record.AddOperator(statement);
			return;
		}
		if (Same(keyword, "Property") && HasWord(words, keywordIndex, "Default"))
		{
			// A default property is the type's indexer: "y(3)" becomes "y.get(3)".
			CountParameters(statement, out int _, out int indexCount);
			string text = StripAttributes(statement);
			int open = ParameterListStart(text);
			string returnType = TypeText(open == -1 ? text : text.Substring(_g373.Copyright_LorriVik_g381(text, open) + 1));
			record.AddIndexer(new Indexer(keywordIndex + 1 < words.Count ? words[keywordIndex + 1] : "", returnType, indexCount, !HasWord(words, keywordIndex, "ReadOnly"), "set"));
		}
		if (!isShared)
			return;
		if (Same(keyword, "Declare"))
		{
			keywordIndex = SkipWords(words, keywordIndex + 1, "Auto", "Ansi", "Unicode");
			keyword = keywordIndex < words.Count ? words[keywordIndex] : "";
		}
		string name = keywordIndex + 1 < words.Count ? words[keywordIndex + 1] : "";
		if (Same(keyword, "Sub") || Same(keyword, "Function"))
		{
			CountParameters(statement, out int required, out int count);
			record.AddMethod(name, Same(keyword, "Function"), required, count, ReturnsArray(statement), CodeOrigin.UserCode, false, false);
		}
		else if (Same(keyword, "Property"))
			record.AddProperty(name, ReturnsArray(statement), CodeOrigin.UserCode, false);
		else if (keywordIndex < words.Count && IsIdentifier(keyword))
		{
			string text = StripAttributes(statement);
			foreach (string declarator in Copyright_LorriVik_g3781._g3832(text.Substring(SkipWords(text, ModifierWords)), ',', false))
			{
				string fieldName = ReadName(declarator, 0, out int end);
				bool isArray = end < declarator.Length && declarator[end] == '(' || TypeText(declarator).EndsWith(")") && !TypeText(declarator).Contains("(Of");
				if (fieldName.Length > 0)
					record.AddField(fieldName, isArray, CodeOrigin.UserCode, false);
			}
		}
	}

	/// <summary>
	/// The type written after "As", without an initializer: "x() As Integer = Nothing" gives "Integer".
	/// </summary>
	private static string TypeText(string declaration)
	{
		int asIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(declaration, "As", 0, false);
		if (asIndex == -1)
			return "";
		string type = declaration.Substring(asIndex + "As".Length);
		int equals = Copyright_LorriVik_g3781._g3835(type, '=', 0);
		return (equals > -1 ? type.Substring(0, equals) : type).Trim();
	}

	/// <summary>
	/// Records what a type inherits and implements: "Inherits Base(Of T)" of a class gives its base
	/// type, "Implements I, J" (and "Inherits I" of an interface) its interfaces.
	/// </summary>
	private static void AddBaseTypes(string statement, TypeScope type)
	{
		if (!userTypes.TryGetValue(type.FullName, out ModifierInfo_g record))
			return;
		bool isBase = Same(FirstWord(statement), "Inherits") && type.Kind == DeclarationLineType.ClassHeader;
		string list = statement.Substring(FirstWord(statement).Length).Trim();
		foreach (string part in Copyright_LorriVik_g3781._g3832(list, ',', false))
		{
			string name = part.Trim();
			if (name.StartsWith("Global.", StringComparison.OrdinalIgnoreCase))
				name = name.Substring("Global.".Length);
			string typeArguments = "";
			int arity = 0;
			int open = name.IndexOf('(');
			if (open > -1)
			{
				string typeParameterList = TypeParameterList(name, open);
				name = name.Substring(0, open).Trim();
				if (typeParameterList.Length > 0)
				{
					string inside = _g373._g378(typeParameterList, 0).Trim().Substring("Of".Length).Trim();
					arity = Copyright_LorriVik_g3781._g3832(inside, ',', false).Length;
					typeArguments = "<" + inside + ">";
				}
			}
			if (name.Length == 0)
				continue;
			if (isBase)
			{
				baseTypes[type.FullName] = name;
				record.SetBaseType(new InterfaceReference(name, arity, typeArguments));
			}
			else
				record.AddInterface(new InterfaceReference(name, arity, typeArguments));
		}
	}

	/// <summary>
	/// An enum member is a shared constant of the enum's type (the table also adds it to the
	/// enum's record).
	/// </summary>
	private static void AddEnumMember(string statement, TypeScope enumType, string path)
	{
		string name = ReadName(StripAttributes(statement), 0, out int _);
		if (name.Length == 0)
			return;
		MemberSymbolTable.Instance.AddEnumMember(name, path, enumType.FullName);
	}

	/// <summary>
	/// Records a delegate type with its parameters, for the interface the main pass writes for it
	/// and for the calls through its instances.
	/// </summary>
	private static void AddDelegate(string statement, TypeScope outer, string path)
	{
		string name = _g4428(statement);
		List<string> words = LeadingWords(StripAttributes(statement));
		int keywordIndex = SkipModifiers(words, ModifierWords);
		bool isFunction = keywordIndex + 1 < words.Count && Same(words[keywordIndex + 1], "Function");
		ParameterParser.Parse(statement, isFunction, out bool _, out int required, out int count, out List<VBToJavaConverter.ConvertedParameter> parameters, out bool _);
		MemberSymbolTable.Instance.AddDelegate(statement, name, path, isFunction, count, required, parameters);
	}

	/// <summary>
	/// Records a method, property, constructor, operator, API declaration or field of a type under
	/// typeName. With ownMember false it is a member inherited from a user base class.
	/// </summary>
	private static void AddMember(MemberLine member, string typeName, bool ownMember)
	{
		string statement = StripAttributes(member.Line.Trim());
		List<string> words = LeadingWords(statement);
		int keywordIndex = SkipModifiers(words, ModifierWords);
		bool isPrivate = HasWord(words, keywordIndex, "Private");
		if (ownMember)
		{
			if (!ownSignatures.TryGetValue(typeName, out HashSet<string> signatures))
				ownSignatures.Add(typeName, signatures = new HashSet<string>(StringComparer.OrdinalIgnoreCase));
			signatures.UnionWith(Signatures(member));
			if (!isPrivate)
			{
				if (!inheritableMembers.TryGetValue(typeName, out List<MemberLine> members))
					inheritableMembers.Add(typeName, members = new List<MemberLine>());
				members.Add(member);
			}
		}
		else if (ownSignatures.TryGetValue(typeName, out HashSet<string> hiding) && hiding.Overlaps(Signatures(member)))
			return;
		if (member.Kind == DeclarationLineType.FieldDeclaration)
		{
			AddFields(member, typeName);
			return;
		}
		bool isInterface = userTypes.TryGetValue(typeName, out ModifierInfo_g record) && record.TypeKind == TypeKind.InterfaceType;
		bool isShared = HasWord(words, keywordIndex, "Shared") || member.IsModule;
		string keyword = keywordIndex < words.Count ? words[keywordIndex] : "";
		string declaration = member.Line.Trim();
		if (Same(keyword, "Declare"))
		{
			// "Declare Function F Lib "x" Alias "y" (a As T) As U" is read as the shared
			// "Function F(a As T) As U".
			int nameIndex = SkipWords(words, keywordIndex + 1, "Auto", "Ansi", "Unicode");
			keyword = nameIndex < words.Count ? words[nameIndex] : "";
			int open = Copyright_LorriVik_g3781._g3835(statement, '(', 0);
			if (nameIndex + 1 >= words.Count || open == -1)
				return;
			declaration = "Shared " + keyword + " " + words[nameIndex + 1] + statement.Substring(open);
			keywordIndex = nameIndex;
			isShared = true;
		}
		string methodKind = keyword;
		if (Same(keyword, "Operator"))
		{
			// Operators are the type's own: "Operator +(a As T, b As T) As T" is named "+".
			if (!ownMember)
				return;
			int open = Copyright_LorriVik_g3781._g3835(statement, '(', 0);
			int nameStart = KeywordEnd(statement, "Operator");
			if (open > nameStart)
				MemberSymbolTable.Instance.AddMethod("Operator", statement.Substring(nameStart, open - nameStart).Trim(), typeName, declaration, isInterface, true, false, isPrivate, false, true, false);
			return;
		}
		if (keywordIndex + 1 >= words.Count)
			return;
		string name = words[keywordIndex + 1];
		if (Same(keyword, "Sub") && Same(name, "New"))
		{
			if (!ownMember)
				return;
			methodKind = "New";
			name = typeName.Substring(typeName.LastIndexOf('.') + 1);
		}
		bool isOverride = HasWord(words, keywordIndex, "Overrides");
		bool isExtension = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(member.Line, "Extension", 0, false) > -1 && member.Line.TrimStart().StartsWith("<");
		bool isAsync = HasWord(words, keywordIndex, "Async");
		// Parameters typed by the method's own type parameters know their positions.
		Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g881(declaration);
		MemberSymbolTable.Instance.AddMethod(methodKind, name, typeName, declaration, isInterface, isShared, isOverride, isPrivate, isExtension, true, isAsync);
		Copyright_LorriVik_g4811._g4600._g868();
	}

	/// <summary>
	/// What makes a member hide an inherited one: the name of each field, or a method's name with
	/// its parameter types ("Move(Integer,Integer)").
	/// </summary>
	private static List<string> Signatures(MemberLine member)
	{
		string text = StripAttributes(member.Line.Trim());
		List<string> signatures = new List<string>();
		if (member.Kind == DeclarationLineType.FieldDeclaration)
		{
			foreach (string declarator in Copyright_LorriVik_g3781._g3832(text.Substring(SkipWords(text, ModifierWords)), ',', false))
				signatures.Add(ReadName(declarator, 0, out int _));
			return signatures;
		}
		List<string> words = LeadingWords(text);
		int keywordIndex = SkipModifiers(words, ModifierWords);
		string signature = (keywordIndex + 1 < words.Count ? words[keywordIndex + 1] : "") + "(";
		int open = ParameterListStart(text);
		if (open > -1 && _g373._g378(text, open).Trim().Length > 0)
		{
			foreach (string parameter in Copyright_LorriVik_g3781._g3832(_g373._g378(text, open), ',', false))
				signature += TypeText(parameter).Replace(" ", "") + ",";
		}
		signatures.Add(signature.TrimEnd(',') + ")");
		return signatures;
	}

	/// <summary>
	/// Records the fields of a declaration through the main pass's own field reading, in its
	/// register mode; "Dim a, b As T" is split into one declaration per name first.
	/// </summary>
	private static void AddFields(MemberLine member, string typeName)
	{
		string line = member.Line;
		while (line.Length > 0)
		{
			_g4069._g4088(member.Modifier, ref line, out string splitLine);
			string field = line;
			_g4650._g4667(member.Modifier, ref field, member.IsStructure, member.IsModule, out string _, typeName, true, out string _, out bool _, member.Lines, member.Index, new _g4693());
			line = splitLine;
		}
	}

	/// <summary>
	/// Gives each derived user type the inheritable members of its user base types, nearest base
	/// first, so that calls through the derived type find them.
	/// </summary>
	private static void AddBaseClassMembers()
	{
		foreach (string typeName in baseTypes.Keys)
		{
			HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { typeName };
			string baseName = UserBaseType(typeName);
			while (baseName.Length > 0 && seen.Add(baseName))
			{
				if (inheritableMembers.TryGetValue(baseName, out List<MemberLine> members))
				{
					// The derived type is made the current one, nested in its outer types.
					Copyright_LorriVik_g4811._g4600._g867();
					foreach (string part in typeName.Split('.'))
						Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g4821(part, null, null, TypeKind.ClassType, 0, false, false, "", new HashSet<_g437>());
					foreach (MemberLine member in members)
						AddMember(member, typeName, false);
				}
				baseName = UserBaseType(baseName);
			}
		}
		Copyright_LorriVik_g4811._g4600._g867();
	}

	/// <summary>
	/// The full name of the user type that a type inherits from, or "" for none or a library type.
	/// </summary>
	private static string UserBaseType(string typeName)
	{
		if (!baseTypes.TryGetValue(typeName, out string baseName))
			return "";
		// A simple name means the type nested in the same outer type first, then a top-level one.
		string outer = typeName.Contains(".") ? typeName.Substring(0, typeName.LastIndexOf('.')) : "";
		while (true)
		{
			string candidate = outer.Length > 0 ? outer + "." + baseName : baseName;
			if (userTypes.ContainsKey(candidate))
				return candidate;
			if (outer.Length == 0)
				break;
			outer = outer.Contains(".") ? outer.Substring(0, outer.LastIndexOf('.')) : "";
		}
		foreach (string userType in userTypes.Keys)
		{
			if (userType.EndsWith("." + baseName, StringComparison.OrdinalIgnoreCase))
				return userType;
		}
		return "";
	}

	/// <summary>
	/// Opens the type in the type scope that the main pass keeps, as the main pass does at the
	/// header, so that the symbol table files the members under the same name ("Outer.Inner").
	/// Enums are not opened there.
	/// </summary>
	private static void EnterType(string statement, TypeScope type)
	{
		if (type.Kind == DeclarationLineType.EnumHeader)
			return;
		TypeKind kind;
		switch (type.Kind)
		{
			case DeclarationLineType.StructureHeader: kind = TypeKind.DotNetStructType; break;
			case DeclarationLineType.InterfaceHeader: kind = TypeKind.InterfaceType; break;
			default: kind = TypeKind.ClassType; break;
		}
		List<string> typeParameters = TypeParameterNames(TypeParameterListOf(statement));
		List<string> words = LeadingWords(StripAttributes(statement));
		bool isAbstract = HasWord(words, SkipModifiers(words, ModifierWords), "MustInherit");
		Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g4821(type.FullName.Substring(type.FullName.LastIndexOf('.') + 1), typeParameters, null, kind, typeParameters.Count,
			type.Kind == DeclarationLineType.ModuleHeader, isAbstract, Copyright_LorriVik_g3781._g3804(statement), new HashSet<_g437>());
	}

	/// <summary>
	/// The type parameter list written after a type's name ("(Of T)"), or "".
	/// </summary>
	private static string TypeParameterListOf(string statement)
	{
		string text = StripAttributes(statement.Trim());
		int position = KeywordEnd(text, FirstKeyword(text));
		if (position == -1)
			return "";
		ReadName(text, position, out int end);
		return TypeParameterList(text, end);
	}

	/// <summary>
	/// Returns the index of the line that ends the body started by the header at index.
	/// </summary>
	private static int EndOfBody(List<string> lines, int index, string header)
	{
		List<string> words = LeadingWords(StripAttributes(header));
		int keywordIndex = SkipModifiers(words, ModifierWords);
		if (keywordIndex >= words.Count)
			return index;
		return EndOfBlock(lines, index, "End " + words[keywordIndex]);
	}

	private static int EndOfBlock(List<string> lines, int index, string end)
	{
		// A multi-line lambda in the body ("Dim f = Function(x)" ... "End Function") has an end
		// line of its own.
		string keyword = end.Substring("End ".Length);
		int lambdas = 0;
		for (int i = index + 1; i < lines.Count; i++)
		{
			string statement = lines[i].Trim();
			if (string.Equals(string.Join(" ", LeadingWords(statement)), end, StringComparison.OrdinalIgnoreCase))
			{
				if (lambdas == 0)
					return i;
				lambdas--;
			}
			else if (OpensLambda(statement, keyword))
				lambdas++;
		}
		return index;
	}

	/// <summary>
	/// Does the statement start a multi-line lambda, "Function(...)" or "Sub(...)" with nothing
	/// but a return type after its parameters?
	/// </summary>
	private static bool OpensLambda(string statement, string keyword)
	{
		int position = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(statement, keyword, 0, false);
		while (position > -1)
		{
			int open = position + keyword.Length;
			while (open < statement.Length && statement[open] == ' ')
				open++;
			if (open < statement.Length && statement[open] == '(' && !Same(FirstWord(statement), "End") && !Same(FirstWord(statement), "Exit"))
			{
				int close = _g373.Copyright_LorriVik_g381(statement, open);
				if (close == -1)
					return false;
				string rest = statement.Substring(close + 1).Trim();
				return rest.Length == 0 || Same(FirstWord(rest), "As");
			}
			position = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(statement, keyword, position + keyword.Length, false);
		}
		return false;
	}

	private static string FirstWord(string statement)
	{
		List<string> words = LeadingWords(statement);
		return words.Count > 0 ? words[0] : "";
	}

	/// <summary>
	/// The first word after the leading modifiers.
	/// </summary>
	private static string FirstKeyword(string text)
	{
		List<string> words = LeadingWords(text);
		int keywordIndex = SkipModifiers(words, ModifierWords);
		return keywordIndex < words.Count ? words[keywordIndex] : "";
	}

	private static int SkipWords(List<string> words, int index, params string[] skipped)
	{
		while (index < words.Count && Array.Exists(skipped, word => Same(word, words[index])))
			index++;
		return index;
	}

	/// <summary>
	/// The names of a type parameter list: "(Of T, U As Class)" gives T and U.
	/// </summary>
	private static List<string> TypeParameterNames(string typeParameterList)
	{
		List<string> names = new List<string>();
		if (typeParameterList.Length == 0)
			return names;
		string inside = _g373._g378(typeParameterList, 0).Trim().Substring("Of".Length);
		foreach (string part in Copyright_LorriVik_g3781._g3832(inside, ',', false))
		{
			List<string> words = LeadingWords(part.Trim());
			int i = SkipWords(words, 0, "In", "Out");
			if (i < words.Count)
				names.Add(words[i]);
		}
		return names;
	}

	/// <summary>
	/// Counts the parameters of a method header, and those without Optional or ParamArray.
	/// </summary>
	private static void CountParameters(string header, out int required, out int count)
	{
		required = count = 0;
		string text = StripAttributes(header);
		int open = ParameterListStart(text);
		if (open == -1)
			return;
		string list = _g373._g378(text, open);
		if (list.Trim().Length == 0)
			return;
		foreach (string parameter in Copyright_LorriVik_g3781._g3832(list, ',', false))
		{
			count++;
			List<string> words = LeadingWords(StripAttributes(parameter.Trim()));
			if (!words.Exists(word => Same(word, "Optional") || Same(word, "ParamArray")))
				required++;
		}
	}

	/// <summary>
	/// The index of the '(' that opens a header's parameter list (after the name and its type
	/// parameters), or -1 when the header has none.
	/// </summary>
	private static int ParameterListStart(string text)
	{
		int position = KeywordEnd(text, FirstKeyword(text));
		if (position == -1)
			return -1;
		ReadName(text, position, out int end);
		while (end < text.Length && text[end] == ' ')
			end++;
		if (TypeParameterList(text, end).Length > 0)
		{
			end = _g373.Copyright_LorriVik_g381(text, end) + 1;
			while (end < text.Length && text[end] == ' ')
				end++;
		}
		return end < text.Length && text[end] == '(' ? end : -1;
	}

	/// <summary>
	/// Does the header's return type (after the parameter list) end in "()"?
	/// </summary>
	private static bool ReturnsArray(string header)
	{
		string text = StripAttributes(header);
		int position = ParameterListStart(text);
		int end = position == -1 ? 0 : _g373.Copyright_LorriVik_g381(text, position) + 1;
		string type = TypeText(text.Substring(Math.Max(end, 0)));
		return type.EndsWith(")") && !type.EndsWith("(Of", StringComparison.OrdinalIgnoreCase) && _g373._g378(type, type.LastIndexOf('(')).Replace(",", "").Trim().Length == 0;
	}
}
