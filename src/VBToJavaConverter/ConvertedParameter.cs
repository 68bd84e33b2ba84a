/*
 * Wraps a parameter record with a cached converted type built from the type name, generic
 * arguments and array suffix. The cache is rebuilt at construction and after every ChangeType.
 * ResolveType tries a scope-based resolution on copies of those three values and falls back to the
 * cached type.
 */
namespace VBToJavaConverter
{
	internal class ConvertedParameter : _g682
	{
		public AjB._g4622 ConvertedType { get; private set; }

		public ConvertedParameter(string name, bool firstFlag, bool secondFlag, string typeText, string firstDetail, string secondDetail, string thirdDetail,
			_g787 owner, bool thirdFlag)
			: base(name, typeText, firstFlag, secondFlag, thirdFlag, firstDetail, secondDetail, thirdDetail, owner)
		{
			UpdateConvertedType();
		}

		public new ConvertedParameter Copy
		{
			get
			{
				return (ConvertedParameter)base.Copy;
			}
		}

		private void UpdateConvertedType()
		{
			ConvertedType = new AjB._g4622(TypeName, GenericArguments, ArraySuffix);
		}

		/// <summary>
		/// Runs Reference.Reset before the fields change and OnTypeChanged after. ConvertedType is recomputed
		/// last, from the new values.
		/// </summary>
		public void ChangeType(string typeName, string prefix, string shortSuffix)
		{
			Reference.Reset();

			TypeName = typeName;
			GenericArguments = prefix;
			ArraySuffix = shortSuffix;

			OnTypeChanged();

			UpdateConvertedType();
		}

		public AjB._g4622 ResolveType(string context, string scope, out bool resolved)
		{
			// Locals are passed by ref, so a failed resolution leaves the parameter's own fields
			// unchanged.
			string typeName = TypeName;
			string prefix = GenericArguments;
			string shortSuffix = ArraySuffix;

			if (TypeNameHelper.TryResolveGenericType(scope, Reference, context, ref typeName, ref prefix, ref shortSuffix, false))
			{
				resolved = true;
				return new AjB._g4622(typeName, prefix, shortSuffix);
			}

			resolved = false;
			// On failure the out flag is false and the caller gets the cached type from the last
			// update instead of null.
			return ConvertedType;
		}
	}
}
