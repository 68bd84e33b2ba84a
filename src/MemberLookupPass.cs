/// <summary>
/// Names four member-lookup passes; TypesIndexersStaticsAndAssemblyBaseClassMembers is the default
/// value.
/// </summary>
internal enum MemberLookupPass
{
    TypesIndexersStaticsAndAssemblyBaseClassMembers,
    BaseClasses,
    Members,
    UserBaseClassMembers
}
