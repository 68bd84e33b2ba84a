/*
 * Persists four snippet-conversion options as boolean static properties over Framework.User, each
 * with its own key and literal default.
 */
using Framework;

namespace Options
{
    public static class LocalDotNetConversion
    {
        private const string FormerlyVBKey = "assume_option_strict_on_for_snippets";
        private const string AssumeOptionInferOnKey = "assume_option_infer_on_for_snippets";
        private const string CopyAssignmentPostfixLocalForLocalVariableKey = "self_assignment_postfix";
        private const string InsertForLoopEndingConditionVariableRestoreKey = "insert_for_loop_ending_condition_variable";

        /// <summary>
        /// Reads the key "assume_option_strict_on_for_snippets", with false as the default.
        /// </summary>
        public static bool FormerlyVBAssumeOptionStrictAlwaysOn 
        { 
            get { return User.GetOption(FormerlyVBKey, false); }
            set { User.SetOption(FormerlyVBKey, value); }
        }

        /// <summary>
        /// Defaults to true, unlike the Option Strict setting above.
        /// </summary>
        public static bool AssumeOptionInferIsAlwaysOn 
        { 
            get { return User.GetOption(AssumeOptionInferOnKey, true); }
            set { User.SetOption(AssumeOptionInferOnKey, value); }
        }

        /// <summary>
        /// Stored under the key "self_assignment_postfix" through a constant with a different name,
        /// so searching for this property's name will not find the key text. Defaults to false.
        /// </summary>
        public static bool CombineAssignmentWithOperation  
        { 
            get { return User.GetOption(CopyAssignmentPostfixLocalForLocalVariableKey, false); }
            set { User.SetOption(CopyAssignmentPostfixLocalForLocalVariableKey, value); }
        }

        /// <summary>
        /// Defaults to true; its key constant carries a Restore suffix that the stored key text
        /// does not have.
        /// </summary>
        public static bool InsertForLoopEndingConditionVariable 
        { 
            get { return User.GetOption(InsertForLoopEndingConditionVariableRestoreKey, true); }
            set { User.SetOption(InsertForLoopEndingConditionVariableRestoreKey, value); }
        }
    }
}
