/*
 * Converts a VB Enum block to a Java enum one line at a time and keeps state between calls.
 * ConvertEnumDeclaration runs first: it records the enum name and the underlying type, and cuts
 * the header down to the modifiers, "enum" and the name. ConvertEnumMember then rewrites each
 * member, adding values in parentheses once any member has one. CompleteEnum hands the gathered
 * state to JavaEnumWriter and clears it for the next enum.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;

#endregion

namespace ExtensionMethods
{
    internal sealed class EnumConverter
    {
        /// <summary>
        /// Once this is true, later members without a value get the previous value incremented.
        /// </summary>
        private bool hasExplicitValues;
        private PrimitiveTypeCode underlyingType;
        private string enumName = "";
        private string underlyingTypeName = "";
        /// <summary>
        /// Text of the most recent value written, fed to IncrementValue for the next member; empty
        /// means no value has been written yet.
        /// </summary>
        private string lastValue = "";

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
            enumName = _g4380.EnumName(line);
            hasExplicitValues = false;
            lastValue = "";
            bool isInModule = Copyright_LorriVik_g4811._g4600._g870;

            if (vbAccessModifier.Length > 0)
            {
                line = Copyright_LorriVik_g3781._g3830(line, vbAccessModifier, _g4725._g4727(vbAccessModifier), false, true);
            }
            else
            {
                Copyright_LorriVik_g4171._g4192(ref line, Copyright_LorriVik_g4811._g4600._g2954 || isInModule);
            }

            // The name read before the modifiers were converted: the reader knows only VB's
            // modifiers, and Friend is now "internal".
            string convertedName = enumName;
            line = Copyright_LorriVik_g3781._g3830(line, "Enum", "enum", false, true);

            // Reports NoEquivalentToShadows and removes the keyword together with its following
            // space.
            if (Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, _g3907._g4020, 0, true) > -1)
            {
                _g2762._g2785(_g444.NoEquivalentToShadows);
                line = Copyright_LorriVik_g3781._g3830(line, _g3907._g4020 + " ", "", false, true);
            }

            int enumKeywordIndex = Copyright_LorriVik_g911._g922(line, " enum");
            int asIndex = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(line, _g3907._g3912, 0, true);
            if (asIndex > -1)
            {
                // The text after the As keyword is kept as the underlying type name; without an As
                // clause the type defaults to Int.
                underlyingTypeName = line.Substring(asIndex + _g3907._g3912.Length).Trim();
                underlyingType = _g3355._g3430(underlyingTypeName);
            }
            else
            {
                underlyingTypeName = "";
                underlyingType = PrimitiveTypeCode.Int;
            }

            // Keeps everything up to and including "enum" and drops the rest, including any As
            // clause, then appends the name read before the modifiers changed.
            line = line.Substring(0, enumKeywordIndex + 1 + "enum".Length) + " " + convertedName;
        }

        public void ConvertEnumMember(ref string line, List<string> lines, int lineIndex)
        {
            DeclarationConverter.ConvertEnumMember(ref line, lines, lineIndex, underlyingType);

            // A line that fails the comma test is treated as the last member and gets the
            // semicolon that ends Java's constant list.
            bool isLastMember = !Copyright_LorriVik_g911.Copyright_LorriVik_g916(line, ',');
            bool laterMemberHasValue = false;

            // Looks ahead up to a line starting with End for any later member that has an equals
            // sign.
            if (!isLastMember)
            {
                for (int i = lineIndex + 1; i < lines.Count; i++)
                {
                    if (Copyright_LorriVik_g3781._g3812(lines[i], 0, "End", true, false, true))
                        break;

                    if (lines[i].IndexOf('=') > -1)
                    {
                        laterMemberHasValue = true;
                        break;
                    }
                }
            }

            int parenthesisIndex = line.IndexOf('(');
            // A parenthesis means the member already carries a value, which becomes lastValue.
            if (parenthesisIndex > -1)
            {
                lastValue = _g373._g378(line, parenthesisIndex);
                hasExplicitValues = true;
            }
            else if (laterMemberHasValue && !hasExplicitValues)
            {
                // This member has no value but a later one does, so it gets 0 to give every
                // constant an argument; for example "A," becomes "A(0),".
                lastValue = "0";
                hasExplicitValues = true;
                line = line.TrimEnd(',', ' ');
                line = line + "(0)";
                line = line + ",";
            }
            else if (lastValue.Length > 0)
            {
                // Gives the member the value that follows the last one. The comma is moved after
                // the parentheses, so "C," becomes "C(n),". Members before any value stay bare.
                string nextValue = DeclarationConverter.IncrementValue(lastValue);
                bool hadTrailingComma;
                if (Copyright_LorriVik_g911.Copyright_LorriVik_g916(line, ','))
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
