using System;
using System.Collections.Generic;

/// <summary>
/// Matches a type name as code writes it (simple, partly or fully qualified) against the full
/// names that the symbol table files types and delegates under.
/// </summary>
internal static class OverloadResolver
{
	/// <summary>True when the written name is the full name or its last dotted parts: "Inner" and "Outer.Inner" match "Outer.Inner".</summary>
	public static bool IsMatchingType(string writtenName, string fullName)
	{
		return string.Equals(writtenName, fullName, StringComparison.OrdinalIgnoreCase) || fullName.EndsWith("." + writtenName, StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// The delegate that the written name means with that many type arguments: one of exactly
	/// that full name first, then one whose full name ends with it; null if none.
	/// </summary>
	public static DelegateSymbol FindBestMatch(string writtenName, int typeArgumentCount, List<DelegateSymbol> candidates)
	{
		DelegateSymbol partialMatch = null;
		foreach (DelegateSymbol candidate in candidates)
		{
			if (candidate.TypeParameterCount != typeArgumentCount)
				continue;
			if (string.Equals(writtenName, candidate.FullName, StringComparison.OrdinalIgnoreCase))
				return candidate;
			if (partialMatch == null && IsMatchingType(writtenName, candidate.FullName))
				partialMatch = candidate;
		}
		return partialMatch;
	}
}
