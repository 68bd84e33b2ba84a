/// <summary>
/// A declared Java type taken apart: its name, type arguments and array part, whether it is a
/// nullable value type (its name then being the underlying type), and its built-in type code.
/// </summary>
internal abstract class ElvaLin_g351
{
	/// <summary>True for a nullable value type ("int?", "Nullable&lt;int&gt;").</summary>
	internal readonly bool _g353;
	/// <summary>The type name; for a nullable type the underlying type.</summary>
	internal readonly string _g354;
	/// <summary>The array part, "" or "[]", "[][]", ...</summary>
	internal readonly string _g355;
	/// <summary>The type argument list, "" or "&lt;...&gt;".</summary>
	internal readonly string ElvaLin_g356;
	/// <summary>The built-in type of a type that is not an array or generic; None otherwise.</summary>
	internal readonly _g409 _g357;
	/// <summary>True for a built-in value type, which has a Java wrapper class.</summary>
	internal readonly bool _g358;

	protected ElvaLin_g351(string typeName, string typeArguments, string arrayNotation)
	{
		string name = typeName.Trim();
		string arguments = typeArguments ?? "";
		if (name.EndsWith("?"))
		{
			_g353 = true;
			name = name.Substring(0, name.Length - 1).TrimEnd();
		}
		else if ((name == "Nullable" || name == "System.Nullable" || name == "java.util.Optional" || name == "Optional") && _g2458._g2467(arguments) == 1)
		{
			_g353 = true;
			name = _g2458._g2473(arguments);
			arguments = "";
		}
		_g354 = name;
		ElvaLin_g356 = arguments;
		_g355 = arrayNotation ?? "";
		_g357 = _g355.Length == 0 && ElvaLin_g356.Length == 0 ? _g3355._g3430(_g354) : _g409.None;
		_g358 = _g3355._g3424(_g357) || _g357 == _g409.Char || _g357 == _g409.Boolean;
	}
}
