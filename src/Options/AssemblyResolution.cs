/*
 * Two persisted user options for assembly resolution, exposed as static properties that read and
 * write through Framework.User under fixed string keys. The source option is stored by name and
 * mapped back to its enum value through a lookup dictionary.
 */
using System.Collections.Generic;
using Framework;

namespace Options
{
    public static class AssemblyResolution
    {
        private const string BypassDialogsKey = "bypass_assembly_resolution_dialogs";
        private const string SourceKey = "assembly_source_for_snippet_and_folder_conversion";

        public static bool BypassAssemblyResolutionDialogs
        { 
            get { return User.GetOption(BypassDialogsKey, false); }
            set { User.SetOption(BypassDialogsKey, value); } // On only if explicitly turned on by the user.
        }

        public static DotNetAssemblySource AssemblySource
        {
            get { return User.GetEnumOption<DotNetAssemblySource>(SourceKey, nameof(DotNetAssemblySource.DotNetFramework), DotNetAssemblySourceDictionary); }
            set { User.SetEnumOption<DotNetAssemblySource>(SourceKey, value); }
        }

        /// <summary>
        /// Maps each stored name to its enum value for GetEnumOption, with nameof(DotNetFramework)
        /// passed as the default name. Static field initializers run before the getter first reads
        /// this field, so declaring it after the property is fine.
        /// </summary>
        private static readonly Dictionary<string, DotNetAssemblySource> DotNetAssemblySourceDictionary = new Dictionary<string, DotNetAssemblySource>
        {
            { nameof(DotNetAssemblySource.DotNetFramework), DotNetAssemblySource.DotNetFramework },
            { nameof(DotNetAssemblySource.DotNetCore), DotNetAssemblySource.DotNetCore }
        };
    }
}
