internal static class JavaTargetConversionIssues {
	/// <summary>
	/// Fills the shared issue table with the Java-specific entries. Dictionary.Add throws
	/// ArgumentException on a duplicate key, so calling this twice on the same dictionary, or after
	/// another initializer has added one of these keys, fails.
	/// </summary>
	public static void Initialize(System.Collections.Generic.Dictionary<ConversionIssue, ConversionIssueInfo> issues) {
		issues.Add(ConversionIssue.MainMethodReturnsInteger_JavaTarget, new ConversionIssueInfo("This 'main' method returns 'int', which is not allowed in Java:", IssueCategory.ToDo, false));
		// Only this entry and the unsigned-type entry pass true as the third argument. Every other
		// Java note here passes false.
		issues.Add(ConversionIssue.InstantiationOfArrayOfGenericTypeParamConverted_JavaTarget, new ConversionIssueInfo("Java does not allow direct instantiation of arrays of generic type parameters:", IssueCategory.Warning, true));
		issues.Add(ConversionIssue.ArithmeticOperationInvolvingNullableTypeInstances_JavaTarget, new ConversionIssueInfo("Arithmetic operations involving nullable type instances are not converted to null-value logic:", IssueCategory.ToDo, false));
		issues.Add(ConversionIssue.BitwiseOperationInvolvingNullableTypeInstances_JavaTarget, new ConversionIssueInfo("Bitwise operations involving nullable type instances are not converted to null-value logic:", IssueCategory.ToDo, false));
		issues.Add(ConversionIssue.UnsignedType_JavaTarget, new ConversionIssueInfo("Unsigned integer types have no direct equivalent in Java:", IssueCategory.Warning, true));
		issues.Add(ConversionIssue.RightShiftReplaced_JavaTarget, new ConversionIssueInfo("The right shift operator was replaced by Java's logical right shift operator since the left operand was originally of an unsigned type, but you should confirm this replacement:", IssueCategory.Warning, false));
		// The text comes from a property rather than a literal, so other code can read the same
		// message without looking it up in the table.
		issues.Add(ConversionIssue.RightShiftNotReplaced_JavaTarget, new ConversionIssueInfo(RightShiftNotReplacedMessage, IssueCategory.Warning, false));
		issues.Add(ConversionIssue.KeywordSoChangeName_JavaTarget, new ConversionIssueInfo("... is a keyword in Java. Change the name:", IssueCategory.ToDo, false));
		issues.Add(ConversionIssue.NoPreprocessor_JavaTarget, new ConversionIssueInfo("There is no preprocessor in Java:", IssueCategory.ToDo, false));
		issues.Add(ConversionIssue.FollowingPackageShouldBeSavedToSeparateFile_JavaTarget, new ConversionIssueInfo("The following package should be saved to a separate file:", IssueCategory.ToDo, false));
	}
	
	/// <summary>
	/// A new string is not built on each read, because string literals are interned.
	/// </summary>
	public static string RightShiftNotReplacedMessage {
		get {
			return "The right shift operator was not replaced by Java's logical right shift operator since the left operand was not confirmed to be of an unsigned type, but you should review whether the logical right shift operator (>>>) is more appropriate:";
		}
	}
}
