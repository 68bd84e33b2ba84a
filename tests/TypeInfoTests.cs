/*
 * xUnit theories that pin down the converter's type and member rewriting. Mono.Cecil reads the
 * runtime's mscorlib so that type names, return types, indexers and accessors come from real
 * metadata. Most tests on plain source text pass a line together with a start/end pair marking the
 * expression, take the line by ref, and compare the rewritten text with the expected Java. Each
 * case builds its own state, except the shared mscorlib definition and the operator list, which
 * both tests classes only read.
 */
using System.IO;
using System.Linq;
using Xunit;

public class TypeInfoTests
{
	/// <summary>
	/// Loaded once for the class from the folder that holds the assembly defining object, so every
	/// theory row queries the same Cecil definitions.
	/// </summary>
	private static readonly Mono.Cecil.AssemblyDefinition Mscorlib = Mono.Cecil.AssemblyDefinition.ReadAssembly(Path.Combine(Path.GetDirectoryName(typeof(object).Assembly.Location), "mscorlib.dll"));

	/// <summary>
	/// Matches Cecil's full-name form, with a backtick arity and a slash before nested types. First
	/// throws if no type matches, so a misspelt name fails the test rather than passing a null
	/// along.
	/// </summary>
	private static Mono.Cecil.TypeDefinition Type(string cecilFullName)
	{
		return _g483.GetAllTypes(Mscorlib).First(t => t.FullName == cecilFullName);
	}

	[Theory]
	[InlineData("System.Collections.Generic.List`1", "List", "System.Collections.Generic.List")]
	[InlineData("System.Collections.Generic.Dictionary`2/KeyCollection", "KeyCollection", "System.Collections.Generic.Dictionary.KeyCollection")]
	[InlineData("<Module>", "", "")]
	public void TypeNamesLoseArityAndNestingSlash(string cecilName, string typeName, string fullName)
	{
		// The rows expect the arity suffix to be dropped and the nesting slash to become a dot.
		// The nameless module type gives empty strings.
		_g483.GetTypeNames(Type(cecilName), out string name, out string full);
		Assert.Equal((typeName, fullName), (name, full));
	}

	[Theory]
	[InlineData("System.String", "Split", "System.String", "", "[]")]
	[InlineData("System.Collections.Generic.List`1", "ConvertAll", "System.Collections.Generic.List", "<TOutput>", "")]
	[InlineData("System.Collections.Generic.Dictionary`2", "get_Keys", "System.Collections.Generic.Dictionary.KeyCollection", "<TKey, TValue>", "")]
	[InlineData("System.Collections.Generic.List`1", "get_Item", "T", "", "")]
	public void ReturnTypesSplitIntoNameArgumentsAndArraySuffix(string type, string method, string typeName, string genericArguments, string arraySuffix)
	{
		// Takes the first overload of that name. For Split, the return type string[] gives the
		// "[]" suffix, while get_Item on List`1 returns the bare type parameter "T".
		Mono.Cecil.MethodDefinition definition = Type(type).Methods.First(m => m.Name == method);
		_g483._g547(definition.ReturnType, out string name, out string arguments, out string suffix);
		Assert.Equal((typeName, genericArguments, arraySuffix), (name, arguments, suffix));
	}

	[Theory]
	[InlineData("System.Collections.Generic.List`1", "Item", 0)]
	[InlineData("System.Collections.Generic.Dictionary`2", "Item", 1)]
	[InlineData("System.String", "Chars", -1)]
	public void IndexersComeFromDefaultMemberAndKnowTheirTypeParameter(string type, string indexer, int position)
	{
		Mono.Cecil.TypeDefinition definition = Type(type);
		// Each type is expected to expose exactly one indexer name. String's is Chars, not Item.
		Assert.Equal(new[] { indexer }, _g483._g565(definition));
		Mono.Cecil.PropertyDefinition property = definition.Properties.First(p => p.Name == indexer);
		// The expected position is 0 for List's T, 1 for Dictionary's TValue, and -1 for char,
		// which is not a type parameter of String.
		Assert.Equal(position, _g483._g550(property.PropertyType, definition));
	}

	[Theory]
	[InlineData("Dim l As ArrayList<Integer> = new ArrayList<Integer>()", "Dim l As ArrayList<Integer> = new ArrayList<Integer>()")]
	[InlineData("HashMap<String, Integer> d", "HashMap<String, Integer> d")]
	[InlineData("HashMap<ArrayList<Integer>, Char> d", "HashMap<ArrayList<Integer>, Character> d")]
	[InlineData("ArrayList<Integer[]> a; Integer b = a < c", "ArrayList<int[]> a; int b = a < c")]
	[InlineData("d = Double.valueOf(s) + Single.valueOf(t); b = Boolean.valueOf(u)", "d = Double.valueOf(s) + Float.valueOf(t); b = Boolean.valueOf(u)")]
	public void TypeArgumentsAndValueOfCallsKeepTheirWrapperClass(string code, string expected)
	{
		// Integer stays a wrapper inside type arguments, and Char becomes Character there, but
		// Integer[] becomes int[]. In "a < c" the angle bracket is a comparison, so the
		// declaration becomes int. Single.valueOf becomes Float.valueOf.
		Assert.Equal(expected, TypeNameConversion.ReplaceTypeNames(code));
	}

	[Theory]
	[InlineData("System.Collections.Generic.List`1", "myList[0] = i;", "myList.set(0, i);")]
	[InlineData("System.Collections.Generic.List`1", "i = myList[0];", "i = myList.get(0);")]
	[InlineData("System.Collections.Generic.Dictionary`2", "myList[s] = 2;", "myList.put(s, 2);")]
	[InlineData("System.Collections.Generic.Dictionary`2", "int j = myList[s];", "int j = myList.get(s);")]
	[InlineData("System.Collections.Generic.List`1", "myList(0) = i;", "myList.set(0, i);")]
	public void IndexersReadFromTheAssemblyRewriteIndexing(string type, string line, string expected)
	{
		// end = start + 6, the length of "myList", so the pair marks exactly the identifier.
		int start = line.IndexOf("myList"), end = start + 6;
		// Every indexer found on the type is offered the line in turn. The VB parenthesised form
		// in the last row is rewritten the same way as square brackets.
		foreach (Indexer indexer in _g483.GetIndexers(Type(type)))
		{
			indexer.Convert(ref line, "myList", ref start, ref end);
		}
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("x = Integer.MaxValue;", "x = Integer.MAX_VALUE;")]
	[InlineData("x = System.Math.PI * r;", "x = Math.PI * r;")]
	[InlineData("x = Math.PI * r;", "x = Math.PI * r;")]
	public void FrameworkConstantsReadFromTheAssembliesTakeJavasNames(string line, string expected)
	{
		// Called in each row before the conversion.
		AssemblyCatalogueLoader.LoadFrameworkAssemblies();
		// A scan position of 0, passed by ref, so the whole line is examined from its start.
		int index = 0;
		// The qualified System.Math.PI loses its System prefix, while the already unqualified
		// Math.PI is left alone.
		CommonTypeMap.Instance.ConvertMemberAccesses(ref line, false, "", new System.Collections.Generic.List<string>(), ref index);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("System.Func`2", true)]
	[InlineData("System.String", false)]
	[InlineData("System.MulticastDelegate", false)]
	public void DelegatesDeriveFromMulticastDelegate(string type, bool isDelegate)
	{
		Mono.Cecil.TypeDefinition definition = Type(type);
		_g483.GetTypeNames(definition, out string name, out string full);
		// The name from GetTypeNames is passed alongside the definition. The rows expect true for
		// Func`2 only, and false for MulticastDelegate itself.
		Assert.Equal(isDelegate, _g483._g544(definition, name));
	}

	[Fact]
	public void AccessorTellsReadOnlyProperties()
	{
		// Count has only a getter, so the returned accessor is get_Count with canRead true and
		// canWrite false.
		Mono.Cecil.MethodDefinition accessor = _g483._g549(Type("System.Collections.Generic.List`1").Properties.First(p => p.Name == "Count"), out bool canRead, out bool canWrite);
		Assert.Equal(("get_Count", true, false), (accessor.Name, canRead, canWrite));
	}
}

public class MemberConversionTests
{
	/// <summary>
	/// Its shape matches the conversion methods, so a method group like ConvertStringMethods or an
	/// adapting lambda can be passed to Convert.
	/// </summary>
	private delegate void Conversion(ref string line, string expression, ref int start, ref int end);

	private static string Convert(string line, string expression, Conversion conversion)
	{
		// Locates the expression by its trailing dot. If it is absent, start is -1.
		int start = line.IndexOf(expression + ".");
		// end lands on the dot that follows the expression.
		int end = start + expression.Length;
		conversion(ref line, expression, ref start, ref end);
		return line;
	}

	[Theory]
	[InlineData("myList.Add(1);", "", "myList.add(1);")]
	[InlineData("myList.Insert(1, 2);", "", "myList.add(1, 2);")]
	[InlineData("n = myList.Count;", "", "n = myList.size();")]
	[InlineData("myList.RemoveAt(0);", "(Of Integer)", "myList.remove(0);")]
	[InlineData("myList.Remove(i);", "(Of Integer)", "myList.remove((Integer)i);")]
	[InlineData("myList.Remove(s);", "(Of String)", "myList.remove(s);")]
	public void ListMembersBecomeArrayListMembers(string line, string vbTypeArguments, string expected)
	{
		// The lambda fixes the VB type arguments. With Integer elements, Remove(i) gets an
		// (Integer) cast so that it removes by value, not by index. RemoveAt always maps to remove
		// by index.
		Assert.Equal(expected, Convert(line, "myList", (ref string l, string e, ref int s, ref int n) => com.lorrivik.vb_to_java_converterutility.MemberConversions.ConvertListMembers(ref l, e, ref s, ref n, vbTypeArguments)));
	}

	[Theory]
	[InlineData("myDictionary.Add(s, 1);", "myDictionary.put(s, 1);")]
	[InlineData("j = myDictionary.Count;", "j = myDictionary.size();")]
	[InlineData("boolean b = myDictionary.Count == 0;", "boolean b = myDictionary.isEmpty();")]
	[InlineData("boolean b = myDictionary.Count == 05;", "boolean b = myDictionary.size() == 05;")]
	[InlineData("myDictionary.Remove(s);", "myDictionary.remove(s);")]
	[InlineData("for (String k : myDictionary.Keys)", "for (String k : myDictionary.keySet())")]
	public void DictionaryMembersBecomeHashMapMembers(string line, string expected)
	{
		// Count == 0 becomes isEmpty(), but "05" is not the literal 0, so it only becomes size().
		Assert.Equal(expected, Convert(line, "myDictionary", (ref string l, string e, ref int s, ref int n) => com.lorrivik.vb_to_java_converterutility.MemberConversions.ConvertMapMembers(ref l, e, ref s, ref n, false, false, "(Of String, Integer)")));
	}

	[Theory]
	[InlineData("z2(1, 2) = i", 2, "z2[1][2] = i")]
	[InlineData("z3(1)(2) = i", 2, "z3[1][2] = i")]
	[InlineData("s(0)(1) = c", 1, "s[0](1) = c")]
	public void ArrayIndexesTakeSquareBracketsUpToTheArraysDimensions(string line, int dimensions, string expected)
	{
		// Starts at the first "(" and converts at most the given number of dimensions. "s(0)(1)"
		// with 1 dimension keeps "(1)" as written.
		com.lorrivik.vb_to_java_converterutility.ExpressionConversions.ConvertArrayIndexer(ref line, line.IndexOf('('), dimensions);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("\tReDim x(n)", "[]", "\tx = new int[n + 1]")]
	[InlineData("\tReDim x(1, 2)", "[][]", "\tx = new int[2][3]")]
	[InlineData("\tReDim x(1)", "[][]", "\tx = new int[2][]")]
	[InlineData("\tReDim Preserve x(1, 2)", "[][]", "\tReDim Preserve x(1, 2)")]
	[InlineData("\tx(1) = 2", "[]", "\tx(1) = 2")]
	public void ReDimGivesTheArrayANewOneOfItsBoundsPlusOne(string line, string rank, string expected)
	{
		// Gives the offset of the array name after the tab and the ReDim keyword.
		int start = line.IndexOf("x");
		// rank.Length / 2 counts the bracket pairs: "[][]" gives 2. The bounds are VB upper
		// bounds, so each adds one: (1, 2) gives [2][3]. A single bound on a 2-rank array leaves
		// the second dimension empty. Preserve and plain assignments stay unchanged.
		com.lorrivik.vb_to_java_converterutility.MemberConversions.ConvertReDim(ref line, "int", rank, rank.Length / 2, start);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("x = y.Length;", "x = y.length();")]
	[InlineData("y = y.Substring(2);", "y = y.substring(2);")]
	[InlineData("y = y.Substring(2, 2);", "y = y.substring(2, 4);")]
	[InlineData("y = y.Substring(0, 2);", "y = y.substring(0, 2);")]
	[InlineData("y = y.Substring(i, f(a, b));", "y = y.substring(i, i + f(a, b));")]
	[InlineData("y = y.ToLower();", "y = y.toLowerCase();")]
	[InlineData("c = y.Chars(0);", "c = y.charAt(0);")]
	[InlineData("x = y.IndexOf(z1);", "x = y.indexOf(z1);")]
	[InlineData("y = y.Trim();", "y = y.strip();")]
	public void StringMembersBecomeJavaStringMembers(string line, string expected)
	{
		// The rows convert Substring's length into substring's end index. (2, 2) gives 4. A start
		// of 0 leaves the length as is. A call expression is prefixed with the start, giving "i +
		// f(a, b)".
		Assert.Equal(expected, Convert(line, "y", com.lorrivik.vb_to_java_converterutility.MemberConversions.ConvertStringMethods));
	}
}

public class TypeConversionTests
{
	/// <summary>
	/// One OperatorInfo per value of the OperatorOverloadKind enum, so every kind is available to
	/// each conversion.
	/// </summary>
	private static readonly System.Collections.Generic.List<OperatorInfo> AllOperators = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select((OperatorOverloadKind[])System.Enum.GetValues(typeof(OperatorOverloadKind)), kind => new OperatorInfo(kind)));

	[Theory]
	[InlineData("i = o + o;", 4, "i = SomeType.opAdd(o, o);")]
	[InlineData("i = o % 2;", 4, "i = SomeType.opMod(o, 2);")]
	[InlineData("o = o << 2;", 4, "o = SomeType.opLeftShift(o, 2);")]
	[InlineData("b = o == u;", 4, "b = SomeType.opEquals(o, u);")]
	[InlineData("b = o >= u;", 4, "b = SomeType.opGreaterThanOrEquals(o, u);")]
	[InlineData("o = -o;", 5, "o = SomeType.opUnaryNegation(o);")]
	[InlineData("o = !o;", 5, "o = SomeType.opLogicalNot(o);")]
	[InlineData("i += o;", 5, "i += o;")]
	public void OperatorUsesBecomeStaticCalls(string line, int start, string expected)
	{
		// start is the offset of the operand "o". In the unary rows that is offset 5, just after
		// the operator. end is start + 1, the operand's length.
		int end = start + 1, position = 0;
		// The compound assignment "i += o" is left unchanged.
		OperatorConversions.Convert(ref line, "o", "SomeType", AllOperators, null, ref position, ref start, ref end);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("b = d == e;", "b = d.equals(e);")]
	[InlineData("b = d != e;", "b = !d.equals(e);")]
	public void LibraryEqualityBecomesEquals(string line, string expected)
	{
		int start = 4, end = 5, position = 0;
		// The d operand starts at offset 4. The inequality row gives a negated equals call.
		OperatorConversions.Convert(ref line, "d", "java.math.BigDecimal", AllOperators, null, ref position, ref start, ref end);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("myList[0] = i;", "set", "myList.set(0, i);")]
	[InlineData("i = myList[0];", "set", "i = myList.get(0);")]
	[InlineData("myList[s] = 2;", "put", "myList.put(s, 2);")]
	[InlineData("myList[k] += 1;", "put", "myList.put(k, myList.get(k) + 1);")]
	[InlineData("myList[0, 1] = i;", "set", "myList[0, 1] = i;")]
	public void IndexersBecomeGetAndSetCalls(string line, string setter, string expected)
	{
		int start = line.IndexOf("myList"), end = start + 6;
		// The setter name chooses set or put. A compound assignment expands into put with a get of
		// the same key, and the two-argument access stays as written.
		new Indexer("Item", "T", 1, true, setter).Convert(ref line, "myList", ref start, ref end);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("List(Of Integer)()", "List", "(Of Integer)", "()")]
	[InlineData("ArrayList<Integer>[]", "ArrayList", "<Integer>", "[]")]
	[InlineData("Integer(,)", "Integer", "", "(,)")]
	[InlineData("Dictionary(Of String, List(Of Integer))", "Dictionary", "(Of String, List(Of Integer))", "")]
	public void TypeTextsSplitIntoNameArgumentsAndRank(string text, string name, string arguments, string rank)
	{
		// Only the outer type is split. The nested List(Of Integer) stays inside the arguments
		// string.
		com.lorrivik.vb_to_java_converterutility.GenericTypeUtils.SplitType(text, out string n, out string a, out string r);
		Assert.Equal((name, arguments, rank), (n, a, r));
	}

	[Theory]
	[InlineData("()", "[]")]
	[InlineData("(,)", "[][]")]
	[InlineData("()()", "[][]")]
	public void RanksTakeJavasBrackets(string rank, string expected)
	{
		// A two-dimensional "(,)" and a jagged "()()" both become "[][]".
		com.lorrivik.vb_to_java_converterutility.TypeConversions.NormalizeRank(ref rank);
		Assert.Equal(expected, rank);
	}

	[Theory]
	[InlineData("(Of String, Map<K, V>)", 2, "String, Map<K, V>")]
	[InlineData("<Integer>", 1, "Integer")]
	public void TypeArgumentListsAreCountedAtTheirTopLevel(string arguments, int count, string inner)
	{
		// The comma inside Map<K, V> is nested, so the count is 2, and Unwrap strips only the
		// outer (Of ...) or angle brackets.
		Assert.Equal((count, inner), (com.lorrivik.vb_to_java_converterutility.GenericArguments.Count(arguments), com.lorrivik.vb_to_java_converterutility.GenericArguments.Unwrap(arguments)));
	}

	[Fact]
	public void ArgumentsOfNullablesAreUnboxed()
	{
		string arguments = "<Integer, String>";
		// Integer becomes int, and String has no primitive form so it stays.
		com.lorrivik.vb_to_java_converterutility.TypeMapper.UnboxArguments(ref arguments);
		Assert.Equal("<int, String>", arguments);
	}

	[Theory]
	[InlineData("b = s == t;", "b = s.equals(t);")]
	[InlineData("b = s != \"x\" && c;", "b = !s.equals(\"x\") && c;")]
	[InlineData("b = s == null;", "b = s == null;")]
	[InlineData("c = s[i + 1];", "c = s.charAt(i + 1);")]
	public void StringsCompareByValueAndIndexCharacters(string line, string expected)
	{
		// Offsets 4 to 5 mark "s". A comparison with null stays ==, and indexing becomes charAt
		// with the whole index expression.
		int start = 4, end = 5;
		com.lorrivik.vb_to_java_converterutility.ExpressionConversions.ConvertStringMembers(ref line, "s", ref start, ref end);
		Assert.Equal(expected, line);
	}

	[Theory]
	[InlineData("Integer", true, "0", false)]
	[InlineData("Boolean", true, "false", false)]
	[InlineData("String", false, "", false)]
	[InlineData("Void", false, "", true)]
	public void SettersGetTheDefaultOfValueTypesOnly(string type, bool isPrimitive, string defaultValue, bool isVoid)
	{
		// The rows expect only Integer and Boolean to be primitive, with the defaults 0 and false.
		// String gives an empty default, and only Void sets IsVoid.
		var info = new com.lorrivik.vb_to_java_converterutility.VariableTypeInfo(type, "", "", new _g787(), false, JavaStreamType.None);
		Assert.Equal((isPrimitive, defaultValue, isVoid), (info.IsPrimitive, info.DefaultValue, info.IsVoid));
	}
}
