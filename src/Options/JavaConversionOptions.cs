/*
 * Exposes Java conversion settings as static properties, each tied to a fixed string key, with no
 * values held in the class: boolean getters call TorbeLio._g3103 with the key and a literal, and
 * setters call _g3107 with the key and value. Every read and write therefore goes through
 * TorbeLio. The helper-class folder is the one string setting and is keyed per group name. Region
 * handling is the one enum setting and is translated through a name table.
 */
using System.Collections.Generic;
using _g457;
using _g481;
namespace Options;

public static class JavaConversionOptions
{
    #region Generic List Methods Using Predicates

    /// <summary>
    /// Each key string names its setting to TorbeLio; editing one makes both accessors address a
    /// different entry.
    /// </summary>
    private const string GenericListPredicatesKey = "convert_generic_list_methods_using_predicates";

    public static bool ConvertGenericListMethodsUsingPredicates
    {
        get => TorbeLio._g3103(GenericListPredicatesKey, true);
        set => TorbeLio._g3107(GenericListPredicatesKey, value);
    }

    #endregion Generic List Methods Using Predicates

    #region Default Location of the Helper Class

    private const string HelperClassFolderKey = "helper_class_folder_in_group_conversion";

    /// <summary>
    /// Builds a per-group key by appending " - " and the group name; for example, group "Core"
    /// gives "helper_class_folder_in_group_conversion - Core". A null group yields the base key
    /// followed by " - ", since string concatenation treats null as empty.
    /// </summary>
    private static string GetHelperClassFolderKey(string groupName) => HelperClassFolderKey + " - " + groupName;

    /// <summary>
    /// Reads through _g3102 with the derived key and an empty string. Get, Set and Remove all
    /// derive the key the same way, so for a given group name they address one entry.
    /// </summary>
    public static string GetHelperClassFolder(string groupName) => TorbeLio._g3102(GetHelperClassFolderKey(groupName), "");

    public static void SetHelperClassFolder(string groupName, string folder) => TorbeLio._g3106(GetHelperClassFolderKey(groupName), folder);

    /// <summary>
    /// Removal passes only the derived key to _g3110, with no value; other groups have distinct
    /// keys.
    /// </summary>
    public static void RemoveHelperClassFolder(string groupName) => TorbeLio._g3110(GetHelperClassFolderKey(groupName));

    #endregion Default Location of the Helper Class

    #region Automatic Properties

    private const string AutomaticPropertiesToFieldsKey = "convert_automatic_properties_to_fields";

    public static bool ConvertAutomaticPropertiesToFields
    {
        // This getter passes false with its key, unlike the predicate and string-switch getters,
        // which pass true.
        get => TorbeLio._g3103(AutomaticPropertiesToFieldsKey, false);
        set => TorbeLio._g3107(AutomaticPropertiesToFieldsKey, value);
    }

    #endregion Automatic Properties

    #region Assembly Attribute References

    private const string AssemblyPropertyReferencesKey = "adjust_syntax_of_assembly_property_references";

    public static bool AdjustSyntaxOfAssemblyPropertyReferences
    {
        get => TorbeLio._g3103(AssemblyPropertyReferencesKey, false);
        set => TorbeLio._g3107(AssemblyPropertyReferencesKey, value);
    }

    #endregion Assembly Attribute References

    #region Switch on Strings

    private const string SwitchOnStringsKey = "switch_on_strings";

    public static bool SwitchOnStrings
    {
        get => TorbeLio._g3103(SwitchOnStringsKey, true);
        set => TorbeLio._g3107(SwitchOnStringsKey, value);
    }

    #endregion Switch on Strings

    #region Using Blocks

    private const string AutoResourceManagementKey = "auto_resource_mgt";

    public static bool UseAutoResourceManagement
    {
        get => TorbeLio._g3103(AutoResourceManagementKey, true);
        set => TorbeLio._g3107(AutoResourceManagementKey, value);
    }

    #endregion Using Blocks

    #region Map.ofEntries for Dictionary Initializers

    private const string MapOfEntriesKey = "use_map.ofentries_for_dictionary_initializers";

    public static bool UseMapOfEntriesForDictionaryInitializers
    {
        get => TorbeLio._g3103(MapOfEntriesKey, true);
        set => TorbeLio._g3107(MapOfEntriesKey, value);
    }

    #endregion Map.ofEntries for Dictionary Initializers

    #region Trim Methods

    private const string TrimToStripKey = "convert_trim_methods_to_java_strip_methods";

    public static bool ConvertTrimMethodsToStripMethods
    {
        get => TorbeLio._g3103(TrimToStripKey, true);
        set => TorbeLio._g3107(TrimToStripKey, value);
    }

    #endregion Trim Methods

    #region DateTime

    /// <summary>
    /// ConvertDateTimeToLocalDateTime and ConvertDateTimeToUtilDate use separate keys, and nothing
    /// here links them, so setting one leaves the other unchanged; their getters pass true and
    /// false respectively.
    /// </summary>
    private const string DateTimeToLocalDateTimeKey = "convert_datetime_to_localdatetime";

    public static bool ConvertDateTimeToLocalDateTime
    {
        get => TorbeLio._g3103(DateTimeToLocalDateTimeKey, true);
        set => TorbeLio._g3107(DateTimeToLocalDateTimeKey, value);
    }

    private const string DateTimeToUtilDateKey = "convert_datetime_to_java.util.date";

    public static bool ConvertDateTimeToUtilDate
    {
        get => TorbeLio._g3103(DateTimeToUtilDateKey, false);
        set => TorbeLio._g3107(DateTimeToUtilDateKey, value);
    }

    #endregion DateTime

    #region Wrapper Types or Java.util.Optional

    /// <summary>
    /// The wrapper-type and Optional flags are likewise independent keys; setting one does not
    /// clear the other, and their getters pass true and false respectively.
    /// </summary>
    private const string NullableToWrapperTypesKey = "convert_nullable_to_wrapper_types";

    public static bool ConvertNullableToWrapperTypes
    {
        get => TorbeLio._g3103(NullableToWrapperTypesKey, true);
        set => TorbeLio._g3107(NullableToWrapperTypesKey, value);
    }

    private const string NullableToOptionalKey = "convert_nullable_to_java.util.optional";

    public static bool ConvertNullableToOptional
    {
        get => TorbeLio._g3103(NullableToOptionalKey, false);
        set => TorbeLio._g3107(NullableToOptionalKey, value);
    }

    #endregion Wrapper Types or Java.util.Optional

    #region Attribute Conversion

    private const string BypassAttributeConversionKey = "bypass_attribute_conversion";

    public static bool BypassAttributeConversion
    {
        get => TorbeLio._g3103(BypassAttributeConversionKey, false);
        set => TorbeLio._g3107(BypassAttributeConversionKey, value);
    }

    #endregion Attribute Conversion

    #region Compare Methods

    private const string StringEqualsHelperKey = "use_string_equals_helper_method";

    public static bool UseStringEqualsHelperMethod
    {
        get => TorbeLio._g3103(StringEqualsHelperKey, false);
        set => TorbeLio._g3107(StringEqualsHelperKey, value);
    }

    #endregion Compare Methods

    #region Regions

    private const string RegionConversionKey = "region_conversion";

    /// <summary>
    /// Maps name strings to RegionConversion members for _g3105. The keys spell the member names
    /// exactly, so a member with no entry here has no name in this table.
    /// </summary>
    private static readonly Dictionary<string, RegionConversion> RegionConversionValues = new()
    {
        { "CommentRegion", global::RegionConversion.CommentRegion },
        { "RemoveRegion", global::RegionConversion.RemoveRegion }
    };

    public static RegionConversion RegionConversion
    {
        // The getter passes the name "CommentRegion" as a string together with the name table,
        // whereas the setter passes the enum value itself to _g3109.
        get => TorbeLio._g3105(RegionConversionKey, "CommentRegion", RegionConversionValues);
        set => TorbeLio._g3109(RegionConversionKey, value);
    }

    #endregion Regions
}
