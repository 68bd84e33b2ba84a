/// <summary>
/// Two assembly sources; DotNetFramework is the zero value and the default.
/// </summary>
public enum DotNetAssemblySource
{
    DotNetFramework,
    DotNetCore
}
