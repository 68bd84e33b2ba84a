/// <summary>
/// What a declared field or local variable is: its name, where it is declared and how it may
/// be reached from other code.
/// </summary>
internal class TypeDeclarationInfo
{
	/// <summary>The declared name.</summary>
	public string NameChangeFromItem { get; private set; }

	/// <summary>True for a field, false for a local variable or parameter.</summary>
	public bool IsClassField { get; private set; }

	public bool IsConstant { get; private set; }

	/// <summary>True for a Shared field: uses from outside an instance are qualified with the type name.</summary>
	public bool WithinClassNotInStructure { get; private set; }

	public bool IsPrivate { get; private set; }

	public bool IsProtected { get; private set; }

	/// <summary>The source file the variable is declared in.</summary>
	public string WithinInterface { get; private set; }

	/// <summary>The declaring type, "" for a local variable.</summary>
	public string WholeArgumentMembers { get; private set; }

	/// <summary>The line of the declaration in the method being converted, 0 for a field.</summary>
	public int LineNumber { get; private set; }

	public TypeDeclarationInfo(string name, bool isField, bool isConstant, bool isShared, bool isPrivate, bool isProtected, string fileName, string declaringType, int lineNumber)
	{
		NameChangeFromItem = name;
		IsClassField = isField;
		IsConstant = isConstant;
		WithinClassNotInStructure = isShared;
		IsPrivate = isPrivate;
		IsProtected = isProtected;
		WithinInterface = fileName;
		WholeArgumentMembers = declaringType;
		LineNumber = lineNumber;
	}

	public string Name
	{
		get
		{
			return NameChangeFromItem;
		}
	}

	public string DeclaringType
	{
		get
		{
			return WholeArgumentMembers;
		}
	}

	/// <summary>The declaring type as the reference matcher compares it.</summary>
	public string WithinStructure
	{
		get
		{
			return WholeArgumentMembers;
		}
	}

	/// <summary>The access that decides from where the variable may be reached.</summary>
	public string NameChange_Conflict
	{
		get
		{
			if (IsPrivate)
				return "private";
			if (IsProtected)
				return "protected";
			return "public";
		}
	}

	public bool IsStatic
	{
		get
		{
			return WithinClassNotInStructure;
		}
	}

	/// <summary>Shared and constant fields both belong to the type rather than to an instance.</summary>
	public bool IsShared
	{
		get
		{
			return WithinClassNotInStructure || IsConstant;
		}
	}

	public bool IsPublic
	{
		get
		{
			return !IsPrivate && !IsProtected;
		}
	}

	/// <summary>A protected field is reachable from derived types, which are other types too.</summary>
	public bool IsFriend
	{
		get
		{
			return IsProtected;
		}
	}

	public TypeDeclarationInfo Copy
	{
		get
		{
			return (TypeDeclarationInfo)MemberwiseClone();
		}
	}

	/// <summary>Files a member read from a referenced assembly under the type that declares it there.</summary>
	public void SetDeclaringType(string declaringType)
	{
		WholeArgumentMembers = declaringType;
	}
}
