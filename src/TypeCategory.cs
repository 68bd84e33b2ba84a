/// <summary>
/// Categorizes a type as class, struct, interface, enum,
/// IntergratedDevelopmentEnvironmentLabelObject, or None.
/// </summary>
public enum TypeCategory
{
    ClassType,
    DotNetStructType,
    InterfaceType,
    EnumType,
    IntergratedDevelopmentEnvironmentLabelObject,
    None
}
