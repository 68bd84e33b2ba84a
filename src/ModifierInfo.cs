using System.Collections.Generic;

/// <summary>
/// The record of one type declared in the converted code: its names, kind and type parameters, its
/// base type, interfaces and indexers, and the shared members that a type import makes usable
/// without qualification (and that code may also reach through an instance).
/// </summary>
internal class ModifierInfo
{
	private readonly List<ElvaLin_g2961> members = new List<ElvaLin_g2961>();

	/// <summary>False when a member could not be read, so the member list may lack entries.</summary>
	private bool isComplete = true;

	public string Name { get; private set; }

	/// <summary>The name qualified by the enclosing types, e.g. "Outer.Inner".</summary>
	public string FullName { get; private set; }

	public TypeKind TypeKind { get; private set; }

	public List<string> TypeParameters { get; private set; }

	/// <summary>True for a VB module, whose members are shared and reached through the module's name.</summary>
	public bool IsModule { get; private set; }

	public ModifierInfo(string name, string fullName, TypeKind typeKind, List<string> typeParameters)
	{
		Name = name;
		FullName = fullName;
		TypeKind = typeKind;
		TypeParameters = typeParameters ?? new List<string>();
	}

	public int TypeParameterCount
	{
		get
		{
			return TypeParameters.Count;
		}
	}

	/// <summary>The number of type parameters, as the type info of an expression asks for it.</summary>
	public int Arity
	{
		get
		{
			return TypeParameters.Count;
		}
	}

	public TypeKind Kind
	{
		get
		{
			return TypeKind;
		}
	}

	/// <summary>The type named by Inherits, or null.</summary>
	public InterfaceReference BaseType { get; private set; }

	/// <summary>The types named by Implements (for an interface: by Inherits).</summary>
	public List<InterfaceReference> Interfaces { get; } = new List<InterfaceReference>();

	/// <summary>The default properties, null while there is none.</summary>
	public List<Indexer> Indexers { get; private set; }

	/// <summary>The shared members, which code may also call through an instance of the type.</summary>
	public List<ElvaLin_g2961> ExtensionSources
	{
		get
		{
			return members;
		}
	}

	public void SetBaseType(InterfaceReference baseType)
	{
		BaseType = baseType;
	}

	public void AddInterface(InterfaceReference implementedType)
	{
		if (!Interfaces.Contains(implementedType))
			Interfaces.Add(implementedType);
	}

	public void AddIndexer(Indexer indexer)
	{
		if (Indexers == null)
			Indexers = new List<Indexer>();
		Indexers.Add(indexer);
	}

	public void MarkModule()
	{
		IsModule = true;
	}

	public void AddField(string name, bool isArray, CodeOrigin source, bool isUnreadable)
	{
		Add(new ElvaLin_g2961(name, false, true, true, 0, 0, false, isArray, source, false), isUnreadable);
	}

	public void AddProperty(string name, bool isArray, CodeOrigin source, bool isUnreadable)
	{
		Add(new ElvaLin_g2961(name, true, false, true, 0, 0, false, isArray, source, false), isUnreadable);
	}

	public void AddMethod(string name, bool isFunction, int requiredParameterCount, int parameterCount, bool returnsArray, CodeOrigin source, bool isUnreadable, bool isExtension)
	{
		Add(new ElvaLin_g2961(name, false, false, isFunction, parameterCount, requiredParameterCount, isExtension, returnsArray, source, false), isUnreadable);
	}

	/// <summary>
	/// The recorded members; isComplete is false when some member could not be read and is
	/// missing from the list.
	/// </summary>
	public List<ElvaLin_g2961> GetMembers(out bool isComplete)
	{
		isComplete = this.isComplete;
		return members;
	}

	private void Add(ElvaLin_g2961 member, bool isUnreadable)
	{
		if (isUnreadable)
			isComplete = false;
		else
			members.Add(member);
	}
}
