internal static partial class ConversionLists
    {
        /// <summary>
        /// Held as a List, so Contains compares case-sensitively, unlike the HashSet of object
        /// method names below.
        /// </summary>
        private static readonly System.Collections.Generic.List<string> variableModifiers = new System.Collections.Generic.List<string>(){"Shared", "Const", "WithEvents", "ReadOnly", "Shadows", "Dim"};
        private static readonly System.Collections.Generic.List<string> logicalOperators = new System.Collections.Generic.List<string>(){"&&", "||"};
        /// <summary>
        /// The two-character forms come before their one-character prefixes, so a scan in array
        /// order meets "&lt;=" before "&lt;".
        /// </summary>
        private static readonly string[] relationalOperators = new string[]{"<=", ">=", "<", ">"};
        private static readonly string[] conversionFunctions = new string[]{"CBool", "CByte", "CChar", "CDate", "CDbl", "CDec", "CInt", "CLng", "CSByte", "CShort", "CSng", "CStr", "CUInt", "CULng", "CUShort"};
        /// <summary>
        /// Names of the integral Convert methods, signed and unsigned, covering widths from 8 to 64
        /// bits.
        /// </summary>
        private static readonly string[] integralConvertMethods = new string[]{"ToByte", "ToInt32", "ToInt64", "ToSByte", "ToInt16", "ToUInt32", "ToUInt64", "ToUInt16"};
        /// <summary>
        /// Holds the VB inequality form "&lt;&gt;", while comparisonOperators holds the C# form
        /// "!=".
        /// </summary>
        private static readonly System.Collections.Generic.List<string> equalityOperators = new System.Collections.Generic.List<string>(){"==", "<>"};
        private static readonly string[] keywordPrefixes = new string[]{_g3907.ElvaLin_g3971, _g3907._g4025};
        private static readonly System.Collections.Generic.List<string> comparisonOperators = new System.Collections.Generic.List<string>(){"==", "!=", "<", "<=", ">", ">="};
        /// <summary>
        /// Built with OrdinalIgnoreCase, so "tostring" and "ToString" both match.
        /// </summary>
        private static readonly System.Collections.Generic.HashSet<string> objectMethodNames = new System.Collections.Generic.HashSet<string>(System.StringComparer.OrdinalIgnoreCase){"GetType", "GetHashCode", "ToString", "ReferenceEquals", "Equals", "MemberwiseClone"};
    }
