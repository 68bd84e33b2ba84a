/// <summary>
/// The array initializer of a declaration.
/// </summary>
internal static partial class _g3062
{
	/// <summary>
	/// Makes the elements of a declaration's array initializer fit the element type, as the value
	/// of an assignment would: "Dim a As Single = {1.5, 2}" gives "Dim a As Single = {1.5f, 2f}"
	/// (whatever form the caster gives). dimsCount is the array's rank, the brace depth at which
	/// the elements stand: "{{1, 2}, {3, 4}}" has its elements at depth 2. Elements that are
	/// arrays themselves (an array element type) are left as they are.
	/// </summary>
	internal static void _g3119(ref string line, int dimsCount)
	{
		int equalsIndex = Copyright_LorriVik_g3781._g3835(line, '=', 0);
		int asIndex = Copyright_LorriVik_g3781._g3835(line, " As ", 0, false, true);
		if (equalsIndex < 0 || asIndex < 0 || asIndex > equalsIndex)
		{
			return;
		}
		int open = Copyright_LorriVik_g3781._g3835(line, '{', equalsIndex);
		int close = open > -1 ? _g373.Copyright_LorriVik_g381(line, open) : -1;
		if (close == -1)
		{
			return;
		}
		string typeName, typeParams, arrayBrackets;
		Copyright_LorriVik_g3101(line.Substring(asIndex + " As ".Length, equalsIndex - asIndex - " As ".Length), out typeName, out typeParams, out arrayBrackets);
		if (typeName.Length == 0 || arrayBrackets.Length > 0)
		{
			return;
		}
		AjB._g4622 elementType = new AjB._g4622(TypeNameConversion.ConvertTypeName(typeName), _g2458._g2472(typeParams), "");
		bool changed = false;
		string elements = InitializerElements(line.Substring(open + 1, close - open - 1), 1, System.Math.Max(dimsCount, 1), elementType, ref changed);
		if (changed)
		{
			line = line.Substring(0, open + 1) + elements + line.Substring(close);
		}
	}

	private static string InitializerElements(string content, int depth, int dimsCount, AjB._g4622 elementType, ref bool changed)
	{
		if (content.Trim().Length == 0)
		{
			return content;
		}
		string[] items = Copyright_LorriVik_g3781._g3832(content, ',', false);
		for (int i = 0; i < items.Length; i++)
		{
			string item = items[i].Trim();
			if (depth < dimsCount)
			{
				if (item.Length > 1 && item[0] == '{' && _g373.Copyright_LorriVik_g381(item, 0) == item.Length - 1)
				{
					items[i] = "{" + InitializerElements(item.Substring(1, item.Length - 2), depth + 1, dimsCount, elementType, ref changed) + "}";
				}
				else
				{
					items[i] = item;
				}
			}
			else
			{
				if (elementType.ElvaLin_g4641(ref item, "", false, false))
				{
					changed = true;
				}
				items[i] = item;
			}
		}
		return string.Join(", ", items);
	}
}
