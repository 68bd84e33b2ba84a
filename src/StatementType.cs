/*
 * Declares sixteen statement kinds with Other first, so an unset value reads as Other.
 */
using VBToJavaConverter;



internal enum StatementType
{
    Other, AbstractMethodHeader, DelegateDeclaration, OlderStyleAPIDeclaration, MethodHeader, AutomaticProperty, ClassHeader, StructureHeader, ModuleHeader, InterfaceHeader, EnumHeader, CustomEvent, EventDeclaration, FieldDeclaration, ImportsStatement, NamespaceStatement
}
