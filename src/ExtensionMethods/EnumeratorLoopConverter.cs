/*
 * Rewrites a VB loop driven by an enumerator's MoveNext into Java iterator style. It takes the
 * name before ".MoveNext(", looks up its type in MemberSymbolTable, and continues only when the
 * type name or type arguments pass the checks against ".Enumerator" and angle brackets. After
 * finding the loop end, it swaps MoveNext() for hasNext(). Each enumerator.Current in the body
 * becomes enumerator.next(), or, when Current appears more than once, a local filled by a Dim line
 * inserted at the top of the body. The shared list is edited in place, so an insertion shifts
 * later indexes by one.
 */
#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace ExtensionMethods
{
    internal static class EnumeratorLoopConverter
    {
        /// <summary>
        /// The inserted Dim lines spell out "current" literally, so this name and those lines must
        /// change together.
        /// </summary>
        private const string CurrentVariableName = "current";

        public static void ConvertMoveNextLoop(ref string line, List<string> lines, int lineIndex)
        {
            int moveNextIndex = Copyright_LorriVik_g3781._g3835(line, ".MoveNext(", 0, false, true);
            if (moveNextIndex == -1)
                return;

            string enumeratorName = Copyright_LorriVik_g2486._g2493(line, moveNextIndex - 1);
            if (enumeratorName.Length == 0)
                return;

            if (!MemberSymbolTable.Instance._g3038(enumeratorName, out string typeName, out string typeArguments, out string _))
                return;

            if (Copyright_LorriVik_g911._g919(typeName, ".Enumerator") || typeArguments.Length == 0
                || (Copyright_LorriVik_g911._g915(typeArguments, '<') && Copyright_LorriVik_g911.Copyright_LorriVik_g916(typeArguments, '>')))
            {
                bool loopEndFound = false;
                int firstBodyLine = -1;
                int lastBodyLine = -1;
                // Counts nested While and Do loops so that an inner Loop or End While is not taken
                // as the end of this loop.
                int loopDepth = 1;

                for (int i = lineIndex + 1; i < lines.Count; i++)
                {
                    string trimmedLine = lines[i].Trim();
                    if (Copyright_LorriVik_g3781._g3812(trimmedLine, 0, "Do", false, true, true) || Copyright_LorriVik_g3781._g3812(trimmedLine, 0, "While", false, false, true))
                    {
                        loopDepth++;
                    }
                    else if (!Copyright_LorriVik_g3781._g3812(trimmedLine, 0, _g328.Copyright_LorriVik_g331, true, true, true))
                    {
                        string comment;
                        _g328._g337(ref trimmedLine, out comment);
                        if (Copyright_LorriVik_g3781._g3812(trimmedLine.Trim(), 0, "Loop", false, true, true) || trimmedLine.Trim() == "End While")
                        {
                            // Only a terminator met at depth one closes this loop. The body runs
                            // from the line after the header to the line before the terminator.
                            if (loopDepth == 1)
                            {
                                loopEndFound = true;
                                firstBodyLine = lineIndex + 1;
                                lastBodyLine = i - 1;
                                break;
                            }

                            loopDepth--;
                            if (loopDepth == 0)
                                break;
                        }
                    }
                }

                if (loopEndFound)
                {
                    // Strips the outer brackets, so "<String>" becomes "String".
                    if (typeArguments.Length > 0)
                        typeArguments = typeArguments.Substring(1, typeArguments.Length - 2).Trim();

                    line = Copyright_LorriVik_g3781._g3829(line, "MoveNext()", "hasNext()", true, false, true);

                    // Counting has to happen before the replacement, which removes the ".Current"
                    // text being counted.
                    bool useLocalVariable = CurrentIsUsedMoreThanOnce(lines, firstBodyLine, lastBodyLine, enumeratorName);
                    ReplaceCurrentReferences(lines, firstBodyLine, lastBodyLine, enumeratorName, true, useLocalVariable);

                    if (useLocalVariable)
                    {
                        if (typeArguments.Length > 0)
                        {
                            // The inserted line is VB, so a nested generic argument is turned back
                            // into VB form; "List<Integer>" becomes "List(Of Integer)".
                            int openIndex = typeArguments.IndexOf('<');
                            if (openIndex > -1)
                            {
                                int closeIndex = _g373.Copyright_LorriVik_g381(typeArguments, openIndex);
                                if (closeIndex > -1)
                                {
                                    // The closing bracket is replaced first so that openIndex
                                    // still points at "<" when it grows into "(Of ".
                                    typeArguments = Copyright_LorriVik_g911._g913(typeArguments, closeIndex, 1, ")");
                                    typeArguments = Copyright_LorriVik_g911._g913(typeArguments, openIndex, 1, "(Of ");
                                }
                            }

                            // Inserting at the first body line shifts every later line down by
                            // one.
                            lines.Insert(firstBodyLine, "Dim current As " + typeArguments + " = " + enumeratorName + ".next()");
                            return;
                        }

                        // Without type arguments the local is typed Object.
                        lines.Insert(firstBodyLine, "Dim current As Object = " + enumeratorName + ".next()");
                    }
                }
            }
        }

        /// <summary>
        /// Counts matches on non-comment lines and returns as soon as the total passes one; for
        /// example, one use on each of two lines returns true.
        /// </summary>
        private static bool CurrentIsUsedMoreThanOnce(List<string> lines, int firstLine, int lastLine, string enumeratorName)
        {
            int count = 0;
            for (int i = firstLine; i <= lastLine; i++)
            {
                if (!Copyright_LorriVik_g3781._g3812(lines[i], 0, _g328.Copyright_LorriVik_g331, true, true, true))
                {
                    int index = -1;
                    while ((index = Copyright_LorriVik_g3781.Copyright_LorriVik_g3836(lines[i], enumeratorName + ".Current", index + 1, true)) > -1)
                    {
                        count++;
                    }

                    if (count > 1)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Each non-comment body line is split from its comment, rewritten, and rejoined with a
        /// space and the comment marker.
        /// </summary>
        private static void ReplaceCurrentReferences(List<string> lines, int firstLine, int lastLine, string enumeratorName, bool replace, bool useLocalVariable)
        {
            string replacement;
            if (useLocalVariable)
                replacement = CurrentVariableName;
            else
                replacement = enumeratorName + ".next()";

            for (int i = firstLine; i <= lastLine; i++)
            {
                if (!Copyright_LorriVik_g3781._g3812(lines[i], 0, _g328.Copyright_LorriVik_g331, true, true, true))
                {
                    string code = lines[i];
                    string comment;
                    _g328._g337(ref code, out comment);

                    if (replace)
                        code = Copyright_LorriVik_g3781._g3830(code, enumeratorName + ".Current", replacement, true, true);

                    // The comment is dropped when the code is exactly "ignore".
                    if (comment.Length > 0 && code != "ignore")
                        code = code + " " + _g328.Copyright_LorriVik_g331 + comment;

                    lines[i] = code;
                }
            }
        }
    }
}
