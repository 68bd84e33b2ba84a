/// <summary>
/// Classifies a declaration line as one of sixteen kinds, such as type, method, property, event,
/// field, imports and namespace lines; Other, first, is the default.
/// </summary>
internal enum DeclarationLineKind
{
    Other,
    AbstractMethodHeader,
    DelegateDeclaration,
    OlderStyleAPIDeclaration,
    MethodHeader,
    AutomaticProperty,
    ClassHeader,
    StructureHeader,
    ModuleHeader,
    InterfaceHeader,
    EnumHeader,
    CustomEvent,
    EventDeclaration,
    FieldDeclaration,
    ImportsStatement,
    NamespaceStatement
}
