/*
 * Declares structured block kinds with None first, so None is the zero default.
 */
using VBToJavaConverter;


internal enum StructuredBlockType { None, DoBlock, ForBlock, IfBlock, SelectBlock, TryBlock, WhileBlock, UsingBlock }
