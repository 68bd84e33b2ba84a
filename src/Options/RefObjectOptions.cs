/*
 * Exposes one flag, UseRefObject, read through TorbeLio._g3103 and written through _g3107 under
 * key "use_ref_object".
 */
using _g457;
using _g481;
namespace Options;

public static class RefObjectOptions
{
    #region Conversion Entities

    private const string UseRefObjectKey = "use_ref_object";

    public static bool UseRefObject
    {
        get => TorbeLio._g3103(UseRefObjectKey, true);
        set => TorbeLio._g3107(UseRefObjectKey, value);
    }

    #endregion Conversion Entities
}
