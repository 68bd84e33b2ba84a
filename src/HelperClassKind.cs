/// <summary>
/// Names which helper class applies, including one list helper per element type; None is the
/// default value.
/// </summary>
internal enum HelperClassKind
{
    None,
    RefObject,
    ListHelper,
    IntegerLists,
    ByteLists,
    ShortLists,
    LongLists,
    FloatLists,
    DoubleLists,
    BooleanLists,
    CharacterLists,
    DateHelper,
    EnumHelper,
    StringHelper,
    FloatingPointToIntegerHelper
}
