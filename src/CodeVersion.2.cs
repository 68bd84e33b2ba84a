/*
 * Declares two values that tell original code from converted code; OriginalCode is zero and so the
 * default.
 */
using VBToJavaConverter;
using Options;


internal enum CodeVersion { OriginalCode, ConvertedCode }
