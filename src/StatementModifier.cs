/*
 * Declares a single member, None, which is therefore also the zero default.
 */
using VBToJavaConverter;
using Options;


internal enum StatementModifier
{
    None,
}
