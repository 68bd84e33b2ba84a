/*
 * Declares six type kinds; None is last, so the zero default is ClassType.
 */
using VBToJavaConverter;


internal enum TypeKind { ClassType, DotNetStructType, InterfaceType, EnumType, UserDefinedType, None }
