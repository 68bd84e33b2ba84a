/*
 * Answers member questions for the converter by scanning two member-data lists: _g127._g237, which
 * the Instance methods search, and _g128._g237, which the Static methods search. Combined queries
 * try _g127 first and stop at the first hit. Method-name checks are memoized until ClearCache
 * runs. The two FlagOverloadConflicts overloads compare pairs of delegate entries parameter by
 * parameter. The two line converters rewrite a line in place by offering each dotted name to the
 * member-data entries, which may change the line and its position. One shared instance is exposed
 * through Instance.
 */
using System.Collections.Generic;

namespace VBToJavaConverter
{
	internal sealed class MemberDataLookup : Copyright_LorriVik_g176
	{
		/// <summary>
		/// Holds both positive and negative answers of IsKnownMethodName. Keys use the default
		/// ordinal, case-sensitive comparer, so names that differ only in case are cached
		/// separately.
		/// </summary>
		private readonly Dictionary<string, bool> _knownMethodNames = new Dictionary<string, bool>();

		/// <summary>
		/// Private, so the static Instance field is the only object and all callers share one
		/// cache.
		/// </summary>
		private MemberDataLookup() {}

		public void ClearCache()
		{
			_knownMethodNames.Clear();
		}

		public bool IsKnownMethodName(string name)
		{
			bool flag;
			// A cached false is returned just like a cached true. A method name that enters the
			// member data after a miss stays unknown until ClearCache is called.
			if (_knownMethodNames.TryGetValue(name, out flag))
				return flag;

			// Entries with a null name list are skipped, and a match is decided by the shared
			// name-comparison helper rather than by string equality.
			foreach (_g4477 currMemberData in _g127._g237)
			{
				if (currMemberData._g4480 != null)
				{
					foreach (string currMethodName in currMemberData._g4480)
					{
						if (Copyright_LorriVik_g3126.Copyright_LorriVik_g3291(name, currMethodName))
						{
							_knownMethodNames.Add(name, true);
							return true;
						}
					}
				}
			}

			foreach (_g4477 currMemberData in _g128._g237)
			{
				if (currMemberData._g4480 != null)
				{
					foreach (string currMethodName in currMemberData._g4480)
					{
						if (Copyright_LorriVik_g3126.Copyright_LorriVik_g3291(name, currMethodName))
						{
							_knownMethodNames.Add(name, true);
							return true;
						}
					}
				}
			}

			// Misses are cached too. Add cannot meet an existing key here because TryGetValue has
			// just returned false for the same name.
			_knownMethodNames.Add(name, false);
			return false;
		}

		public bool IsStaticNestedMember(string name)
		{
			// Empty names and names without a dot are rejected before the split helper runs.
			if (name.Length == 0)
				return false;
			if (name.IndexOf('.') == -1)
				return false;

			string prefix, remainder;
			bool isNested, isGlobalScoped;
			// The helper gets name by ref and may rewrite it. The prefix, remainder and
			// global-scope flag it returns feed each entry's test. The three ref strings start as
			// null and are shared across entries, so a value one entry writes is seen by the next.
			Copyright_LorriVik_g2511.Copyright_LorriVik_g2521(ref name, out prefix, out remainder, out isNested, out isGlobalScoped);
			// Names the helper does not mark as nested, or that have an empty prefix, are not
			// treated as members.
			if (!isNested || prefix.Length == 0)
				return false;

			string className = null;
			string classAndNameSpace = null;
			string enclosingTypeName = null;
			foreach (_g4477 currMemberData in _g128._g237)
			{
				if (currMemberData._g4495(name, remainder, ref className, ref classAndNameSpace, ref enclosingTypeName, prefix, isGlobalScoped))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Same steps as IsStaticNestedMember, but only the _g127 list is searched.
		/// </summary>
		public bool IsInstanceNestedMember(string name)
		{
			if (name.Length == 0)
				return false;
			if (name.IndexOf('.') == -1)
				return false;

			string prefix, remainder;
			bool isNested, isGlobalScoped;
			Copyright_LorriVik_g2511.Copyright_LorriVik_g2521(ref name, out prefix, out remainder, out isNested, out isGlobalScoped);
			if (!isNested || prefix.Length == 0)
				return false;

			string className = null;
			string classAndNameSpace = null;
			string enclosingTypeName = null;
			foreach (_g4477 currMemberData in _g127._g237)
			{
				if (currMemberData._g4495(name, remainder, ref className, ref classAndNameSpace, ref enclosingTypeName, prefix, isGlobalScoped))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Compares each entry that has a positive _g490 with every other entry whose [_g342,
		/// _g490] range overlaps its own and whose _g3524 is equal. Overlap means neither range
		/// lies wholly before the other: 1..3 and 2..5 overlap, while 1..2 and 3..4 do not. A pair
		/// in which both sides qualify is visited twice, once from each side.
		/// </summary>
		public void FlagOverloadConflicts(List<VBToJavaConverter._g4504> delegates)
		{
			for (int i = 0; i < delegates.Count; i++)
			{
				VBToJavaConverter._g4504 currDelegate = delegates[i];
				if (currDelegate._g490 <= 0)
					continue;
				for (int ii = 0; ii < delegates.Count; ii++)
				{
					if (ii == i) // found itself
						continue;
					VBToJavaConverter._g4504 nextDelegate = delegates[ii];
					if (nextDelegate._g490 < currDelegate._g342 || nextDelegate._g342 > currDelegate._g490)
						continue;
					if (currDelegate._g3524 != nextDelegate._g3524)
						continue;

					// Walks the current entry's first _g490 parameters and stops once the other
					// entry has no parameter at that index. A difference in _g687 or _g688 calls
					// _g4505 on both entries and skips the remaining checks for that index.
					for (int iii = 0; iii < currDelegate._g490; iii++)
					{
						if (iii == nextDelegate.Copyright_LorriVik_g731.Count) // nextDelegate doesn't have this many parameters
							break;
						if (currDelegate.Copyright_LorriVik_g731[iii]._g687 != nextDelegate.Copyright_LorriVik_g731[iii]._g687)
						{
							currDelegate._g4505();
							nextDelegate._g4505();
							continue;
						}
						if (currDelegate.Copyright_LorriVik_g731[iii]._g688 != nextDelegate.Copyright_LorriVik_g731[iii]._g688)
						{
							currDelegate._g4505();
							nextDelegate._g4505();
							continue;
						}
						// A difference in either of these values also calls _g4505 on both
						// entries. When the parameters' other value differs too, each parameter
						// adds the other's value to its _g680 list, so the two lists end up naming
						// each other.
						if (currDelegate.Copyright_LorriVik_g731[iii].Copyright_LorriVik_g351 != nextDelegate.Copyright_LorriVik_g731[iii].Copyright_LorriVik_g351 || currDelegate.Copyright_LorriVik_g731[iii]._g353 != nextDelegate.Copyright_LorriVik_g731[iii]._g353)
						{
							currDelegate._g4505();
							nextDelegate._g4505();

							if (currDelegate.Copyright_LorriVik_g731[iii].Copyright_LorriVik_g681 != nextDelegate.Copyright_LorriVik_g731[iii].Copyright_LorriVik_g681)
							{
								currDelegate.Copyright_LorriVik_g731[iii]._g680.Add(nextDelegate.Copyright_LorriVik_g731[iii].Copyright_LorriVik_g681);
								nextDelegate.Copyright_LorriVik_g731[iii]._g680.Add(currDelegate.Copyright_LorriVik_g731[iii].Copyright_LorriVik_g681);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same comparison for the other entry type. Partners with a null parameter list are
		/// skipped, and entries are grouped by _g4655 instead of _g3524.
		/// </summary>
		public void FlagOverloadConflicts(List<VBToJavaConverter._g4654> delegates)
		{
			for (int i = 0; i < delegates.Count; i++)
			{
				VBToJavaConverter._g4654 currDelegate = delegates[i];
				if (currDelegate._g490 <= 0)
					continue;
				for (int ii = 0; ii < delegates.Count; ii++)
				{
					if (ii == i) // found itself
						continue;
					VBToJavaConverter._g4654 nextDelegate = delegates[ii];
					if (nextDelegate.Copyright_LorriVik_g731 == null)
						continue;
					if (nextDelegate._g490 < currDelegate._g342 || nextDelegate._g342 > currDelegate._g490)
						continue;
					if (currDelegate._g4655 != nextDelegate._g4655)
						continue;

					for (int iii = 0; iii < currDelegate._g490; iii++)
					{
						if (iii == nextDelegate.Copyright_LorriVik_g731.Count) // nextDelegate doesn't have this many parameters
							break;
						if (currDelegate.Copyright_LorriVik_g731[iii]._g687 != nextDelegate.Copyright_LorriVik_g731[iii]._g687)
						{
							currDelegate._g4505();
							nextDelegate._g4505();
							continue;
						}
						if (currDelegate.Copyright_LorriVik_g731[iii]._g688 != nextDelegate.Copyright_LorriVik_g731[iii]._g688)
						{
							currDelegate._g4505();
							nextDelegate._g4505();
							continue;
						}
						if (currDelegate.Copyright_LorriVik_g731[iii].Copyright_LorriVik_g351 != nextDelegate.Copyright_LorriVik_g731[iii].Copyright_LorriVik_g351 || currDelegate.Copyright_LorriVik_g731[iii]._g353 != nextDelegate.Copyright_LorriVik_g731[iii]._g353)
						{
							currDelegate._g4505();
							nextDelegate._g4505();

							if (currDelegate.Copyright_LorriVik_g731[iii].Copyright_LorriVik_g681 != nextDelegate.Copyright_LorriVik_g731[iii].Copyright_LorriVik_g681)
							{
								currDelegate.Copyright_LorriVik_g731[iii]._g680.Add(nextDelegate.Copyright_LorriVik_g731[iii].Copyright_LorriVik_g681);
								nextDelegate.Copyright_LorriVik_g731[iii]._g680.Add(currDelegate.Copyright_LorriVik_g731[iii].Copyright_LorriVik_g681);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the first non-null _g4465 result, trying every _g127 entry before any _g128
		/// entry. Returns null when neither list yields one.
		/// </summary>
		public VBToJavaConverter.Copyright_LorriVik_g4586 FindProperty(string name, int typeArgCount)
		{
			foreach (_g4477 currMemberData in _g127._g237)
			{
				VBToJavaConverter.Copyright_LorriVik_g4586 ret = currMemberData._g4465(name, typeArgCount);
				if (ret != null)
					return ret;
			}

			foreach (_g4477 currMemberData in _g128._g237)
			{
				VBToJavaConverter.Copyright_LorriVik_g4586 ret = currMemberData._g4465(name, typeArgCount);
				if (ret != null)
					return ret;
			}

			return null;
		}

		/// <summary>
		/// Static-only counterpart of FindProperty; it searches only _g128.
		/// </summary>
		public VBToJavaConverter.Copyright_LorriVik_g4586 FindStaticProperty(string name, int typeArgCount)
		{
			foreach (_g4477 currMemberData in _g128._g237)
			{
				VBToJavaConverter.Copyright_LorriVik_g4586 ret = currMemberData._g4465(name, typeArgCount);
				if (ret != null)
					return ret;
			}

			return null;
		}

		/// <summary>
		/// Instance-only counterpart of FindProperty; it searches only _g127.
		/// </summary>
		public VBToJavaConverter.Copyright_LorriVik_g4586 FindInstanceProperty(string name, int typeArgCount)
		{
			foreach (_g4477 currMemberData in _g127._g237)
			{
				VBToJavaConverter.Copyright_LorriVik_g4586 ret = currMemberData._g4465(name, typeArgCount);
				if (ret != null)
					return ret;
			}

			return null;
		}

		/// <summary>
		/// True at the first entry, instance list first, whose _g4468 accepts both the name and the
		/// type-argument count.
		/// </summary>
		public bool IsMember(string name, int typeArgCount)
		{
			foreach (_g4477 currMemberData in _g127._g237)
			{
				if (currMemberData._g4468(name, typeArgCount))
					return true;
			}

			foreach (_g4477 currMemberData in _g128._g237)
			{
				if (currMemberData._g4468(name, typeArgCount))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Checks the name alone, without a type-argument count, and only against the _g128 list.
		/// </summary>
		public bool IsStaticMemberName(string name)
		{
			foreach (_g4477 currMemberData in _g128._g237)
			{
				if (currMemberData._g4497(name))
					return true;
			}

			return false;
		}

		public bool IsInstanceMemberName(string name)
		{
			foreach (_g4477 currMemberData in _g127._g237)
			{
				if (currMemberData._g4497(name))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Goes through FindProperty, so an instance entry wins over a static one with the same
		/// name and arity. On a miss every out string is empty rather than null.
		/// </summary>
		public bool TryGetPropertyInfo(string name, int typeArgCount, out string propertyText, out bool propertyFlag, out string firstDetail, out string secondDetail, out string thirdDetail)
		{
			VBToJavaConverter.Copyright_LorriVik_g4586 currProperty = FindProperty(name, typeArgCount);
			if (currProperty != null)
			{
				propertyText = currProperty._g4587;
				propertyFlag = currProperty.Copyright_LorriVik_g336;
				firstDetail = currProperty._g4588;
				// secondDetail comes from _g4590 and thirdDetail from _g4589.
				secondDetail = currProperty._g4590;
				thirdDetail = currProperty._g4589;
				return true;
			}
			propertyText = "";
			propertyFlag = false;
			firstDetail = "";
			secondDetail = "";
			thirdDetail = "";
			return false;
		}

		public void AddStaticFieldModifiers(string name, int typeArgCount, ref List<_g2789> modifiers)
		{
			// just static members
			foreach (_g4477 currMemberData in _g128._g237)
			{
				// Only the first matching entry counts. Its modifiers are appended to the caller's
				// list, which is created only when there is something to add, so it can stay null.
				// A match that yields a null list ends the search without any change.
				if (currMemberData.Copyright_LorriVik_g206(name, typeArgCount, out List<_g2789> fieldModifiers))
				{
					if (fieldModifiers == null)
						break;
					foreach (_g2789 currMod in fieldModifiers)
					{
						if (modifiers == null)
							modifiers = new List<_g2789>();
						modifiers.Add(currMod);
					}
					break;
				}
			}
		}

		/// <summary>
		/// Counterpart of AddStaticFieldModifiers for the _g127 list, with the same first-match and
		/// lazy-creation rules.
		/// </summary>
		public void AddInstanceFieldModifiers(string name, int typeArgCount, ref List<_g2789> modifiers)
		{
			// just non-static members
			foreach (_g4477 currMemberData in _g127._g237)
			{
				if (currMemberData.Copyright_LorriVik_g206(name, typeArgCount, out List<_g2789> fieldModifiers))
				{
					if (fieldModifiers == null)
						break;
					foreach (_g2789 currMod in fieldModifiers)
					{
						if (modifiers == null)
							modifiers = new List<_g2789>();
						modifiers.Add(currMod);
					}
					break;
				}
			}
		}

		/// <summary>
		/// Scans the line left to right for dots and treats the identifier after each one as a call
		/// when the character the helper returns for the position after the name is '('. Each
		/// candidate goes to the instance entries, then to the static entries, and the first entry
		/// that reports a rewrite ends that round. Through ref, the entries may change the line,
		/// the line index and the changed flag.
		/// </summary>
		public void ConvertMethodInvocations(ref string line, System.Text.StringBuilder output, List<string> lines, ref int lineIndex, bool flag, string context,
			Dictionary<string, int> counts, ref bool changed, bool option, VBToJavaConverter._g4674._g4675 mode)
		{
			// A line without '(' cannot hold a call, so the scan is skipped.
			if (line.IndexOf('(') == -1) // no method invocation
				return;

			int pos = -1;
			// Each search starts one past the last dot. After a rewrite pos is increased once
			// more: with a dot at 5, pos becomes 6 and the next search starts at 7 in the possibly
			// rewritten line.
			while ((pos = _g3670.Copyright_LorriVik_g3716(line, '.', pos + 1)) > -1)
			{
				// When App._g79 is set, the method returns mid-line and keeps the rewrites already
				// made.
				if (App._g79) return;
				string methodName = _g2294._g2303(line, pos + 1);
				if (methodName.Length == 0)
					continue;
				int startOfMethodName = pos + 1;
				int endOfMethodName = startOfMethodName + methodName.Length;
				// A name that ends the line, or that is not followed by '(', is skipped.
				if (endOfMethodName == line.Length || _g3670._g3732(line, endOfMethodName) != '(') // not method
					continue;

				// check non-static members first
				bool madeChange = false;
				foreach (_g4477 currMemberData in _g127._g237)
				{
					if (currMemberData._g4474(ref line, output, lines, ref lineIndex, flag, context, counts, methodName, startOfMethodName, ref changed, option, mode))
					{
						pos++;
						madeChange = true;
						break;
					}
				}

				// Static entries are tried only when no instance entry rewrote the call.
				if (!madeChange) // check static members
				{
					foreach (_g4477 currMemberData in _g128._g237)
					{
						if (currMemberData._g4474(ref line, output, lines, ref lineIndex, flag, context, counts, methodName, startOfMethodName, ref changed, option, mode))
						{
							pos++;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Scans dots right to left and offers the name after each dot to three entry tests in a
		/// fixed order: _g4493, _g4492, then _g4494. The instance list is tried first and the
		/// static list second. A test that succeeds may rewrite the line and move afterDotPos.
		/// Scanning then resumes left of the new position, or starts again from the line end when
		/// the position did not move past the dot.
		/// </summary>
		public void ConvertQualifiedNames(ref string line, bool flag, string context, System.Text.StringBuilder output, List<string> lines, ref int lineIndex,
			VBToJavaConverter._g4674._g4675 mode)
		{
			int pos = line.Length;
			// pos - 1 makes each search begin left of the dot found last. For a line of length 5
			// with dots at 1 and 3, the searches start at 4 and then at 2.
			while ((pos = _g3670._g3720(line, '.', pos - 1)) > -1)
			{
				if (App._g79) return;
				string name = _g2294._g2303(line, pos + 1);
				if (name.Length == 0)
					continue;
				int afterDotPos = pos + 1;

				bool foundName = false;
				// non-static members first
				foreach (_g4477 currMemberData in _g127._g237)
				{
					if (currMemberData._g4493(ref line, flag, context, output, lines, ref lineIndex, name, ref afterDotPos))
					{
						// afterDotPos has been updated, so continue searching before it
						if (afterDotPos > pos)
							pos = afterDotPos - 1;
						else
							pos = line.Length;

						foundName = true;
						break;
					}
					else if (currMemberData._g4492(ref line, flag, context, output, lines, ref lineIndex, name, ref afterDotPos))
					{
						if (afterDotPos > pos)
							pos = afterDotPos - 1;
						else
							pos = line.Length;

						foundName = true;
						break;
					}
					else if (currMemberData._g4494(ref line, flag, context, output, lines, ref lineIndex, name, ref afterDotPos))
					{
						if (afterDotPos > pos)
							pos = afterDotPos - 1;
						else
							pos = line.Length;

						foundName = true;
						break;
					}
				}

				// The static list is consulted only when no instance entry matched. foundName is
				// declared inside the loop, so each dot starts with it false.
				if (!foundName)
				{
					foreach (_g4477 currMemberData in _g128._g237)
					{
						if (currMemberData._g4493(ref line, flag, context, output, lines, ref lineIndex, name, ref afterDotPos))
						{
							if (afterDotPos > pos)
							{
								pos = afterDotPos - 1;
								break;
							}
							else
							{
								pos = line.Length;
								break;
							}
						}
						else if (currMemberData._g4492(ref line, flag, context, output, lines, ref lineIndex, name, ref afterDotPos))
						{
							if (afterDotPos > pos)
							{
								pos = afterDotPos - 1;
								break;
							}
							else
							{
								pos = line.Length;
								break;
							}
						}
						else if (currMemberData._g4494(ref line, flag, context, output, lines, ref lineIndex, name, ref afterDotPos))
						{
							if (afterDotPos > pos)
							{
								pos = afterDotPos - 1;
								break;
							}
							else
							{
								pos = line.Length;
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Unlike IsStaticNestedMember, this has no empty or dot check up front and rejects names
		/// the split helper marks as global-scoped. It searches both lists with an entry test that
		/// takes no scope flag.
		/// </summary>
		public bool IsNestedStaticMember(string name)
		{
			string prefix, remainder;
			bool isNestedStaticMember, isGlobalScoped;
			Copyright_LorriVik_g2511.Copyright_LorriVik_g2521(ref name, out prefix, out remainder, out isNestedStaticMember, out isGlobalScoped);
			if (!isNestedStaticMember || prefix.Length == 0)
				return false;
			if (isGlobalScoped)
				return false;

			string className = null;
			string classAndNameSpace = null;
			string enclosingTypeName = null;
			foreach (_g4477 currMemberData in _g127._g237)
			{
				if (currMemberData.Copyright_LorriVik_g4476(name, remainder, ref className, ref classAndNameSpace, ref enclosingTypeName, prefix))
					return true;
			}

			foreach (_g4477 currMemberData in _g128._g237)
			{
				if (currMemberData.Copyright_LorriVik_g4476(name, remainder, ref className, ref classAndNameSpace, ref enclosingTypeName, prefix))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Created once with the class, so every caller shares it and its method-name cache.
		/// </summary>
		public static readonly MemberDataLookup Instance = new MemberDataLookup();
	}
}
