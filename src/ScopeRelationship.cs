/// <summary>
/// How a second scope relates to a first: same, outside, or nested within.
/// </summary>
internal enum ScopeRelationship
{
    SameScope,
    SecondIsOutsideOfFirst,
    SecondIsNestedWithinFirst
}
