/*
 * Declares five code-language values; VBCode is zero and so the default.
 */
using VBToJavaConverter;
using Options;


internal enum CodeLanguage { VBCode, CPlusCode, JavaCode, CSharpCode, PythonCode }
