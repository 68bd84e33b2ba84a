using System.Collections.Generic;

internal static class IssueDocumenter
{
    /// <summary>
    /// Dictionary.Add throws if a key is already present. A second call on the same dictionary
    /// fails at the first entry. A dictionary that already holds a later ID keeps the entries added
    /// before the failure.
    /// </summary>
    public static void AddSummaryHeadingTexts(Dictionary<IssueID, IssueInformation> appliedDescriptionTexts)
    {
        appliedDescriptionTexts.Add(IssueID.MainMethodReturnsInteger, new IssueInformation("This 'main' method returns 'int', which is not allowed in Java:", IssueType.ToDo, false));
        appliedDescriptionTexts.Add(IssueID.InstantiationOfArrayOfGenericTypeParamConverted, new IssueInformation("Java does not allow direct instantiation of arrays of generic type parameters:", IssueType.Warning, true));
        appliedDescriptionTexts.Add(IssueID.ArithmeticOperationInvolvingNullableTypeInstances, new IssueInformation("Arithmetic operations involving nullable type instances are not converted to null-value logic:", IssueType.ToDo, false));
        appliedDescriptionTexts.Add(IssueID.BitwiseOperationInvolvingNullableTypeInstances, new IssueInformation("Bitwise operations involving nullable type instances are not converted to null-value logic:", IssueType.ToDo, false));
        appliedDescriptionTexts.Add(IssueID.UnsignedIntegerTypesUnavailableInJava, new IssueInformation("Unsigned integer types have no direct equivalent in Java:", IssueType.Warning, true));
        // This entry and the next cover the two outcomes of the right-shift conversion: operator
        // replaced with >>> or kept. Both are Warnings, and both have the flag set to false.
        appliedDescriptionTexts.Add(IssueID.RightShiftReplaced, new IssueInformation("The right shift operator was replaced by Java's logical right shift operator since the left operand was originally of an unsigned type, but you should confirm this replacement:", IssueType.Warning, false));
        appliedDescriptionTexts.Add(IssueID.RightShiftNotReplaced, new IssueInformation(RIGHT_SHIFT_NOT_REPLACED_DESC, IssueType.Warning, false));
        appliedDescriptionTexts.Add(IssueID.KeywordSoChangeName, new IssueInformation("... is a keyword in Java. Change the name:", IssueType.ToDo, false));
        appliedDescriptionTexts.Add(IssueID.NoPreprocessor, new IssueInformation("There is no preprocessor in Java:", IssueType.ToDo, false));
        appliedDescriptionTexts.Add(IssueID.FollowingPackageShouldBeSavedToSeparateFile, new IssueInformation("The following package should be saved to a separate file:", IssueType.ToDo, false));
    }

    /// <summary>
    /// Expression-bodied property that returns the same literal on every read. It feeds the
    /// RightShiftNotReplaced entry above.
    /// </summary>
    public static string RIGHT_SHIFT_NOT_REPLACED_DESC => "The right shift operator was not replaced by Java's logical right shift operator since the left operand was not confirmed to be of an unsigned type, but you should review whether the logical right shift operator (>>>) is more appropriate:";
}
