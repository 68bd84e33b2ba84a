/*
 * Interfaces that Mono.Cecil metadata objects implement. Most of them extend
 * IMetadataTokenProvider, so anything carrying custom attributes, a constant, marshal info,
 * generic parameters, security declarations or a method signature also exposes a settable
 * MetadataToken. Resolvers turn references into definitions. Importers bring references into a
 * module, either from Cecil references (IMetadataImporter) or from System.Reflection objects
 * (IReflectionImporter), and each importer kind is obtained per ModuleDefinition through its
 * provider interface. Many members pair a Has flag with the collection or value it describes.
 */
using System;
using System.Reflection;
using Mono.Collections.Generic;

namespace Mono.Cecil
{
    /// <summary>
    /// Extends IDisposable, so a resolver is meant to be disposed by its owner. The two Resolve
    /// overloads differ only in whether ReaderParameters are passed.
    /// </summary>
    public interface IAssemblyResolver : IDisposable
    {
        AssemblyDefinition Resolve(AssemblyNameReference name);
        AssemblyDefinition Resolve(AssemblyNameReference name, ReaderParameters parameters);
    }

    /// <summary>
    /// HasConstant is a separate settable flag alongside Constant, so having no constant and having
    /// a constant whose value is null can be told apart.
    /// </summary>
    public interface IConstantProvider : IMetadataTokenProvider
    {
        bool HasConstant { get; set; }
        object Constant { get; set; }
    }

    public interface ICustomAttribute
    {
        TypeReference AttributeType { get; }
        bool HasFields { get; }
        bool HasProperties { get; }
        bool HasConstructorArguments { get; }
        Collection<CustomAttributeNamedArgument> Fields { get; }
        Collection<CustomAttributeNamedArgument> Properties { get; }
        Collection<CustomAttributeArgument> ConstructorArguments { get; }
    }

    public interface ICustomAttributeProvider : IMetadataTokenProvider
    {
        Collection<CustomAttribute> CustomAttributes { get; }
        bool HasCustomAttributes { get; }
    }

    /// <summary>
    /// Bundles a type-level and a method-level generic parameter provider with a definition flag,
    /// for use within Mono.Cecil only.
    /// </summary>
    internal interface IGenericContext
    {
        bool IsDefinition { get; }
        IGenericParameterProvider Type { get; }
        IGenericParameterProvider Method { get; }
    }

    public interface IGenericInstance : IMetadataTokenProvider
    {
        bool HasGenericArguments { get; }
        Collection<TypeReference> GenericArguments { get; }
    }

    /// <summary>
    /// GenericParameterType tells whether the parameters belong to a type or to a method, which
    /// matches the two-member GenericParameterType enum.
    /// </summary>
    public interface IGenericParameterProvider : IMetadataTokenProvider
    {
        bool HasGenericParameters { get; }
        bool IsDefinition { get; }
        ModuleDefinition Module { get; }
        Collection<GenericParameter> GenericParameters { get; }
        GenericParameterType GenericParameterType { get; }
    }

    public interface IMarshalInfoProvider : IMetadataTokenProvider
    {
        bool HasMarshalInfo { get; }
        MarshalInfo MarshalInfo { get; set; }
    }

    public interface IMemberDefinition : ICustomAttributeProvider, IMetadataTokenProvider
    {
        string Name { get; set; }
        string FullName { get; }
        bool IsSpecialName { get; set; }
        bool IsRuntimeSpecialName { get; set; }
        TypeDefinition DeclaringType { get; set; }
    }

    /// <summary>
    /// Each overload takes one kind of Cecil reference and returns the same kind. The context
    /// argument supplies the generic parameter provider that the imported reference is read
    /// against.
    /// </summary>
    public interface IMetadataImporter
    {
        AssemblyNameReference ImportReference(AssemblyNameReference reference);
        TypeReference ImportReference(TypeReference type, IGenericParameterProvider context);
        FieldReference ImportReference(FieldReference field, IGenericParameterProvider context);
        MethodReference ImportReference(MethodReference method, IGenericParameterProvider context);
    }

    public interface IMetadataImporterProvider
    {
        IMetadataImporter GetMetadataImporter(ModuleDefinition module);
    }

    /// <summary>
    /// Overloaded by reference kind; each overload returns the matching definition type for a type,
    /// field or method reference.
    /// </summary>
    public interface IMetadataResolver
    {
        TypeDefinition Resolve(TypeReference type);
        FieldDefinition Resolve(FieldReference field);
        MethodDefinition Resolve(MethodReference method);
    }

    public interface IMetadataScope : IMetadataTokenProvider
    {
        MetadataScopeType MetadataScopeType { get; }
        string Name { get; set; }
    }

    /// <summary>
    /// Base interface for most of the others here; its token can be both read and replaced.
    /// </summary>
    public interface IMetadataTokenProvider
    {
        MetadataToken MetadataToken { get; set; }
    }

    public interface IMethodSignature : IMetadataTokenProvider
    {
        bool HasThis { get; set; }
        bool ExplicitThis { get; set; }
        MethodCallingConvention CallingConvention { get; set; }
        bool HasParameters { get; }
        Collection<ParameterDefinition> Parameters { get; }
        TypeReference ReturnType { get; set; }
        MethodReturnType MethodReturnType { get; }
    }

    /// <summary>
    /// Pairs a modifier type with the element type it wraps.
    /// </summary>
    public interface IModifierType
    {
        TypeReference ModifierType { get; }
        TypeReference ElementType { get; }
    }

    /// <summary>
    /// Same shape as IMetadataImporter, but its inputs are reflection objects (AssemblyName, Type,
    /// FieldInfo, MethodBase) instead of Cecil references.
    /// </summary>
    public interface IReflectionImporter
    {
        AssemblyNameReference ImportReference(AssemblyName reference);
        TypeReference ImportReference(Type type, IGenericParameterProvider context);
        FieldReference ImportReference(FieldInfo field, IGenericParameterProvider context);
        MethodReference ImportReference(MethodBase method, IGenericParameterProvider context);
    }

    public interface IReflectionImporterProvider
    {
        IReflectionImporter GetReflectionImporter(ModuleDefinition module);
    }

    public interface ISecurityDeclarationProvider : IMetadataTokenProvider
    {
        bool HasSecurityDeclarations { get; }
        Collection<SecurityDeclaration> SecurityDeclarations { get; }
    }
}
