/*
 * Persists the Java output options as static properties, each a getter and setter pair over
 * Framework.User with its own string key. Nine are booleans with literal defaults, six true and
 * three false. The last is a string whose default is empty. Every property reads and writes its
 * value on each access and keeps no copy in this class.
 */
using Framework;

namespace Options
{
    public static class JavaConversion
    {
        private const string GenerateOverloadsForOptionalParametersKey = "generate_overloads_for_optional_parameters";
        private const string UseTextBlocksKey = "use_text_blocks";
        private const string UseBitMaskOnUnsignedReferencesKey = "bit_mask_unsigned_references";
        private const string UnsignedTypesToNextLargerSignedTypeKey = "unsigned_types_to_next_larger_signed_type";
        private const string FunctionalInterfaceAnnotationKey = "functional_interface_annotation";
        private const string GenericTypeInferenceKey = "generic_type_inference";
        private const string FilePerTypeKey = "file_per_type";
        private const string BaseOutputFolderStructureOnPackageStructureKey = "base_output_folder_structure_on_package_structure";
        private const string LowercasePackageNamesKey = "lowercase_package_names";
        private const string PackageNameIfNoNamespaceKey = "package_name_if_no_namespace";

        public static bool GenerateOverloadsForOptionalParameters  
        {
            get { return User.GetOption(GenerateOverloadsForOptionalParametersKey, true); } // Java has no optional parameters. The thinking here is the more faithful conversion should come first.
            set { User.SetOption(GenerateOverloadsForOptionalParametersKey, value); }
        }

        /// <summary>
        /// Defaults to true, like the overload option above.
        /// </summary>
        public static bool UseTextBlocks 
        { 
            get { return User.GetOption(UseTextBlocksKey, true); }
            set { User.SetOption(UseTextBlocksKey, value); }
        }

        public static bool UseBitMaskOnUnsignedReferences 
        { 
            get { return User.GetOption(UseBitMaskOnUnsignedReferencesKey, false); }
            set { User.SetOption(UseBitMaskOnUnsignedReferencesKey, value); } // On only if explicitly turned on by the user.
        }

        /// <summary>
        /// This option and UseBitMaskOnUnsignedReferences use separate keys and are read
        /// independently, so both can be true at the same time.
        /// </summary>
        public static bool UnsignedTypesToNextLargerSignedType
        {
            get { return User.GetOption(UnsignedTypesToNextLargerSignedTypeKey, false); } // Like UseBitMaskOnUnsignedReferences, on only if explicitly turned on by the user.
            set { User.SetOption(UnsignedTypesToNextLargerSignedTypeKey, value); }
        }

        /// <summary>
        /// Defaults to true.
        /// </summary>
        public static bool FunctionalInterfaceAnnotation
        { 
            get { return User.GetOption(FunctionalInterfaceAnnotationKey, true); }
            set { User.SetOption(FunctionalInterfaceAnnotationKey, value); }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        public static bool GenericTypeInference 
        { 
            get { return User.GetOption(GenericTypeInferenceKey, false); }
            set { User.SetOption(GenericTypeInferenceKey, value); } // On only if explicitly turned on by the user.
        }

        /// <summary>
        /// FilePerType, the package-based folder layout and lowercase package names each default to
        /// true. They are set independently of one another.
        /// </summary>
        public static bool FilePerType 
        { 
            get { return User.GetOption(FilePerTypeKey, true); }
            set { User.SetOption(FilePerTypeKey, value); }
        }

        public static bool BaseOutputFolderStructureOnPackageStructure 
        { 
            get { return User.GetOption(BaseOutputFolderStructureOnPackageStructureKey, true); }
            set { User.SetOption(BaseOutputFolderStructureOnPackageStructureKey, value); }
        }

        public static bool LowercasePackageNames
        { 
            get { return User.GetOption(LowercasePackageNamesKey, true); }
            set { User.SetOption(LowercasePackageNamesKey, value); }
        }

        /// <summary>
        /// The only string option in this class; its default passed to GetOption is the empty
        /// string.
        /// </summary>
        public static string PackageNameIfNoNamespace
        { 
            get { return User.GetOption(PackageNameIfNoNamespaceKey, ""); }
            set { User.SetOption(PackageNameIfNoNamespaceKey, value); }
        }
    }
}
