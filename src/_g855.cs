using System.Collections.Generic;

/// <summary>
/// The namespaces and types that enclose the line being converted, innermost last, plus the
/// generic type parameters of the method being converted.
/// </summary>
internal class _g855
{
	/// <summary>
	/// One open type declaration.
	/// </summary>
	internal class _g858
	{
		public _g858(string name, List<string> typeParameters, TypeKind kind, bool isModule)
		{
			_g797 = name;
			TypeParameters = typeParameters ?? new List<string>();
			Kind = kind;
			IsModule = isModule;
		}

		public readonly string _g797;
		public List<string> TypeParameters
		{
			get;
			private set;
		}
		public readonly TypeKind Kind;
		public readonly bool IsModule;
		public Dictionary<string, List<string>> Constraints
		{
			get;
			private set;
		} = new Dictionary<string, List<string>>();
		public string BaseTypeName = "";
		public string BaseTypeArguments = "";
		public int BaseTypeParameterCount;
		public List<string> Interfaces
		{
			get;
			private set;
		} = new List<string>();

		/// <summary>
		/// Sets the constraints of the type parameters ("T" to its constraint list).
		/// </summary>
		public void _g864(Dictionary<string, List<string>> constraints)
		{
			Constraints = constraints ?? new Dictionary<string, List<string>>();
		}

		public _g858 Copyright_LorriVik_g791
		{
			get
			{
				_g858 copy = (_g858)MemberwiseClone();
				copy.TypeParameters = new List<string>(TypeParameters);
				copy.Interfaces = new List<string>(Interfaces);
				copy.Constraints = new Dictionary<string, List<string>>(Constraints);
				return copy;
			}
		}
	}

	protected Stack<_g858> _g2915 = new Stack<_g858>();
	private List<string> namespaces = new List<string>();
	private List<string> methodTypeParameters = new List<string>();
	private string typeNames = "";

	protected _g855()
	{
	}

	/// <summary>
	/// The file being converted.
	/// </summary>
	public string FileName
	{
		get;
		private set;
	} = "";

	/// <summary>
	/// Number of open types.
	/// </summary>
	public int _g2934
	{
		get
		{
			return _g2915.Count;
		}
	}

	/// <summary>
	/// Kind of the innermost open type; TypeKind.None outside any type.
	/// </summary>
	public TypeKind _g2935
	{
		get
		{
			return _g2915.Count > 0 ? _g2915.Peek().Kind : TypeKind.None;
		}
	}

	/// <summary>
	/// Number of open namespace names; "A.B" counts as one.
	/// </summary>
	public int _g2938
	{
		get
		{
			return namespaces.Count;
		}
	}

	/// <summary>
	/// The open namespaces joined with '.', which is the Java package of the current line.
	/// </summary>
	public string _g2948
	{
		get
		{
			return string.Join(".", namespaces);
		}
	}

	/// <summary>
	/// The namespace-qualified name of the innermost open type, or the namespace alone outside any
	/// type.
	/// </summary>
	public string Copyright_LorriVik_g2951
	{
		get
		{
			if (namespaces.Count == 0)
				return typeNames;
			if (typeNames.Length == 0)
				return _g2948;
			return _g2948 + "." + typeNames;
		}
	}

	/// <summary>
	/// True when no type is open, so a type declared now is a top-level type.
	/// </summary>
	public bool _g2954
	{
		get
		{
			return _g2915.Count == 0;
		}
	}

	/// <summary>
	/// True when the innermost open type is a VB module, whose members are all static.
	/// </summary>
	public bool _g870
	{
		get
		{
			return _g2915.Count > 0 && _g2915.Peek().IsModule;
		}
	}

	/// <summary>
	/// Simple name of the innermost open type.
	/// </summary>
	public string _g875
	{
		get
		{
			return _g2915.Count > 0 ? _g2915.Peek()._g797 : "";
		}
	}

	/// <summary>
	/// The base class of the innermost open type as _g872 recorded it, or "".
	/// </summary>
	public string BaseTypeName
	{
		get
		{
			return _g2915.Count > 0 ? _g2915.Peek().BaseTypeName : "";
		}
	}

	/// <summary>
	/// The type argument text of that base class ("(Of String)"), or "".
	/// </summary>
	public string BaseTypeArguments
	{
		get
		{
			return _g2915.Count > 0 ? _g2915.Peek().BaseTypeArguments : "";
		}
	}

	/// <summary>
	/// The open types' names, outermost first, joined with '.' ("Outer.Inner").
	/// </summary>
	public string _g2942()
	{
		return typeNames;
	}

	/// <summary>
	/// Starts a new file.
	/// </summary>
	public void _g867()
	{
		_g2915.Clear();
		namespaces.Clear();
		methodTypeParameters.Clear();
		FileName = "";
		Copyright_LorriVik_g2946();
	}

	public void _g869(string fileName)
	{
		FileName = fileName ?? "";
	}

	public void _g2937()
	{
		if (_g2915.Count > 0)
			_g2915.Pop();
		Copyright_LorriVik_g2946();
		_g2953();
	}

	public void _g2939(string namespaceName)
	{
		namespaces.Add(namespaceName);
		Copyright_LorriVik_g2946();
	}

	public void _g2940()
	{
		if (namespaces.Count > 0)
			namespaces.RemoveAt(namespaces.Count - 1);
		Copyright_LorriVik_g2946();
	}

	/// <summary>
	/// Records the base class of the innermost type, with its type argument text.
	/// </summary>
	public void _g872(string baseName, string typeArguments)
	{
		if (_g2915.Count > 0)
		{
			_g2915.Peek().BaseTypeName = baseName;
			_g2915.Peek().BaseTypeArguments = typeArguments;
		}
	}

	/// <summary>
	/// Records how many type arguments the base class of the innermost type takes, which tells
	/// the generic base apart from a non-generic one of the same name.
	/// </summary>
	public void _g883(string baseName, int typeArgumentCount)
	{
		if (_g2915.Count > 0 && _g2915.Peek().BaseTypeName == baseName)
			_g2915.Peek().BaseTypeParameterCount = typeArgumentCount;
	}

	public void _g880(List<string> interfaceNames)
	{
		if (_g2915.Count > 0)
			_g2915.Peek().Interfaces.AddRange(interfaceNames);
	}

	/// <summary>
	/// Enters a method header: the method's own type parameters ("Sub F(Of T, U)(...)") are
	/// known until _g868.
	/// </summary>
	public void Copyright_LorriVik_g881(string header)
	{
		methodTypeParameters.Clear();
		int ofIndex = Copyright_LorriVik_g3781._g3835(header, "(Of ", 0, false, false);
		if (ofIndex == -1)
			return;
		int closeIndex = _g373.Copyright_LorriVik_g381(header, ofIndex);
		if (closeIndex == -1)
			return;
		string list = header.Substring(ofIndex + "(Of ".Length, closeIndex - ofIndex - "(Of ".Length);
		foreach (string parameter in Copyright_LorriVik_g3781._g3832(list, ',', false))
		{
			// A constraint follows the name: "T As IComparable".
			string name = Copyright_LorriVik_g2486._g2495(parameter.Trim(), 0);
			if (name.Length > 0)
				methodTypeParameters.Add(name);
		}
	}

	/// <summary>
	/// Leaves the method: its type parameters are no longer known.
	/// </summary>
	public void _g868()
	{
		methodTypeParameters.Clear();
	}

	/// <summary>
	/// True when name is a type parameter of the current method or of an open type.
	/// </summary>
	public bool IsTypeParameter(string name)
	{
		if (methodTypeParameters.Contains(name))
			return true;
		foreach (_g858 type in _g2915)
		{
			if (type.TypeParameters.Contains(name))
				return true;
		}
		return false;
	}

	/// <summary>
	/// The position of name among the type parameters of the innermost open type, or -1.
	/// </summary>
	public int TypeParameterPosition(string name)
	{
		return _g2915.Count > 0 && _g2915.Peek().TypeParameters != null ? _g2915.Peek().TypeParameters.IndexOf(name) : -1;
	}

	/// <summary>
	/// The position of name among the type parameters of the method being converted, or -1.
	/// </summary>
	public int MethodTypeParameterPosition(string name)
	{
		return methodTypeParameters.IndexOf(name);
	}

	/// <summary>
	/// Refreshes the dotted name of the open types after the type stack changed.
	/// </summary>
	protected void Copyright_LorriVik_g2946()
	{
		_g858[] open = _g2915.ToArray();
		string[] names = new string[open.Length];
		for (int i = 0; i < open.Length; i++)
			names[open.Length - 1 - i] = open[i]._g797;
		typeNames = string.Join(".", names);
	}

	/// <summary>
	/// A type was entered or left, so no method of it is being converted.
	/// </summary>
	protected void _g2953()
	{
		methodTypeParameters.Clear();
	}

	public _g855 Copyright_LorriVik_g791
	{
		get
		{
			_g855 copy = (_g855)MemberwiseClone();
			copy._g2915 = _g997.Copyright_LorriVik_g791<_g858>(_g2915, (_g858 item) => item.Copyright_LorriVik_g791);
			copy.namespaces = new List<string>(namespaces);
			copy.methodTypeParameters = new List<string>(methodTypeParameters);
			return copy;
		}
	}
}
