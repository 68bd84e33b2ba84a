/*
 * Stores four settings for VB snippet conversion as boolean properties, each getter and setter
 * passing its private key constant to TorbeLio. The key string is the name a value is saved under.
 * The getters pass false for Option Strict and true for Option Infer.
 */
using System.Data;
using System.Windows.Forms;
using VBToJavaConverter;

namespace Options
{
    internal static class VBSnippetOptions
    {
        private const string AssumeOptionStrictOnForSnippetsKey = "assume_option_strict_on_for_snippets";
        public static bool AssumeOptionStrictOnForSnippets
        {
            get { return TorbeLio.GetBoolean(AssumeOptionStrictOnForSnippetsKey, false); }
            set { TorbeLio.SetBoolean(AssumeOptionStrictOnForSnippetsKey, value); }
        }

        private const string AssumeOptionInferOnForSnippetsKey = "assume_option_infer_on_for_snippets";
        public static bool AssumeOptionInferOnForSnippets
        {
            get { return TorbeLio.GetBoolean(AssumeOptionInferOnForSnippetsKey, true); }
            set { TorbeLio.SetBoolean(AssumeOptionInferOnForSnippetsKey, value); }
        }

        /// <summary>
        /// The getter passes false with this key.
        /// </summary>
        private const string SelfAssignmentPostfixKey = "self_assignment_postfix";
        public static bool SelfAssignmentPostfix
        {
            get { return TorbeLio.GetBoolean(SelfAssignmentPostfixKey, false); }
            set { TorbeLio.SetBoolean(SelfAssignmentPostfixKey, value); }
        }

        /// <summary>
        /// The getter passes true with this key; the setter writes under the same string.
        /// </summary>
        private const string InsertForLoopEndingConditionVariableKey = "insert_for_loop_ending_condition_variable";
        public static bool InsertForLoopEndingConditionVariable
        {
            get { return TorbeLio.GetBoolean(InsertForLoopEndingConditionVariableKey, true); }
            set { TorbeLio.SetBoolean(InsertForLoopEndingConditionVariableKey, value); }
        }
    }
}
