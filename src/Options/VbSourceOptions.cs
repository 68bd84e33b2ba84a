/*
 * Holds VB source settings as static flags, each tied to a string key. Getters call
 * TorbeLio._g3103 with the key and a literal, setters call _g3107, and nothing is cached here.
 */
using _g457;
namespace Options;

public static class VbSourceOptions
{
    #region Snippet Modes

    /// <summary>
    /// The strict and infer snippet assumptions use separate keys and can differ; the strict getter
    /// passes false, the infer getter true.
    /// </summary>
    private const string OptionStrictForSnippetsKey = "assume_option_strict_on_for_snippets";

    public static bool AssumeOptionStrictOnForSnippets
    {
        get => TorbeLio._g3103(OptionStrictForSnippetsKey, false);
        set => TorbeLio._g3107(OptionStrictForSnippetsKey, value);
    }

    private const string OptionInferForSnippetsKey = "assume_option_infer_on_for_snippets";

    public static bool AssumeOptionInferOnForSnippets
    {
        get => TorbeLio._g3103(OptionInferForSnippetsKey, true);
        set => TorbeLio._g3107(OptionInferForSnippetsKey, value);
    }

    #endregion Snippet Modes

    #region Operators

    private const string SelfAssignmentPostfixKey = "self_assignment_postfix";

    public static bool SelfAssignmentPostfix
    {
        get => TorbeLio._g3103(SelfAssignmentPostfixKey, false);
        set => TorbeLio._g3107(SelfAssignmentPostfixKey, value);
    }

    #endregion Operators

    #region For Loops With GetLength in the Condition

    /// <summary>
    /// This getter passes true with its key, unlike the self-assignment flag, which passes false.
    /// </summary>
    private const string ForLoopEndingVariableKey = "insert_for_loop_ending_condition_variable";

    public static bool InsertForLoopEndingConditionVariable
    {
        get => TorbeLio._g3103(ForLoopEndingVariableKey, true);
        set => TorbeLio._g3107(ForLoopEndingVariableKey, value);
    }

    #endregion For Loops With GetLength in the Condition
}
