using System.Collections.Generic;

/// <summary>
/// What a catalogue knows about one library type: its kind, base type and interfaces, its
/// indexers ([DefaultMember] names), public nested types, static properties and fields, and the
/// static methods that code may call through an instance.
/// </summary>
internal sealed class _g297
{
	public string Name { get; private set; }
	public string FullName { get; private set; }
	public string Namespace { get; private set; }
	public int Arity { get; private set; }
	public TypeKind Kind { get; private set; }
	/// <summary>
	/// Null for interfaces, enums, structs and System.Object.
	/// </summary>
	public InterfaceReference BaseType { get; private set; }
	public HashSet<InterfaceReference> Interfaces { get; private set; }
	public List<Indexer> Indexers { get; set; } = new List<Indexer>();
	public List<string> NestedTypes { get; private set; } = new List<string>();
	public List<ElvaLin_g2961> ExtensionSources { get; private set; } = new List<ElvaLin_g2961>();
	/// <summary>
	/// Static properties and fields by name, with whether they are arrays and where they come from.
	/// </summary>
	private readonly Dictionary<string, KeyValuePair<bool, CodeOrigin>> staticProperties = new Dictionary<string, KeyValuePair<bool, CodeOrigin>>();
	private readonly Dictionary<string, KeyValuePair<bool, CodeOrigin>> staticFields = new Dictionary<string, KeyValuePair<bool, CodeOrigin>>();

	public _g297(string name, string fullName, int arity, TypeKind kind, InterfaceReference baseType, HashSet<InterfaceReference> interfaces, string namespaceName)
	{
		Name = name;
		FullName = fullName;
		Arity = arity;
		Kind = kind;
		BaseType = baseType;
		Interfaces = interfaces;
		Namespace = namespaceName ?? "";
	}

	public void _g307(string nestedTypeName)
	{
		if (!NestedTypes.Contains(nestedTypeName))
		{
			NestedTypes.Add(nestedTypeName);
		}
	}

	public void _g308(ElvaLin_g2961 staticMethod)
	{
		ExtensionSources.Add(staticMethod);
	}

	public void _g309(string propertyName, string arraySuffix, CodeOrigin origin)
	{
		if (!staticProperties.ContainsKey(propertyName))
		{
			staticProperties.Add(propertyName, new KeyValuePair<bool, CodeOrigin>(arraySuffix.Length > 0, origin));
		}
	}

	public void _g310(string fieldName, string arraySuffix, CodeOrigin origin)
	{
		if (!staticFields.ContainsKey(fieldName))
		{
			staticFields.Add(fieldName, new KeyValuePair<bool, CodeOrigin>(arraySuffix.Length > 0, origin));
		}
	}

	public bool IsStaticMember(string name)
	{
		return staticProperties.ContainsKey(name) || staticFields.ContainsKey(name);
	}
}
