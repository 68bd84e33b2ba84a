/*
 * Exposes Java output settings as static properties keyed by fixed strings, with no state held in
 * the class. Boolean getters call TorbeLio._g3103 with the key and a literal, and setters call
 * _g3107. The package-name setting uses _g3102 and _g3106 instead, since it is string-valued. Each
 * access goes straight to TorbeLio.
 */
using _g457;
using _g481;
namespace Options;

public static class JavaOutputOptions
{
    #region Optional Parameters

    /// <summary>
    /// Passes true with its key, as do the inferred-typing, annotation and three file-layout
    /// boolean getters; text blocks, both unsigned flags and generic inference pass false.
    /// </summary>
    private const string OptionalParameterOverloadsKey = "generate_overloads_for_optional_parameters";

    public static bool GenerateOverloadsForOptionalParameters
    {
        get => TorbeLio._g3103(OptionalParameterOverloadsKey, true);
        set => TorbeLio._g3107(OptionalParameterOverloadsKey, value);
    }

    #endregion Optional Parameters

    #region Local Type Inferencing

    private const string InferredLocalTypingKey = "use_inferred_local_variable_typing";

    public static bool UseInferredLocalVariableTyping
    {
        get => TorbeLio._g3103(InferredLocalTypingKey, true);
        set => TorbeLio._g3107(InferredLocalTypingKey, value);
    }

    #endregion Local Type Inferencing

    #region Text Blocks

    private const string TextBlocksKey = "use_text_blocks";

    public static bool UseTextBlocks
    {
        get => TorbeLio._g3103(TextBlocksKey, false);
        set => TorbeLio._g3107(TextBlocksKey, value);
    }

    #endregion Text Blocks

    #region Unsigned Integers

    /// <summary>
    /// BitMaskUnsignedReferences and UnsignedTypesToNextLargerSignedType have separate keys and are
    /// not linked here, so both can be set true at once.
    /// </summary>
    private const string BitMaskUnsignedKey = "bit_mask_unsigned_references";

    public static bool BitMaskUnsignedReferences
    {
        get => TorbeLio._g3103(BitMaskUnsignedKey, false);
        set => TorbeLio._g3107(BitMaskUnsignedKey, value);
    }

    private const string UnsignedToLargerSignedKey = "unsigned_types_to_next_larger_signed_type";

    public static bool UnsignedTypesToNextLargerSignedType
    {
        get => TorbeLio._g3103(UnsignedToLargerSignedKey, false);
        set => TorbeLio._g3107(UnsignedToLargerSignedKey, value);
    }

    #endregion Unsigned Integers

    #region Functional Interface Annotation

    private const string FunctionalInterfaceAnnotationKey = "functional_interface_annotation";

    public static bool FunctionalInterfaceAnnotation
    {
        get => TorbeLio._g3103(FunctionalInterfaceAnnotationKey, true);
        set => TorbeLio._g3107(FunctionalInterfaceAnnotationKey, value);
    }

    #endregion Functional Interface Annotation

    #region Generic Type Inference

    private const string GenericTypeInferenceKey = "generic_type_inference";

    public static bool GenericTypeInference
    {
        get => TorbeLio._g3103(GenericTypeInferenceKey, false);
        set => TorbeLio._g3107(GenericTypeInferenceKey, value);
    }

    #endregion Generic Type Inference

    #region File Folder Structure

    /// <summary>
    /// FilePerType, the package-based folder flag and the lowercase-package flag are read
    /// separately; none of these accessors consults another.
    /// </summary>
    private const string FilePerTypeKey = "file_per_type";

    public static bool FilePerType
    {
        get => TorbeLio._g3103(FilePerTypeKey, true);
        set => TorbeLio._g3107(FilePerTypeKey, value);
    }

    private const string FolderStructureOnPackageKey = "base_output_folder_structure_on_package_structure";

    public static bool BaseOutputFolderStructureOnPackageStructure
    {
        get => TorbeLio._g3103(FolderStructureOnPackageKey, true);
        set => TorbeLio._g3107(FolderStructureOnPackageKey, value);
    }

    private const string LowercasePackageNamesKey = "lowercase_package_names";

    public static bool LowercasePackageNames
    {
        get => TorbeLio._g3103(LowercasePackageNamesKey, true);
        set => TorbeLio._g3107(LowercasePackageNamesKey, value);
    }

    /// <summary>
    /// This is the only string setting in this class. Its getter passes an empty string with the
    /// key, and its setter hands the value to _g3106 unchanged, null included.
    /// </summary>
    private const string DefaultPackageNameKey = "package_name_if_no_namespace";

    public static string PackageNameIfNoNamespace
    {
        get => TorbeLio._g3102(DefaultPackageNameKey, "");
        set => TorbeLio._g3106(DefaultPackageNameKey, value);
    }

    #endregion File Folder Structure
}
