#region Using Directives

using System.Collections.Generic;

#endregion

namespace ExtensionMethods
{
    /// <summary>
    /// Enum members in Java form: each member is a constant, an explicit value becomes the
    /// constant's constructor argument, and every member but the last ends with a comma.
    /// </summary>
    internal static class DeclarationConverter
    {
        /// <summary>
        /// "A = &amp;H10" becomes "A(0x10)," when another member follows before End Enum, and
        /// "B" stays "B" when it is the last one.
        /// </summary>
        public static void ConvertEnumMember(ref string line, List<string> lines, int lineIndex, PrimitiveTypeCode underlyingType)
        {
            string indentation = Copyright_LorriVik_g3781._g3804(line);
            string member = line.Trim().TrimEnd(',');
            int equalsIndex = Copyright_LorriVik_g3781._g3835(member, '=', 0);
            if (equalsIndex > -1)
            {
                string value = member.Substring(equalsIndex + 1).Trim();
                Copyright_LorriVik_g4171._g4222(ref value);
                // A long constant needs Java's long suffix when it does not fit an int.
                if (underlyingType == PrimitiveTypeCode.Long && long.TryParse(value, out long number) && (number > int.MaxValue || number < int.MinValue))
                    value += "L";
                member = member.Substring(0, equalsIndex).Trim() + "(" + value + ")";
            }
            if (NextMemberFollows(lines, lineIndex))
                member += ",";
            line = indentation + member;
        }

        private static bool NextMemberFollows(List<string> lines, int lineIndex)
        {
            for (int i = lineIndex + 1; i < lines.Count; i++)
            {
                string next = lines[i].Trim();
                if (next.Length == 0 || next == "ignore" || Copyright_LorriVik_g3781._g3812(next, 0, _g328._g330, false, false, true) || next.StartsWith("#"))
                    continue;
                return !Copyright_LorriVik_g3781._g3812(next, 0, "End Enum", false, true, true);
            }
            return false;
        }

        /// <summary>
        /// The value of the member after one with the given value: "5" gives "6" and "X" gives
        /// "X + 1".
        /// </summary>
        public static string IncrementValue(string value)
        {
            string trimmed = value.Trim();
            if (long.TryParse(trimmed, out long number))
                return (number + 1).ToString();
            return (_g3062._g3137(trimmed) ? "(" + trimmed + ")" : trimmed) + " + 1";
        }
    }
}
