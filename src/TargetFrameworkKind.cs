/// <summary>
/// Target is .NET Framework or .NET Core; DotNetFramework is the default value.
/// </summary>
public enum TargetFrameworkKind
{
    DotNetFramework,
    DotNetCore
}
