/*
 * Declares five parse phases; the first, TypesIndexersStaticsAndAssemblyBaseClassMembers, is zero
 * and so the default.
 */
using VBToJavaConverter;


internal enum MemberParsePhase { TypesIndexersStaticsAndAssemblyBaseClassMembers, BaseClasses, Members, UserBaseClassMembers, Fields_VBToCSharp }
