/// <summary>
/// Registers Java conversion issue kinds in a caller-supplied dictionary, pairing each kind with a
/// message, a Task or Warning value, and a boolean flag. Only the right-shift-not-replaced message
/// is also exposed as a property.
/// </summary>
internal static class JavaTargetConversionIssues {
	public static void Initialize(System.Collections.Generic.Dictionary<_g444, _g445> issues) {
		issues.Add(_g444.MainMethodReturnsInteger, new _g445("This 'main' method returns 'int', which is not allowed in Java:", Copyright_LorriVik_g2761.Task, false));
		issues.Add(_g444.InstantiationOfArrayOfGenericTypeParamConverted, new _g445("Java does not allow direct instantiation of arrays of generic type parameters:", Copyright_LorriVik_g2761.Warning, true));
		issues.Add(_g444.ArithmeticOperationInvolvingNullableTypeInstances, new _g445("Arithmetic operations involving nullable type instances are not converted to null-value logic:", Copyright_LorriVik_g2761.Task, false));
		issues.Add(_g444.BitwiseOperationInvolvingNullableTypeInstances, new _g445("Bitwise operations involving nullable type instances are not converted to null-value logic:", Copyright_LorriVik_g2761.Task, false));
		issues.Add(_g444.UnsignedTypeConversion, new _g445("Unsigned integer types have no direct equivalent in Java:", Copyright_LorriVik_g2761.Warning, true));
		issues.Add(_g444.RightShiftReplaced, new _g445("The right shift operator was replaced by Java's logical right shift operator since the left operand was originally of an unsigned type, but you should confirm this replacement:", Copyright_LorriVik_g2761.Warning, false));
		// The text comes from the property below, so this entry and any direct reader of the
		// property see the same message.
		issues.Add(_g444.RightShiftNotReplaced, new _g445(RightShiftNotReplacedMessage, Copyright_LorriVik_g2761.Warning, false));
		issues.Add(_g444.KeywordSoChangeName, new _g445("... is a keyword in Java. Change the name:", Copyright_LorriVik_g2761.Task, false));
		issues.Add(_g444.NoPreprocessor, new _g445("There is no preprocessor in Java:", Copyright_LorriVik_g2761.Task, false));
		issues.Add(_g444.FollowingPackageShouldBeSavedToSeparateFile, new _g445("The following package should be saved to a separate file:", Copyright_LorriVik_g2761.Task, false));
	}
	
	/// <summary>
	/// Each read returns the same literal string.
	/// </summary>
	public static string RightShiftNotReplacedMessage {
		get {
			return "The right shift operator was not replaced by Java's logical right shift operator since the left operand was not confirmed to be of an unsigned type, but you should review whether the logical right shift operator (>>>) is more appropriate:";
		}
	}
}
