using System.Collections.Generic;
using System.Text;

namespace com.lorrivik.vb_to_java_converterutility
{
	/// <summary>
	/// Conversions tied to how VB types behave: array ranks, value-type copies, and delegate
	/// creations written as anonymous classes.
	/// </summary>
	internal static class TypeConversions
	{
		/// <summary>
		/// Gives a rank Java's form, one "[]" per dimension: "()" gives "[]", "(,)" and "[,]" give
		/// "[][]", "()()" gives "[][]".
		/// </summary>
		public static void NormalizeRank(ref string rank)
		{
			StringBuilder normalized = new StringBuilder();
			int index = 0;
			while (index < rank.Length)
			{
				char c = rank[index];
				if (c == '(' || c == '[')
				{
					normalized.Append("[]");
				}
				else if (c == ',')
				{
					normalized.Append("[]");
				}
				index++;
			}
			rank = normalized.ToString();
		}

		/// <summary>
		/// A structure is a value in VB: assigning one copies it. When the structure variable is the
		/// whole right side of an assignment, the copy is written as clone().
		/// </summary>
		public static void ConvertStructAssignment(ref string line, bool cloneStructs, int start, int end)
		{
			if (!cloneStructs || start <= 0)
			{
				return;
			}
			int before = start - 1;
			while (before >= 0 && char.IsWhiteSpace(line[before]))
			{
				before--;
			}
			if (before < 1 || line[before] != '=' || "=!<>+-*/".IndexOf(line[before - 1]) > -1)
			{
				return;
			}
			char after = Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, end);
			if (after == ';' || after == '\0')
			{
				line = line.Substring(0, end) + ".clone()" + line.Substring(end);
			}
		}

		/// <summary>
		/// The statements of the lambda whose "-&gt;" is at arrowPos: a block's statements, or the
		/// one expression of an expression lambda.
		/// </summary>
		public static void GetLambdaBody(string line, int arrowPos, out List<string> body)
		{
			body = new List<string>();
			string text = line.Substring(arrowPos + 2).Trim();
			if (text.EndsWith(";"))
			{
				text = text.Substring(0, text.Length - 1).TrimEnd();
			}
			if (text.StartsWith("{"))
			{
				int close = _g373.Copyright_LorriVik_g381(text, 0);
				string block = close == -1 ? text.Substring(1) : _g373._g379(text, 0, close);
				foreach (string statement in Copyright_LorriVik_g3781._g3832(block, ';', true))
				{
					if (statement.Trim().Length > 0)
					{
						body.Add(statement.Trim() + ";");
					}
				}
			}
			else if (text.Length > 0)
			{
				body.Add(text);
			}
		}

		/// <summary>
		/// Writes the creation of a delegate as an anonymous class of the delegate's Java interface:
		/// "new Handler() { public void invoke(int a) { OnEvent(a); } };". The body calls the
		/// method named methodName with the delegate's arguments, or runs the lambda body, whose
		/// parameters take the lambda's names.
		/// </summary>
		public static string BuildDelegateCreation(string javaTypeName, string typeArguments, string indentation, string invocation, string parameters, string arguments, bool isFunction, string genericParameters, string methodName, bool isIIf, bool isNew, List<string> lambdaBody, string lambdaParameters)
		{
			string signature = invocation;
			string callArguments = arguments;
			if (lambdaBody != null && lambdaParameters.Length > 0)
			{
				signature = RenameParameters(invocation, lambdaParameters);
			}
			StringBuilder creation = new StringBuilder();
			creation.Append("new " + javaTypeName + typeArguments + "()\r\n");
			creation.Append(indentation + "{\r\n");
			creation.Append(indentation + "\tpublic " + signature + "\r\n");
			creation.Append(indentation + "\t{\r\n");
			if (lambdaBody != null)
			{
				for (int index = 0; index < lambdaBody.Count; index++)
				{
					string statement = lambdaBody[index];
					// An expression lambda's single expression is the result of a function.
					if (lambdaBody.Count == 1 && !statement.EndsWith(";"))
					{
						statement = (isFunction ? "return " : "") + statement + ";";
					}
					creation.Append(indentation + "\t\t" + statement + "\r\n");
				}
			}
			else
			{
				creation.Append(indentation + "\t\t" + (isFunction ? "return " : "") + methodName + callArguments + ";\r\n");
			}
			creation.Append(indentation + "\t}\r\n");
			creation.Append(indentation + "};");
			return creation.ToString();
		}

		/// <summary>
		/// Gives the parameters of "R invoke(T a, U b)" the names of the lambda's parameters, "x" or
		/// "(x, y)".
		/// </summary>
		private static string RenameParameters(string invocation, string lambdaParameters)
		{
			int open = invocation.IndexOf('(');
			int close = invocation.LastIndexOf(')');
			if (open == -1 || close < open)
			{
				return invocation;
			}
			string[] names = lambdaParameters.Trim().TrimStart('(').TrimEnd(')').Split(',');
			string[] declarations = Copyright_LorriVik_g3781._g3832(invocation.Substring(open + 1, close - open - 1), ',', true);
			if (names.Length != declarations.Length)
			{
				return invocation;
			}
			for (int index = 0; index < declarations.Length; index++)
			{
				string declaration = declarations[index].Trim();
				int lastSpace = declaration.LastIndexOf(' ');
				declarations[index] = (lastSpace > -1 ? declaration.Substring(0, lastSpace + 1) : declaration + " ") + names[index].Trim();
			}
			return invocation.Substring(0, open + 1) + string.Join(", ", declarations) + invocation.Substring(close);
		}
	}
}
