/// <summary>
/// Records constructor and operator facts for a type, fed one declaration string at a time.
/// AddConstructor counts each declaration in which the search for "Shared" returns -1 as an
/// instance constructor, and flags a parameterless constructor when "Sub New()" is also found;
/// MarkSharedConstructor sets the shared flag separately. AddOperator stores an OperatorInfo keyed
/// by its conversion, or by the converted return type for an explicit cast. FindOperator returns
/// the first entry of a kind, and GetOperators exposes the list only for class and structure kinds.
/// </summary>
internal sealed class ModifierInfo_g : ModifierInfo
{
	private System.Collections.Generic.List<OperatorInfo> _Operators;

	public bool HasSharedConstructor { get; private set; }

	public bool HasParameterlessConstructor { get; private set; }

	public int InstanceConstructorCount { get; private set; }

	public ModifierInfo_g(string name, string fullName, DotNetTypeKind typeKind, System.Collections.Generic.List<string> typeParameters) : base(name, fullName, typeKind, typeParameters)
	{
	}

	public void AddConstructor(string declaration)
	{
		if (Copyright_LorriVik_g3781._g3835(declaration, "Shared", 0, true, false) == -1)
		{
			InstanceConstructorCount++;
			if (Copyright_LorriVik_g3781._g3835(declaration, "Sub New()", 0, true, false) > -1)
			{
				HasParameterlessConstructor = true;
			}
		}
	}

	public void MarkSharedConstructor()
	{
		HasSharedConstructor = true;
	}

	public System.Collections.Generic.List<OperatorInfo> GetOperators(out bool isClassOrStructure)
	{
		if (TypeKind == DotNetTypeKind.ClassType || TypeKind == DotNetTypeKind.DotNetStructType)
		{
			isClassOrStructure = true;
			return _Operators;
		}
		isClassOrStructure = false;
		return null;
	}

	public OperatorInfo FindOperator(OperatorKind kind)
	{
		if (_Operators != null)
		{
			foreach (OperatorInfo operatorInfo in _Operators)
			{
				if (operatorInfo.Kind == kind)
				{
					return operatorInfo;
				}
			}
		}
		return null;
	}

	public void AddOperator(string declaration)
	{
		OperatorConversion conversion = OperatorConversions.FromDeclaration(declaration);
		if (conversion != OperatorConversion.OpNotConverted)
		{
			// The list is created on the first converted operator, so GetOperators can return null
			// even for a class or structure that has no operators.
			if (_Operators == null)
			{
				_Operators = new System.Collections.Generic.List<OperatorInfo>();
			}
			if (conversion == OperatorConversion.OpExplicitCast)
			{
				bool isArray;
				string targetType = TypeNameConversion.ConvertTypeName(DeclarationParser.GetReturnType(declaration, out isArray));
				_Operators.Add(new OperatorInfo(targetType));
				return;
			}
			_Operators.Add(new OperatorInfo(conversion));
		}
	}
}
