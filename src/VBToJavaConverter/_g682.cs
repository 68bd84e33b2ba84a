namespace VBToJavaConverter
{
	/// <summary>
	/// One parameter of a method, property or delegate: its name, passing mode, default value and
	/// declared type, split into name, type arguments and array suffix.
	/// </summary>
	internal class _g682
	{
		public string Name { get; private set; }

		public string DefaultValue { get; private set; }

		public bool IsByRef { get; private set; }

		public bool IsOut { get; private set; }

		public bool IsOptional { get; private set; }

		public string TypeName { get; protected set; }

		public string GenericArguments { get; protected set; }

		public string ArraySuffix { get; protected set; }

		/// <summary>The declared type as written: name, type arguments and array suffix together.</summary>
		public string Type { get; private set; }

		public _g787 Reference { get; private set; }

		public _g682(string name, string defaultValue, bool isByRef, bool isOut, bool isOptional, string typeName, string arraySuffix, string genericArguments, _g787 reference)
		{
			Name = name;
			DefaultValue = defaultValue;
			IsByRef = isByRef;
			IsOut = isOut;
			IsOptional = isOptional;
			TypeName = typeName;
			ArraySuffix = arraySuffix;
			GenericArguments = genericArguments;
			Reference = reference ?? new _g787();
			OnTypeChanged();
		}

		/// <summary>"ByRef" for a by-reference parameter, otherwise "ByVal".</summary>
		public string Modifier
		{
			get
			{
				return IsByRef ? "ByRef" : "ByVal";
			}
		}

		/// <summary>An optional parameter's default, replaced by its type's default value where "null" cannot stand.</summary>
		public void SetDefaultValue(string defaultValue)
		{
			DefaultValue = defaultValue;
		}

		/// <summary>A shallow copy: it shares Reference with the original until Detach is called.</summary>
		public _g682 Copy
		{
			get
			{
				return (_g682)MemberwiseClone();
			}
		}

		/// <summary>
		/// Gives a copy its own Reference, so that resetting the copy's type does not reset the
		/// parameter it was copied from.
		/// </summary>
		public void Detach()
		{
			Reference = Reference.Copy;
		}

		protected void OnTypeChanged()
		{
			Type = TypeName + GenericArguments + ArraySuffix;
		}
	}
}
