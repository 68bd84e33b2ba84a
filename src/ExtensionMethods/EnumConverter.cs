#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;

#endregion

namespace ExtensionMethods
{
    internal sealed class EnumConverter
    {
        private bool hasExplicitValues;
        private PrimitiveType underlyingType;
        private string enumName = "";
        private string underlyingTypeName = "";
        private string lastValue = "";

        /// <summary>
        /// Emits the enum body, then clears per-enum state so the next declaration starts fresh;
        /// underlyingType is left as is because ConvertEnumDeclaration always sets it.
        /// </summary>
        public void CompleteEnum(string line, StringBuilder output)
        {
            JavaEnumWriter.AppendEnumBody(output, line, enumName, underlyingTypeName, hasExplicitValues, false);
            enumName = "";
            hasExplicitValues = false;
            lastValue = "";
            underlyingTypeName = "";
        }

        public void ConvertEnumDeclaration(ref string line, string vbAccessModifier)
        {
            enumName = DeclarationHelper.GetDeclaredName(line);
            hasExplicitValues = false;
            lastValue = "";
            bool isInModule = ConversionContext.Instance.IsInModule;

            if (vbAccessModifier.Length > 0)
            {
                line = VbText.ReplaceWord(line, vbAccessModifier, ParameterHelper.GetAccessModifier(vbAccessModifier), false, true);
            }
            else
            {
                DeclarationConverter.ConvertModifiers(ref line, isInModule);
            }

            // The name is read again after modifiers are converted, since the conversion may have
            // changed the text in front of it.
            string convertedName = DeclarationHelper.GetDeclaredName(line);
            line = VbText.ReplaceWord(line, VbKeywords.Enum, "enum", false, true);

            if (VbText.IndexOfWord(line, VbKeywords.Shadows, 0, true) > -1)
            {
                ConversionIssues.Add(ConversionIssue.NoEquivalentToShadows);
                line = VbText.ReplaceWord(line, VbKeywords.Shadows + " ", "", false, true);
            }

            // Found before the As clause is cut off; the final line keeps everything up to and
            // including "enum" followed by the name, so "As Byte" and trailing text are dropped.
            int enumKeywordIndex = StringFunctions.indexOf(line, " enum");
            int asIndex = VbText.IndexOfWord(line, VbKeywords.As, 0, true);
            if (asIndex > -1)
            {
                underlyingTypeName = line.Substring(asIndex + VbKeywords.As.Length).Trim();
                underlyingType = TypeHelper.GetPrimitiveType(underlyingTypeName);
                ImportTracker.AddImportsFor(line);
            }
            else
            {
                underlyingTypeName = "";
                // With no As clause the members are converted as Int.
                underlyingType = PrimitiveType.Int;
            }

            line = line.Substring(0, enumKeywordIndex + 1 + VbKeywords.Enum.Length) + " " + convertedName;
        }

        /// <summary>
        /// Once any member has a value, later members without one get the previous value plus one,
        /// so A = 5, B, C becomes A(5), B(6), C(7).
        /// </summary>
        public void ConvertEnumMember(ref string line, List<string> lines, int lineIndex)
        {
            DeclarationConverter.ConvertEnumMember(ref line, lines, lineIndex, underlyingType);
            ImportTracker.AddImportsFor(line);

            // A member with no trailing comma is taken as the last one, so it gets the closing
            // semicolon.
            bool isLastMember = !StringFunctions.endsWith(line, ',');
            bool laterMemberHasValue = false;

            if (!isLastMember)
            {
                // Looks ahead only to the End line; an '=' anywhere in a later line, even in a
                // comment, counts as an explicit value.
                for (int i = lineIndex + 1; i < lines.Count; i++)
                {
                    if (VbText.StartsWithWord(lines[i], 0, VbKeywords.End, true, false, true))
                        break;

                    if (lines[i].IndexOf('=') > -1)
                    {
                        laterMemberHasValue = true;
                        break;
                    }
                }
            }

            int parenthesisIndex = line.IndexOf('(');
            if (parenthesisIndex > -1)
            {
                lastValue = BracketHelper.GetTextInParentheses(line, parenthesisIndex);
                hasExplicitValues = true;
            }
            else if (laterMemberHasValue && !hasExplicitValues)
            {
                lastValue = "0";
                hasExplicitValues = true;
                // Spaces and commas are trimmed before "(0)" is appended so the comma ends up
                // after the value.
                line = line.TrimEnd(',', ' ');
                line = line + "(0)";
                line = line + ",";
            }
            else if (lastValue.Length > 0)
            {
                string nextValue = ExpressionHelper.IncrementValue(lastValue);
                bool hadTrailingComma;
                if (StringFunctions.endsWith(line, ','))
                {
                    line = line.TrimEnd(',', ' ');
                    hadTrailingComma = true;
                }
                else
                {
                    hadTrailingComma = false;
                }

                line = line + "(" + nextValue + ")";
                if (hadTrailingComma)
                    line = line + ",";

                lastValue = nextValue;
            }

            if (isLastMember)
                line = line + ";";
        }
    }
}
