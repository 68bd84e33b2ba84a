/*
 * Delegate taking a sender and assembly name reference, returning an AssemblyDefinition.
 */
namespace Mono.Cecil
{
    public delegate AssemblyDefinition AssemblyResolveEventHandler(object sender, AssemblyNameReference reference);
}
