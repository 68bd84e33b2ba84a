/*
 * Declares three relations between two scopes; SameScope is zero and so the default.
 */
using VBToJavaConverter;
using Options;


using System.Linq.Expressions;

internal enum ScopeRelation
{
    SameScope,
    SecondIsOutsideOfFirst,
    SecondIsNestedWithinFirst,
}
