/*
 * Tests the parsing of Visual Basic member declarations and the handling of operator declarations.
 * Each test passes one declaration, expression or converted line to a static helper and checks the
 * value it returns or the text it rewrites. Kind and return type are read separately from the
 * type-parameter list and the offset of the parameter list. Operator declarations are mapped both
 * to an operator kind and to a Java method name.
 */
using Xunit;

public class DeclarationParserTests
{
	[Theory]
	[InlineData("Public Function F(a As Integer) As String", true, false, "String")]
	[InlineData("Public Overridable Function Items(Of T)(a As T) As List(Of T)()", true, false, "List(Of T)()")]
	[InlineData("Public ReadOnly Property Count As Integer", false, true, "Integer")]
	[InlineData("Public Default Property Item(index As Integer) As String", false, true, "String")]
	[InlineData("Public Shared Operator +(a As V, b As V) As V", true, false, "V")]
	[InlineData("Public Sub S(Optional x As Integer = 1)", false, false, "")]
	[InlineData("Public Function F() As IEnumerable(Of T) Implements I.F", true, false, "IEnumerable(Of T)")]
	public void ReadsKindAndReturnType(string declaration, bool isFunction, bool isProperty, string returnType)
	{
		// A Function or an Operator counts as a function, and a Property counts as a property even
		// when it is Default or takes an index; a Sub is neither and has an empty return type.
		Assert.Equal(isFunction, DeclarationParser.IsFunction(declaration));
		Assert.Equal(isProperty, DeclarationParser.IsProperty(declaration));
		// The return type is the text after the last top-level As, so generic arguments and array
		// brackets stay ("List(Of T)()"), and an Implements clause is cut off.
		Assert.Equal(returnType, DeclarationParser.GetReturnType(declaration, out bool isUnresolved));
		Assert.False(isUnresolved);
	}

	[Fact]
	public void TupleReturnTypeIsUnresolved()
	{
		// A tuple return type such as "(Integer, String)" cannot be named, so this overload only
		// flags it through the out argument.
		DeclarationParser.GetReturnType("Function F() As (Integer, String)", out bool isUnresolved);
		Assert.True(isUnresolved);
	}

	[Theory]
	[InlineData("Public Function Items(Of T, U)(a As T) As U", "(Of T, U)", 30)]
	[InlineData("Public Delegate Function Conv(Of T)(x As T) As String", "(Of T)", 35)]
	[InlineData("Public Sub Run(a As Integer)", "", 14)]
	[InlineData("Public ReadOnly Property Count As Integer", "", -1)]
	public void FindsTypeParametersAndParameterList(string declaration, string typeParameters, int parameterListStart)
	{
		// Only the "(Of ...)" list that directly follows the member name is returned, and it is
		// empty when there is none.
		Assert.Equal(typeParameters, DeclarationParser.GetGenericParameters(declaration));
		// The result is the index of the parameter list's opening parenthesis. For example, in
		// "Public Function Items(Of T, U)(a As T) As U", "(Of T, U)" takes offsets 21 to 29, so
		// the result is 30. A property with no parentheses gives -1.
		Assert.Equal(parameterListStart, DeclarationParser.ParameterListStart(declaration));
	}

	[Theory]
	[InlineData("12", true)]
	[InlineData("-1.5e3", true)]
	[InlineData("0x1F", true)]
	[InlineData("\"a\"", true)]
	[InlineData("true", true)]
	[InlineData("x1", false)]
	[InlineData("f(1)", false)]
	public void TellsLiterals(string expression, bool isLiteral)
	{
		// Numbers in decimal, exponent or hex form, quoted strings and true all count as literals;
		// an identifier or a call does not.
		Assert.Equal(isLiteral, ExpressionHelper.IsLiteral(expression));
	}
}

public class OperatorDeclarationTests
{
	[Theory]
	[InlineData("Public Shared Operator +(a As V, b As V) As V", "OpAddition")]
	[InlineData("Public Shared Operator -(a As V) As V", "OpUnaryNegation")]
	[InlineData("Public Shared Operator <>(a As V, b As V) As Boolean", "OpInequality")]
	[InlineData("Public Shared Operator Mod(a As V, b As V) As V", "OpModulus")]
	[InlineData("Public Shared Operator Not(a As V) As V", "OpLogicalNot")]
	[InlineData("Public Shared Narrowing Operator CType(a As V) As Integer", "OpExplicitCast")]
	[InlineData("Public Shared Widening Operator CType(a As V) As Double", "OpNotConverted")]
	[InlineData("Public Shared Operator &(a As V, b As V) As V", "OpNotConverted")]
	public void ReadsOperatorKind(string declaration, string kind)
	{
		// A Narrowing CType maps to an explicit cast, while a Widening CType and the & operator
		// have no kind of their own and map to OpNotConverted.
		Assert.Equal(kind, OperatorConversions.FromDeclaration(declaration).ToString());
	}
}

public class OperatorNameTests
{
	[Theory]
	[InlineData("Public Shared Operator +(a As V, b As V) As V", "+")]
	[InlineData("Public Shared Operator <>(a As V, b As V) As Boolean", "<>")]
	[InlineData("Public Shared Narrowing Operator CType(a As V) As Integer", "CType")]
	public void ReadsOperatorName(string declaration, string name)
	{
		// The name is the token after Operator, whether it is a symbol such as "<>" or a keyword
		// such as CType.
		Assert.Equal(name, DeclarationParser.GetOperatorName(declaration));
	}
}

public class DeclarationConverterTests
{
	[Theory]
	[InlineData("List(Of T)()", "(Of T)")]
	[InlineData("Integer()", "")]
	public void ReadsTypeArgumentsOfAReturnType(string type, string typeArguments)
	{
		// Only the type-argument list is returned: the trailing "()" array brackets are not part
		// of it, and a plain array type gives an empty string.
		Assert.Equal(typeArguments, TypeSuffixHelper.GetSuffix(type));
	}

	[Fact]
	public void TakesOutTypeParameters()
	{
		string text = " <T, U> throws X";
		// The leading space and the "<T, U>" list are taken out of the text, and the rest,
		// including its own leading space, is left behind.
		DeclarationConverter.ExtractTypeParameters(ref text, out TypeParameterInfo typeParameters);
		Assert.Equal("<T, U>", typeParameters.Text);
		Assert.Equal(" throws X", text);
	}
}

public class OperatorConverterTests
{
	[Theory]
	[InlineData("public static V Operator +(V a, V b)", "public static V opAdd(V a, V b)")]
	[InlineData("public static boolean Operator <>(V a, V b)", "public static boolean opNotEquals(V a, V b)")]
	[InlineData("public static V Operator -(V a)", "public static V opUnaryNegation(V a)")]
	[InlineData("public static int Operator %(V a, int b)", "public static int opMod(V a, int b)")]
	[InlineData("public static boolean Operator ==(V a, V b)", "public static boolean opEquals (V a, V b)")]
	public void DeclaresTheOperatorMethod(string line, string expected)
	{
		// The rewrite is done in place on the line: the operator symbol after Operator becomes a
		// named static method, for example "+" becomes opAdd and "<>" becomes opNotEquals.
		OperatorConverter.Convert(ref line);
		Assert.Equal(expected, line);
	}
}
