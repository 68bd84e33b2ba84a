/*
 * Converts the declaration and body lines of a VB method, property or operator into Java text, and
 * keeps per-member state between calls. ConvertHeader rewrites the declaration line and sets the
 * state the other methods read: ParameterText, ParameterCount, HasGetter, HasSetter,
 * IsDefaultProperty, IsParameterizedProperty, the return type parts and _returnType. For
 * properties, ConvertPropertyGetterHeader or ConvertPropertyDeclaration rename the header to a
 * getter and lift out lines that sit between the accessors. ProcessAccessorLine gathers setter
 * body lines into _setterLines, and InsertSetterDeclaration splices them back into the line list
 * as a separate Sub. CreateOptionalParameterOverloads and CreateImplementsWrappers append extra
 * forwarding members to an output builder, so they depend on the header state being set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TypeDescriptor = AjB._g4622;

internal sealed class MethodDeclaration : MemberDeclarationBase
{

	/// <summary>
	/// Built at the end of ConvertHeader from JavaReturnType, JavaArrayBrackets and
	/// GenericArguments; while it is null, ConvertReturnStatement leaves returned expressions as
	/// they are.
	/// </summary>
	private TypeDescriptor _returnType;
	/// <summary>
	/// Filled by ConvertHeader only when the text after the parameter list contains '&lt;';
	/// otherwise it stays empty and HasTypeParameters is false.
	/// </summary>
	private TypeParameterInfo _typeParameters = new TypeParameterInfo();
	/// <summary>
	/// Names registered through AddStaticLocal; QualifyStaticLocals prefixes each one with the
	/// method name.
	/// </summary>
	private List<string> _staticLocals = new List<string>();
	/// <summary>
	/// Setter body lines gathered by ProcessAccessorLine; ConvertPropertyGetterHeader empties the
	/// list when the property has a setter, and InsertSetterDeclaration writes the lines out and
	/// empties it again.
	/// </summary>
	private List<string> _setterLines = new List<string>();
	/// <summary>
	/// Lines found between the end of the getter and the start of the setter;
	/// ConvertPropertyGetterHeader fills this list and InsertSetterDeclaration inserts the lines
	/// just before the setter it creates.
	/// </summary>
	private List<string> _linesBeforeSetter = new List<string>();
	/// <summary>
	/// Set by ConvertHeader from the flag the parameter converter reports while rewriting
	/// ParameterText.
	/// </summary>
	public bool ParametersModified
	{
		get;
		private set;
	}
	/// <summary>
	/// Starts from the base clone, then assigns the three string lists from a helper given this
	/// instance's lists; _typeParameters and _returnType are left as base.Clone produced them.
	/// </summary>
	public MethodDeclaration Clone {
		get {
			MethodDeclaration copy = (MethodDeclaration)(object)base.Clone;
			copy._staticLocals = _g997.Copyright_LorriVik_g791<string>(this._staticLocals, null);
			copy._setterLines = _g997.Copyright_LorriVik_g791<string>(this._setterLines, null);
			copy._linesBeforeSetter = _g997.Copyright_LorriVik_g791<string>(this._linesBeforeSetter, null);
			return copy;
		}
	}
	public void ConvertReturnStatement(ref string line)
	{
		// In a function or getter, a line that matches "return " followed by the method's own name
		// is rewritten to return ResultVariableName instead. The method stops there, so the cast
		// step below never sees it.
		if (this.IsFunction || this.InGetter)
		{
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(line.Trim(), "return " + this.MethodName))
			{
				line = Copyright_LorriVik_g3781._g3804(line) + "return " + this.ResultVariableName + ";";
				return;
			}
		}
		// Any other return in a function, property or operator has its expression passed to
		// _returnType. This only works after ConvertHeader has built that descriptor.
		if (this.IsFunction || this.IsProperty || this.IsOperator)
		{
			int num = Copyright_LorriVik_g911._g922(line, "return");
			if (num > -1)
			{
				// Everything after the first "return" keyword found by the helper, trimmed, is
				// taken as the expression. For example, "  return x + 1" gives "x + 1".
				string text = line.Substring(num + "return".Length).Trim();
				// The returned expression is rewritten only when the caster changes it.
				// Otherwise the line is left as it was.
				if (this._returnType != null && this._returnType.ElvaLin_g4641(ref text, "", false, false))
				{
					line = Copyright_LorriVik_g3781._g3804(line) + "return " + text;
				}
			}
		}
	}
	/// <summary>
	/// True only for functions or members with a getter whose header had type parameters; subs and
	/// setter-only properties always report false.
	/// </summary>
	public bool HasTypeParameters {
		get {
			return (this.IsFunction || this.HasGetter) && this._typeParameters.Text.Length > 0;
		}
	}
	public void AddStaticLocal(string name)
	{
		this._staticLocals.Add(name);
	}
	/// <summary>
	/// Example: with static local "count" in method "Tally", each match of count in the line is
	/// passed to the helper together with "Tally_count". Nothing happens when there are no static
	/// locals or MethodName is empty.
	/// </summary>
	public void QualifyStaticLocals(ref string line)
	{
		if (this._staticLocals.Count > 0 && this.MethodName.Length > 0)
		{
			for (int i = 0; i < this._staticLocals.Count; i++)
			{
				line = Copyright_LorriVik_g3781._g3830(line, this._staticLocals[i], this.MethodName + "_" + this._staticLocals[i], true, true);
			}
		}
	}
	/// <summary>
	/// handled becomes true only when the line is stored as a setter line; in that case the caller
	/// must not emit it again.
	/// </summary>
	public void ProcessAccessorLine(ref string line, out bool handled)
	{
		handled = false;
		// A working copy without leading whitespace. When it does not start with _g328._g330,
		// _g328._g337 may rewrite it; the trailing text it returns is dropped.
		string text = line.TrimStart(Array.Empty<char>());
		if (!Copyright_LorriVik_g3781._g3812(text, 0, _g328._g330, true, true, true))
		{
			string text2;
			_g328._g337(ref text, out text2);
		}
		// While inside the setter, every line except the setter's closing marker
		// (_g3907.ElvaLin_g3946) is rebuilt from its original indentation plus the processed text,
		// then kept in _setterLines instead of being emitted in place.
		if (this.InSetter && text != _g3907.ElvaLin_g3946)
		{
			line = line.Substring(0, line.Length - line.TrimStart().Length) + text;
			// The setter's extra nesting over the property is removed. Example: PropertyIndent 4
			// and SetterIndent 8 give num2 = 4; a line with 12 leading spaces has num = 12 > 4, so
			// 4 are cut and 8 remain. A line with exactly 4 leading spaces is left alone.
			if (this.SetterIndent > this.PropertyIndent)
			{
				int num = line.Length - text.Length;
				int num2 = this.SetterIndent - this.PropertyIndent;
				if (num > num2)
				{
					line = line.Substring(num2);
				}
			}
			this._setterLines.Add(line);
			handled = true;
			return;
		}
		// Getter lines stay in place but are shifted the same way. Here the test is >=, so a line
		// indented exactly by the difference ends up with no indentation.
		if (this.InGetter && this.GetterIndent > this.PropertyIndent)
		{
			int num3 = line.Length - text.Length;
			int num4 = this.GetterIndent - this.PropertyIndent;
			if (num3 >= num4)
			{
				line = line.Substring(num4);
			}
		}
	}
	/// <summary>
	/// Emits one forwarding overload for each count of trailing optional parameters that can be
	/// dropped. Nothing is emitted when the option is off or the symbol table has no current
	/// converted method.
	/// </summary>
	public void CreateOptionalParameterOverloads(string header, string originalLine, StringBuilder output, string indent, bool createImplementsWrappers)
	{
		if (!Options.JavaConversion.GenerateOverloadsForOptionalParameters)
		{
			return;
		}
		// Parameter metadata (names, defaults, types, by-ref flags) comes from the symbol table's
		// current entry. It must describe the same method as header, because array and Parameters
		// are indexed together.
		ConvertedMethod optionalParameters = MemberSymbolTable.Instance._g3020;
		if (optionalParameters == null)
		{
			return;
		}
		_g2762._g2785(_g444.OverloadedMethodsCreated);
		// array holds the header's parameter list split at commas; text is everything before the
		// '(' (modifiers, return type and name) and is reused as the start of each overload
		// header.
		int num = header.IndexOf('(');
		string[] array = Copyright_LorriVik_g3781._g3832(_g373._g378(header, num), ',', false);
		string text = header.Substring(0, num);
		string text4;
		int i;
		// Ordinary methods may carry a renamed Java name from the symbol table. text4 is the name
		// the forwarding call uses, and the rename is also applied to the overload header prefix.
		if (!this.IsConstructor && !this.IsProperty && !this.IsOperator)
		{
			string text2;
			RenameKind renameKind;
			if (MemberSymbolTable.Instance.Copyright_LorriVik_g3021(out text2, out renameKind))
			{
				text = Copyright_LorriVik_g3781._g3830(text, this.MethodName, text2, false, true);
				text4 = text2;
			}
			else
			{
				text4 = this.MethodName;
			}
		}
		else
		{
			text4 = this.MethodName;
		}
		// Worked example: parameters (a, b, c) with one fixed parameter give i = 2. With j = 1,
		// num2 = 2, so the overload keeps a and b and passes c's default. With j = 2, num2 = 1, so
		// it keeps a and passes the defaults of b and c.
		i = optionalParameters.ParameterCount - optionalParameters.FixedParameterCount;
		for (int j = 1; j <= i; j++)
		{
			// Each overload starts a fresh sequence of generated by-ref holder names, so names
			// repeat across overloads but not within one.
			JavaWriter.ResetRefVariableNames();
			string text5 = "";
			string text6 = "";
			string text7 = "";
			// text5 collects the kept parameter declarations for the overload header; text6
			// collects the call arguments (kept parameter names, then default values); text7
			// collects holder declarations for by-ref parameters.
			int num2 = array.Length - j;
			for (int k = 0; k < num2; k++)
			{
				if (k > 0)
				{
					text5 += ", ";
					text6 += ", ";
				}
				text5 += array[k].Trim();
				text6 += optionalParameters.Parameters[k].Name;
			}
			for (int l = num2; l < array.Length; l++)
			{
				// A literal "null" default on a non-array parameter is replaced by a default
				// derived from the parameter's type, unless its converted type descriptor reports
				// _g353. The new value is stored on the shared parameter object, so later
				// overloads and other readers see it too.
				if (!(optionalParameters.Parameters[l].DefaultValue != "null") && optionalParameters.Parameters[l].ArraySuffix.Length == 0)
				{
					TypeDescriptor typeDescriptor = optionalParameters.Parameters[l].ConvertedType;
					if (!(typeDescriptor != null && typeDescriptor._g353))
					{
						string defaultValue;
						if (_g3355._g3430(optionalParameters.Parameters[l].TypeName) != _g409.None)
						{
							defaultValue = _g2559._g2608(_g3355._g3430(optionalParameters.Parameters[l].TypeName));
						}
						else
						{
							defaultValue = _g2559._g2608(optionalParameters.Parameters[l].TypeName, optionalParameters.Parameters[l].GenericArguments, true);
						}
						optionalParameters.Parameters[l].SetDefaultValue(defaultValue);
					}
				}
				// The comma is tied to l rather than to text6 being non-empty. When num2 is 0, the
				// first default (l = 0) gets no separator.
				if (l > 0)
				{
					text6 += ", ";
				}
				// A by-ref parameter cannot be passed as a literal default. A holder local of the
				// ref-object helper type, initialised with the default, is declared in the body
				// and its name is passed instead. Declarations are only built for members that
				// have bodies.
				if (optionalParameters.Parameters[l].IsByRef)
				{
					string text8 = JavaWriter.NextRefVariableName;
					if (!this.IsInterfaceMember && !this.IsMustOverride)
					{
						text7 = string.Concat(new string[]
						{
							text7,
							"\r\n",
							indent,
							Copyright_LorriVik_g3871._g3883,
							DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified,
							"<",
							optionalParameters.Parameters[l].TypeName,
							optionalParameters.Parameters[l].GenericArguments,
							optionalParameters.Parameters[l].ArraySuffix,
							"> ",
							text8,
							" = ",
							optionalParameters.Parameters[l].DefaultValue,
							";"
						});
						text7 = TypeNameConversion.ReplaceTypeNames(text7);
						DeclarationConverter.FixIndentation(ref text7);
					}
					text6 += text8;
				}
				else
				{
					text6 += optionalParameters.Parameters[l].DefaultValue;
				}
			}
			// The getter-style overload is skipped only for parameterized properties without a
			// getter; such properties get only the setter overload below.
			if (!this.IsParameterizedProperty || this.HasGetter)
			{
				string text9 = text + "(" + text5 + ")";
				// A parameterized property's getter overload takes the get-prefixed name so it
				// lines up with the renamed getter it forwards to.
				if (this.IsParameterizedProperty && this.HasGetter)
				{
					text9 = Copyright_LorriVik_g3781._g3830(text9, this.MethodName, "get" + this.MethodName, false, false);
				}
				text9 = TypeNameConversion.ReplaceTypeNames(text9);
				// The extra copy of the declaration carries only the kept parameters (text5). Its
				// wrappers forward just the first num2 parameters.
				if (createImplementsWrappers)
				{
					MethodDeclaration overload = new MethodDeclaration();
					this.CopyDeclarationTo(overload, text5);
					overload.CreateImplementsWrappers(ref text9, output, num2, optionalParameters.Parameters);
				}
				DeclarationConverter.FixIndentation(ref text9);
				_g2643._g2677(ref text9);
				// Interface and MustOverride members get a bare declaration ending in ';' and no
				// body.
				if (this.IsInterfaceMember || this.IsMustOverride)
				{
					output.Append("\r\n" + text9 + ";");
				}
				else
				{
					output.Append("\r\n" + text9);
					output.Append("\r\n" + indent + "{");
				}
				if (!this.IsInterfaceMember && !this.IsMustOverride)
				{
					string text10;
					// Constructors chain with this(...). The by-ref holder declarations in text7
					// are not written for them.
					if (this.IsConstructor)
					{
						text10 = "this(" + text6 + ");";
					}
					else
					{
						if (text7.Length > 0)
						{
							DeclarationConverter.FixIndentation(ref text7);
							output.Append(text7);
						}
						if (this.IsParameterizedProperty && this.HasGetter)
						{
							string text11 = "get" + this.MethodName;
							// Whether to forward with or without return is decided by searching
							// the original header for " void ".
							if (Copyright_LorriVik_g911._g922(header, " void ", 0) > -1)
							{
								text10 = text11 + "(" + text6 + ");";
							}
							else
							{
								text10 = "return " + text11 + "(" + text6 + ");";
							}
						}
						else if (Copyright_LorriVik_g911._g922(header, " void ", 0) > -1)
						{
							text10 = text4 + "(" + text6 + ");";
						}
						else
						{
							text10 = "return " + text4 + "(" + text6 + ");";
						}
						text10 = TypeNameConversion.ReplaceTypeNames(text10);
					}
					output.Append("\r\n" + indent + Copyright_LorriVik_g3871._g3883 + text10);
					output.Append("\r\n" + indent + "}\r\n");
				}
			}
			// The setter overload adds the setter parameter (or "value") after the kept
			// parameters. Its header is built with JavaReturnType as the value type; the helper is
			// then passed JavaReturnType and "void", and the method name and its setter form.
			if (this.IsParameterizedProperty && this.HasSetter)
			{
				string text12;
				if (this.SetterParameterName.Length > 0)
				{
					text12 = this.SetterParameterName;
				}
				else
				{
					text12 = "value";
				}
				string text13 = string.Concat(new string[]
				{
					text,
					"(",
					text5,
					(text5.Length == 0) ? "" : ", ",
					this.JavaReturnType,
					" ",
					text12,
					")"
				});
				text13 = Copyright_LorriVik_g3781._g3830(text13, this.JavaReturnType, "void", false, false);
				text13 = Copyright_LorriVik_g3781._g3830(text13, this.MethodName, _g2499.Copyright_LorriVik_g2521(this.MethodName), false, false);
				// The value argument is appended after the defaults, so the forwarded call matches
				// the full setter signature (all parameters, then the value).
				text6 = text6 + ", " + text12;
				if (createImplementsWrappers)
				{
					MethodDeclaration setterOverload = new MethodDeclaration();
					this.CopyDeclarationTo(setterOverload, text5);
					setterOverload.CreateImplementsWrappers(ref text13, output, num2, optionalParameters.Parameters);
				}
				DeclarationConverter.FixIndentation(ref text13);
				if (this.IsInterfaceMember || this.IsMustOverride)
				{
					output.Append("\r\n" + text13 + ";");
				}
				else
				{
					output.Append("\r\n" + text13);
					output.Append("\r\n" + indent + "{");
				}
				if (!this.IsInterfaceMember && !this.IsMustOverride)
				{
					if (text7.Length > 0)
					{
						DeclarationConverter.FixIndentation(ref text7);
						output.Append(text7);
					}
					string text14 = string.Concat(new string[]
					{
						_g2499.Copyright_LorriVik_g2521(this.MethodName),
						"(",
						text6,
						");"
					});
					output.Append(string.Concat(new string[]
					{
						"\r\n",
						indent,
						Copyright_LorriVik_g3871._g3883,
						text14
					}));
					output.Append("\r\n" + indent + "}\r\n");
				}
			}
		}
	}
	/// <summary>
	/// Subs, and anything else that is not a function, operator or getter, simply return. The other
	/// branches pick what value an early exit returns.
	/// </summary>
	public void ConvertExitStatement(ref string line, Command1__Converter.ConversionState block)
	{
		if (!this.IsFunction && !this.IsOperator && !this.InGetter)
		{
			line = Copyright_LorriVik_g3781._g3804(line) + "return";
			return;
		}
		// With no tracked return expression, the exit returns ResultValue. When this is the last
		// statement of its block, the owning block is told it no longer needs an appended return.
		if (this.ReturnValueExpression.Length <= 0)
		{
			line = Copyright_LorriVik_g3781._g3804(line) + "return " + this.ResultValue;
			if (block.IsLastInBlock)
			{
				block.Owner.NeedsReturn = false;
				return;
			}
		}
		else
		{
			// When the next line does not start with return, the tracked expression is returned
			// here. When it does, only a bare "return" is written.
			if (!Copyright_LorriVik_g3781._g3812(block.NextLine, 0, "return", true, false, true))
			{
				line = Copyright_LorriVik_g3781._g3804(line) + "return " + this.ReturnValueExpression;
				return;
			}
			line = Copyright_LorriVik_g3781._g3804(line) + "return";
		}
	}
	/// <summary>
	/// For non-abstract, non-interface properties, walks the lines after the header. flag and flag2
	/// mark being inside Get or Set; flag3 and flag4 mark that Get or Set has ended. Lines outside
	/// both accessors are lifted out and marked "ignore" in place.
	/// </summary>
	public void ConvertPropertyGetterHeader(ref string header, List<string> lines, int index, string accessModifier, bool keepName, StringBuilder output)
	{
		this._linesBeforeSetter.Clear();
		if (!this.IsInterfaceMember && !this.IsMustOverride)
		{
			List<string> list = new List<string>();
			bool flag = false;
			bool flag2 = false;
			bool flag3 = false;
			bool flag4 = false;
			for (int i = index + 1; i < lines.Count; i++)
			{
				string line = lines[i].TrimEnd(Array.Empty<char>());
				string text = line.TrimStart(Array.Empty<char>());
				string text2;
				_g328._g337(ref text, out text2);
				// When Get starts, lines gathered before it are written to output ahead of the
				// getter.
				if (!flag3 && _g4380.Copyright_LorriVik_g4466(text, true) == VBKeywordStatement.Get)
				{
					foreach (string value in list)
					{
						output.Append("\r\n" + value);
					}
					list.Clear();
					flag = true;
				}
				else if (!flag3 && text == _g3907._g3938)
				{
					flag = false;
					flag3 = true;
				}
				else if (!flag4 && _g4380.Copyright_LorriVik_g4466(text, true) == VBKeywordStatement.Set)
				{
					this._linesBeforeSetter.AddRange(list);
					list.Clear();
					flag2 = true;
				}
				else if (!flag4 && text == _g3907.ElvaLin_g3946)
				{
					flag2 = false;
					flag4 = true;
				}
				else
				{
					// On the _g3907._g3944 line after an accessor has ended, the remaining
					// gathered lines are reinserted right after it, in order, and the scan stops.
					if (flag3 | flag4 && text == _g3907._g3944)
					{
						int num = 0;
						foreach (string value2 in list)
						{
							num++;
							lines.Insert(i + num, value2);
						}
						list.Clear();
						break;
					}
					if (!flag && !flag2)
					{
						// A lifted line loses 4 columns of indentation if it has more than 4.
						// Example: 12 leading spaces become 8, while 4 or fewer are kept as they
						// are.
						int num2 = line.Length - text.Length;
						if (num2 > 4)
						{
							int count = num2 - 4;
							line = new string(' ', count) + text;
						}
						list.Add(line);
						lines[i] = "ignore";
					}
				}
			}
		}
		// _setterLines is cleared here so ProcessAccessorLine starts the setter body empty.
		if (this.HasSetter)
		{
			this._setterLines.Clear();
		}
		if (this.HasGetter)
		{
			// Names that already start with "get" are not renamed. Otherwise the name is located
			// before '(' (or searched from the end when there is none) and becomes "get" + name,
			// or just "get" for a default property, unless keepName is set.
			if (!Copyright_LorriVik_g3781._g3812(this.MethodName, 0, "get", false, false, true))
			{
				int num3 = header.IndexOf('(');
				int num4;
				if (num3 > -1)
				{
					num4 = Copyright_LorriVik_g3781._g3839(header, this.MethodName, num3, false);
				}
				else
				{
					num4 = Copyright_LorriVik_g3781._g3839(header, this.MethodName, header.Length - 1, false);
				}
				if (!keepName)
				{
					string getterName;
					if (this.IsDefaultProperty)
					{
						getterName = "get";
					}
					else
					{
						getterName = "get" + this.MethodName;
					}
					header = Copyright_LorriVik_g911._g913(header, num4, this.MethodName.Length, getterName);
				}
				string text3 = "";
				// Searches the property body, up to a _g3907._g3944 or _g3907._g3972 line, for a
				// Get line carrying its own access modifier. If one is found, the header's
				// accessModifier is replaced with the Java form of that modifier.
				for (int j = index + 1; j < lines.Count; j++)
				{
					string text4 = lines[j].Trim();
					if (Copyright_LorriVik_g3781._g3812(text4, 0, _g3907._g3944, false, false, true) || text4 == _g3907._g3972)
					{
						break;
					}
					if (text4 == _g3907.Copyright_LorriVik_g4011 + " " + _g3907._g3972 || text4 == _g3907._g4008 + " " + _g3907._g3972 || text4 == _g3907._g3970 + " " + _g3907._g3972 || text4 == "Protected" + " " + _g3907._g3972 || text4 == "Protected" + " " + _g3907._g3970 + " " + _g3907._g3972)
					{
						text3 = _g4380._g4445(text4);
						break;
					}
				}
				if (text3.Length > 0)
				{
					string javaAccess = _g4725._g4727(text3);
					header = Copyright_LorriVik_g3781._g3829(header, accessModifier, javaAccess, false, false, true);
				}
			}
			// A getter header gets an empty "()" when the ')' check fails, so that header always
			// has a parameter list.
			if (!Copyright_LorriVik_g911.Copyright_LorriVik_g916(header, ')'))
			{
				header += "()";
			}
		}
	}
	/// <summary>
	/// Renames the header for the getter side and inserts a VB setter declaration at index + 1,
	/// advancing index so it points at the inserted line. Write-only properties get a Java "void"
	/// setter header directly instead.
	/// </summary>
	public void ConvertPropertyDeclaration(ref string header, List<string> lines, ref int index)
	{
		int num = header.IndexOf('(');
		int num2;
		if (num > -1)
		{
			num2 = Copyright_LorriVik_g3781._g3839(header, this.MethodName, num, false);
		}
		else
		{
			num2 = Copyright_LorriVik_g3781._g3839(header, this.MethodName, header.Length - 1, false);
		}
		// For a read-write property, the inserted setter declaration depends on the kind of
		// property: a default property uses "set(params, value)", a parameterized one uses the
		// setter name with its parameters, and a plain one uses the setter name with only the
		// value. Interface members get no modifiers; the others get AccessModifier and
		// MustOverride.
		if (this.HasGetter && this.HasSetter)
		{
			if (this.IsDefaultProperty)
			{
				header = Copyright_LorriVik_g911._g913(header, num2, this.MethodName.Length, "get");
			}
			else
			{
				header = Copyright_LorriVik_g911._g913(header, num2, this.MethodName.Length, "get" + this.MethodName);
			}
			if (!Copyright_LorriVik_g911.Copyright_LorriVik_g916(header, ')'))
			{
				header += "()";
			}
			if (this.IsDefaultProperty)
			{
				index++;
				if (this.IsInterfaceMember)
				{
					lines.Insert(index, string.Concat(new string[]
					{
						Copyright_LorriVik_g3871._g3883,
						_g3907._g4025,
						" set(",
						this.ParameterText,
						", ByVal value As ",
						this.ReturnTypeName,
						this.ReturnTypeSuffix,
						this.ReturnTypeBounds,
						")"
					}));
					return;
				}
				lines.Insert(index, string.Concat(new string[]
				{
					Copyright_LorriVik_g3871._g3883,
					(this.AccessModifier.Length > 0) ? (this.AccessModifier + " ") : "",
					"MustOverride",
					" ",
					_g3907._g4025,
					" set(",
					this.ParameterText,
					", ByVal value As ",
					this.ReturnTypeName,
					this.ReturnTypeSuffix,
					this.ReturnTypeBounds,
					")"
				}));
				return;
			}
			else
			{
				if (this.IsParameterizedProperty)
				{
					index++;
					if (this.IsInterfaceMember)
					{
						lines.Insert(index, string.Concat(new string[]
						{
							Copyright_LorriVik_g3871._g3883,
							_g3907._g4025,
							" ",
							_g2499.Copyright_LorriVik_g2521(this.MethodName),
							"(",
							this.ParameterText,
							", ByVal value As ",
							this.ReturnTypeName,
							this.ReturnTypeSuffix,
							this.ReturnTypeBounds,
							")"
						}));
						return;
					}
					lines.Insert(index, string.Concat(new string[]
					{
						Copyright_LorriVik_g3871._g3883,
						(this.AccessModifier.Length > 0) ? (this.AccessModifier + " ") : "",
						"MustOverride",
						" ",
						_g3907._g4025,
						" ",
						_g2499.Copyright_LorriVik_g2521(this.MethodName),
						"(",
						this.ParameterText,
						", ByVal value As ",
						this.ReturnTypeName,
						this.ReturnTypeSuffix,
						this.ReturnTypeBounds,
						")"
					}));
					return;
				}
				else
				{
					index++;
					if (this.IsInterfaceMember)
					{
						lines.Insert(index, string.Concat(new string[]
						{
							Copyright_LorriVik_g3871._g3883,
							_g3907._g4025,
							" ",
							_g2499.Copyright_LorriVik_g2521(this.MethodName),
							"(ByVal value As ",
							this.ReturnTypeName,
							this.ReturnTypeSuffix,
							this.ReturnTypeBounds,
							")"
						}));
						return;
					}
					lines.Insert(index, string.Concat(new string[]
					{
						Copyright_LorriVik_g3871._g3883,
						(this.AccessModifier.Length > 0) ? (this.AccessModifier + " ") : "",
						"MustOverride",
						" ",
						_g3907._g4025,
						" ",
						_g2499.Copyright_LorriVik_g2521(this.MethodName),
						"(ByVal value As ",
						this.ReturnTypeName,
						this.ReturnTypeSuffix,
						this.ReturnTypeBounds,
						")"
					}));
					return;
				}
			}
		}
		else
		{
			// Read-only: only the getter rename and the "()" fix apply; nothing is inserted and
			// index is unchanged.
			if (this.HasGetter)
			{
				if (this.IsDefaultProperty)
				{
					header = Copyright_LorriVik_g911._g913(header, num2, this.MethodName.Length, "get");
				}
				else
				{
					header = Copyright_LorriVik_g911._g913(header, num2, this.MethodName.Length, "get" + this.MethodName);
				}
				if (!Copyright_LorriVik_g911.Copyright_LorriVik_g916(header, ')'))
				{
					header += "()";
					return;
				}
			}
			else
			{
				// Write-only: the header itself becomes the setter. It is a bare "void" in
				// interfaces. Elsewhere it is "abstract void", with the converted access modifier
				// placed in front only when the header check reports one.
				if (this.HasSetter)
				{
					if (this.IsDefaultProperty)
					{
						string text;
						int num3 = header.IndexOf('(');
						if (num3 > -1)
						{
							text = _g373._g378(header, num3) + ", ";
						}
						else
						{
							text = "";
						}
						if (this.IsInterfaceMember)
						{
							header = Copyright_LorriVik_g3781._g3804(header) + "void set(" + text + this.JavaReturnType + " value)";
							return;
						}
						if (_g2559.Copyright_LorriVik_g2601(header).Length > 0)
						{
							header = string.Concat(new string[]
							{
								Copyright_LorriVik_g3781._g3804(header),
								_g4725._g4727(this.AccessModifier),
								" abstract void set(",
								text,
								this.JavaReturnType,
								" value)"
							});
							return;
						}
						header = Copyright_LorriVik_g3781._g3804(header) + " abstract void set(" + text + this.JavaReturnType + " value)";
						return;
					}
					if (this.IsParameterizedProperty)
					{
						string text2;
						int num4 = header.IndexOf('(');
						if (num4 > -1)
						{
							text2 = _g373._g378(header, num4) + ", ";
						}
						else
						{
							text2 = "";
						}
						if (this.IsInterfaceMember)
						{
							header = string.Concat(new string[]
							{
								Copyright_LorriVik_g3781._g3804(header),
								"void ",
								_g2499.Copyright_LorriVik_g2521(this.MethodName),
								"(",
								text2,
								this.JavaReturnType,
								" value)"
							});
							return;
						}
						if (_g2559.Copyright_LorriVik_g2601(header).Length > 0)
						{
							header = string.Concat(new string[]
							{
								Copyright_LorriVik_g3781._g3804(header),
								_g4725._g4727(this.AccessModifier),
								" abstract void ",
								_g2499.Copyright_LorriVik_g2521(this.MethodName),
								"(",
								text2,
								this.JavaReturnType,
								" value)"
							});
							return;
						}
						header = string.Concat(new string[]
						{
							Copyright_LorriVik_g3781._g3804(header),
							" abstract void ",
							_g2499.Copyright_LorriVik_g2521(this.MethodName),
							"(",
							text2,
							this.JavaReturnType,
							" value)"
						});
						return;
					}
					else
					{
						if (this.IsInterfaceMember)
						{
							header = string.Concat(new string[]
							{
								Copyright_LorriVik_g3781._g3804(header),
								"void ",
								_g2499.Copyright_LorriVik_g2521(this.MethodName),
								"(",
								this.JavaReturnType,
								" value)"
							});
							return;
						}
						if (_g2559.Copyright_LorriVik_g2601(header).Length > 0)
						{
							header = string.Concat(new string[]
							{
								Copyright_LorriVik_g3781._g3804(header),
								_g4725._g4727(this.AccessModifier),
								" abstract void ",
								_g2499.Copyright_LorriVik_g2521(this.MethodName),
								"(",
								this.JavaReturnType,
								" value)"
							});
							return;
						}
						header = string.Concat(new string[]
						{
							Copyright_LorriVik_g3781._g3804(header),
							" abstract void ",
							_g2499.Copyright_LorriVik_g2521(this.MethodName),
							"(",
							this.JavaReturnType,
							" value)"
						});
						return;
					}
				}
			}
		}
	}
	/// <summary>
	/// Inserts a VB Sub for the property's setter after index, preceded by any _linesBeforeSetter.
	/// Unless declarationOnly is set or the property is MustOverride, it also inserts the stored
	/// setter body and an End Sub. index ends on the last inserted line.
	/// </summary>
	public void InsertSetterDeclaration(List<string> lines, ref int index, bool declarationOnly)
	{
		if (!this.IsProperty)
		{
			return;
		}
		// Without declarationOnly, a property that is neither MustOverride nor has a setter gets
		// nothing.
		if (!declarationOnly && !this.IsMustOverride && !this.HasSetter)
		{
			return;
		}
		string text;
		if (this.SetterParameterName.Length > 0)
		{
			text = this.SetterParameterName;
		}
		else
		{
			text = "value";
		}
		string text2;
		if (this.SetterAccessModifier.Length > 0)
		{
			text2 = this.SetterAccessModifier;
		}
		else
		{
			text2 = this.AccessModifier;
		}
		string text3;
		// Modifier order is access, then Shared, then any Overridable, NotOverridable, Overrides
		// and MustOverride flags, each followed by a space.
		if (text2.Length > 0)
		{
			if (this.IsShared)
			{
				text3 = text2 + " " + _g3907.Copyright_LorriVik_g4021 + " ";
			}
			else
			{
				text3 = text2 + " ";
			}
		}
		else if (this.IsShared)
		{
			text3 = _g3907.Copyright_LorriVik_g4021 + " ";
		}
		else
		{
			text3 = "";
		}
		if (this.IsOverridable)
		{
			text3 = text3 + "Overridable" + " ";
		}
		if (this.IsNotOverridable)
		{
			text3 = text3 + "NotOverridable" + " ";
		}
		if (this.IsOverrides)
		{
			text3 = text3 + "Overrides" + " ";
		}
		if (this.IsMustOverride)
		{
			text3 = text3 + "MustOverride" + " ";
		}
		string text4 = this.ParameterText;
		// Optional parameters must lose their defaults in the setter signature. Example: "ByVal i
		// As Integer = 0, ByVal j As Integer" first drops the space before '=', then removes "= 0"
		// up to the comma, giving "ByVal i As Integer, ByVal j As Integer".
		if (this.IsParameterizedProperty)
		{
			text4 = Copyright_LorriVik_g3781._g3830(text4, "Optional" + " ", "", true, true);
			int num;
			while ((num = text4.IndexOf('=')) > -1)
			{
				// When App._g62 is set, the method returns from inside the loop and inserts
				// nothing, not even the lines before the setter.
				if (App._g62)
				{
					return;
				}
				if (text4[num - 1] == ' ')
				{
					text4 = text4.Remove(num - 1, 1);
					num--;
				}
				int num2 = Copyright_LorriVik_g911._g922(text4, ",", num);
				int num3;
				if (num2 > -1)
				{
					num3 = num2;
				}
				else
				{
					num3 = text4.Length;
				}
				// num3 is either a comma position or the text length, so it is never negative
				// here; the default always runs to the next comma or the end.
				if (num3 <= -1)
				{
					break;
				}
				text4 = text4.Remove(num, num3 - num);
			}
		}
		foreach (string value in this._linesBeforeSetter)
		{
			index++;
			lines.Insert(index, value);
		}
		// Cleared after insertion so a later call does not insert the same lines twice.
		this._linesBeforeSetter.Clear();
		string text5 = Copyright_LorriVik_g3871._g3883;
		string setterDeclaration;
		if (this.IsDefaultProperty)
		{
			setterDeclaration = string.Concat(new string[]
			{
				text5,
				text3,
				"Sub set(",
				text4,
				", ByVal ",
				text,
				" As ",
				this.ReturnTypeName,
				this.ReturnTypeSuffix,
				this.ReturnTypeBounds,
				")"
			});
		}
		else
		{
			setterDeclaration = string.Concat(new string[]
			{
				text5,
				text3,
				"Sub ",
				_g2499.Copyright_LorriVik_g2521(this.MethodName),
				"(",
				this.IsParameterizedProperty ? (text4 + ", ") : "",
				"ByVal ",
				text,
				" As ",
				this.ReturnTypeName,
				this.ReturnTypeSuffix,
				this.ReturnTypeBounds,
				")"
			});
		}
		lines.Insert(++index, setterDeclaration);
		// The body lines are written only here. Because _setterLines is cleared afterwards, a
		// second call would produce an empty body.
		if (!declarationOnly && !this.IsMustOverride)
		{
			foreach (string value2 in this._setterLines)
			{
				index++;
				lines.Insert(index, value2);
			}
			this._setterLines.Clear();
			index++;
			lines.Insert(index, text5 + "End Sub");
		}
	}
	/// <summary>
	/// A CType conversion operator is renamed after its return type; other operators get the return
	/// type placed before "Operator". Like, IsTrue, IsFalse, "\" and "^" are reported as not
	/// converted and skip OperatorConverter.
	/// </summary>
	private void ConvertOperatorDeclaration(ref string line)
	{
		string text = DeclarationParser.GetOperatorName(line);
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(text, "CType"))
		{
			line = Copyright_LorriVik_g3781._g3830(line, "Operator" + " CType", "Operator" + " " + this.JavaReturnType + this.JavaArrayBrackets + this.GenericArguments, false, true);
		}
		else
		{
			line = Copyright_LorriVik_g3781._g3830(line, "Operator", this.JavaReturnType + this.JavaArrayBrackets + this.GenericArguments + " " + "Operator", false, true);
		}
		if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(text, "Like") || Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(text, "IsTrue") || Copyright_LorriVik_g3781.Copyright_LorriVik_g3811(text, "IsFalse") || Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "Operator" + " \\", 0, true) > -1 || Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "Operator" + " ^", 0, true) > -1)
		{
			_g2762._g2785(_g444.OperatorOverloadNotConverted);
			return;
		}
		OperatorConverter.Convert(ref line);
	}
	/// <summary>
	/// Rewrites a VB declaration line toward Java in place and records the member's shape on this
	/// instance. It converts modifiers, access, Main, static, the parameter list, the return type
	/// and property accessor flags. When the return type is a tuple, returnsTuple is set and the
	/// member's lines are marked and left unconverted.
	/// </summary>
	public void ConvertHeader(string accessModifier, ref string line, bool inInterface, bool inModule, bool suppressStatic, bool parameterOption, List<string> extraLines, List<string> allLines, int lineIndex, bool skipRename, out bool returnsTuple)
	{
		// Assigned first because the tuple branch returns early.
		returnsTuple = false;
		// "Property P As List(Of T)" has no parameter list: the one read below must not be its type's.
		if (this.IsProperty && line.IndexOf('(') > -1 && DeclarationParser.ParameterListStart(line) == -1 && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "As", 0, true) > 0)
			line = line.Insert(Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "As", 0, true) - 1, "()");
		// Cleared so extraLines only holds what the parameter converter adds for this header.
		extraLines.Clear();
		this.Initialize(line, accessModifier, inInterface, suppressStatic, inModule);
		Copyright_LorriVik_g4171._g4272(ref line, out bool _, out string _);
		ModifierConverter.RemoveOverloadsKeyword(ref line);
		// Iterator has no Java counterpart; each Yield of the body is reported.
		line = Copyright_LorriVik_g3781._g3830(line, "Iterator ", "", false, true);
		string text;
		_g4650.Copyright_LorriVik_g4661(ref line, true, out text);
		if (this.IsMustOverride)
		{
			line = Copyright_LorriVik_g3781._g3830(line, "MustOverride" + " ", "abstract ", false, true);
		}
		if (this.IsOverrides)
		{
			line = Copyright_LorriVik_g3781._g3830(line, "Overrides" + " ", "override ", false, true);
		}
		if (this.IsNotOverridable)
		{
			line = Copyright_LorriVik_g3781._g3830(line, "NotOverridable" + " ", "final ", false, true);
		}
		if (this.IsOverridable)
		{
			line = Copyright_LorriVik_g3781._g3830(line, "Overridable" + " ", "virtual ", false, true);
		}
		line = Copyright_LorriVik_g3781._g3830(line, "Delegate" + " ", "delegate ", false, true);
		bool flag = false;
		// A Shared or module-level Sub Main, or a Function Main returning Integer, becomes a
		// public main. An Integer return is reported, and an empty parameter list gets "args As
		// String()".
		if ((this.IsShared || inModule) && !inInterface && (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "Sub Main", 0, false) > -1 || (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "Function Main", 0, false) > -1 && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "As Integer", 0, true) > -1)))
		{
			line = Copyright_LorriVik_g3781._g3830(line, "Main", "main", false, true);
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "As Integer", 0, true) > -1)
			{
				_g2762._g2785(_g444.MainMethodReturnsInteger);
			}
			if (accessModifier.Length == 0)
			{
				line = Copyright_LorriVik_g3781._g3804(line) + "public " + line.TrimStart(Array.Empty<char>());
			}
			else
			{
				line = Copyright_LorriVik_g3781._g3830(line, accessModifier, "public", false, true);
			}
			int num = line.IndexOf('(');
			if (num > -1)
			{
				int num2 = _g373.Copyright_LorriVik_g381(line, num);
				if (num2 > -1 && _g373._g379(line, num, num2).Trim().Length == 0)
				{
					line = line.Insert(num + 1, "args As String()");
				}
			}
		}
		else
		{
			// A written access modifier is converted to Java. Without one, members get a default
			// access unless they are in an interface or are Shared or module-level constructors;
			// that last case is recorded in flag and passed to ConvertModuleMember.
			if (accessModifier.Length > 0)
			{
				flag = false;
				line = Copyright_LorriVik_g3781._g3829(line, accessModifier + " ", _g4725._g4727(accessModifier) + " ", false, false, true);
			}
			else
			{
				flag = (this.IsConstructor && (inModule || this.IsShared));
				if (!inInterface && !flag)
				{
					ModifierConverter.AddDefaultAccess(ref line);
				}
			}
		}
		if (inModule && !inInterface && !suppressStatic && Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, _g3907.Copyright_LorriVik_g4021 + " ", 0, true) == -1)
		{
			ModifierConverter.ConvertModuleMember(ref line, flag);
		}
		else
		{
			if (this.IsShared)
			{
				line = Copyright_LorriVik_g3781._g3830(line, _g3907.Copyright_LorriVik_g4021 + " ", "static ", false, true);
			}
		}
		Copyright_LorriVik_g4171._g4187(ref line);
		// num3 is the first index inside the first '(' and num4 the index before its matching ')'.
		// For "Sub F(a, b)", num3 = 6 and num4 = 9. text2 is what follows the ')', which is
		// searched for type parameters.
		int num3 = line.IndexOf('(') + 1;
		int num4 = _g373.Copyright_LorriVik_g381(line, num3 - 1) - 1;
		string text2 = line.Substring(num4 + 2);
		if (text2.Trim().IndexOf('<') > -1)
		{
			DeclarationConverter.ExtractTypeParameters(ref text2, out this._typeParameters);
			line = line.Substring(0, num4 + 2) + text2;
		}
		string text3;
		if (num4 >= num3)
		{
			int length = 1 + num4 - num3;
			this.ParameterText = line.Substring(num3, length);
			bool parametersModified;
			text3 = _g4650._g4680(this.ParameterText, out parametersModified, parameterOption, extraLines, allLines, lineIndex);
			this.ParametersModified = parametersModified;
			line = Copyright_LorriVik_g911._g913(line, num3, this.ParameterText.Length, text3);
			// ParameterCount counts comma-split pieces of the original text: "a As Integer, b As
			// String" gives 2, and an empty list gives 0.
			this.ParameterCount = ((this.ParameterText.Length == 0) ? 0 : Copyright_LorriVik_g3781._g3832(this.ParameterText, ',', false).Length);
		}
		else
		{
			this.ParameterText = "";
			text3 = "";
			this.ParameterCount = 0;
		}
		// Accessor flags come from the line. The _g3907._g4013 keyword outside round brackets
		// means getter only, "WriteOnly" means setter only, and otherwise the property has both.
		// The keyword found is removed from the line.
		if (this.IsProperty)
		{
			int num5 = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, _g3907._g4013 + " ", 0, true);
			if (num5 > -1 && !_g373._g392(line, num5, BracketType.Round))
			{
				this.HasGetter = true;
				this.HasSetter = false;
				line = Copyright_LorriVik_g3781._g3830(line, _g3907._g4013 + " ", "", false, true);
			}
			else
			{
				int num6 = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "WriteOnly" + " ", 0, true);
				if (num6 > -1 && !_g373._g392(line, num6, BracketType.Round))
				{
					this.HasSetter = true;
					this.HasGetter = false;
					line = Copyright_LorriVik_g3781._g3830(line, "WriteOnly" + " ", "", false, true);
				}
				else
				{
					this.HasGetter = true;
					this.HasSetter = true;
				}
			}
		}
		else
		{
			// Mod and = operator names are turned into their Java symbols before
			// ConvertOperatorDeclaration runs later in this method.
			if (this.IsOperator)
			{
				line = Copyright_LorriVik_g3781._g3830(line, "Operator" + " Mod", "Operator" + " %", false, true);
				line = Copyright_LorriVik_g3781._g3830(line, "Operator" + " =", "Operator" + " ==", false, true);
			}
			else
			{
				if (!this.IsFunction)
				{
					line = Copyright_LorriVik_g3781._g3830(line, _g3907._g4025 + " ", this.IsConstructor ? "" : "void ", false, true);
				}
			}
		}
		// Only interface and MustOverride ordinary methods take the symbol table's Java name here,
		// and they report the change when the table gives a rename kind. skipRename turns this
		// off.
		if (inInterface || this.IsMustOverride)
		{
			string javaName;
			RenameKind renameKind;
			if (this.MethodName.Length > 0 && !this.IsConstructor && !this.IsOperator && !this.IsProperty && !skipRename && MemberSymbolTable.Instance.Copyright_LorriVik_g3021(out javaName, out renameKind))
			{
				if (renameKind != RenameKind.None)
				{
					MemberSymbolTable.Instance.OnNameChanged(this.MethodName, renameKind);
				}
				line = Copyright_LorriVik_g3781._g3830(line, this.MethodName, javaName, false, true);
			}
		}
		if (this.IsFunction || this.IsProperty || this.IsOperator)
		{
			string text4 = DeclarationParser.GetReturnType(line, out returnsTuple);
			// A tuple return is not converted. The header becomes a marker line, and each
			// following line up to the end index from _g4492._g4509 is prefixed with _g328._g330.
			if (returnsTuple)
			{
				_g2762._g2785(_g444.TupleReturningMethod);
				line = _g328._g330 + App.NotConvertedMarker;
				if (allLines != null)
				{
					int num7 = _g4492._g4509(allLines, lineIndex);
					if (num7 > -1)
					{
						for (int i = lineIndex + 1; i <= num7; i++)
						{
							allLines[i] = _g328._g330 + allLines[i];
						}
					}
				}
				return;
			}
			bool flag2;
			// A missing As clause is treated as Object.
			if (text4.Length == 0)
			{
				text4 = "Object";
				flag2 = true;
			}
			else
			{
				flag2 = false;
			}
			if (flag2)
			{
				this.SetJavaReturnType(TypeNameConversion.ConvertTypeName(text4));
				if (this.IsOperator)
				{
					this.ConvertOperatorDeclaration(ref line);
				}
				else
				{
					string text5;
					if (text.Length > 0)
					{
						text5 = text + " " + this.JavaReturnType;
					}
					else
					{
						text5 = this.JavaReturnType;
					}
					if (this.IsFunction)
					{
						line = Copyright_LorriVik_g3781._g3829(line, _g3907.ElvaLin_g3971, text5, false, false, true);
					}
					else
					{
						line = Copyright_LorriVik_g3781._g3829(line, "Property", text5, false, false, true);
					}
				}
			}
			else
			{
				string text6 = text4;
				// For an explicit type, any type-character suffix is turned into Java array
				// brackets. The text between the first '(' and its match is kept as
				// ReturnTypeBounds, and generic arguments are split off before the name is
				// converted.
				this.ReturnTypeSuffix = TypeSuffixHelper.GetSuffix(text4);
				if (this.ReturnTypeSuffix.Length > 0)
				{
					string text7;
					_g4650._g4685(ref text4, out text7, true, -1, -1);
					this.JavaArrayBrackets = text7;
				}
				else
				{
					this.JavaArrayBrackets = "";
				}
				this.ReturnTypeBounds = "";
				if (!returnsTuple)
				{
					int num8 = text4.IndexOf('(');
					if (num8 > -1)
					{
						int num9 = _g373.Copyright_LorriVik_g381(text4, num8);
						if (num9 > -1)
						{
							this.ReturnTypeBounds = text4.Substring(num8, 1 + num9 - num8);
						}
					}
				}
				string text8 = "";
				if (!returnsTuple)
				{
					Copyright_LorriVik_g4171._g4269(ref text4, out text8, "");
					if (text8.Length > 0)
					{
						this.HasGenericReturnType = true;
						this.GenericArguments = text8;
					}
				}
				this.SetJavaReturnType(TypeNameConversion.ConvertTypeName(text4));
				if (this.IsOperator)
				{
					this.ConvertOperatorDeclaration(ref line);
				}
				else
				{
					string text9;
					if (text.Length > 0)
					{
						text9 = string.Concat(new string[]
						{
							text,
							" ",
							this.JavaReturnType,
							this.JavaArrayBrackets,
							text8
						});
					}
					else
					{
						text9 = this.JavaReturnType + this.JavaArrayBrackets + text8;
					}
					if (this.IsFunction)
					{
						line = Copyright_LorriVik_g3781._g3829(line, _g3907.ElvaLin_g3971, text9, false, false, true);
					}
					else
					{
						line = Copyright_LorriVik_g3781._g3829(line, "Property", text9, false, false, true);
					}
				}
				// The original "As type" clause is taken out of the line, because the converted
				// type was already placed where the Function or Property keyword was.
				line = Copyright_LorriVik_g3781._g3829(line, _g3907._g3912 + " " + text6, "", false, false, true);
				line = line.TrimEnd(new char[]
				{
					' '
				});
			}
			this.ReturnTypeName = text4;
			// ReturnTypeName keeps the VB type after the array and generic parts were split off.
			// VbReturnType and the setter declarations reuse it.
			this._returnType = new TypeDescriptor(this.JavaReturnType, this.JavaArrayBrackets, this.GenericArguments);
			// A property with parameters is either the Default property (the keyword is removed)
			// or a parameterized property; these flags choose the setter shapes used elsewhere.
			if (this.IsProperty && text3.Length > 0)
			{
				if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, "Default", 0, false) > -1)
				{
					this.IsDefaultProperty = true;
					line = Copyright_LorriVik_g3781._g3830(line, "Default" + " ", "", false, true);
				}
				else
				{
					this.IsParameterizedProperty = true;
				}
			}
		}
		else
		{
			// For subs, text (from the earlier modifier extraction) goes before "void".
			if (text.Length > 0)
			{
				line = Copyright_LorriVik_g3781._g3830(line, "void", text + " void", false, true);
			}
		}
	}
	/// <summary>
	/// For each implemented member whose name differs from MethodName, appends a wrapper with that
	/// name that forwards to this member. Example: if the name taken from "IFoo.Bar" is Bar and
	/// MethodName is Run, it emits Bar(...) { return this.Run(a, b); } for a function with two
	/// forwarded parameters.
	/// </summary>
	public void CreateImplementsWrappers(ref string header, StringBuilder output, int parameterCount, List<MethodParameter> parameters)
	{
		if (this.IsParameterizedProperty)
		{
			return;
		}
		if (this.ImplementedMembers == null)
		{
			return;
		}
		List<string> list = new List<string>();
		bool flag = false;
		for (int i = 0; i < this.ImplementedMembers.Count; i++)
		{
			// Entries containing a dot are reduced by _g3062._g3109; others are compared as
			// written.
			string text = (this.ImplementedMembers[i].LastIndexOf('.') > -1) ? _g3062._g3109(this.ImplementedMembers[i]) : this.ImplementedMembers[i];
			if (text == this.MethodName)
			{
				if (!flag)
				{
					ModifierConverter.RemoveImplementsClause(ref header);
					flag = true;
				}
			}
			else
			{
				// list stops the same interface member name from producing two wrappers.
				if (text != this.MethodName && !list.Contains(text))
				{
					list.Add(text);
					string text2 = Copyright_LorriVik_g3781._g3804(header);
					string text3 = header;
					if (!this.IsDefaultProperty)
					{
						ModifierConverter.RemoveImplementsClause(ref text3);
					}
					// A MustOverride wrapper still needs a body, so "abstract " is dropped and any
					// trailing {...} already on the header is cut off before a forwarding body is
					// added.
					if (this.IsMustOverride)
					{
						text3 = Copyright_LorriVik_g3781._g3830(text3, "abstract ", "", false, true);
						if (Copyright_LorriVik_g3781._g3813(text3, -1, '}', true))
						{
							int num = text3.LastIndexOf('{');
							if (num > -1)
							{
								text3 = text3.Substring(0, num).TrimEnd(Array.Empty<char>());
							}
						}
					}
					// The name to replace is found only when the header ends with ')' and the text
					// before its matching '(' ends with MethodName. Otherwise num2 stays -1 and no
					// wrapper is written. Default properties never get wrappers.
					if (!this.IsDefaultProperty)
					{
						string text4 = _g3062._g3109(this.ImplementedMembers[i]);
						int num2 = -1;
						if (Copyright_LorriVik_g911.Copyright_LorriVik_g916(text3, ')'))
						{
							int num3 = _g373.Copyright_LorriVik_g386(text3, text3.Length - 1);
							if (num3 > -1 && Copyright_LorriVik_g3781._g3813(text3, num3 - 1, this.MethodName, true, false, true))
							{
								num2 = Copyright_LorriVik_g3781._g3839(text3, this.MethodName, num3, true);
							}
						}
						if (num2 > -1)
						{
							// Property wrappers forward getter to getter ("return this.get" +
							// MethodName + "()") and setter to setter (passing value), each under
							// the interface member's getter or setter name.
							if (this.IsProperty)
							{
								if (this.HasGetter)
								{
									string getterHeader = text3;
									getterHeader = Copyright_LorriVik_g911._g913(getterHeader, num2, this.MethodName.Length, "get" + text4);
									string text5 = "\r\n" + getterHeader + "\r\n" + text2 + "{";
									text5 = text5 + "\r\n" + text2 + Copyright_LorriVik_g3871._g3883 + "return this." + "get" + this.MethodName + "();";
									DeclarationConverter.FixIndentation(ref text5);
									text5 = text5 + "\r\n" + text2 + "}";
									output.Append(text5);
								}
								if (this.HasSetter)
								{
									string setterHeader = text3;
									setterHeader = Copyright_LorriVik_g911._g913(setterHeader, num2, this.MethodName.Length, _g2499.Copyright_LorriVik_g2521(text4));
									string text6 = "\r\n" + setterHeader + "\r\n" + text2 + "{";
									text6 = text6 + "\r\n" + text2 + Copyright_LorriVik_g3871._g3883 + "this." + _g2499.Copyright_LorriVik_g2521(this.MethodName) + "(value);";
									DeclarationConverter.FixIndentation(ref text6);
									text6 = text6 + "\r\n" + text2 + "}";
									output.Append(text6);
								}
							}
							else
							{
								text3 = Copyright_LorriVik_g911._g913(text3, num2, this.MethodName.Length, text4);
								string text7 = "\r\n" + text3 + "\r\n" + text2 + "{";
								if (this.IsFunction)
								{
									text7 = text7 + "\r\n" + text2 + Copyright_LorriVik_g3871._g3883 + "return this." + this.MethodName + "(";
								}
								else
								{
									text7 = text7 + "\r\n" + text2 + Copyright_LorriVik_g3871._g3883 + "this." + this.MethodName + "(";
								}
								// Only the first parameterCount parameter names are forwarded,
								// which lets the overloads forward fewer parameters than the full
								// list.
								for (int j = 0; j < parameterCount; j++)
								{
									text7 += parameters[j].Name;
									if (j < parameterCount - 1)
									{
										text7 += ", ";
									}
								}
								text7 += ");";
								DeclarationConverter.FixIndentation(ref text7);
								text7 = text7 + "\r\n" + text2 + "}";
								output.Append(text7);
							}
						}
					}
				}
			}
		}
		// The member itself keeps its name and, like the wrappers, loses the clause.
		ModifierConverter.RemoveImplementsClause(ref header);
	}
	/// <summary>
	/// False for shared members, constructors and anything marked Overridable, Overrides or
	/// NotOverridable; MustOverride is not checked.
	/// </summary>
	public bool IsPlainInstanceMethod {
		get {
			return !this.IsShared && !this.IsConstructor && !this.IsOverridable && !this.IsOverrides && !this.IsNotOverridable;
		}
	}
	public string VbReturnType {
		get {
			return this.ReturnTypeName;
		}
	}
}
