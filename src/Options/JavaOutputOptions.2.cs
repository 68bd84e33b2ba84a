/*
 * Holds Java output settings as static properties. Each property is a private key constant plus a
 * getter and setter that pass that key to TorbeLio. Ten are booleans and one, under the key
 * package_name_if_no_namespace, is a string. Nothing is cached, so each getter asks TorbeLio
 * again. The key strings are the names values are saved under, so changing one detaches a value
 * already saved.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using VBToJavaConverter;

namespace Options
{
    internal static class JavaOutputOptions
    {
        #region Boolean properties

        /// <summary>
        /// The getter passes true with this key; the setter writes the given value under the same
        /// constant.
        /// </summary>
        private const string GenerateOverloadsForOptionalParametersKey = "generate_overloads_for_optional_parameters";
        public static bool GenerateOverloadsForOptionalParameters
        {
            get { return TorbeLio.GetBoolean(GenerateOverloadsForOptionalParametersKey, true); }
            set { TorbeLio.SetBoolean(GenerateOverloadsForOptionalParametersKey, value); }
        }

        private const string UseInferredLocalVariableTypingKey = "use_inferred_local_variable_typing";
        public static bool UseInferredLocalVariableTyping
        {
            get { return TorbeLio.GetBoolean(UseInferredLocalVariableTypingKey, true); }
            set { TorbeLio.SetBoolean(UseInferredLocalVariableTypingKey, value); }
        }

        /// <summary>
        /// The getter passes false here, unlike the two true-valued settings above it.
        /// </summary>
        private const string UseTextBlocksKey = "use_text_blocks";
        public static bool UseTextBlocks
        {
            get { return TorbeLio.GetBoolean(UseTextBlocksKey, false); }
            set { TorbeLio.SetBoolean(UseTextBlocksKey, value); }
        }

        /// <summary>
        /// This key and UnsignedTypesToNextLargerSignedTypeKey are separate, both getters pass
        /// false, and this class leaves both free to be true at once.
        /// </summary>
        private const string BitMaskUnsignedReferencesKey = "bit_mask_unsigned_references";
        public static bool BitMaskUnsignedReferences
        {
            get { return TorbeLio.GetBoolean(BitMaskUnsignedReferencesKey, false); }
            set { TorbeLio.SetBoolean(BitMaskUnsignedReferencesKey, value); }
        }

        private const string UnsignedTypesToNextLargerSignedTypeKey = "unsigned_types_to_next_larger_signed_type";
        public static bool UnsignedTypesToNextLargerSignedType
        {
            get { return TorbeLio.GetBoolean(UnsignedTypesToNextLargerSignedTypeKey, false); }
            set { TorbeLio.SetBoolean(UnsignedTypesToNextLargerSignedTypeKey, value); }
        }

        private const string FunctionalInterfaceAnnotationKey = "functional_interface_annotation";
        public static bool FunctionalInterfaceAnnotation
        {
            get { return TorbeLio.GetBoolean(FunctionalInterfaceAnnotationKey, true); }
            set { TorbeLio.SetBoolean(FunctionalInterfaceAnnotationKey, value); }
        }

        private const string GenericTypeInferenceKey = "generic_type_inference";
        public static bool GenericTypeInference
        {
            get { return TorbeLio.GetBoolean(GenericTypeInferenceKey, false); }
            set { TorbeLio.SetBoolean(GenericTypeInferenceKey, value); }
        }

        /// <summary>
        /// FilePerType and BaseOutputFolderStructureOnPackageStructure use separate keys, and both
        /// getters pass true; neither property reads the other.
        /// </summary>
        private const string FilePerTypeKey = "file_per_type";
        public static bool FilePerType
        {
            get { return TorbeLio.GetBoolean(FilePerTypeKey, true); }
            set { TorbeLio.SetBoolean(FilePerTypeKey, value); }
        }

        private const string BaseOutputFolderStructureOnPackageStructureKey = "base_output_folder_structure_on_package_structure";
        public static bool BaseOutputFolderStructureOnPackageStructure
        {
            get { return TorbeLio.GetBoolean(BaseOutputFolderStructureOnPackageStructureKey, true); }
            set { TorbeLio.SetBoolean(BaseOutputFolderStructureOnPackageStructureKey, value); }
        }

        /// <summary>
        /// The getter passes true. This setting is stored independently of
        /// PackageNameIfNoNamespace, whose value is not altered here.
        /// </summary>
        private const string LowercasePackageNamesKey = "lowercase_package_names";
        public static bool LowercasePackageNames
        {
            get { return TorbeLio.GetBoolean(LowercasePackageNamesKey, true); }
            set { TorbeLio.SetBoolean(LowercasePackageNamesKey, value); }
        }

        #endregion

        #region String properties

        /// <summary>
        /// The getter passes an empty string as the second argument. The setter stores the value as
        /// given, with no trimming or change of case.
        /// </summary>
        private const string PackageNameIfNoNamespaceKey = "package_name_if_no_namespace";
        public static string PackageNameIfNoNamespace
        {
            get { return TorbeLio.GetString(PackageNameIfNoNamespaceKey, ""); }
            set { TorbeLio.SetString(PackageNameIfNoNamespaceKey, value); }
        }

        #endregion
    }
}
