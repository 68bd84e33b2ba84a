namespace Options
{
	/// <summary>
	/// The Java names of declared VB names. A name that Java reserves (a keyword or true, false,
	/// null) gets the keyword renaming tag of _g817, after it or before it; any other name keeps its
	/// spelling, and "" is returned for it.
	/// </summary>
	public static class NameMapping
	{
		public static string MapLocalName(string name, string context, bool reportChange)
		{
			return MapName(name, reportChange);
		}

		public static string MapFieldName(string name, string context, bool reportChange)
		{
			return MapName(name, reportChange);
		}

		public static string MapMethodName(string name, string context, bool reportChange)
		{
			return MapName(name, reportChange);
		}

		private static string MapName(string name, bool reportChange)
		{
			if (!_g2643._g2672(name) && !_g2643._g2673(name))
				return "";
			if (reportChange)
				_g2762._g2785(_g444.KeywordSoChangeName);
			return _g817._g824 ? name + _g817._g822 : _g817._g822 + name;
		}
	}
}
