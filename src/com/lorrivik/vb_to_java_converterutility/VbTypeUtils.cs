namespace com.lorrivik.vb_to_java_converterutility
{
	internal static class VbTypeUtils
	{
		/// <summary>
		/// VB's own Collection class (Microsoft.VisualBasic.Collection), not the generic ones.
		/// </summary>
		public static bool IsVbCollection(string vbTypeName)
		{
			return vbTypeName == "Collection" || vbTypeName == "Microsoft.VisualBasic.Collection";
		}

		/// <summary>
		/// Reads "new T(argument)" at newPos, as a delegate creation is written: methodName is a
		/// single method name given as the argument ("" otherwise), isArray is set for "new T[...]",
		/// openPos is the argument list's '(' (-1 without one), bodyPos the '{' of a lambda body
		/// (-1 without one), and isLambda tells whether the argument is a lambda ("-&gt;").
		/// </summary>
		public static void ParseNewExpression(string line, int newPos, out string methodName, out bool isArray, out int openPos, out int bodyPos, out bool isLambda)
		{
			methodName = "";
			isArray = false;
			openPos = -1;
			bodyPos = -1;
			isLambda = false;
			int typeStart = newPos + 3;
			string typeName = Copyright_LorriVik_g2486.Copyright_LorriVik_g2496(line, typeStart);
			int afterType = line.IndexOf(typeName, typeStart) + typeName.Length;
			if (afterType < line.Length && line[afterType] == '<')
			{
				int close = _g373._g403(line, afterType);
				afterType = close == -1 ? afterType : close + 1;
			}
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, afterType) == '[')
			{
				isArray = true;
				return;
			}
			if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, afterType) != '(')
			{
				return;
			}
			openPos = line.IndexOf('(', afterType);
			string argument = _g373._g378(line, openPos).Trim();
			int arrow = Copyright_LorriVik_g3781._g3835(argument, "->", 0, false, true);
			if (arrow > -1)
			{
				isLambda = true;
				int brace = Copyright_LorriVik_g3781._g3835(line, "{", openPos, false, true);
				int close = _g373.Copyright_LorriVik_g381(line, openPos);
				bodyPos = brace > -1 && brace < close ? brace : -1;
			}
			else if (argument.Length > 0 && Copyright_LorriVik_g2486.Copyright_LorriVik_g2491(argument))
			{
				methodName = argument;
			}
		}
	}
}
