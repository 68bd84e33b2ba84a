/// <summary>
/// The attributes found in front of a VB declaration: the ones that have a Java counterpart are
/// kept as flags, the rest as text that is reported as not converted.
/// </summary>
internal sealed class _g4693
{
	/// <summary>Obsolete: written as @Deprecated.</summary>
	internal bool _g720;
	/// <summary>Serializable: the type implements java.io.Serializable once its header is complete.</summary>
	internal bool Copyright_LorriVik_g721;
	/// <summary>NonSerialized: the field becomes transient.</summary>
	internal bool _g722;
	/// <summary>WebService: written as @WebService.</summary>
	internal bool _g723;
	/// <summary>WebMethod: written as @WebMethod.</summary>
	internal bool _g724;
	/// <summary>The library named by DllImport: the method becomes native.</summary>
	internal string _g725 = "";
	/// <summary>The attributes that were not converted, comma separated.</summary>
	internal string Copyright_LorriVik_g726 = "";

	internal void _g4694(bool serializable)
	{
		Copyright_LorriVik_g721 = serializable;
	}

	internal void _g4695()
	{
		Copyright_LorriVik_g726 = "";
	}

	internal void Copyright_LorriVik_g4696()
	{
		_g725 = "";
	}

	/// <summary>
	/// Starts a new line: the flags that apply to one declaration only are cleared. Serializable
	/// waits for its type header to be opened and DllImport for the end of its method, so both
	/// are kept.
	/// </summary>
	internal void _g4697()
	{
		_g720 = false;
		_g722 = false;
		_g723 = false;
		_g724 = false;
		Copyright_LorriVik_g726 = "";
	}

	internal void _g727(string unconverted)
	{
		Copyright_LorriVik_g726 = unconverted;
	}

	/// <summary>
	/// Takes in one attribute ("Name" or "Name(arguments)", optionally qualified or with the
	/// "Attribute" suffix) and returns true when it has a Java counterpart.
	/// </summary>
	internal bool _g728(string attribute)
	{
		string name = attribute;
		string arguments = "";
		int openParen = attribute.IndexOf('(');
		if (openParen > -1)
		{
			name = attribute.Substring(0, openParen).Trim();
			arguments = _g373._g378(attribute, openParen);
		}
		int lastDot = name.LastIndexOf('.');
		if (lastDot > -1)
			name = name.Substring(lastDot + 1);
		if (name.EndsWith("Attribute") && name.Length > "Attribute".Length)
			name = name.Substring(0, name.Length - "Attribute".Length);

		switch (name)
		{
			case "Obsolete":
				_g720 = true;
				return true;
			case "Serializable":
				Copyright_LorriVik_g721 = true;
				return true;
			case "NonSerialized":
				_g722 = true;
				return true;
			case "WebService":
				_g723 = true;
				return true;
			case "WebMethod":
				_g724 = true;
				return true;
			case "DllImport":
				string library = Copyright_LorriVik_g3781._g3832(arguments, ',', false)[0].Trim();
				if (library.Length > 1 && library[0] == '"' && library[library.Length - 1] == '"')
					library = library.Substring(1, library.Length - 2);
				if (library.Length == 0)
					return false;
				_g725 = library;
				return true;
			default:
				return false;
		}
	}
}
