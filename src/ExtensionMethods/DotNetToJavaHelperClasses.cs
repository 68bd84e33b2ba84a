#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace ExtensionMethods
{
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

    /// <summary>
    /// Process-wide registry of support classes; the needed flags persist across conversions until
    /// ResetNeeded or GetNeededToPrepend clears them.
    /// </summary>
    public static class HelperClasses
    {
        private static readonly Dictionary<HelperClassType, HelperDetails> HelperClassesDict = new Dictionary<HelperClassType, HelperDetails>();

        static HelperClasses()
        {
            ReintializeHelpers();
        }

        /// <summary>
        /// Clears first so a repeat call cannot throw on duplicate keys; every flag starts false
        /// because each HelperDetails is new.
        /// </summary>
        private static void ReintializeHelpers()
        {
            HelperClassesDict.Clear();

            // File names are "Contoso" + class name + Java extension, while the class name alone
            // is what SetNeeded registers for deletion.
            HelperClassesDict.Add(HelperClassType.RefObject, new HelperDetails(DotNetToJavaHelperClasses.RefObjectClassName, "Contoso" + DotNetToJavaHelperClasses.RefObjectClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.RefObjectText));
            HelperClassesDict.Add(HelperClassType.DateHelper, new HelperDetails(DotNetToJavaHelperClasses.DateHelperClassName, "Contoso" + DotNetToJavaHelperClasses.DateHelperClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.DateHelperText));
            HelperClassesDict.Add(HelperClassType.EnumHelper, new HelperDetails(DotNetToJavaHelperClasses.EnumHelperClassName, "Contoso" + DotNetToJavaHelperClasses.EnumHelperClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.EnumHelperText));
            HelperClassesDict.Add(HelperClassType.StringHelper, new HelperDetails(DotNetToJavaHelperClasses.StringHelperClassName, "Contoso" + DotNetToJavaHelperClasses.StringHelperClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.StringHelperText));
            HelperClassesDict.Add(HelperClassType.FloatingPointToIntegerHelper, new HelperDetails(DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName, "Contoso" + DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassText));
            HelperClassesDict.Add(HelperClassType.ListHelper, new HelperDetails(DotNetToJavaHelperClasses.ListHelperClassName, "Contoso" + DotNetToJavaHelperClasses.ListHelperClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.ListHelperText));
            HelperClassesDict.Add(HelperClassType.IntegerLists, new HelperDetails(DotNetToJavaHelperClasses.IntegerListsClassName, "Contoso" + DotNetToJavaHelperClasses.IntegerListsClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.IntegerListsText));
            HelperClassesDict.Add(HelperClassType.ShortLists, new HelperDetails(DotNetToJavaHelperClasses.ShortListsClassName, "Contoso" + DotNetToJavaHelperClasses.ShortListsClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.ShortListsText));
            HelperClassesDict.Add(HelperClassType.ByteLists, new HelperDetails(DotNetToJavaHelperClasses.ByteListsClassName, "Contoso" + DotNetToJavaHelperClasses.ByteListsClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.ByteListsText));
            HelperClassesDict.Add(HelperClassType.LongLists, new HelperDetails(DotNetToJavaHelperClasses.LongListsClassName, "Contoso" + DotNetToJavaHelperClasses.LongListsClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.LongListsText));
            HelperClassesDict.Add(HelperClassType.FloatLists, new HelperDetails(DotNetToJavaHelperClasses.FloatListsClassName, "Contoso" + DotNetToJavaHelperClasses.FloatListsClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.FloatListsText));
            HelperClassesDict.Add(HelperClassType.DoubleLists, new HelperDetails(DotNetToJavaHelperClasses.DoubleListsClassName, "Contoso" + DotNetToJavaHelperClasses.DoubleListsClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.DoubleListsText));
            HelperClassesDict.Add(HelperClassType.BooleanLists, new HelperDetails(DotNetToJavaHelperClasses.BooleanListsClassName, "Contoso" + DotNetToJavaHelperClasses.BooleanListsClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.BooleanListsText));
            HelperClassesDict.Add(HelperClassType.CharacterLists, new HelperDetails(DotNetToJavaHelperClasses.CharacterListsClassName, "Contoso" + DotNetToJavaHelperClasses.CharacterListsClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.CharacterListsText));
        }

        /// <summary>
        /// Unknown types, including None, are ignored, so callers may pass whatever
        /// GetListsHelperClassNameForArithmeticPrimitiveArrayType returned.
        /// </summary>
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
        /// Appends each needed helper's text to prependText in dictionary order and clears its
        /// flag, so a second call adds nothing until SetNeeded runs again.
        /// </summary>
        internal static void GetNeededToPrepend(ref string prependText)
        {
            foreach (HelperClassType helper in HelperClassesDict.Keys)
            {
                if (HelperClassesDict[helper].Needed)
                {
                    string HelperClassText = "\r\n\r\n" + CommentHelper.CommentStart + " Helper class added by " + App.ProductName + ":";
                    HelperClassText += "\r\n\r\n" + HelperClassesDict[helper].HelperClassText;
                    prependText += HelperClassText;
                    // Changing only the value object, not the key collection, keeps the
                    // enumeration over Keys valid.
                    HelperClassesDict[helper].ResetNeeded();
                }
            }
        }

        /// <summary>
        /// Writes one file per needed helper but leaves the flags set; call ResetNeeded afterwards
        /// when the helpers should not be written again.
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
                    // A helper text that already ends in CRLF is written unchanged; any other gets
                    // one CRLF added.
                    if (!StringFunctions.endsWith(helperClassText, "\r\n"))
                        helperClassText += "\r\n";

                    FileHelper.WriteTextFile(helperClassFilePath, helperClassText, new System.Text.UTF8Encoding(FileHelper.AppendByteOrderMark));
                }
            }
        }

        /// <summary>
        /// True if at least one helper is flagged; false when none are.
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
        /// Unsigned VB types share the signed list helper of the same width, so "uint" and "int"
        /// both map to IntegerLists.
        /// </summary>
        internal static string GetListsHelperClassNameForArithmeticPrimitiveArrayType(string arrayType, out HelperClassType helperClass)
        {
            switch (arrayType)
            {
                case "int":
                case "uint":
                    helperClass = HelperClassType.IntegerLists;
                    return DotNetToJavaHelperClasses.IntegerListsClassNamePackageQualified;
                case "short":
                case "ushort":
                    helperClass = HelperClassType.ShortLists;
                    return DotNetToJavaHelperClasses.ShortListsClassNamePackageQualified;
                case "long":
                case "ulong":
                    helperClass = HelperClassType.LongLists;
                    return DotNetToJavaHelperClasses.LongListsClassNamePackageQualified;
                case "byte":
                case "sbyte":
                    helperClass = HelperClassType.ByteLists;
                    return DotNetToJavaHelperClasses.ByteListsClassNamePackageQualified;
                case "float":
                    helperClass = HelperClassType.FloatLists;
                    return DotNetToJavaHelperClasses.FloatListsClassNamePackageQualified;
                case "double":
                    helperClass = HelperClassType.DoubleLists;
                    return DotNetToJavaHelperClasses.DoubleListsClassNamePackageQualified;
                case "boolean":
                    helperClass = HelperClassType.BooleanLists;
                    return DotNetToJavaHelperClasses.BooleanListsClassNamePackageQualified;
                case "char":
                    helperClass = HelperClassType.CharacterLists;
                    return DotNetToJavaHelperClasses.CharacterListsClassNamePackageQualified;
                // Any other type, including "String", yields None and an empty name, so callers
                // must check for an empty result.
                default:
                    helperClass = HelperClassType.None;
                    return "";
            }
        }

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

                // A helper is registered only when auto-deletion is on and it has a non-empty
                // class name.
                if (App.AutoDeletePreviousHelperFiles && HelperClassName.Length > 0)
                    HelperFiles.Register(HelperClassName);
            }

            public void ResetNeeded()
            {
                Needed = false;
            }
        }
    }
}
