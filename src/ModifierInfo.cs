using System.Collections.Generic;

/// <summary>
/// The record of one type declared in the converted code: its names, kind and type parameters,
/// and the shared members that a type import makes usable without qualification.
/// </summary>
internal class ModifierInfo
{
	private readonly List<MemberInfoItem> members = new List<MemberInfoItem>();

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

	public void MarkModule()
	{
		IsModule = true;
	}

	public void AddField(string name, bool isArray, CodeOrigin source, bool isUnreadable)
	{
		Add(new MemberInfoItem(name, MemberCategory.Fields, false, 0, 0, isArray, source, false), isUnreadable);
	}

	public void AddProperty(string name, bool isArray, CodeOrigin source, bool isUnreadable)
	{
		Add(new MemberInfoItem(name, MemberCategory.Properties, true, 0, 0, isArray, source, false), isUnreadable);
	}

	public void AddMethod(string name, bool isFunction, int requiredParameterCount, int parameterCount, bool returnsArray, CodeOrigin source, bool isUnreadable, bool isExtension)
	{
		Add(new MemberInfoItem(name, MemberCategory.Methods, isFunction, requiredParameterCount, parameterCount, returnsArray, source, isExtension), isUnreadable);
	}

	/// <summary>
	/// The recorded members; isComplete is false when some member could not be read and is
	/// missing from the list.
	/// </summary>
	public List<MemberInfoItem> GetMembers(out bool isComplete)
	{
		isComplete = this.isComplete;
		return members;
	}

	private void Add(MemberInfoItem member, bool isUnreadable)
	{
		if (isUnreadable)
			isComplete = false;
		else
			members.Add(member);
	}
}
