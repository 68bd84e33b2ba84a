using System.Collections.Generic;

/// <summary>
/// The state of the method body that the main pass keeps on the method object: locals whose
/// declaration a Catch or For Each takes over, the variables of the open For loops, and the
/// constructor body's opening brace.
/// </summary>
internal abstract partial class MemberDeclarationBase
{
	/// <summary>
	/// A local whose declaration was taken out because a later Catch or For Each declares it; its
	/// Java type is kept for that header.
	/// </summary>
	internal sealed class _g3684
	{
		private readonly string name;
		private readonly string type;
		private readonly string typeParameters;
		private readonly string arrayBrackets;
		private readonly bool declarationKept;

		public _g3684(string name, string javaDeclaration, bool declarationKept)
		{
			this.name = name;
			this.declarationKept = declarationKept;
			SplitType(javaDeclaration, name, out type, out typeParameters, out arrayBrackets);
		}

		/// <summary>
		/// True when this records the named variable (VB names ignore case).
		/// </summary>
		public bool _g3722(string variableName)
		{
			return Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(variableName, name);
		}

		/// <summary>
		/// The recorded Java type in its parts, and whether the declaration itself stayed.
		/// </summary>
		public void _g3723(out string javaType, out bool kept, out string javaTypeParameters, out string javaArrayBrackets)
		{
			javaType = type;
			kept = declarationKept;
			javaTypeParameters = typeParameters;
			javaArrayBrackets = arrayBrackets;
		}

		/// <summary>
		/// The recorded Java type of the named variable; false for another name.
		/// </summary>
		public bool Copyright_LorriVik_g3716(string variableName, out string javaType, out string javaTypeParameters, out string javaArrayBrackets)
		{
			_g3723(out javaType, out bool _, out javaTypeParameters, out javaArrayBrackets);
			return _g3722(variableName);
		}

		/// <summary>
		/// Splits the type in front of the name of a converted declaration ("ArrayList&lt;String&gt;[] y
		/// = null") into "ArrayList", "&lt;String&gt;" and "[]".
		/// </summary>
		private static void SplitType(string declaration, string name, out string type, out string typeParameters, out string arrayBrackets)
		{
			int nameIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(declaration, name, 0, false);
			string text = (nameIndex > 0 ? declaration.Substring(0, nameIndex) : "").Trim();
			int space = text.LastIndexOf(' ');
			while (space > -1 && _g373._g392(text, space, BracketType.Angle))
				space = text.LastIndexOf(' ', space - 1);
			if (space > -1)
				text = text.Substring(space + 1);
			arrayBrackets = "";
			while (text.EndsWith("[]"))
			{
				arrayBrackets += "[]";
				text = text.Substring(0, text.Length - 2);
			}
			int angle = text.IndexOf('<');
			typeParameters = angle > -1 ? text.Substring(angle) : "";
			type = angle > -1 ? text.Substring(0, angle) : text;
			if (type.Length == 0)
				type = "Object";
		}
	}

	/// <summary>
	/// Locals that a later Catch declares as its exception variable.
	/// </summary>
	public List<_g3684> _g3653 { get; private set; } = new List<_g3684>();

	/// <summary>
	/// The variables of the open For Each loops, innermost on top ("ignore" for a counting For);
	/// Next pops one.
	/// </summary>
	public Stack<string> _g3654 { get; private set; } = new Stack<string>();

	/// <summary>
	/// Locals that a later For Each declares as its loop variable.
	/// </summary>
	public List<_g3684> _g3655 { get; private set; } = new List<_g3684>();

	/// <summary>
	/// The Java name of the return type, without its type arguments or brackets ("int" for
	/// "Integer()"), for an array or collection created by a return statement.
	/// </summary>
	public string _g3659
	{
		get
		{
			return ReturnTypeName.Length > 0 ? TypeNameConversion.ConvertTypeName(ReturnTypeName) : "";
		}
	}

	/// <summary>
	/// The members the header implements, which interface renames look at.
	/// </summary>
	public List<string> _g3663
	{
		get
		{
			return ImplementedMembers;
		}
	}

	/// <summary>
	/// A property without a getter: the header line, which otherwise becomes the getter's header,
	/// is not written, and the setter is inserted at the end of the property.
	/// </summary>
	public bool _g3665
	{
		get
		{
			return IsProperty && !IsInterfaceMember && !IsMustOverride && !HasGetter;
		}
	}

	/// <summary>
	/// A parameterized property starts its error handling at the header, not at Get or Set.
	/// </summary>
	public bool Copyright_LorriVik_g3666
	{
		get
		{
			return IsParameterizedProperty;
		}
	}

	/// <summary>
	/// Marks the constructor's body brace as still to be written (true) or written (false). The
	/// main pass reads the mark through IsConstructor until the body is opened.
	/// </summary>
	public void _g3670(bool bodyPending)
	{
		IsConstructor = bodyPending;
	}

	/// <summary>
	/// A constructor header takes its type's name in Java: "public New(int x)" becomes
	/// "public Shape(int x)". A shared constructor (also a module's) becomes a static
	/// initializer, which chains to nothing; chained tells the caller so.
	/// </summary>
	public void Copyright_LorriVik_g3681(ref string line, out bool chainedConstructor)
	{
		chainedConstructor = IsShared || Copyright_LorriVik_g4811._g4600._g870;
		if (chainedConstructor)
			return;
		string typeName = Copyright_LorriVik_g4811._g4600._g875;
		if (typeName.Length > 0)
			line = Copyright_LorriVik_g3781._g3830(line, "New", typeName, false, false);
	}

	/// <summary>
	/// A declaration of a later For Each loop variable: Java declares the variable in the loop
	/// header, so the declaration is commented out and its type kept for the header.
	/// </summary>
	public void _g3685(ref string line, string variableName)
	{
		_g3655.Add(new _g3684(variableName, line, false));
		_g2762._g2785(_g444.ForEachVariablesOnlyDeclaredInHeader);
		line = _g328._g339(App._g0);
	}

	/// <summary>
	/// A For Each loop starts: its variable goes on the loop stack. When the variable's own
	/// declaration stayed, the loop runs on "nameWithinLoop" and the body first copies it over.
	/// </summary>
	public void Copyright_LorriVik_g3686(bool declarationKept, string loopVariable, List<string> lines, int index, ref string loopPrologue)
	{
		_g3654.Push(loopVariable.Length > 0 ? loopVariable : "ignore");
		if (declarationKept && loopVariable.Length > 0)
			loopPrologue = Copyright_LorriVik_g3781._g3860(lines, index + 1) + loopVariable + " = " + loopVariable + "WithinLoop;";
	}

	/// <summary>
	/// Inside a function or getter that keeps its result in a variable, the member's name read
	/// as a value (not called) is that variable.
	/// </summary>
	public void _g3687(ref string line)
	{
		if (!Copyright_LorriVik_g3656 || MethodName.Length == 0)
			return;
		int index = -1;
		while (index + 1 < line.Length && (index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, MethodName, index + 1, false)) > -1)
		{
			int end = index + MethodName.Length;
			if (index > 0 && line[index - 1] == '.' || Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, end) == '(')
				continue;
			line = line.Substring(0, index) + ResultVariableName + line.Substring(end);
			index += ResultVariableName.Length - 1;
		}
	}

	/// <summary>
	/// A declaration of a later Catch variable: Java declares it in the catch clause, so the
	/// declaration is taken out (commented) and its type kept for the clause.
	/// </summary>
	public void _g3688(ref string line, string variableName, List<string> lines, int index, string arrayBrackets, out bool replaced)
	{
		_g3653.Add(new _g3684(variableName, line, false));
		_g2762._g2785(_g444.ExceptionVariablesOnlyDeclaredInCatch);
		line = _g328._g339(App._g0);
		replaced = true;
	}
}
