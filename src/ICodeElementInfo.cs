/*
 * Declares a read-only contract that exposes an Index and a Name; each implementer supplies both
 * getters.
 */
using VBToJavaConverter;

using System;

internal interface ICodeElementInfo
{
    int Index { get; }
    string Name { get; }
}
