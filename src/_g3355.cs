/*
 * Declares the shared static state of a partial class: string-keyed tables of _g409 and _g435
 * values, string lists and sets, one flag and a separator array. Every field is static, so one
 * copy serves all callers, and a readonly static field can be assigned only by its initializer or
 * the static constructor.
 */
using System.Collections.Generic;

internal static partial class _g3355
{
	/// <summary>
	/// Readonly fixes the dictionary reference once the type is initialized, but entries can still
	/// be added or removed.
	/// </summary>
	private static readonly Dictionary<string, _g409> _lookupTable1;
	private static readonly Dictionary<string, _g409> _lookupTable2;
	private static readonly Dictionary<string, _g409> _lookupTable3;
	private static readonly Dictionary<string, _g409> _lookupTable4;
	private static readonly Dictionary<string, _g409> _lookupTable5;
	private static readonly Dictionary<string, _g409> _lookupTable6;
	private static readonly Dictionary<string, _g409> _lookupTable7;
	private static readonly Dictionary<string, _g409> _lookupTable8;
	private static readonly List<string> _nameList1;
	private static readonly List<_g3355._g3390> _entryList;
	private static readonly List<string> _nameList2;
	private static readonly List<string> _nameList3;
	private static readonly List<string> _nameList4;
	private static readonly List<string> _nameList5;
	private static readonly List<string> _nameList6;
	/// <summary>
	/// Each set holds a string at most once; adding a duplicate returns false and leaves the set
	/// unchanged.
	/// </summary>
	private static readonly HashSet<string> _nameSet1;
	private static readonly HashSet<string> _nameSet2;
	private static readonly HashSet<string> _nameSet3;
	private static readonly HashSet<string> _nameSet4;
	private static readonly HashSet<string> _nameSet5;
	private static readonly HashSet<string> _nameSet6;
	private static readonly Dictionary<string, _g409> _lookupTable9;
	private static readonly Dictionary<string, _g435> _memberTable1;
	private static readonly Dictionary<string, _g435> _memberTable2;
	private static readonly Dictionary<string, _g435> _memberTable3;
	private static readonly Dictionary<string, _g435> _memberTable4;
	/// <summary>
	/// The only field not marked readonly, so its value can change after type initialization.
	/// </summary>
	private static bool _stateFlag;
	private static readonly Dictionary<string, _g409> _lookupTable10;
	private static readonly List<string> _keywordList1;
	private static readonly List<string> _keywordList2;
	private static readonly List<string> _keywordList3;
	private static readonly List<string> _keywordList4;
	private static readonly List<string> _keywordList5;
	private static readonly List<string> _keywordList6;
	private static readonly List<string> _keywordList7;
	private static readonly List<string> _keywordList8;
	private static readonly List<string> _keywordList9;
	private static readonly List<string> _keywordList10;
	private static readonly List<string> _keywordList11;
	/// <summary>
	/// The array reference is fixed, yet its elements remain writable.
	/// </summary>
	private static readonly char[] _separatorChars;
}
