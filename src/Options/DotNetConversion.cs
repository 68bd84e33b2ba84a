/*
 * Persists the .NET-side conversion options as static properties over Framework.User, each getter
 * naming its key and a default. Boolean options pass a literal default to User.GetOption. The
 * region option is an enum stored by name and mapped back through a dictionary. Helper class
 * folder settings are kept per file extension under a key built by appending the extension to a
 * fixed prefix, and the Get, Set and Reset methods all build that key the same way.
 */
using System.Collections.Generic;
using Framework;

namespace Options
{
    public static class DotNetConversion
    {
        private const string AssemblyInfoKey = "convert_assemblyinfo_attributes_to_fields";
        private const string GenericListMethodsKey = "convert_generic_list_methods_using_predicates";
        private const string ConvertAutomaticPropertiesKey = "convert_automatic_properties_to_fields";
        private const string AdjustSyntaxOfAssemblyPropertyReferencesKey = "adjust_syntax_of_assembly_property_references";
        private const string UseMapOfEntriesForDictionaryInitializersKey = "use_map.ofentries_for_dictionary_initializers";
        private const string TrimKey = "convert_trim_methods_to_java_strip_methods";
        private const string ConvertDateTimeToLocalDateTimeKey = "convert_datetime_to_localdatetime";
        private const string ConvertDateTimeToJavaUtilDateKey = "convert_datetime_to_java.util.date";
        private const string ConvertNullableToWrappersTypesKey = "convert_nullable_to_wrapper_types";
        private const string ConvertNullableToJavaUtilOptionalKey = "convert_nullable_to_java.util.optional";
        private const string BypassAttributeConversionKey = "bypass_attribute_conversion";
        private const string RegionConversionKey = "region_conversion";

        public static bool ConvertAssemblyInfoAttributesToFields 
        { 
            get { return User.GetOption(AssemblyInfoKey, false); }
            set { User.SetOption(AssemblyInfoKey, value); } // On only if explicitly turned on by the user.
        }

        /// <summary>
        /// Defaults to true, unlike the AssemblyInfo option above it.
        /// </summary>
        public static bool ConvertGenericListMethodsUsingPredicates
        {
            get { return User.GetOption(GenericListMethodsKey, true); }
            set { User.SetOption(GenericListMethodsKey, value); }
        }
        
        /// <summary>
        /// Builds the per-extension key; for example, "java" gives
        /// "helper_class_folder_in_group_conversion_java". Every method for this setting goes
        /// through here, so a change to the prefix changes all of them together.
        /// </summary>
        private static string HelperClassFolderKeyPredicateExtensionOption(string extensionFileExtension)
        {
            return "helper_class_folder_in_group_conversion_" + extensionFileExtension;
        }

        /// <summary>
        /// Reads with an empty-string default. A stored folder with at least one character is
        /// returned as it is, and a zero-length value comes back as an empty string.
        /// </summary>
        public static string GetHelperClassFolderPredicateExtension(string extensionFileExtension)
        {
            string extensionHelperClassSource = User.GetOption(HelperClassFolderKeyPredicateExtensionOption(extensionFileExtension), "");
            if (extensionHelperClassSource.Length > 0)
                return extensionHelperClassSource;
            else
                return "";
        }

        /// <summary>
        /// The value is stored under the key for this extension only; other extensions keep their
        /// own folders.
        /// </summary>
        public static void SetHelperClassFolderPredicateExtension(string extensionFileExtension, string extensionHelperClassSource)
        {
            User.SetOption(HelperClassFolderKeyPredicateExtensionOption(extensionFileExtension), extensionHelperClassSource);
        }
        
        /// <summary>
        /// Passes only the key built for this extension to User.ResetOption.
        /// </summary>
        public static void ResetHelperClassFolderKeyPredicateExtension(string extensionFileExtension)
        {
            User.ResetOption(HelperClassFolderKeyPredicateExtensionOption(extensionFileExtension));
        }

        public static bool ConvertAutomaticPropertiesToFields
        {
            get { return User.GetOption(ConvertAutomaticPropertiesKey, false); }
            set { User.SetOption(ConvertAutomaticPropertiesKey, value); }
        }

        public static bool AdjustSyntaxOfAssemblyPropertyReferences 
        {
            get { return User.GetOption(AdjustSyntaxOfAssemblyPropertyReferencesKey, false); }
            set { User.SetOption(AdjustSyntaxOfAssemblyPropertyReferencesKey, value); } // On only if explicitly turned on by the user.
        }

        public static bool UseMapOfEntriesForDictionaryInitializers 
        { 
            get { return User.GetOption(UseMapOfEntriesForDictionaryInitializersKey, true); }
            set { User.SetOption(UseMapOfEntriesForDictionaryInitializersKey, value); }
        }

        public static bool ConvertTrimMethodsToJavaStripMethods
        { 
            get { return User.GetOption(TrimKey, true); }
            set { User.SetOption(TrimKey, value); }
        }

        /// <summary>
        /// Defaults to true, while ConvertDateTimeToJavaUtilDate below defaults to false. Each is
        /// stored under its own key and read independently.
        /// </summary>
        public static bool ConvertDateTimeToLocalDateTime
        { 
            get { return User.GetOption(ConvertDateTimeToLocalDateTimeKey, true); } // .NET's DateTime is mapped to Java's LocalDateTime by default.
            set { User.SetOption(ConvertDateTimeToLocalDateTimeKey, value); }
        }

        public static bool ConvertDateTimeToJavaUtilDate
        { 
            get { return User.GetOption(ConvertDateTimeToJavaUtilDateKey, false); }
            set { User.SetOption(ConvertDateTimeToJavaUtilDateKey, value); }
        }

        /// <summary>
        /// The same pattern as the DateTime pair: wrapper types default to true and
        /// java.util.Optional to false, each under its own key.
        /// </summary>
        public static bool ConvertNullableToWrapperTypes
        {
            get { return User.GetOption(ConvertNullableToWrappersTypesKey, true); }
            set { User.SetOption(ConvertNullableToWrappersTypesKey, value); }
        }

        public static bool ConvertNullableToJavaUtilOptional
        { 
            get { return User.GetOption(ConvertNullableToJavaUtilOptionalKey, false); }
            set { User.SetOption(ConvertNullableToJavaUtilOptionalKey, value); }
        }

        /// <summary>
        /// Defaults to false, so attributes are converted unless the user turns this on.
        /// </summary>
        public static bool BypassAttributeConversion
        {
            get { return User.GetOption(BypassAttributeConversionKey, false); }
            set { User.SetOption(BypassAttributeConversionKey, value); }
        }

        /// <summary>
        /// The getter passes the name "CommentRegion" as the default and RegionConversionDictionary
        /// to turn stored names back into values. The setter passes the enum value itself.
        /// </summary>
        public static RegionDirectiveManagementChoice RegionConversion
        {
            get { return User.GetEnumOption<RegionDirectiveManagementChoice>(RegionConversionKey, nameof(RegionDirectiveManagementChoice.CommentRegion), RegionConversionDictionary); }
            set { User.SetEnumOption<RegionDirectiveManagementChoice>(RegionConversionKey, value); }
        }

        /// <summary>
        /// Holds entries for CommentRegion and RemoveRegion. Static field initializers run before
        /// the RegionConversion getter first reads this field, so it is ready despite being
        /// declared after the property.
        /// </summary>
        private static readonly Dictionary<string, RegionDirectiveManagementChoice> RegionConversionDictionary = new Dictionary<string, RegionDirectiveManagementChoice>
        {
            { nameof(RegionDirectiveManagementChoice.CommentRegion), RegionDirectiveManagementChoice.CommentRegion },
            { nameof(RegionDirectiveManagementChoice.RemoveRegion), RegionDirectiveManagementChoice.RemoveRegion }
        };
    }
}
