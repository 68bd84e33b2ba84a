/*
 * Maps VB access modifiers to lowercase keywords and splits one VB parameter declaration into its
 * parts. ParseParameter removes attributes, Optional with its default value, ParamArray and any
 * array suffix. It makes sure the text starts with ByRef or ByVal, then splits on spaces and reads
 * the name and type from fixed positions.
 */
#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace ExtensionMethods
{
    internal static class ParameterHelper
    {
        private static readonly Dictionary<string, string> AccessModifierMap = new Dictionary<string, string>
        {
            { VbKeywords.Public, "public" },
            { VbKeywords.Private, "private" },
            { VbKeywords.Friend, "internal" },
            { VbKeywords.Protected, "protected" },
            { VbKeywords.Protected + " " + VbKeywords.Friend, "protected internal" }
        };

        /// <summary>
        /// An empty or unmapped modifier gives "public"; "Protected Friend" gives "protected
        /// internal".
        /// </summary>
        public static string GetAccessModifier(string vbAccessModifier)
        {
            if (vbAccessModifier.Length == 0)
                return "public";

            string accessModifier;
            if (AccessModifierMap.TryGetValue(vbAccessModifier, out accessModifier))
                return accessModifier;

            return "public";
        }

        public static void ParseParameter(string parameter, out string modifier, out string parameterName, out string parameterType, out string arraySuffix,
            out bool isOptional, out bool isParamArray, out string attributes, string originalParameter, out string originalType)
        {
            attributes = "";
            arraySuffix = "";
            parameter = parameter.Trim();

            // A parameter containing a parenthesis and "As (" is a tuple: it is reported, and
            // attribute and array-suffix extraction are skipped.
            bool isTupleParameter = parameter.IndexOf('(') > -1 && VbText.IndexOfText(parameter, VbKeywords.As + " (", 0, false, true) > -1;
            if (isTupleParameter)
                ConversionIssues.Add(ConversionIssue.TupleParameter);

            if (!isTupleParameter)
                AttributeHelper.ExtractAttributes(ref parameter, out attributes, true, -1, -1);

            if (VbText.IndexOfWord(parameter, VbKeywords.Optional + " ", 0, true) > -1)
            {
                isOptional = true;
                parameter = VbText.ReplaceText(parameter, VbKeywords.Optional + " ", "", false, false, true);
                // Cuts off the default value, so "Optional x As Integer = 5" leaves "x As
                // Integer"; an equals sign at index 0 is left in place.
                int equalsIndex = parameter.IndexOf('=');
                if (equalsIndex > 0)
                    parameter = parameter.Substring(0, equalsIndex).Trim();
            }
            else
            {
                isOptional = false;
            }

            if (VbText.IndexOfWord(parameter, VbKeywords.ParamArray, 0, true) > -1)
            {
                isParamArray = true;
                parameter = VbText.ReplaceText(parameter, VbKeywords.ParamArray + " ", "", false, false, true);
            }
            else
            {
                isParamArray = false;
            }

            // Adding ByVal when neither keyword is present keeps the name at parts[1] and the type
            // at parts[3].
            if (!VbText.StartsWithWord(parameter, 0, VbKeywords.ByRef, false, false, true) && !VbText.StartsWithWord(parameter, 0, VbKeywords.ByVal, false, false, true))
                parameter = VbKeywords.ByVal + " " + parameter;

            if (!isTupleParameter)
                DeclarationConverter.ExtractArraySuffix(ref parameter, out arraySuffix, "");

            string[] parts = VbText.Split(parameter, ' ', false);

            // "out" comes from the original parameter text and "ref" from ByRef; with the option
            // off, no modifier is produced.
            if (Options.Current.UseRefAndOutModifiers)
            {
                if (originalParameter.Length > 0 && DeclarationHelper.IsOutParameter(originalParameter))
                    modifier = "out";
                else if (parts[0].Trim() == VbKeywords.ByRef)
                    modifier = "ref";
                else
                    modifier = "";
            }
            else
            {
                modifier = "";
            }

            // Exactly four words, as in "ByVal count As Integer", give the name and the converted
            // type. Any other count, such as "ByVal x" with no As clause, gives Object for both
            // type values.
            if (parts.Length == 4)
            {
                parameterName = parts[1].Trim();
                originalType = parts[3].Trim();
                parameterType = TypeNameConverter.ConvertType(originalType);
                return;
            }

            parameterName = parts[1].Trim();
            parameterType = "Object";
            originalType = parameterType;
        }
    }
}
