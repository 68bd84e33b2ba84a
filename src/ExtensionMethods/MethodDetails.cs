/*
 * Holds one parsed method's name, line index, shared flag, access modifier, return types, generic
 * parameters, start and end indexes and parameter list, all assigned once in the constructor.
 */
#region Using Directives

using System.Collections.Generic;

#endregion

namespace ExtensionMethods
{
    internal sealed class MethodDetails : MemberDetails
    {
        public readonly bool IsShared;
        public readonly int StartIndex;
        public readonly int EndIndex;
        public readonly List<ParameterDetails> Parameters;
        public readonly string AccessModifier;
        public readonly string ReturnType;
        public readonly string OriginalReturnType;
        public readonly string GenericParameters;

        public string Name { get; private set; }
        public int LineIndex { get; private set; }

        /// <summary>
        /// Stores the caller's list itself, so later changes to that list show through Parameters.
        /// </summary>
        public MethodDetails(string name, int lineIndex, bool isShared, string accessModifier, string returnType, string originalReturnType, string genericParameters, int startIndex, int endIndex, List<ParameterDetails> parameters)
        {
            Name = name;
            LineIndex = lineIndex;
            IsShared = isShared;
            StartIndex = startIndex;
            EndIndex = endIndex;
            Parameters = parameters;
            AccessModifier = accessModifier;
            ReturnType = returnType;
            OriginalReturnType = originalReturnType;
            GenericParameters = genericParameters;
        }
    }
}
