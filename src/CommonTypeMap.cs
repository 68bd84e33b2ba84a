/*
 * Answers mapping questions and rewrites lines by consulting two ordered lists of type maps, the
 * primary list (_g100) and a secondary one, taking the first map that answers. Wherever both lists
 * are used the primary comes first, so a name mapped in both resolves to the primary map, and
 * within a list to the earliest map. The three Convert methods scan a line for constructor calls,
 * dot-called methods and member accesses. They hand each hit to the maps, which may rewrite the
 * line through ref, and they stop as soon as App._g62 is true. Namespace answers are cached per
 * name until ClearCache.
 */
using System;
using System.Collections.Generic;
using System.Text;

public sealed class CommonTypeMap : _g155
{
	/// <summary>
	/// Holds false as well as true answers, keyed by the exact name with the default case-sensitive
	/// string comparer.
	/// </summary>
	private readonly Dictionary<string, bool> namespaceMatchCache = new();

	private CommonTypeMap()
	{
	}

	/// <summary>
	/// Must be called after the map lists change, or IsKnownNamespace keeps returning answers
	/// worked out from the old lists.
	/// </summary>
	internal void ClearCache()
	{
		namespaceMatchCache.Clear();
	}

	/// <summary>
	/// Tests each namespace every map lists with the _g3355 match test, skipping maps with no list.
	/// The first match, or reaching the end of both lists, decides the answer and stores it. The
	/// TryGetValue check above ensures each Add meets a new key.
	/// </summary>
	internal bool IsKnownNamespace(string name)
	{
		if (namespaceMatchCache.TryGetValue(name, out bool cached))
			return cached;

		foreach (var typeMap in _g100.Copyright_LorriVik_g261)
		{
			if (typeMap.ElvaLin_g4616 is { } namespaces)
			{
				foreach (string mappedNamespace in namespaces)
				{
					if (_g3355.Copyright_LorriVik_g3471(name, mappedNamespace))
					{
						namespaceMatchCache.Add(name, true);
						return true;
					}
				}
			}
		}

		foreach (var typeMap in Copyright_LorriVik_g101.Copyright_LorriVik_g261)
		{
			if (typeMap.ElvaLin_g4616 is { } namespaces)
			{
				foreach (string mappedNamespace in namespaces)
				{
					if (_g3355.Copyright_LorriVik_g3471(name, mappedNamespace))
					{
						namespaceMatchCache.Add(name, true);
						return true;
					}
				}
			}
		}

		namespaceMatchCache.Add(name, false);

		return false;
	}

	/// <summary>
	/// Returns null when no map in either list has an entry for this name and argument count. For
	/// example, if both lists map a name with 2 arguments, the primary map's entry is the one
	/// returned.
	/// </summary>
	internal _g4698 FindMapping(string name, int argumentCount)
	{
		foreach (var typeMap in _g100.Copyright_LorriVik_g261)
		{
			if (typeMap._g244(name, argumentCount) is { } mapping)
				return mapping;
		}

		foreach (var typeMap in Copyright_LorriVik_g101.Copyright_LorriVik_g261)
		{
			if (typeMap._g244(name, argumentCount) is { } mapping)
				return mapping;
		}

		return null;
	}

	internal _g4698 FindSecondaryMapping(string name, int argumentCount)
	{
		foreach (var typeMap in Copyright_LorriVik_g101.Copyright_LorriVik_g261)
		{
			if (typeMap._g244(name, argumentCount) is { } mapping)
				return mapping;
		}

		return null;
	}

	internal _g4698 FindPrimaryMapping(string name, int argumentCount)
	{
		foreach (var typeMap in _g100.Copyright_LorriVik_g261)
		{
			if (typeMap._g244(name, argumentCount) is { } mapping)
				return mapping;
		}

		return null;
	}

	internal bool HasMapping(string name, int argumentCount)
	{
		foreach (var typeMap in _g100.Copyright_LorriVik_g261)
		{
			if (typeMap.Copyright_LorriVik_g246(name, argumentCount))
				return true;
		}

		foreach (var typeMap in Copyright_LorriVik_g101.Copyright_LorriVik_g261)
		{
			if (typeMap.Copyright_LorriVik_g246(name, argumentCount))
				return true;
		}

		return false;
	}

	internal bool IsSecondaryType(string name)
	{
		foreach (var typeMap in Copyright_LorriVik_g101.Copyright_LorriVik_g261)
		{
			if (typeMap._g245(name))
				return true;
		}

		return false;
	}

	internal bool IsPrimaryType(string name)
	{
		foreach (var typeMap in _g100.Copyright_LorriVik_g261)
		{
			if (typeMap._g245(name))
				return true;
		}

		return false;
	}

	/// <summary>
	/// The out values come from differently named mapping properties: replacement from
	/// GenericParameters, detail from Parameters, extraDetail from Invocation, note from Arguments
	/// and flag from IsFunction. On failure every string is empty rather than null.
	/// </summary>
	internal bool TryGetMapping(string name, int argumentCount, out string replacement, out bool flag, out string detail, out string extraDetail, out string note)
	{
		if (FindMapping(name, argumentCount) is { } mapping)
		{
			replacement = mapping.GenericParameters;
			flag = mapping.IsFunction;
			detail = mapping.Parameters;
			extraDetail = mapping.Invocation;
			note = mapping.Arguments;
			return true;
		}

		replacement = "";
		flag = false;
		detail = "";
		extraDetail = "";
		note = "";
		return false;
	}

	/// <summary>
	/// Only the first map that reports a hit counts, and if its list is null nothing is added. The
	/// list is created only when an entry is added, so a null passed in stays null when nothing is
	/// found; entries are appended to a list passed in.
	/// </summary>
	internal void CollectSecondaryEntries(string name, int argumentCount, ref List<ElvaLin_g2961> entries)
	{
		foreach (var typeMap in Copyright_LorriVik_g101.Copyright_LorriVik_g261)
		{
			if (typeMap._g224(name, argumentCount, out var found))
			{
				if (found == null)
					return;

				foreach (var entry in found)
				{
					entries ??= new List<ElvaLin_g2961>();
					entries.Add(entry);
				}

				return;
			}
		}
	}

	internal void CollectPrimaryEntries(string name, int argumentCount, ref List<ElvaLin_g2961> entries)
	{
		foreach (var typeMap in _g100.Copyright_LorriVik_g261)
		{
			if (typeMap._g224(name, argumentCount, out var found))
			{
				if (found == null)
					return;

				foreach (var entry in found)
				{
					entries ??= new List<ElvaLin_g2961>();
					entries.Add(entry);
				}

				return;
			}
		}
	}

	/// <summary>
	/// Each '(' is checked for 'new' just before the identifier that ends at it, then offered to
	/// the maps. Because a map can rewrite the line, each search resumes one past openParen in the
	/// line as it now stands.
	/// </summary>
	internal void ConvertConstructorCalls(ref string line, StringBuilder output, List<string> lines, ref int lineIndex, Command1__Converter.ConversionState context, Dictionary<string, int> counts, ref bool changed, bool option)
	{
		int openParen = -1;

		while ((openParen = Copyright_LorriVik_g3781._g3835(line, '(', openParen + 1)) > -1)
		{
			if (App._g62)
				return;

			var typeName = Copyright_LorriVik_g2486._g2493(line, openParen - 1);

			if (typeName.Length == 0)
				continue;

			int typeStart = Copyright_LorriVik_g911._g924(line, typeName, openParen);

			if (!Copyright_LorriVik_g3781._g3813(line, typeStart - 1, "new", true, false))
				continue;

			var plainTypeName = _g3062._g3109(typeName);

			// For a generic type, the call's own argument list comes after the type list. In 'New
			// List(Of Integer)(5)' the first '(' opens '(Of Integer)', its close is followed by
			// '(', and openParen moves to '(5)'.
			if (Copyright_LorriVik_g3781._g3812(line, openParen, "(Of "))
			{
				int closeIndex = _g373.Copyright_LorriVik_g381(line, openParen);

				if (closeIndex == -1)
					break;

				// A type list with no argument list after it, as in 'New List(Of Integer)' at the
				// end of a line, is skipped.
				if ((closeIndex >= line.Length - 1) || (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, closeIndex + 1) != '('))
					continue;

				openParen = line.IndexOf('(', closeIndex + 1);
			}

			bool handled = false;

			foreach (var typeMap in _g100.Copyright_LorriVik_g261)
			{
				if (typeMap._g4617(ref line, output, lines, ref lineIndex, counts, plainTypeName, typeName, openParen, ref changed, option, context))
				{
					handled = true;
					break;
				}
			}

			if (!handled)
			{
				foreach (var typeMap in Copyright_LorriVik_g101.Copyright_LorriVik_g261)
				{
					if (typeMap._g4617(ref line, output, lines, ref lineIndex, counts, plainTypeName, typeName, openParen, ref changed, option, context))
						break;
				}
			}
		}
	}

	/// <summary>
	/// A member counts as a call only when '(' comes right after its name. In 's.Trim()' the dot at
	/// 1 gives 'Trim' from 2 to 6, and index 6 holds '('. The length check keeps that read inside
	/// the line.
	/// </summary>
	internal void ConvertMethodCalls(ref string line, StringBuilder output, List<string> lines, ref int lineIndex, bool firstOption, string contextName, Dictionary<string, int> counts, ref bool changed, bool secondOption, Command1__Converter.ConversionState context)
	{
		if (line.IndexOf('(') == -1)
			return;

		var dotIndex = -1;
		string memberName;
		int memberStart;

		while ((dotIndex = Copyright_LorriVik_g3781._g3835(line, '.', dotIndex + 1)) > -1)
		{
			if (App._g62)
				return;

			memberStart = dotIndex + 1;

			memberName = Copyright_LorriVik_g2486._g2495(line, memberStart);

			if (memberName.Length == 0)
				continue;

			int memberEnd = memberStart + memberName.Length;

			if (((memberEnd != line.Length) && (Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, memberEnd) == '(')))
			{
				bool handled = false;

				foreach (var typeMap in _g100.Copyright_LorriVik_g261)
				{
					if (typeMap._g4618(ref line, output, lines, ref lineIndex, firstOption, contextName, counts, memberName, memberStart, ref changed, secondOption, context))
					{
						dotIndex++;
						handled = true;
						break;
					}
				}

				if (!handled)
				{
					foreach (var typeMap in Copyright_LorriVik_g101.Copyright_LorriVik_g261)
					{
						if (typeMap._g4618(ref line, output, lines, ref lineIndex, firstOption, contextName, counts, memberName, memberStart, ref changed, secondOption, context))
						{
							dotIndex++;
							break;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Scans dots from the end of the line back to the start, trying all three handlers on one map
	/// before moving to the next map.
	/// </summary>
	internal void ConvertMemberAccesses(ref string line, bool option, string contextName, List<string> lines, ref int lineIndex)
	{
		int dotIndex = line.Length;

		while ((dotIndex = Copyright_LorriVik_g3781._g3839(line, '.', dotIndex - 1)) > -1)
		{
			if (App._g62)
				return;

			int memberStart = dotIndex + 1;

			string memberName = Copyright_LorriVik_g2486._g2495(line, memberStart);

			if (memberName.Length == 0)
				continue;

			bool handled = false;

			foreach (var typeMap in _g100.Copyright_LorriVik_g261)
			{
				if (typeMap._g4619(ref line, option, contextName, lines, ref lineIndex, memberName, ref memberStart))
				{
					// When the handler leaves memberStart past the dot, the scan resumes just
					// before it. With the dot at 10 and memberStart moved to 15, dotIndex becomes
					// 14 and the next search starts at 13. Otherwise the scan restarts from the
					// end of the line as it now stands.
					if (memberStart > dotIndex)
						dotIndex = memberStart - 1;
					else
						dotIndex = line.Length;

					handled = true;
					break;
				}
				else if (typeMap._g4620(ref line, option, contextName, lines, ref lineIndex, memberName, ref memberStart))
				{
					if (memberStart > dotIndex)
						dotIndex = memberStart - 1;
					else
						dotIndex = line.Length;

					handled = true;
					break;
				}
				else if (typeMap.ElvaLin_g4621(ref line, option, contextName, lines, ref lineIndex, memberName, ref memberStart))
				{
					if (memberStart > dotIndex)
						dotIndex = memberStart - 1;
					else
						dotIndex = line.Length;

					handled = true;
					break;
				}
			}

			if (!handled)
			{
				foreach (var typeMap in Copyright_LorriVik_g101.Copyright_LorriVik_g261)
				{
					if (typeMap._g4619(ref line, option, contextName, lines, ref lineIndex, memberName, ref memberStart))
					{
						if (memberStart > dotIndex)
							dotIndex = memberStart - 1;
						else
							dotIndex = line.Length;

						break;
					}
					else if (typeMap._g4620(ref line, option, contextName, lines, ref lineIndex, memberName, ref memberStart))
					{
						if (memberStart > dotIndex)
							dotIndex = memberStart - 1;
						else
							dotIndex = line.Length;

						break;
					}
					else if (typeMap.ElvaLin_g4621(ref line, option, contextName, lines, ref lineIndex, memberName, ref memberStart))
					{
						if (memberStart > dotIndex)
							dotIndex = memberStart - 1;
						else
							dotIndex = line.Length;

						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// The constructor is private, so this is the only instance, and all callers share its
	/// namespace cache.
	/// </summary>
	public static readonly CommonTypeMap Instance = new();
}
