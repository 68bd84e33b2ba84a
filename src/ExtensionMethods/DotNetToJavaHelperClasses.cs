/*
 * Tracks which Java helper classes the converted output needs and emits their source, either
 * appended to a string or written as separate files. A static dictionary maps each helper kind to
 * its file name, its Java text and a Needed flag. During conversion, callers mark helpers with
 * SetNeeded. They then call either GetNeededToPrepend, which clears each flag it uses, or
 * AddNeededHelpers, which leaves the flags set until ResetNeeded clears them.
 */
#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace ExtensionMethods
{
    /// <summary>
    /// Only RefObject and FloatingPointToIntegerHelper get dictionary entries. For any other value,
    /// SetNeeded does nothing and IsNeeded returns false.
    /// </summary>
    internal enum HelperClassType
    {
        None,
        RefObject,
        DateHelper,
        EnumHelper,
        StringHelper,
        FloatingPointToIntegerHelper,
        ListHelper,
        IntegerLists,
        ShortLists,
        ByteLists,
        LongLists,
        FloatLists,
        DoubleLists,
        BooleanLists,
        CharacterLists
    }

    public static class HelperClasses
    {
        /// <summary>
        /// Static, so the Needed flags persist across conversions until something resets them.
        /// </summary>
        private static readonly Dictionary<HelperClassType, HelperDetails> HelperClassesDict = new Dictionary<HelperClassType, HelperDetails>();

        static HelperClasses()
        {
            ReintializeHelpers();
        }

        /// <summary>
        /// Clearing and refilling also discards any Needed flags set earlier, because new
        /// HelperDetails objects start with Needed false.
        /// </summary>
        private static void ReintializeHelpers()
        {
            HelperClassesDict.Clear();

            // File names are the class name + Java extension: Java requires a public class's file
            // to be named after the class.
            HelperClassesDict.Add(HelperClassType.RefObject, new HelperDetails(DotNetToJavaHelperClasses.RefObjectClassName, DotNetToJavaHelperClasses.RefObjectClassName + App._g94, DotNetToJavaHelperClasses.RefObjectText));
            HelperClassesDict.Add(HelperClassType.FloatingPointToIntegerHelper, new HelperDetails(DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName, DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + App._g94, DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassText));
        }

        internal static void SetNeeded(HelperClassType helper)
        {
            if (HelperClassesDict.ContainsKey(helper))
                HelperClassesDict[helper].SetNeeded();
        }

        internal static bool IsNeeded(HelperClassType helper)
        {
            return HelperClassesDict.ContainsKey(helper) && HelperClassesDict[helper].Needed;
        }

        public static void ResetNeeded()
        {
            foreach (HelperClassType helper in HelperClassesDict.Keys)
            {
                HelperClassesDict[helper].ResetNeeded();
            }
        }

        /// <summary>
        /// For each flagged helper, appends two line breaks, a header line naming the product and
        /// then the helper's text to prependText. It then clears that helper's flag, so calling it
        /// twice adds each helper only once.
        /// </summary>
        internal static void GetNeededToPrepend(ref string prependText)
        {
            foreach (HelperClassType helper in HelperClassesDict.Keys)
            {
                if (HelperClassesDict[helper].Needed)
                {
                    string HelperClassText = "\r\n\r\n" + _g328._g330 + " Helper class added by " + App.ProductName + ":";
                    HelperClassText += "\r\n\r\n" + HelperClassesDict[helper].HelperClassText;
                    prependText += HelperClassText;
                    HelperClassesDict[helper].ResetNeeded();
                }
            }
        }

        /// <summary>
        /// Removes one kind of trailing separator; TrimEnd drops every repeat of it, so "out//"
        /// becomes "out". Each flagged helper is then written to that folder as UTF-8 without a
        /// byte order mark, with "\r\n" added when the text fails the check against it.
        /// </summary>
        public static void AddNeededHelpers(string folderPath)
        {
            // remove trailing slash
            if (folderPath.EndsWith("\\"))
            {
                folderPath = folderPath.TrimEnd('\\');
            }
            else if (folderPath.EndsWith("/"))
            {
                folderPath = folderPath.TrimEnd('/');
            }

            foreach (HelperClassType helper in HelperClassesDict.Keys)
            {
                if (HelperClassesDict[helper].Needed)
                {
                    string helperClassFilePath = folderPath + System.IO.Path.DirectorySeparatorChar + HelperClassesDict[helper].HelperClassFileName;
                    string helperClassText = HelperClassesDict[helper].HelperClassText;
                    if (!Copyright_LorriVik_g911._g919(helperClassText, "\r\n"))
                        helperClassText += "\r\n";

                    _g1394.ElvaLin_g1406(helperClassFilePath, helperClassText, new System.Text.UTF8Encoding(false));
                }
            }
        }

        /// <summary>
        /// Returns true at the first registered helper that is flagged, and false when none is
        /// flagged.
        /// </summary>
        internal static bool AnyNeeded
        {
            get
            {
                foreach (HelperClassType helper in HelperClassesDict.Keys)
                {
                    if (HelperClassesDict[helper].Needed)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Holds one helper's file name, its Java source and a mutable Needed flag, which starts
        /// false.
        /// </summary>
        private sealed class HelperDetails
        {
            private readonly string HelperClassName;
            public readonly string HelperClassFileName;
            public readonly string HelperClassText;
            public bool Needed { get; private set; }

            public HelperDetails(string helperClassName, string helperClassFileName, string helperClassText)
            {
                HelperClassName = helperClassName;
                HelperClassFileName = helperClassFileName;
                HelperClassText = helperClassText;
            }

            public void SetNeeded()
            {
                Needed = true;

            }

            public void ResetNeeded()
            {
                Needed = false;
            }
        }
    }
}
