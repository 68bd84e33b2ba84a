internal static partial class Copyright_LorriVik_g3126
{
    /// <summary>
    /// Created empty once, when the class's static fields are initialized, and shared by every
    /// caller of this class; readonly fixes only the reference, so entries can still be added and
    /// removed. The default string comparer makes keys case-sensitive and ordinal, so "Key" and
    /// "key" are separate entries. Add throws on a duplicate key, the indexer throws
    /// KeyNotFoundException for a missing key, and a null key throws ArgumentNullException.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331> _g3137 = new System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331>();
    private static readonly System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331> _g3138 = new System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331>();
    private static readonly System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331> _g3139 = new System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331>();
    private static readonly System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331> _g3140 = new System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331>();
    /// <summary>
    /// None of these initializers reads another field, so the order in which the static fields are
    /// initialized does not change their starting state: every collection begins empty.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331> Copyright_LorriVik_g3141 = new System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331>();
    private static readonly System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331> _g3142 = new System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331>();
    private static readonly System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331> _g3143 = new System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331>();
    private static readonly System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331> _g3144 = new System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331>();
    /// <summary>
    /// A List keeps items in insertion order and accepts duplicates and null, unlike the
    /// case-insensitive sets below. Indexing outside 0 to Count - 1 throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private static readonly System.Collections.Generic.List<string> _g3145 = new System.Collections.Generic.List<string>();
    /// <summary>
    /// The elements are instances of the nested type _g3225 of this class rather than strings. The
    /// list keeps them in the order they were added.
    /// </summary>
    private static readonly System.Collections.Generic.List<Copyright_LorriVik_g3126._g3225> Copyright_LorriVik_g3146 = new System.Collections.Generic.List<Copyright_LorriVik_g3126._g3225>();
    private static readonly System.Collections.Generic.List<string> _g3147 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3148 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3149 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3150 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> Copyright_LorriVik_g3151 = new System.Collections.Generic.List<string>();
    /// <summary>
    /// OrdinalIgnoreCase compares characters without culture rules and ignores case. For example,
    /// after Add("Item"), Contains("ITEM") returns true and Add("item") returns false, leaving one
    /// member.
    /// </summary>
    private static readonly System.Collections.Generic.HashSet<string> _g3152 = new System.Collections.Generic.HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Uses the same case-insensitive comparer as the set above, while the dictionaries in this
    /// class use case-sensitive keys. A string that matches here may therefore miss a dictionary
    /// lookup if its case differs from the stored key.
    /// </summary>
    private static readonly System.Collections.Generic.HashSet<string> _g3153 = new System.Collections.Generic.HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Has the same value type as the first eight dictionaries but sits apart from them. Its keys
    /// are also compared case-sensitively, because no comparer is passed.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331> _g3154 = new System.Collections.Generic.Dictionary<string, Copyright_LorriVik_g331>();
    private static readonly System.Collections.Generic.Dictionary<string, _g350> _g3155 = new System.Collections.Generic.Dictionary<string, _g350>();
    private static readonly System.Collections.Generic.Dictionary<string, _g350> Copyright_LorriVik_g3156 = new System.Collections.Generic.Dictionary<string, _g350>();
    private static readonly System.Collections.Generic.Dictionary<string, _g350> _g3157 = new System.Collections.Generic.Dictionary<string, _g350>();
    private static readonly System.Collections.Generic.Dictionary<string, _g350> _g3158 = new System.Collections.Generic.Dictionary<string, _g350>();
    /// <summary>
    /// Begins a run of string lists that reaches the list declared just before the char array. Each
    /// starts empty with the default capacity and grows by reallocating as items are added.
    /// </summary>
    private static readonly System.Collections.Generic.List<string> _g3159 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3160 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> Copyright_LorriVik_g3161 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3162 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3163 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3164 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3165 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> Copyright_LorriVik_g3166 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3167 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3168 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3169 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3170 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> Copyright_LorriVik_g3171 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3172 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3173 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3174 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3175 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> Copyright_LorriVik_g3176 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3177 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3178 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3179 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3180 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> Copyright_LorriVik_g3181 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3182 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3183 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3184 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3185 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> Copyright_LorriVik_g3186 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3187 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3188 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3189 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3190 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> Copyright_LorriVik_g3191 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3192 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3193 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3194 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3195 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> Copyright_LorriVik_g3196 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3197 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3198 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3199 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3200 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> Copyright_LorriVik_g3201 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3202 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3203 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3204 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3205 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> Copyright_LorriVik_g3206 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3207 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3208 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3209 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3210 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> Copyright_LorriVik_g3211 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3212 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3213 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3214 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3215 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> Copyright_LorriVik_g3216 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3217 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3218 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3219 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3220 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> Copyright_LorriVik_g3221 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3222 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3223 = new System.Collections.Generic.List<string>();
    private static readonly System.Collections.Generic.List<string> _g3224 = new System.Collections.Generic.List<string>();
    /// <summary>
    /// Has no initializer, so the array stays null until this class's static constructor assigns
    /// it; a static readonly field can be assigned only there or in its declaration. Any read
    /// before that assignment sees null.
    /// </summary>
    private static readonly char[] _g3279;
}
