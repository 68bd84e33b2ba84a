using Framework;

namespace Options
{
	/// <summary>
	/// How an identifier that is a Java keyword is renamed: the tag is added before or after it
	/// (e.g. var becomes var_Keyword).
	/// </summary>
	public static class _g817
	{
		private const string TagKey = "keyword_renaming_tag";
		private const string UseSuffixKey = "keyword_renaming_use_suffix";

		/// <summary>A tag must be non-empty and made of identifier characters, so the renamed name stays a Java identifier.</summary>
		public static bool _g818(string tag)
		{
			if (tag.Length == 0)
				return false;
			foreach (char c in tag)
			{
				if (!char.IsLetterOrDigit(c) && c != '_')
					return false;
			}
			return true;
		}

		public static string _g822
		{
			get { return User.GetOption(TagKey, "_Keyword"); }
			set { User.SetOption(TagKey, value); }
		}

		public static bool _g824
		{
			get { return User.GetOption(UseSuffixKey, true); }
			set { User.SetOption(UseSuffixKey, value); }
		}
	}
}
