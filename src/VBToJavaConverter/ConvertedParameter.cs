namespace VBToJavaConverter
{
	/// <summary>
	/// Keeps ConvertedType in step with the parameter's type fields.
	/// </summary>
	internal class ConvertedParameter : _g682
	{
		public _g4508 ConvertedType { get; private set; }

		public ConvertedParameter(string name, bool firstFlag, bool secondFlag, string typeText, string firstDetail, string secondDetail, string thirdDetail,
			_g598 owner, bool thirdFlag)
			: base(name, typeText, firstFlag, secondFlag, thirdFlag, firstDetail, secondDetail, thirdDetail, owner)
		{
			UpdateConvertedType();
		}

		public ConvertedParameter _g602
		{
			get
			{
				return (ConvertedParameter)base._g602;
			}
		}

		private void UpdateConvertedType()
		{
			ConvertedType = _g4508.Copyright_LorriVik_g4531(Copyright_LorriVik_g351, Copyright_LorriVik_g676, _g353);
		}

		/// <summary>
		/// Runs _g679._g603 before the fields change and _g690 after. ConvertedType is recomputed
		/// last, from the new values.
		/// </summary>
		public void ChangeType(string typeName, string prefix, string shortSuffix)
		{
			_g679._g603();

			Copyright_LorriVik_g351 = typeName;
			Copyright_LorriVik_g676 = prefix;
			_g353 = shortSuffix;

			_g690();

			UpdateConvertedType();
		}

		/// <summary>
		/// Resolves copies of the type fields, so the parameter itself is never changed. If
		/// resolution fails, the cached ConvertedType is returned with resolved set to false.
		/// </summary>
		public _g4508 ResolveType(string context, string scope, out bool resolved)
		{
			string typeName = Copyright_LorriVik_g351;
			string prefix = Copyright_LorriVik_g676;
			string shortSuffix = _g353;

			if (_g2265._g2269(scope, _g679, context, ref typeName, ref prefix, ref shortSuffix, false))
			{
				resolved = true;
				return _g4508.Copyright_LorriVik_g4531(typeName, prefix, shortSuffix);
			}

			resolved = false;
			return ConvertedType;
		}
	}
}
