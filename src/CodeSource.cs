/// <summary>
/// Three-valued tag separating user code from custom and system assembly code.
/// </summary>
internal enum CodeSource
{
    UserCode,
    CustomAssemblyCode,
    SystemAssemblyCode
}
