using System.Collections.Generic;
using Xunit;

public class ClassifierTests
{
	/// <summary>
	/// The classifiers take the file's lines as a list, so a single line is wrapped in one.
	/// </summary>
	private static List<string> Lines(params string[] lines)
	{
		return new List<string>(lines);
	}

	/// <summary>
	/// Attributes and modifiers in front of the keyword do not change the kind. "Custom Event" is
	/// told apart from "Event". "Dim x, y" and a WithEvents field are both field declarations.
	/// Inherits lines, plain statements and End lines give Other.
	/// </summary>
	[Theory]
	[InlineData("Imports System.Text", DeclarationLineType.ImportsStatement)]
	[InlineData("Namespace A.B", DeclarationLineType.NamespaceStatement)]
	[InlineData("<Serializable()> Public MustInherit Class A", DeclarationLineType.ClassHeader)]
	[InlineData("Friend Structure P", DeclarationLineType.StructureHeader)]
	[InlineData("Module M", DeclarationLineType.ModuleHeader)]
	[InlineData("Public Interface I(Of T)", DeclarationLineType.InterfaceHeader)]
	[InlineData("Public Enum E As Short", DeclarationLineType.EnumHeader)]
	[InlineData("Public Delegate Function F(ByVal x As Integer) As Integer", DeclarationLineType.DelegateDeclaration)]
	[InlineData("Private Declare Function GetTickCount Lib \"kernel32\" () As Integer", DeclarationLineType.OlderStyleAPIDeclaration)]
	[InlineData("Public Event Changed As EventHandler", DeclarationLineType.EventDeclaration)]
	[InlineData("Public Custom Event Changed As EventHandler", DeclarationLineType.CustomEvent)]
	[InlineData("Protected Overrides Sub Finalize()", DeclarationLineType.MethodHeader)]
	[InlineData("Public Shared Operator +(a As T, b As T) As T", DeclarationLineType.MethodHeader)]
	[InlineData("Public MustOverride Function Area() As Double", DeclarationLineType.AbstractMethodHeader)]
	[InlineData("Private Shared ReadOnly count As Integer = 0", DeclarationLineType.FieldDeclaration)]
	[InlineData("Dim x, y As String", DeclarationLineType.FieldDeclaration)]
	[InlineData("Private WithEvents button1 As Button", DeclarationLineType.FieldDeclaration)]
	[InlineData("Inherits Base", DeclarationLineType.Other)]
	[InlineData("x = Foo(1)", DeclarationLineType.Other)]
	[InlineData("End Class", DeclarationLineType.Other)]
	public void LineKinds(string line, object kind)
	{
		// The access modifier comes from _g4445, the list holds only this line at index 0, and
		// false is passed where the interface tests pass true.
		Assert.Equal((DeclarationLineType)kind, _g4380._g4399(line, _g4380._g4445(line), Lines(line), 0, false));
	}

	[Theory]
	[InlineData("Public Property Name As String", "Get", DeclarationLineType.MethodHeader)]
	[InlineData("Public Property Name As String", "Private Set(ByVal value As String)", DeclarationLineType.MethodHeader)]
	[InlineData("Public Property Name As String", "End Class", DeclarationLineType.AutomaticProperty)]
	public void PropertyWithOrWithoutAccessors(string header, string next, object kind)
	{
		// A comment line sits between the header and the line that decides the case. An accessor
		// after it makes a method header, and an End Class after it makes an automatic property.
		Assert.Equal((DeclarationLineType)kind, _g4380._g4399(header, "Public", Lines(header, "// comment", next), 0, false));
	}

	[Fact]
	public void InterfaceMembersAreMethodHeaders()
	{
		// Passing true for the last argument makes a property without accessors, and a
		// MustOverride Sub, read as method headers.
		Assert.Equal(DeclarationLineType.MethodHeader, _g4380._g4399("Property Name As String", "", Lines("Property Name As String", "End Interface"), 0, true));
		Assert.Equal(DeclarationLineType.MethodHeader, _g4380._g4399("MustOverride Sub Run()", "", Lines("MustOverride Sub Run()"), 0, true));
	}

	/// <summary>
	/// Leading spaces, attributes and Shared are passed over. "Protected Friend" is returned as
	/// both words, and a line without a modifier gives "".
	/// </summary>
	[Theory]
	[InlineData("Public Sub New()", "Public")]
	[InlineData("  Protected Friend Shared x As Integer", "Protected Friend")]
	[InlineData("Shared Private y As Integer", "Private")]
	[InlineData("<Obsolete()> Friend Function F() As Integer", "Friend")]
	[InlineData("Dim z As Integer", "")]
	[InlineData("Sub Main()", "")]
	public void AccessModifier(string line, string modifier)
	{
		Assert.Equal(modifier, _g4380._g4445(line));
	}

	/// <summary>
	/// insideMethod matters for a lone "End", which counts as the End statement only inside a
	/// method. A Return with a value, "On Error GoTo" a label and "Next i" give None. "GoTo -1" and
	/// "Resume &lt;label&gt;" have their own values. "End Event" gives EndCustomEvent.
	/// </summary>
	[Theory]
	[InlineData("End If", true, VBKeywordStatement.EndIf)]
	[InlineData("  End Enum", false, VBKeywordStatement.EndEnum)]
	[InlineData("End Event", false, VBKeywordStatement.EndCustomEvent)]
	[InlineData("Exit Sub", true, VBKeywordStatement.ExitSub)]
	[InlineData("Continue For", true, VBKeywordStatement.ContinueFor)]
	[InlineData("Else", true, VBKeywordStatement.Else)]
	[InlineData("Try", true, VBKeywordStatement.Try)]
	[InlineData("return", true, VBKeywordStatement.Return)]
	[InlineData("Return x", true, VBKeywordStatement.None)]
	[InlineData("Return(x)", true, VBKeywordStatement.None)]
	[InlineData("Get", true, VBKeywordStatement.Get)]
	[InlineData("Private Set(ByVal value As Integer)", true, VBKeywordStatement.Set)]
	[InlineData("End", true, VBKeywordStatement.End)]
	[InlineData("End", false, VBKeywordStatement.None)]
	[InlineData("On Error GoTo -1", true, VBKeywordStatement.OnErrorGotoMinusOne)]
	[InlineData("On Error GoTo Handler", true, VBKeywordStatement.None)]
	[InlineData("On Error Resume Next", true, VBKeywordStatement.OnErrorResumeNext)]
	[InlineData("Resume Next", true, VBKeywordStatement.ResumeNext)]
	[InlineData("Resume Retry", true, VBKeywordStatement.Resume)]
	[InlineData("Next i", true, VBKeywordStatement.None)]
	public void BlockKeywords(string line, bool insideMethod, object keyword)
	{
		Assert.Equal((VBKeywordStatement)keyword, _g4380.Copyright_LorriVik_g4466(line, insideMethod));
	}

	[Fact]
	public void TypeAndMemberNames()
	{
		// The name readers stop before the type argument list, even when a space comes before
		// "(Of". _g4429 returns that list, or "" when there is none.
		Assert.Equal("GenericClass1", _g4380._g4448("Public Class GenericClass1 (Of SomeType)"));
		Assert.Equal("ModuleSample", _g4380._g4449("Module ModuleSample"));
		Assert.Equal("P", _g4380._g4423("Friend Structure P"));
		Assert.Equal("I", _g4380._g4424("Public Interface I(Of T)"));
		Assert.Equal("A.B", _g4380._g4459("Namespace A.B"));
		Assert.Equal("F", _g4380._g4428("Public Delegate Function F(Of T)(ByVal x As T) As T"));
		Assert.Equal("(Of T)", _g4380._g4429("Public Delegate Function F(Of T)(ByVal x As T) As T"));
		Assert.Equal("", _g4380._g4429("Delegate Sub D(ByVal x As Integer)"));
		_g4380._g4468("Inherits Base(Of T, U)", out string baseName, out string typeArguments);
		Assert.Equal("Base", baseName);
		Assert.Equal("(Of T, U)", typeArguments);
	}

	/// <summary>
	/// "Dimension = 5" starts with the letters of "Dim" but must not read as a declaration. The
	/// modifier and its three flags are compared as one tuple.
	/// </summary>
	[Theory]
	[InlineData("Dim x As Integer", true, "Dim", true, false, false)]
	[InlineData("Static count As Integer", true, "Static", false, true, false)]
	[InlineData("Const Max = 5", true, "Const", false, false, true)]
	[InlineData("Dimension = 5", false, "", false, false, false)]
	public void LocalDeclarations(string line, bool isLocal, string modifier, bool isDim, bool isStatic, bool isConst)
	{
		Assert.Equal(isLocal, _g4380._g4398(line));
		_g4380._g4408(line, out string readModifier, out bool readDim, out bool readStatic, out bool readConst);
		Assert.Equal((modifier, isDim, isStatic, isConst), (readModifier, readDim, readStatic, readConst));
	}

	/// <summary>
	/// The bounds inside the name's parentheses come back without the parentheses, and "()" gives
	/// "". The brackets of an escaped name such as "[Stop]" are dropped.
	/// </summary>
	[Theory]
	[InlineData("Dim a(5, 10) As Integer", "a", "5, 10")]
	[InlineData("Private Shared names() As String", "names", "")]
	[InlineData("ByVal value As String", "value", "")]
	[InlineData("Dim [Stop] As Boolean", "Stop", "")]
	public void DeclaredNameAndBounds(string declaration, string name, string bounds)
	{
		Assert.Equal(name, _g4380._g4392(declaration));
		Assert.Equal(bounds, _g4380._g4407(declaration));
	}

	[Fact]
	public void LoopVariablesAndDefiniteAssignment()
	{
		List<string> lines = Lines("Dim x As Object", "Dim i As Integer", "Dim ex As Exception", "// c", "For Each x In y", "For i = 1 To 9", "Try", "Catch ex", "End Try", "Next i", "Next x", "End Sub", "For Each z In w");
		Assert.True(_g4380._g4450("x", lines, 0));
		Assert.False(_g4380.Copyright_LorriVik_g4451("x", lines, 0));
		Assert.False(_g4380._g4450("i", lines, 1));
		Assert.False(_g4380.Copyright_LorriVik_g4451("i", lines, 1));
		Assert.True(_g4380.Copyright_LorriVik_g4451("ex", lines, 2));
		Assert.False(_g4380._g4450("z", lines, 0));

		// _g4462 passes over blank and comment lines to the assignment of s. It gives false when
		// the assignment reads s itself, or when the assigned name only starts with "s".
		Assert.True(_g4380._g4462(Lines("Dim s As String", "", "// assign", "s = \"a\""), 0, "s"));
		Assert.False(_g4380._g4462(Lines("Dim s As String", "s = s + \"a\""), 0, "s"));
		Assert.False(_g4380._g4462(Lines("Dim s As String", "sX = \"a\""), 0, "s"));
	}

	/// <summary>
	/// The constructor chain is found through MyBase, super, Me or MyClass, with or without
	/// arguments or leading spaces. A New expression is not a chain.
	/// </summary>
	[Theory]
	[InlineData("MyBase.New(1)", true)]
	[InlineData("  super.New()", true)]
	[InlineData("Me.New", true)]
	[InlineData("MyClass.New(x)", true)]
	[InlineData("x = New Foo()", false)]
	public void ConstructorChain(string line, bool found)
	{
		Assert.Equal(found, _g4380._g4455(line));
	}

	/// <summary>
	/// 5000000000 is beyond Integer's largest value, 2147483647, so it gives Long. The "D" suffix
	/// gives Decimal and "c" gives Char. An expression of names gives "".
	/// </summary>
	[Theory]
	[InlineData("Const A = 5", "Integer")]
	[InlineData("Const A = 5000000000", "Long")]
	[InlineData("Const A = 1.5", "Double")]
	[InlineData("Const A = 2D", "Decimal")]
	[InlineData("Const A = \"x\"", "String")]
	[InlineData("Const A = \"x\"c", "Char")]
	[InlineData("Const A = true", "Boolean")]
	[InlineData("Const A = B + 1", "")]
	public void ConstantTypes(string line, string type)
	{
		Assert.Equal(type, _g4380._g4463(line, line.IndexOf('=')));
	}

	/// <summary>
	/// All-integer elements give int, and a mix of integer and decimal elements gives double.
	/// Nested brace lists of strings give String plus one "[]". Unknown names give Object.
	/// typeParams is not checked.
	/// </summary>
	[Theory]
	[InlineData("x = {1, 2}", "int", "")]
	[InlineData("x = {1, 2.5}", "double", "")]
	[InlineData("f({{\"a\"}, {\"b\"}})", "String", "[]")]
	[InlineData("x = {a, b}", "Object", "")]
	public void BraceInitializerTypes(string line, string type, string brackets)
	{
		_g4380._g4383(line, line.IndexOf('{'), out string readType, out string typeParams, out string readBrackets);
		Assert.Equal((type, brackets), (readType, readBrackets));
	}

	[Fact]
	public void AttributesAndConstructorArguments()
	{
		// A line that starts with an attribute, after any spaces, counts, but a "<=" comparison
		// does not.
		Assert.True(_g4380._g4393("  <Serializable()> Public Class A"));
		Assert.False(_g4380._g4393("If a <= b Then"));
		Assert.True(_g4380.Copyright_LorriVik_g4396("DebuggerStepThrough(), System.Diagnostics.DebuggerHiddenAttribute"));
		Assert.False(_g4380.Copyright_LorriVik_g4396("WebMethod()"));
		Assert.True(_g4380._g4394("Out()"));

		string line = "x = New List(Of Integer)(10) From {1}";
		// Starting at the "(" of "(Of Integer)", the expected result is the index of the ")" that
		// closes "(10)". That means the type argument list is passed over.
		Assert.Equal(line.IndexOf("10") + 2, _g4380._g4457(line, line.IndexOf('(')));
		_g4380._g4458("ex As IOException", out string name, out string typeText);
		Assert.Equal(("ex", "IOException"), (name, typeText));
	}

	[Fact]
	public void LibraryNameChecks()
	{
		// Byte maps to ToSByte, and Double has no method name.
		Assert.Equal("FloatingPointToInteger.ToInt32", _g4380._g4402(PrimitiveTypeCode.Int));
		Assert.Equal("FloatingPointToInteger.ToSByte", _g4380._g4402(PrimitiveTypeCode.Byte));
		Assert.Equal("FloatingPointToInteger.ToInt64", _g4380._g4402(PrimitiveTypeCode.Long));
		Assert.Equal("", _g4380._g4402(PrimitiveTypeCode.Double));
		Assert.True(_g4380._g4390("Stop"));
		Assert.False(_g4380._g4390("Dispose"));
		Assert.True(_g4380.ElvaLin_g4391("GetType"));
		Assert.False(_g4380.ElvaLin_g4391("ToString"));
		Assert.True(_g4380._g4439("Microsoft.VisualBasic.Collection"));
		Assert.False(_g4380._g4439("List"));
	}

	/// <summary>
	/// The snippets are split on "\r". Option and Imports lines ahead of statements still make a
	/// method body, while a field followed by a Sub, or a Class, does not.
	/// </summary>
	[Theory]
	[InlineData("Dim s As String\rs = \"a\"\rfoo(s)", true)]
	[InlineData("Option Strict On\rImports System\rx = CBool(y)", true)]
	[InlineData("Private x As Integer\rSub F()\rEnd Sub", false)]
	[InlineData("Public Class A\rEnd Class", false)]
	public void SnippetIsMethodBody(string code, bool insideMethod)
	{
		Assert.Equal(insideMethod, _g4380._g4385(code));
	}

	[Fact]
	public void OptionStatementsEndWithThePreamble()
	{
		Copyright_LorriVik_g631.Copyright_LorriVik_g641(false);
		bool handled = false;
		// _g647 returns true for Option lines and leaves handled false. The first other line
		// returns false and sets handled. _g638 and _g640 are then true after "Option Strict On"
		// and "Option Compare Text".
		Assert.True(Copyright_LorriVik_g631._g647("Option Strict On", ref handled));
		Assert.True(Copyright_LorriVik_g631._g647("Option Compare Text", ref handled));
		Assert.False(handled);
		Assert.False(Copyright_LorriVik_g631._g647("Imports System", ref handled));
		Assert.True(handled);
		Assert.True(Copyright_LorriVik_g631._g638);
		Assert.True(Copyright_LorriVik_g631._g640);

		// The next file's Option lines start again from the defaults.
		handled = false;
		Assert.True(Copyright_LorriVik_g631._g647("Option Explicit On", ref handled));
		Assert.False(Copyright_LorriVik_g631._g638);
		Assert.False(Copyright_LorriVik_g631._g640);
	}

	/// <summary>
	/// Normalized VB as the first pass leaves it: one statement per line, attributes joined to
	/// their declarations.
	/// </summary>
	private const string Declarations =
		"Imports System\r" +
		"Public Delegate Function Transform(Of T)(ByVal x As T) As T\r" +
		"Public Enum Color As Short\r" +
		"    Red = 1\r" +
		"    Green\r" +
		"End Enum\r" +
		"Public Interface IShape\r" +
		"    Function Area() As Double\r" +
		"End Interface\r" +
		"Public MustInherit Class Shape\r" +
		"    Implements IShape, IComparable\r" +
		"    Protected name As String\r" +
		"    Private Shared count, total As Integer\r" +
		"    Public Sub New()\r" +
		"        count = count + 1\r" +
		"    End Sub\r" +
		"    Public MustOverride Function Area() As Double Implements IShape.Area\r" +
		"    Public Property Title As String\r" +
		"    Public Default ReadOnly Property Item(ByVal index As Integer) As Integer\r" +
		"        Get\r" +
		"            Return index\r" +
		"        End Get\r" +
		"    End Property\r" +
		"    Public Sub Move(ByRef x As Integer, Optional ByVal y As Integer = 0)\r" +
		"    End Sub\r" +
		"    Public Sub Move(ByVal x As Double)\r" +
		"    End Sub\r" +
		"End Class\r" +
		"Public Class Circle\r" +
		"    Inherits Shape\r" +
		"    Public Overrides Function Area() As Double\r" +
		"        Return 1\r" +
		"    End Function\r" +
		"End Class\r" +
		"Module Util\r" +
		"    Public Function Twice(ByVal x As Integer) As Integer\r" +
		"        Return 2 * x\r" +
		"    End Function\r" +
		"End Module";

	/// <summary>
	/// The enum, interface, module, delegate, inheritance, indexer and overload lookups below run
	/// against the table filled from Declarations.
	/// </summary>
	[Fact]
	public void MemberPassesFillTheTables()
	{
		// Every pass reads the whole source, in this order.
		foreach (ResolutionPass phase in new[] { ResolutionPass.TypesIndexersStaticsAndAssemblyBaseClassMembers, ResolutionPass.BaseClasses, ResolutionPass.Members, ResolutionPass.UserBaseClassMembers })
			_g4380._g4387(Declarations, phase, false, "Shapes.vb", "");
		MemberSymbolTable table = MemberSymbolTable.Instance;

		// Transform is looked up with its one type parameter, and ParameterCount counts its one
		// value parameter.
		DelegateSymbol transform = table.GetDelegate("Transform", 1);
		Assert.NotNull(transform);
		Assert.True(transform.IsFunction);
		Assert.Equal(1, transform.ParameterCount);

		Assert.True(table.IsInterface("IShape"));
		Assert.True(table.TryGetType("Util", 0, out ModifierInfo util) && util.IsModule);
		Assert.Contains(table.GetTypeMembers("Util", 0, out bool _), member => member.Name == "Twice");
		// Enum members keep their declaration order, and Green is included although it has no
		// value.
		Assert.Equal(new[] { "Red", "Green" }, table.GetTypeMembers("Color", 0, out bool _).ConvertAll(member => member.Name));
		Assert.True(table.TryGetType("Circle", 0, out ModifierInfo circle) && circle.BaseType.Name == "Shape");
		HashSet<InterfaceReference> interfaces = new HashSet<InterfaceReference>();
		table.CollectInterfaces("Shape", 0, interfaces);
		Assert.Contains(interfaces, reference => reference.Name == "IComparable");
		// Shape's Default Item property is its only indexer.
		Assert.Single(table.GetIndexers("Shape", 0));

		// Inside Shape: its fields and methods; inside Circle: the inherited ones too.
		Copyright_LorriVik_g4811._g4600._g867();
		// The names checked below are resolved within the scope of Shape entered here.
		Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g4821("Shape", null, null, TypeKind.ClassType, 0, false, true, "", new HashSet<_g437>());
		Assert.True(table._g3038("name", out string fieldType, out string _, out string _));
		Assert.Equal("String", fieldType);
		// Both names of the two-name Shared declaration are shared fields.
		Assert.True(table.IsSharedField("count") && table.IsSharedField("total"));
		// Move is found although it has two overloads.
		Assert.True(table._g3048("Move"));
		// Converting a method header, the main pass asks for the method's symbol.
		string header = "Public Sub Move(ByRef x As Integer, Optional ByVal y As Integer = 0)";
		// _g3680 leaves the symbol for the header it reads in table._g3020. Its parameters keep
		// ByRef, Optional and the default value "0".
		new MethodDeclaration()._g3680(ref header, false);
		List<VBToJavaConverter.ConvertedParameter> parameters = table._g3020.Parameters;
		Assert.Equal(2, parameters.Count);
		Assert.True(parameters[0].IsByRef && !parameters[0].IsOptional);
		Assert.True(parameters[1].IsOptional && !parameters[1].IsByRef);
		Assert.Equal("0", parameters[1].DefaultValue);
		string property = "Public Property Title As String";
		new MethodDeclaration()._g3680(ref property, false);
		Assert.True(table._g3020.IsProperty);
		Copyright_LorriVik_g4811._g4600._g2937();
		// From Circle the inherited field name is visible. count, declared Private Shared in
		// Shape, is not a shared field there.
		Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g4821("Circle", null, null, TypeKind.ClassType, 0, false, false, "", new HashSet<_g437>());
		Assert.NotNull(table.FindVariable("name"));
		Assert.True(table._g3048("Move"));
		Assert.False(table.IsSharedField("count"));
		Copyright_LorriVik_g4811._g4600._g867();
	}

	private const string CounterDeclarations =
		"Public Class Counter\r" +
		"    Private total As Integer\r" +
		"    Public Sub Reset()\r" +
		"    End Sub\r" +
		"    Public Function NextId() As Integer\r" +
		"        Return 1\r" +
		"    End Function\r" +
		"End Class\r" +
		"Module Tools\r" +
		"    Public limit As Integer\r" +
		"    Public Function Today() As Integer\r" +
		"        Return 0\r" +
		"    End Function\r" +
		"End Module";

	/// <summary>
	/// The statement pass runs first. The expression pass follows for non-statement cases and for
	/// lines with "=". "x = Reset" stays as it is because Reset is a Sub. Module Tools' Today gets
	/// "()" inside Counter, and a declared local named NextId is not rewritten.
	/// </summary>
	[Theory]
	[InlineData("\tReset", true, false, "\tReset()")]
	[InlineData("\tReset", false, false, "\tReset")]
	[InlineData("x = NextId + total * Today", true, false, "x = NextId() + total * Today()")]
	[InlineData("Dim NextId As Integer = Today", false, true, "Dim NextId As Integer = Today()")]
	[InlineData("x = Reset", false, false, "x = Reset")]
	public void TheTableCallsItsMethodsNamedWithoutArguments(string line, bool asStatement, bool isDeclaration, string expected)
	{
		foreach (ResolutionPass phase in new[] { ResolutionPass.TypesIndexersStaticsAndAssemblyBaseClassMembers, ResolutionPass.BaseClasses, ResolutionPass.Members, ResolutionPass.UserBaseClassMembers })
			_g4380._g4387(CounterDeclarations, phase, false, "Counter.vb", "");
		Copyright_LorriVik_g4811._g4600._g867();
		Copyright_LorriVik_g4811._g4600.Copyright_LorriVik_g4821("Counter", null, null, TypeKind.ClassType, 0, false, false, "", new HashSet<_g437>());
		if (asStatement)
			MemberSymbolTable.Instance._g159(ref line, true);
		if (!asStatement || line.IndexOf('=') > -1)
			MemberSymbolTable.Instance._g158(ref line, isDeclaration);
		Copyright_LorriVik_g4811._g4600._g867();
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("x = limit + 1", true)]
	[InlineData("x = Tools.limit", true)]
	[InlineData("x = order.limit", false)]
	[InlineData("x = speedlimit", false)]
	[InlineData("x = limit(2)", false)]
	public void AModuleVariableIsReadByNameOrThroughItsModule(string line, bool expected)
	{
		foreach (ResolutionPass phase in new[] { ResolutionPass.TypesIndexersStaticsAndAssemblyBaseClassMembers, ResolutionPass.BaseClasses, ResolutionPass.Members, ResolutionPass.UserBaseClassMembers })
			_g4380._g4387(CounterDeclarations, phase, false, "Counter.vb", "");
		// Taking the last "limit" lands on the reference itself, even in "Tools.limit".
		int position = line.LastIndexOf("limit");
		// The public module field is found by name or through Tools. It is not found through
		// another object, inside a longer name, or when followed by "(".
		Assert.Equal(expected, CallMatcher.IsGlobalReference(line, "limit", position, false, false));
	}
}
