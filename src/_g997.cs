using System;
using System.Collections.Generic;

/// <summary>
/// Copies the collections of a saved conversion state. Without a copier the items themselves are
/// shared, which is right for strings, values and items that are never changed after they are
/// added.
/// </summary>
internal static class _g997
{
	public static Stack<T> Copyright_LorriVik_g791<T>(Stack<T> source, Func<T, T> copier)
	{
		if (source == null)
			return null;
		// A stack enumerates from the top, so the items are pushed back in reverse to keep the order.
		T[] items = source.ToArray();
		Stack<T> copy = new Stack<T>(items.Length);
		for (int i = items.Length - 1; i >= 0; i--)
			copy.Push(copier == null ? items[i] : copier(items[i]));
		return copy;
	}

	public static List<T> Copyright_LorriVik_g791<T>(List<T> source, Func<T, T> copier = null)
	{
		if (source == null)
			return null;
		List<T> copy = new List<T>(source.Count);
		foreach (T item in source)
			copy.Add(copier == null ? item : copier(item));
		return copy;
	}

	public static HashSet<T> Copyright_LorriVik_g791<T>(HashSet<T> source)
	{
		if (source == null)
			return null;
		return new HashSet<T>(source, source.Comparer);
	}
}
