/*
 * Holds the shared lookup data of the static ConverterHelpers class as static readonly fields:
 * nine string-keyed maps to TypeEntry, four string-keyed maps to MemberEntry, many string lists,
 * two string sets, a list of PatternEntry values and a char array. Because the fields are static,
 * one copy is shared across the whole program, and because they are readonly, each reference can
 * be set only during type initialization. The collections they point to stay mutable, so any code
 * that writes to them changes what every reader sees.
 */
using System.Collections.Generic;

static partial class ConverterHelpers
{
	/// <summary>
	/// Each typeMap field maps a string key to a TypeEntry. Dictionary.Add throws on a key that is
	/// already present, while the indexer setter overwrites the earlier entry, so each map holds at
	/// most one entry per key.
	/// </summary>
	private static readonly Dictionary<string, TypeEntry> typeMap1;
	private static readonly Dictionary<string, TypeEntry> typeMap2;
	private static readonly Dictionary<string, TypeEntry> typeMap3;
	private static readonly Dictionary<string, TypeEntry> typeMap4;
	private static readonly Dictionary<string, TypeEntry> typeMap5;
	private static readonly Dictionary<string, TypeEntry> typeMap6;
	private static readonly Dictionary<string, TypeEntry> typeMap7;
	private static readonly Dictionary<string, TypeEntry> typeMap8;
	/// <summary>
	/// As a List, nameList keeps insertion order and can hold duplicates, so Contains on it scans
	/// every element in turn, unlike the hash sets declared below.
	/// </summary>
	private static readonly List<string> nameList;
	/// <summary>
	/// Holds values of the PatternEntry type nested in this class, in list order, for any caller
	/// that walks them in sequence.
	/// </summary>
	private static readonly List<ConverterHelpers.PatternEntry> patternEntries;
	private static readonly List<string> wordList1;
	private static readonly List<string> wordList2;
	private static readonly List<string> wordList3;
	private static readonly List<string> wordList4;
	private static readonly List<string> wordList5;
	/// <summary>
	/// As HashSets, nameSet1 and nameSet2 give average constant-time membership checks and store a
	/// repeated string only once.
	/// </summary>
	private static readonly HashSet<string> nameSet1;
	private static readonly HashSet<string> nameSet2;
	private static readonly Dictionary<string, TypeEntry> typeMap9;
	/// <summary>
	/// The memberMap fields follow the same Dictionary rules as the typeMap fields above, with one
	/// MemberEntry per key.
	/// </summary>
	private static readonly Dictionary<string, MemberEntry> memberMap1;
	private static readonly Dictionary<string, MemberEntry> memberMap2;
	private static readonly Dictionary<string, MemberEntry> memberMap3;
	private static readonly Dictionary<string, MemberEntry> memberMap4;
	/// <summary>
	/// The textList fields keep their strings in insertion order and allow duplicates, so a lookup
	/// by value is a linear search.
	/// </summary>
	private static readonly List<string> textList1;
	private static readonly List<string> textList2;
	private static readonly List<string> textList3;
	private static readonly List<string> textList4;
	private static readonly List<string> textList5;
	private static readonly List<string> textList6;
	private static readonly List<string> textList7;
	private static readonly List<string> textList8;
	private static readonly List<string> textList9;
	private static readonly List<string> textList10;
	private static readonly List<string> textList11;
	private static readonly List<string> textList12;
	private static readonly List<string> textList13;
	private static readonly List<string> textList14;
	private static readonly List<string> textList15;
	private static readonly List<string> textList16;
	private static readonly List<string> textList17;
	private static readonly List<string> textList18;
	private static readonly List<string> textList19;
	private static readonly List<string> textList20;
	private static readonly List<string> textList21;
	private static readonly List<string> textList22;
	private static readonly List<string> textList23;
	private static readonly List<string> textList24;
	private static readonly List<string> textList25;
	private static readonly List<string> textList26;
	private static readonly List<string> textList27;
	private static readonly List<string> textList28;
	private static readonly List<string> textList29;
	private static readonly List<string> textList30;
	private static readonly List<string> textList31;
	private static readonly List<string> textList32;
	private static readonly List<string> textList33;
	private static readonly List<string> textList34;
	private static readonly List<string> textList35;
	private static readonly List<string> textList36;
	private static readonly List<string> textList37;
	private static readonly List<string> textList38;
	private static readonly List<string> textList39;
	private static readonly List<string> textList40;
	private static readonly List<string> textList41;
	private static readonly List<string> textList42;
	private static readonly List<string> textList43;
	private static readonly List<string> textList44;
	private static readonly List<string> textList45;
	private static readonly List<string> textList46;
	private static readonly List<string> textList47;
	private static readonly List<string> textList48;
	private static readonly List<string> textList49;
	private static readonly List<string> textList50;
	private static readonly List<string> textList51;
	private static readonly List<string> textList52;
	private static readonly List<string> textList53;
	private static readonly List<string> textList54;
	private static readonly List<string> textList55;
	private static readonly List<string> textList56;
	private static readonly List<string> textList57;
	private static readonly List<string> textList58;
	private static readonly List<string> textList59;
	private static readonly List<string> textList60;
	private static readonly List<string> textList61;
	private static readonly List<string> textList62;
	private static readonly List<string> textList63;
	private static readonly List<string> textList64;
	private static readonly List<string> textList65;
	private static readonly List<string> textList66;
	/// <summary>
	/// readonly fixes only the reference to charTable, so its elements can still be overwritten
	/// after type initialization.
	/// </summary>
	private static readonly char[] charTable;
}
