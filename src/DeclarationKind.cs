/*
 * Declares five declaration kinds; PrivateField is zero and so the default, with None last.
 */
using VBToJavaConverter;


internal enum DeclarationKind { PrivateField, NonPrivateField, Method, Local, None }
