/// <summary>
/// Naming styles: lower and upper camel case, snake case, all caps, or None.
/// </summary>
public enum NamingCase
{
    LowerCamelCase,
    UpperCamelCase,
    SnakeCase,
    AllCaps,
    None
}
