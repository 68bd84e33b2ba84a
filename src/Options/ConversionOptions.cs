/*
 * Exposes conversion settings as static properties. Each property pairs a private key constant
 * with a getter and setter that pass that key to TorbeLio. Most settings are booleans. The
 * helper-class folder is a string stored once per conversion group, under a key built from the
 * group name. Region conversion is an enum, read with a string-to-member table. The class holds no
 * copy of any value, so every getter call goes back through TorbeLio.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using VBToJavaConverter;

namespace Options
{
    /// <summary>
    /// Each property reads and writes one saved setting through TorbeLio under a fixed string key,
    /// so a renamed key loses any value already saved under the old one.
    /// </summary>
    internal static class ConversionOptions
    {
        #region Boolean properties

        /// <summary>
        /// The getter passes true along with this key, and the setter stores whatever it is given
        /// under the same string.
        /// </summary>
        private const string ConvertGenericListMethodsUsingPredicatesKey = "convert_generic_list_methods_using_predicates";
        public static bool ConvertGenericListMethodsUsingPredicates
        {
            get { return TorbeLio.GetBoolean(ConvertGenericListMethodsUsingPredicatesKey, true); }
            set { TorbeLio.SetBoolean(ConvertGenericListMethodsUsingPredicatesKey, value); }
        }

        #region Helper class folder

        private const string HelperClassFolderKey = "helper_class_folder_in_group_conversion";

        /// <summary>
        /// Appends " - " and the group to the base key, so group "G" gives
        /// "helper_class_folder_in_group_conversion - G". A null group concatenates as empty, which
        /// yields the same key as an empty group.
        /// </summary>
        private static string GetHelperClassFolderKey(string conversionGroup)
        {
            return HelperClassFolderKey + " - " + conversionGroup;
        }

        /// <summary>
        /// Reads under the per-group key and passes an empty string as the second argument, so each
        /// group's folder is kept apart from every other group's.
        /// </summary>
        public static string GetHelperClassFolder(string conversionGroup)
        {
            return TorbeLio.GetString(GetHelperClassFolderKey(conversionGroup), "");
        }

        /// <summary>
        /// Writes under the same built key that GetHelperClassFolder reads, so a later read finds
        /// the value only when it is given the identical group string.
        /// </summary>
        public static void SetHelperClassFolder(string conversionGroup, string folder)
        {
            TorbeLio.SetString(GetHelperClassFolderKey(conversionGroup), folder);
        }

        /// <summary>
        /// Removes only this group's setting; the folders of other groups are left in place.
        /// </summary>
        public static void RemoveHelperClassFolder(string conversionGroup)
        {
            TorbeLio.RemoveSetting(GetHelperClassFolderKey(conversionGroup));
        }

        #endregion

        private const string ConvertAutomaticPropertiesToFieldsKey = "convert_automatic_properties_to_fields";
        public static bool ConvertAutomaticPropertiesToFields
        {
            get { return TorbeLio.GetBoolean(ConvertAutomaticPropertiesToFieldsKey, false); }
            set { TorbeLio.SetBoolean(ConvertAutomaticPropertiesToFieldsKey, value); }
        }

        private const string AdjustAssemblyPropertyReferenceSyntaxKey = "adjust_syntax_of_assembly_property_references";
        public static bool AdjustAssemblyPropertyReferenceSyntax
        {
            get { return TorbeLio.GetBoolean(AdjustAssemblyPropertyReferenceSyntaxKey, false); }
            set { TorbeLio.SetBoolean(AdjustAssemblyPropertyReferenceSyntaxKey, value); }
        }

        private const string SwitchOnStringsKey = "switch_on_strings";
        public static bool SwitchOnStrings
        {
            get { return TorbeLio.GetBoolean(SwitchOnStringsKey, true); }
            set { TorbeLio.SetBoolean(SwitchOnStringsKey, value); }
        }

        private const string AutoResourceManagementKey = "auto_resource_mgt";
        public static bool AutoResourceManagement
        {
            get { return TorbeLio.GetBoolean(AutoResourceManagementKey, true); }
            set { TorbeLio.SetBoolean(AutoResourceManagementKey, value); }
        }

        /// <summary>
        /// The dot in "use_map.ofentries" is part of the stored name, because the key is an
        /// ordinary string.
        /// </summary>
        private const string UseMapOfEntriesKey = "use_map.ofentries_for_dictionary_initializers";
        public static bool UseMapOfEntriesForDictionaryInitializers
        {
            get { return TorbeLio.GetBoolean(UseMapOfEntriesKey, true); }
            set { TorbeLio.SetBoolean(UseMapOfEntriesKey, value); }
        }

        private const string ConvertTrimMethodsToStripMethodsKey = "convert_trim_methods_to_java_strip_methods";
        public static bool ConvertTrimMethodsToStripMethods
        {
            get { return TorbeLio.GetBoolean(ConvertTrimMethodsToStripMethodsKey, true); }
            set { TorbeLio.SetBoolean(ConvertTrimMethodsToStripMethodsKey, value); }
        }

        /// <summary>
        /// Stored under its own key, separate from ConvertDateTimeToDate. The getter passes true
        /// here and false there, and this class does not tie the two values together.
        /// </summary>
        private const string ConvertDateTimeToLocalDateTimeKey = "convert_datetime_to_localdatetime";
        public static bool ConvertDateTimeToLocalDateTime
        {
            get { return TorbeLio.GetBoolean(ConvertDateTimeToLocalDateTimeKey, true); }
            set { TorbeLio.SetBoolean(ConvertDateTimeToLocalDateTimeKey, value); }
        }

        private const string ConvertDateTimeToDateKey = "convert_datetime_to_java.util.date";
        public static bool ConvertDateTimeToDate
        {
            get { return TorbeLio.GetBoolean(ConvertDateTimeToDateKey, false); }
            set { TorbeLio.SetBoolean(ConvertDateTimeToDateKey, value); }
        }

        /// <summary>
        /// Kept under a different key from ConvertNullableToOptional. The getters pass true and
        /// false respectively, and nothing here stops both being set.
        /// </summary>
        private const string ConvertNullableToWrapperTypesKey = "convert_nullable_to_wrapper_types";
        public static bool ConvertNullableToWrapperTypes
        {
            get { return TorbeLio.GetBoolean(ConvertNullableToWrapperTypesKey, true); }
            set { TorbeLio.SetBoolean(ConvertNullableToWrapperTypesKey, value); }
        }

        private const string ConvertNullableToOptionalKey = "convert_nullable_to_java.util.optional";
        public static bool ConvertNullableToOptional
        {
            get { return TorbeLio.GetBoolean(ConvertNullableToOptionalKey, false); }
            set { TorbeLio.SetBoolean(ConvertNullableToOptionalKey, value); }
        }

        /// <summary>
        /// The getter passes false with this key.
        /// </summary>
        private const string BypassAttributeConversionKey = "bypass_attribute_conversion";
        public static bool BypassAttributeConversion
        {
            get { return TorbeLio.GetBoolean(BypassAttributeConversionKey, false); }
            set { TorbeLio.SetBoolean(BypassAttributeConversionKey, value); }
        }

        private const string UseStringEqualsHelperMethodKey = "use_string_equals_helper_method";
        public static bool UseStringEqualsHelperMethod
        {
            get { return TorbeLio.GetBoolean(UseStringEqualsHelperMethodKey, false); }
            set { TorbeLio.SetBoolean(UseStringEqualsHelperMethodKey, value); }
        }

        #endregion

        #region Region conversion

        /// <summary>
        /// The getter calls TorbeLio.GetEnum with the key, the string "CommentRegion" and the
        /// RegionConversionValues table. The setter calls SetEnum, which receives no table.
        /// </summary>
        private const string RegionConversionKey = "region_conversion";
        public static RegionConversionOption RegionConversion
        {
            get { return TorbeLio.GetEnum<RegionConversionOption>(RegionConversionKey, "CommentRegion", RegionConversionValues); }
            set { TorbeLio.SetEnum<RegionConversionOption>(RegionConversionKey, value); }
        }

        /// <summary>
        /// Pairs each string with the RegionConversionOption member of the same name, and
        /// "CommentRegion", the string the getter passes, is one of its keys. A new member would
        /// need its own entry to appear in the table. As a static readonly field, it is assigned
        /// before the getter first reads it.
        /// </summary>
        private static readonly Dictionary<string, RegionConversionOption> RegionConversionValues = new Dictionary<string, RegionConversionOption>
        {
            {"CommentRegion", RegionConversionOption.CommentRegion},
            {"RemoveRegion", RegionConversionOption.RemoveRegion}
        };

        #endregion
    }
}
