/*
 * Each Convert method reads the member access after end with MemberRewrite.Read. It handles a few
 * members by hand and passes the rest to one of the rule tables below through Apply, which returns
 * whether the table knew the member. A rule "Name:target" names the Java member that replaces the
 * .NET one. A target that starts with "=" is a template over the whole access, in which {0} is the
 * expression and {1}, {2} are the call's arguments. When a table lacks the member, several methods
 * fall back: LinkedList to the collection rules, TreeSet to the set rules, and lists, maps,
 * collections and sets to ConvertCount.
 */
using System.Collections.Generic;

namespace com.lorrivik.vb_to_java_converterutility
{
	/// <summary>
	/// Rewrites a .NET member used right after an expression (the text between start and end of the
	/// line) into the member of the Java type that replaces it: List(Of T) becomes ArrayList,
	/// Dictionary(Of K, V) becomes HashMap, String stays String, and so on. Unless a rule replaces
	/// the whole access, the expression is left as it is, so start and end keep pointing at it.
	/// </summary>
	internal static class MemberConversions
	{
		/// <summary>
		/// These are the fallback rules for LinkedList and for plain collections. Count is not
		/// listed here; ConvertCount handles it.
		/// </summary>
		private static readonly Dictionary<string, string> CollectionRules = MemberRewrite.Rules("Clear:clear", "Contains:contains", "ToArray:toArray", "GetEnumerator:iterator");
		/// <summary>
		/// Insert and InsertRange map to Java's add and addAll overloads, which take the index
		/// first. GetRange turns a count into an end index: list.GetRange(2, 3) gives
		/// (list.subList(2, 2 + 3)). Remove is missing on purpose, because ConvertListMembers
		/// handles it before this table.
		/// </summary>
		private static readonly Dictionary<string, string> ListRules = MemberRewrite.Rules("Add:add", "Insert:add", "AddRange:addAll", "InsertRange:addAll", "RemoveAt:remove", "Item:get", "IndexOf:indexOf", "LastIndexOf:lastIndexOf", "Clear:clear", "Contains:contains", "ToArray:toArray", "GetEnumerator:iterator", "GetRange:=({0}.subList({1}, {1} + {2}))", "Reverse:=java.util.Collections.reverse({0})", "Sort:=java.util.Collections.sort({0})", "TrimExcess:trimToSize");
		/// <summary>
		/// Keys and Values are properties, so their targets carry the "()" that makes them calls.
		/// </summary>
		private static readonly Dictionary<string, string> MapRules = MemberRewrite.Rules("Add:put", "Item:get", "ContainsKey:containsKey", "ContainsValue:containsValue", "Keys:keySet()", "Values:values()", "Clear:clear", "Remove:remove");
		/// <summary>
		/// IsSubsetOf swaps the operands: a.IsSubsetOf(b) gives (b.containsAll(a)). Overlaps is
		/// true when Collections.disjoint is false.
		/// </summary>
		private static readonly Dictionary<string, string> SetRules = MemberRewrite.Rules("Add:add", "Remove:remove", "Contains:contains", "Clear:clear", "UnionWith:addAll", "IntersectWith:retainAll", "ExceptWith:removeAll", "IsSubsetOf:=({1}.containsAll({0}))", "IsSupersetOf:containsAll", "Overlaps:=(!java.util.Collections.disjoint({0}, {1}))");
		/// <summary>
		/// Only members specific to sorted sets are listed. The others fall through to SetRules.
		/// </summary>
		private static readonly Dictionary<string, string> TreeSetRules = MemberRewrite.Rules("Min:first()", "Max:last()", "Reverse:=({0}.descendingSet())");
		/// <summary>
		/// The queue members Enqueue, Dequeue and Peek are listed because a VB Queue maps to
		/// java.util.LinkedList. Find returns the value or null: list.Find(x) gives
		/// (list.contains(x) ? x : null).
		/// </summary>
		private static readonly Dictionary<string, string> LinkedListRules = MemberRewrite.Rules("AddFirst:addFirst", "AddLast:addLast", "RemoveFirst:removeFirst", "RemoveLast:removeLast", "First:getFirst()", "Last:getLast()", "Find:=({0}.contains({1}) ? {1} : null)", "Enqueue:add", "Dequeue:remove", "Peek:peek");
		private static readonly Dictionary<string, string> MapEntryRules = MemberRewrite.Rules("Key:getKey()", "Value:getValue()");
		/// <summary>
		/// A property target ending in "()" becomes a call: e.MoveNext() gives e.hasNext(), and
		/// e.Current gives e.next().
		/// </summary>
		private static readonly Dictionary<string, string> IteratorRules = MemberRewrite.Rules("MoveNext:hasNext()", "Current:next()");
		/// <summary>
		/// Count is listed here because stacks go through ApplyMemberRules and never reach
		/// ConvertCount. So "s.Count == 0" becomes "s.size() == 0", not isEmpty().
		/// </summary>
		private static readonly Dictionary<string, string> StackRules = MemberRewrite.Rules("Push:push", "Pop:pop", "Peek:peek", "Count:size()", "Clear:clear", "Contains:contains");
		/// <summary>
		/// TrimStart and TrimEnd become regex replacements that remove leading or trailing
		/// whitespace. PadLeft builds a width format: s.PadLeft(5) gives String.format("%" + 5 +
		/// "s", s). Insert joins two substrings around the inserted text.
		/// </summary>
		private static readonly Dictionary<string, string> StringRules = MemberRewrite.Rules("Length:length()", "ToUpper:toUpperCase", "ToUpperInvariant:toUpperCase", "ToLower:toLowerCase", "ToLowerInvariant:toLowerCase", "Chars:charAt", "Trim:trim", "TrimStart:=({0}.replaceAll(\"^\\\\s+\", \"\"))", "TrimEnd:=({0}.replaceAll(\"\\\\s+$\", \"\"))", "IndexOf:indexOf", "LastIndexOf:lastIndexOf", "StartsWith:startsWith", "EndsWith:endsWith", "Contains:contains", "Replace:replace", "Equals:equals", "CompareTo:compareTo", "ToCharArray:toCharArray", "Split:split", "PadLeft:=String.format(\"%\" + {1} + \"s\", {0})", "PadRight:=String.format(\"%-\" + {1} + \"s\", {0})", "Insert:=({0}.substring(0, {1}) + {2} + {0}.substring({1}))");
		/// <summary>
		/// These rules are tried only when the option is on and the call has no arguments, so
		/// Trim(chars) still goes through StringRules.
		/// </summary>
		private static readonly Dictionary<string, string> StripRules = MemberRewrite.Rules("Trim:strip", "TrimStart:stripLeading", "TrimEnd:stripTrailing");
		/// <summary>
		/// Remove(start, count) becomes delete(start, start + count). Replace rewrites the whole
		/// content with the result of String.replace, and Clear sets the length to 0.
		/// </summary>
		private static readonly Dictionary<string, string> StringBuilderRules = MemberRewrite.Rules("Append:append", "AppendLine:=({0}.append({1}).append(System.lineSeparator()))", "Insert:insert", "Remove:=({0}.delete({1}, {1} + {2}))", "Replace:=({0}.replace(0, {0}.length(), {0}.toString().replace({1}, {2})))", "Length:length()", "Clear:=({0}.setLength(0))", "Chars:charAt");
		private static readonly Dictionary<string, string> ThreadRules = MemberRewrite.Rules("Start:start", "Join:join", "Abort:interrupt", "Interrupt:interrupt", "IsAlive:isAlive()", "Name:getName()", "IsBackground:isDaemon()", "Priority:getPriority()", "ManagedThreadId:getId()");
		/// <summary>
		/// Source and StackTrace both map to getStackTrace().
		/// </summary>
		private static readonly Dictionary<string, string> ExceptionRules = MemberRewrite.Rules("Message:getMessage()", "InnerException:getCause()", "StackTrace:getStackTrace()", "Source:getStackTrace()", "GetBaseException:=({0}.getCause() == null ? {0} : {0}.getCause())");
		private static readonly Dictionary<string, string> ClassRules = MemberRewrite.Rules("Name:getSimpleName()", "FullName:getName()", "BaseType:getSuperclass()", "IsInterface:isInterface()", "IsArray:isArray()", "IsEnum:isEnum()", "IsPrimitive:isPrimitive()", "Namespace:=({0}.getPackage().getName())", "GetFields:getFields", "GetMethods:getMethods", "GetConstructors:getConstructors", "GetInterfaces:getInterfaces", "GetField:getField", "GetMethod:getMethod", "IsAssignableFrom:isAssignableFrom", "IsInstanceOfType:isInstance");
		private static readonly Dictionary<string, string> FieldRules = MemberRewrite.Rules("Name:getName()", "FieldType:getType()", "GetValue:get", "SetValue:set", "DeclaringType:getDeclaringClass()");
		private static readonly Dictionary<string, string> ConstructorRules = MemberRewrite.Rules("Invoke:newInstance", "GetParameters:getParameters", "Name:getName()", "DeclaringType:getDeclaringClass()");
		private static readonly Dictionary<string, string> RandomRules = MemberRewrite.Rules("NextDouble:nextDouble", "NextBytes:nextBytes");
		private static readonly Dictionary<string, string> BitSetRules = MemberRewrite.Rules("Get:get", "Set:set", "Length:size()", "Count:size()", "SetAll:=({0}.set(0, {0}.size(), {1}))", "And:and", "Or:or", "Xor:xor", "Not:=({0}.flip(0, {0}.size()))");
		private static readonly Dictionary<string, string> FileRules = MemberRewrite.Rules("Exists:exists()", "Name:getName()", "FullName:getAbsolutePath()", "Length:length()", "Delete:delete", "DirectoryName:getParent()", "Directory:getParentFile()", "Extension:=({0}.getName().substring({0}.getName().lastIndexOf('.')))", "Create:createNewFile", "LastWriteTime:lastModified()");
		/// <summary>
		/// Millisecond is the nanosecond field divided by 1,000,000. Ticks multiplies the epoch
		/// milliseconds by 10,000.
		/// </summary>
		private static readonly Dictionary<string, string> DateRules = MemberRewrite.Rules("Year:getYear()", "Month:getMonthValue()", "Day:getDayOfMonth()", "Hour:getHour()", "Minute:getMinute()", "Second:getSecond()", "Millisecond:=({0}.getNano() / 1000000)", "DayOfWeek:getDayOfWeek()", "DayOfYear:getDayOfYear()", "Date:=({0}.toLocalDate().atStartOfDay())", "TimeOfDay:toLocalTime()", "AddYears:plusYears", "AddMonths:plusMonths", "AddDays:plusDays", "AddHours:plusHours", "AddMinutes:plusMinutes", "AddSeconds:plusSeconds", "CompareTo:compareTo", "Equals:equals", "Ticks:=({0}.atZone(java.time.ZoneId.systemDefault()).toInstant().toEpochMilli() * 10000)");
		/// <summary>
		/// ToByteArray writes the two 64-bit halves into a 16-byte buffer, most significant half
		/// first.
		/// </summary>
		private static readonly Dictionary<string, string> UuidRules = MemberRewrite.Rules("ToString:toString", "Equals:equals", "CompareTo:compareTo", "ToByteArray:=java.nio.ByteBuffer.allocate(16).putLong({0}.getMostSignificantBits()).putLong({0}.getLeastSignificantBits()).array()");
		private static readonly Dictionary<string, string> CountDownLatchRules = MemberRewrite.Rules("Signal:countDown", "Wait:await", "CurrentCount:getCount()", "IsSet:=({0}.getCount() == 0)");
		private static readonly Dictionary<string, string> DecimalRules = MemberRewrite.Rules("ToString:toString", "CompareTo:compareTo", "Equals:=({0}.compareTo({1}) == 0)", "GetHashCode:hashCode");
		/// <summary>
		/// IsEven tests bit 0: (!x.testBit(0)).
		/// </summary>
		private static readonly Dictionary<string, string> BigIntegerRules = MemberRewrite.Rules("IsZero:=({0}.signum() == 0)", "IsOne:=({0}.equals(java.math.BigInteger.ONE))", "IsEven:=(!{0}.testBit(0))", "Sign:signum()", "ToString:toString", "CompareTo:compareTo", "Equals:equals");
		private static readonly Dictionary<string, string> ComparatorRules = MemberRewrite.Rules("Compare:compare");
		private static readonly Dictionary<string, string> ComparableRules = MemberRewrite.Rules("CompareTo:compareTo");
		private static readonly Dictionary<string, string> CloseableRules = MemberRewrite.Rules("Close:close", "Dispose:close");
		private static readonly Dictionary<string, string> IterableRules = MemberRewrite.Rules("GetEnumerator:iterator");
		internal static readonly Dictionary<string, string> ObjectRules = MemberRewrite.Rules("GetType:getClass", "ToString:toString", "Equals:equals", "GetHashCode:hashCode");
		/// <summary>
		/// Length becomes the length field, not a call. a.CopyTo(b, i) gives System.arraycopy(a, 0,
		/// b, i, a.length).
		/// </summary>
		private static readonly Dictionary<string, string> ArrayRules = MemberRewrite.Rules("Length:={0}.length", "LongLength:={0}.length", "Clone:clone", "CopyTo:=System.arraycopy({0}, 0, {1}, {2}, {0}.length)");

		/// <summary>
		/// The method that reads a boxed value of the primitive type ("intValue" for int); "" for
		/// other types.
		/// </summary>
		public static string GetValueMethodName(string javaTypeName)
		{
			// Example: "int" gives "intValue" and "char" gives "charValue". "sbyte", the unsigned
			// names and any boxed class name give "".
			switch (javaTypeName)
			{
				case "int":
				case "long":
				case "short":
				case "byte":
				case "double":
				case "float":
				case "boolean":
				case "char":
					return javaTypeName + "Value";
				default:
					return "";
			}
		}

		/// <summary>
		/// Java types whose values VB compares with = but Java must compare with equals (or
		/// compareTo), because == compares references there.
		/// </summary>
		public static bool IsReferenceComparable(string javaTypeName)
		{
			// An exact text match: "java.lang.String" gives false.
			switch (javaTypeName)
			{
				case "String":
				case "java.math.BigDecimal":
				case "java.math.BigInteger":
				case "java.time.LocalDateTime":
				case "java.time.LocalDate":
				case "java.time.Duration":
				case "java.util.UUID":
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Members of a primitive variable that Java cannot call on a primitive: ToString() becomes
		/// String.valueOf(x), ToString("F2") of a number String.format("%.2f", x) and Equals(y) a
		/// comparison. handled is set when the access was replaced.
		/// </summary>
		public static void ConvertPrimitiveMembers(ref string line, string expression, bool isLeftSide, ref int start, ref int end, string valueMethodName, string boxedTypeName, bool isNumeric, out bool handled)
		{
			handled = false;
			MemberRewrite member = MemberRewrite.Read(line, end);
			// An access on the left side of an assignment is never rewritten.
			if (member == null || isLeftSide)
			{
				return;
			}
			switch (member.Member)
			{
				// x.ToString() gives String.valueOf(x). A single-argument call is converted only
				// when it is a standard format literal that TryGetJavaFormat knows, applied to an
				// integer type, Double or Float.
				case "ToString":
					string format;
					if (member.ArgumentCount == 0)
					{
						member.Replace(ref line, start, "=String.valueOf({0})");
						handled = true;
					}
					else if (member.ArgumentCount == 1 && (isNumeric || boxedTypeName == "Double" || boxedTypeName == "Float") && TryGetJavaFormat(member.Arguments[0], out format))
					{
						// Java formats an integer only with d and x, a floating-point value only with f and E.
						bool integral = format.EndsWith("d") || format.EndsWith("x") || format.EndsWith("X");
						// Example: a Double with "D3" gives the integral "%03d", so the call is
						// left unchanged.
						if (integral && !isNumeric)
						{
							break;
						}
						// An integer with a floating format is cast to double, because Java's %f
						// rejects integer arguments. Example: an int n with "F2" gives
						// String.format("%.2f", (double)n). An integer with "X4" keeps n as it is.
						member.Replace(ref line, start, "=String.format(\"" + format + "\", " + (isNumeric && !integral ? "(double){0}" : "{0}") + ")");
						handled = true;
					}
					break;
				case "Equals":
					if (member.ArgumentCount == 1)
					{
						// Primitives compare by value, so x.Equals(y) gives (x == y).
						member.Replace(ref line, start, "=({0} == {1})");
						handled = true;
					}
					break;
			}
			if (handled)
			{
				// After a rewrite, end is set back to start plus the expression's length.
				end = start + expression.Length;
			}
		}

		/// <summary>
		/// The Java format of a standard .NET numeric format string: "F2" gives "%.2f", "N0" "%,.0f",
		/// "D3" "%03d", "X4" "%04X" and "E3" "%.3E". False for any other format.
		/// </summary>
		private static bool TryGetJavaFormat(string literal, out string format)
		{
			format = null;
			// The match accepts only a quoted literal with one of these letters, in either case,
			// and at most two digits. "F", "n3" and "X10" match, but "F123", "G" and a variable
			// argument don't.
			System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(literal, "^\"([FfNnDdXxEe])([0-9]{0,2})\"$");
			if (!match.Success)
			{
				return false;
			}
			string digits = match.Groups[2].Value;
			// The switch uses the upper-case letter, so "f2" and "F2" give the same format.
			switch (char.ToUpperInvariant(match.Groups[1].Value[0]))
			{
				case 'F':
					// Without digits the default is 2 decimals: "F" gives "%.2f".
					format = "%." + (digits.Length > 0 ? digits : "2") + "f";
					break;
				case 'N':
					// The ',' flag adds grouping separators: "N0" gives "%,.0f".
					format = "%,." + (digits.Length > 0 ? digits : "2") + "f";
					break;
				case 'E':
					// Without digits the default is 6: "E" gives "%.6E".
					format = "%." + (digits.Length > 0 ? digits : "6") + "E";
					break;
				case 'D':
					// "D" without digits gives "%d", and "D5" gives "%05d".
					format = digits.Length > 0 ? "%0" + digits + "d" : "%d";
					break;
				default:
					// Only X reaches this branch. The letter keeps its case, because Java's %x and
					// %X choose lower- or upper-case hex digits: "x4" gives "%04x".
					format = (digits.Length > 0 ? "%0" + digits : "%") + match.Groups[1].Value;
					break;
			}
			return true;
		}

		/// <summary>
		/// Members of a primitive variable that its boxed class offers as static methods, such as
		/// CompareTo (Integer.compare(x, y)).
		/// </summary>
		public static void ConvertBoxedMembers(ref string line, string expression, string boxedTypeName, ref int start, ref int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member == null)
			{
				return;
			}
			switch (member.Member)
			{
				case "CompareTo":
					// boxedTypeName is the class that holds the static method. Example: "Integer"
					// turns a.CompareTo(b) into Integer.compare(a, b).
					member.Replace(ref line, start, "=" + boxedTypeName + ".compare({0}, {1})");
					break;
				case "GetHashCode":
					// Example: x.GetHashCode() gives Integer.hashCode(x).
					member.Replace(ref line, start, "=" + boxedTypeName + ".hashCode({0})");
					break;
			}
		}

		/// <summary>
		/// The String members whose result is a String again, whose own members follow: s.Trim().Length.
		/// </summary>
		private static readonly HashSet<string> StringResults = new HashSet<string> { "Substring", "Trim", "TrimStart", "TrimEnd", "ToUpper", "ToUpperInvariant", "ToLower", "ToLowerInvariant", "Replace", "PadLeft", "PadRight", "Insert" };

		/// <summary>
		/// First the arguments are adjusted, then the member is renamed or templated, and last the
		/// method recurses on any member that follows a string-valued result.
		/// </summary>
		public static void ConvertStringMethods(ref string line, string expression, ref int start, ref int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member == null)
			{
				return;
			}
			// The old length is kept so that member.End can be moved by however much the rewrite
			// grew or shrank the line.
			int length = line.Length;
			// Java's split takes a regular expression: a separator character becomes a string
			// that matches it (","c gives ",", "."c gives "\\.").
			string character;
			// Only a VB character literal is converted here; a string or variable separator is
			// left as it is.
			if (member.Member == "Split" && member.ArgumentCount > 0 && _g3062.IsVbCharLiteral(member.Arguments[0], out character))
			{
				// A regex metacharacter gets two backslashes in the output text, which Java reads
				// as one escaping backslash. Example: "."c gives "\\.", and ","c gives ",".
				member.Arguments[0] = "\"" + (character.Length == 1 && "\\^$.|?*+()[]{}".IndexOf(character[0]) > -1 ? "\\\\" : "") + character + "\"";
			}
			// Java's StartsWith, EndsWith and Contains take a string, not a character.
			if ((member.Member == "StartsWith" || member.Member == "EndsWith" || member.Member == "Contains") && member.ArgumentCount == 1 && _g3355._g3439(member.Arguments[0]) == _g409.Char)
			{
				// Example: "a"c gives "a", and a Char variable c gives String.valueOf(c).
				string argument = member.Arguments[0];
				member.Arguments[0] = _g3062.IsVbCharLiteral(argument, out character) ? "\"" + character + "\"" : "String.valueOf(" + argument + ")";
			}
			// Java's substring takes an end index where .NET's Substring takes a length.
			if (member.Member == "Substring")
			{
				// The one-argument form means the same in both languages, so only the two-argument
				// form changes.
				if (member.ArgumentCount == 2)
				{
					// Example: Substring(2, 3) gives substring(2, 5), and Substring(i, n) gives
					// substring(i, i + n).
					member.Arguments[1] = AddToIndex(member.Arguments[0], member.Arguments[1]);
				}
				// "substring" has no "=", so the member is renamed and the changed arguments are
				// written in.
				member.Replace(ref line, start, "substring");
			}
			// Java 11's strip methods trim the same whitespace as .NET's Trim, unlike trim().
			else if (!(member.ArgumentCount == 0 && Options.DotNetConversion.ConvertTrimMethodsToJavaStripMethods && member.Apply(ref line, start, StripRules)) && !member.Apply(ref line, start, StringRules))
			{
				// When neither table knows the member, nothing is changed and the chain is not
				// followed.
				return;
			}
			// Chains continue: s.Trim().Length gives s.trim().length().
			if (StringResults.Contains(member.Member))
			{
				// Example: if the member ended at 10 and the line grew by 2, the next member
				// starts after 12.
				int next = member.End + line.Length - length;
				// Indexing and equality on the result are converted first, then the next member.
				// The recursion ends when Read finds no member.
				ExpressionConversions.ConvertStringMembers(ref line, line.Substring(start, next - start), ref start, ref next);
				ConvertStringMethods(ref line, line.Substring(start, next - start), ref start, ref next);
			}
		}

		public static void ConvertStringBuilderMembers(ref string line, string expression, int start, int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null)
			{
				// Unlike strings, a StringBuilder's chained members are not followed.
				member.Apply(ref line, start, StringBuilderRules);
			}
		}

		/// <summary>
		/// List(Of T) members. Remove(item) on a list of Integer keeps removing the item, not the
		/// element at that index, by boxing the argument.
		/// </summary>
		public static void ConvertListMembers(ref string line, string expression, ref int start, ref int end, string vbTypeArguments)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member == null)
			{
				return;
			}
			if (member.Member == "Remove")
			{
				// Example: list.Remove(5) on a List(Of Integer) gives list.remove((Integer)5).
				if (member.ArgumentCount == 1 && GenericArguments.Unwrap(vbTypeArguments) == "Integer")
				{
					member.Arguments[0] = "(Integer)" + member.Arguments[0];
				}
				member.Replace(ref line, start, "remove");
				return;
			}
			if (!member.Apply(ref line, start, ListRules))
			{
				ConvertCount(ref line, member);
			}
		}

		public static void ConvertAbstractListMembers(ref string line, string expression, ref int start, ref int end, string vbTypeArguments)
		{
			// Converted exactly like a list.
			ConvertListMembers(ref line, expression, ref start, ref end, vbTypeArguments);
		}

		public static void ConvertLinkedListMembers(ref string line, string expression, ref int start, ref int end, string vbTypeArguments)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			// A member missing from LinkedListRules goes on to the collection rules and then to
			// Count.
			if (member != null && !member.Apply(ref line, start, LinkedListRules))
			{
				ConvertCollectionMembers(ref line, expression, ref start, ref end, vbTypeArguments);
			}
		}

		/// <summary>
		/// Dictionary(Of K, V), Hashtable and the other maps. A ConcurrentDictionary's TryAdd keeps its
		/// answer through putIfAbsent.
		/// </summary>
		public static void ConvertMapMembers(ref string line, string expression, ref int start, ref int end, bool isConcurrentHashMap, bool isHashtable, string vbTypeArguments)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member == null)
			{
				return;
			}
			// putIfAbsent returns null only when the key had no mapping, so the comparison gives
			// TryAdd's boolean.
			if (isConcurrentHashMap && member.Member == "TryAdd" && member.ArgumentCount == 2)
			{
				// Example: m.TryAdd(k, v) gives (m.putIfAbsent(k, v) == null).
				member.Replace(ref line, start, "=({0}.putIfAbsent({1}, {2}) == null)");
				return;
			}
			// A member missing from MapRules goes to ConvertCount, so m.Count gives m.size().
			if (!member.Apply(ref line, start, MapRules))
			{
				ConvertCount(ref line, member);
			}
		}

		public static void ConvertMapEntryMembers(ref string line, int start, int end, string vbTypeArguments)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null)
			{
				member.Apply(ref line, start, MapEntryRules);
			}
		}

		public static void ConvertCollectionMembers(ref string line, string expression, ref int start, ref int end, string vbTypeArguments)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null && !member.Apply(ref line, start, CollectionRules))
			{
				ConvertCount(ref line, member);
			}
		}

		public static void ConvertSetMembers(ref string line, string expression, ref int start, ref int end, string vbTypeArguments)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null && !member.Apply(ref line, start, SetRules))
			{
				ConvertCount(ref line, member);
			}
		}

		public static void ConvertHashSetMembers(ref string line, string expression, ref int start, ref int end, string vbTypeArguments)
		{
			ConvertSetMembers(ref line, expression, ref start, ref end, vbTypeArguments);
		}

		public static void ConvertTreeSetMembers(ref string line, string expression, ref int start, ref int end, string vbTypeArguments)
		{
			// The order is TreeSetRules, then SetRules, then Count.
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null && !member.Apply(ref line, start, TreeSetRules))
			{
				ConvertSetMembers(ref line, expression, ref start, ref end, vbTypeArguments);
			}
		}

		public static void ConvertIterableMembers(ref string line, string expression, ref int start, ref int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null)
			{
				member.Apply(ref line, start, IterableRules);
			}
		}

		public static void ConvertIteratorMembers(ref string line, int end)
		{
			// This method and the ones below it are given only end. ApplyMemberRules finds the
			// expression's start with StartOfExpression.
			ApplyMemberRules(ref line, end, IteratorRules);
		}

		public static void ConvertStackMembers(ref string line, int end)
		{
			ApplyMemberRules(ref line, end, StackRules);
		}

		public static void ConvertThreadMembers(ref string line, int end)
		{
			ApplyMemberRules(ref line, end, ThreadRules);
		}

		public static void ConvertExceptionMembers(ref string line, int end)
		{
			ApplyMemberRules(ref line, end, ExceptionRules);
		}

		public static void ConvertClassMembers(ref string line, int end)
		{
			ApplyMemberRules(ref line, end, ClassRules);
		}

		public static void ConvertFieldMembers(ref string line, int end)
		{
			ApplyMemberRules(ref line, end, FieldRules);
		}

		public static void ConvertConstructorMembers(ref string line, int end)
		{
			ApplyMemberRules(ref line, end, ConstructorRules);
		}

		public static void ConvertCloseable(ref string line, int end)
		{
			ApplyMemberRules(ref line, end, CloseableRules);
		}

		/// <summary>
		/// Random.Next(max) is nextInt(max), Next(min, max) is min + nextInt(max - min), and Next()
		/// is a non-negative nextInt.
		/// </summary>
		public static void ConvertRandomMembers(ref string line, int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member == null)
			{
				return;
			}
			// The start passed in is the expression before the dot, found by scanning back from
			// member.MemberStart - 1.
			if (member.Member == "Next")
			{
				if (member.ArgumentCount == 2)
				{
					// Only the literal "0" is folded. Next(0, 10) gives r.nextInt(10), and Next(5,
					// 10) gives (5 + r.nextInt(10 - 5)).
					string range = member.Arguments[0] == "0" ? member.Arguments[1] : member.Arguments[1] + " - " + member.Arguments[0];
					// The start of the receiver is needed because the template moves it into the
					// middle of the new text.
					int expressionStart = StartOfExpression(line, member.MemberStart - 1);
					member.Replace(ref line, expressionStart, member.Arguments[0] == "0" ? "={0}.nextInt(" + range + ")" : "=(" + member.Arguments[0] + " + {0}.nextInt(" + range + "))");
				}
				else if (member.ArgumentCount == 1)
				{
					// The argument stays as it is: r.Next(10) gives r.nextInt(10).
					member.Replace(ref line, 0, "nextInt");
				}
				else
				{
					// Java's nextInt(bound) returns a value from 0 up to bound - 1, so the result
					// is never negative.
					member.Replace(ref line, StartOfExpression(line, member.MemberStart - 1), "={0}.nextInt(Integer.MAX_VALUE)");
				}
				return;
			}
			member.Apply(ref line, 0, RandomRules);
		}

		public static void ConvertComparatorMembers(ref string line, int start, int end)
		{
			ApplyMemberRules(ref line, end, ComparatorRules);
		}

		public static void ConvertComparableMembers(ref string line, int start, int end)
		{
			ApplyMemberRules(ref line, end, ComparableRules);
		}

		public static void ConvertBitSetMembers(ref string line, string expression, ref int start, ref int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null)
			{
				member.Apply(ref line, start, BitSetRules);
			}
		}

		public static void ConvertFileMembers(ref string line, string expression, ref int start, ref int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null)
			{
				member.Apply(ref line, start, FileRules);
			}
		}

		public static void ConvertDateMembers(ref string line, string expression, ref int start, ref int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null)
			{
				member.Apply(ref line, start, DateRules);
			}
		}

		public static void ConvertUuidMembers(ref string line, string expression, ref int start, ref int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null)
			{
				member.Apply(ref line, start, UuidRules);
			}
		}

		public static void ConvertCountDownLatchMembers(ref string line, string expression, ref int start, ref int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null)
			{
				member.Apply(ref line, start, CountDownLatchRules);
			}
		}

		/// <summary>
		/// Decimal (BigDecimal) members. Equals compares values, as VB does, not scales.
		/// </summary>
		public static void ConvertDecimalMembers(ref string line, string expression, bool isLeftSide, ref int start, ref int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null && !isLeftSide)
			{
				member.Apply(ref line, start, DecimalRules);
			}
		}

		public static void ConvertBigIntegerMembers(ref string line, string expression, bool isLeftSide, ref int start, ref int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null && !isLeftSide)
			{
				member.Apply(ref line, start, BigIntegerRules);
			}
		}

		/// <summary>
		/// Members every object has, for an Object variable.
		/// </summary>
		public static void ConvertObjectMethods(ref string line, bool isLeftSide, ref int start, ref int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null && !isLeftSide)
			{
				member.Apply(ref line, start, ObjectRules);
			}
		}

		/// <summary>
		/// Array members: Length is a field in Java, GetLength(d) the length of the d-th dimension,
		/// Rank the known number of dimensions.
		/// </summary>
		public static void ConvertArrayMembers(ref string line, string expression, int dimensions, ref int start, ref int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member == null)
			{
				return;
			}
			switch (member.Member)
			{
				case "GetLength":
				case "GetUpperBound":
					if (member.ArgumentCount == 1)
					{
						// A dimension argument that is not an integer literal is taken as 0.
						// GetUpperBound uses the same length minus 1.
						string length = "{0}" + Copyright_LorriVik_g3781._g3859(int.TryParse(member.Arguments[0], out int dimension) ? dimension : 0, "[0]") + ".length";
						member.Replace(ref line, start, "=" + (member.Member == "GetLength" ? length : "(" + length + " - 1)"));
					}
					break;
				case "GetLowerBound":
					// Java arrays always start at index 0, so any argument is dropped.
					member.Replace(ref line, start, "=0");
					break;
				case "Rank":
					// Rank is replaced by the dimensions count passed in, as a literal number.
					member.Replace(ref line, start, "=" + dimensions);
					break;
				default:
					member.Apply(ref line, start, ArrayRules);
					break;
			}
		}

		/// <summary>
		/// ReDim of the array at start: "ReDim x(3)" gives x a new array, "x = new int[4]";
		/// "ReDim Preserve x(3)" first copies the old elements into the new array, as VB does
		/// (one dimension only; more are reported). True when the line was rewritten.
		/// </summary>
		public static bool ConvertReDim(ref string line, string elementType, string arrayRank, int dimensions, int start)
		{
			// keywords is everything before the array name. It must be the ReDim keyword alone or
			// that keyword followed by " Preserve".
			string keywords = line.Substring(0, start).Trim();
			bool preserve = keywords == _g3907._g4014 + " Preserve";
			string expression = Copyright_LorriVik_g2486._g2495(line, start);
			int open = start + expression.Length;
			// && binds tighter than ||, so the result is false when the keywords are neither form,
			// or when no '(' follows the name.
			if (keywords != _g3907._g4014 && !preserve || Copyright_LorriVik_g3781.Copyright_LorriVik_g3851(line, open) != '(')
			{
				return false;
			}
			open = line.IndexOf('(', open);
			int close = _g373.Copyright_LorriVik_g381(line, open);
			// An empty size text means there is no matching ')' or no usable sizes, and the line
			// is left as it is.
			string sizes = close == -1 ? "" : Copyright_LorriVik_g4171.ArraySizes(_g373._g379(line, open, close), dimensions);
			if (sizes.Length == 0)
			{
				return false;
			}
			string indentation = Copyright_LorriVik_g3781._g3804(line);
			string creation = "new " + elementType + sizes;
			if (!preserve)
			{
				// The indentation and anything after the closing ')' are kept.
				line = indentation + expression + " = " + creation + line.Substring(close + 1);
				return true;
			}
			// Preserve with more than one dimension is reported and the line is left unchanged.
			if (dimensions > 1)
			{
				_g2762._g2785(_g444.MultiDimensionalReDimPreserve);
				return false;
			}
			// The block is reported even though it is converted.
			_g2762._g2785(_g444.BlockReproducesReDimPreserve);
			string copy = Copyright_LorriVik_g3871.Copyright_LorriVik_g3896;
			// Example: "ReDim Preserve x(3)" of an int array gives a new int array held in a
			// temporary. If x is not null, min(x.length, temp.length) elements are copied into it,
			// and then x is assigned the temporary. The lines are joined with "\r\n".
			line = indentation + elementType + arrayRank + " " + copy + " = " + creation + ";\r\n"
				+ indentation + "if (" + expression + " != null)\r\n" + indentation + "{\r\n"
				+ indentation + Copyright_LorriVik_g3871._g3883 + "System.arraycopy(" + expression + ", 0, " + copy + ", 0, Math.min(" + expression + ".length, " + copy + ".length));\r\n"
				+ indentation + "}\r\n" + indentation + expression + " = " + copy;
			return true;
		}

		/// <summary>
		/// Nullable(Of T) members: HasValue tests for null, Value reads the value (unboxed for
		/// primitives), GetValueOrDefault falls back to the type's default. A rewrite of the whole
		/// access sets start to -1.
		/// </summary>
		public static void ConvertNullableMembers(ref string line, string expression, string typeArguments, bool unboxes, bool isStruct, string boxedTypeName, string defaultValue, ref int start, ref int end)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member == null)
			{
				return;
			}
			switch (member.Member)
			{
				case "HasValue":
					// The expression itself is the null test: x.HasValue gives (x != null).
					member.Replace(ref line, start, "=({0} != null)");
					break;
				case "Value":
					string primitive = GenericArguments.Unwrap(typeArguments);
					// The unboxing call needs a Java primitive name as the type argument, because
					// GetValueMethodName gives "" for names like "Integer". In that case x.Value
					// is just x.
					member.Replace(ref line, start, unboxes && GetValueMethodName(primitive).Length > 0 ? "={0}." + GetValueMethodName(primitive) + "()" : "={0}");
					break;
				case "GetValueOrDefault":
					// An explicit argument wins. Otherwise the caller's defaultValue is used, and
					// "null" when it is empty. Example: defaultValue "0" gives (x == null ? 0 :
					// x).
					string fallback = member.ArgumentCount == 1 ? "{1}" : (defaultValue.Length > 0 ? defaultValue : "null");
					member.Replace(ref line, start, "=({0} == null ? " + fallback + " : {0})");
					break;
				default:
					return;
			}
			// -1 tells the caller that the whole access was replaced. For members not in the
			// switch, start keeps its value.
			start = -1;
		}

		/// <summary>
		/// Writes to an element of a generic collection, read as "x[i]" or "x.get(i)": "list[i] = v"
		/// becomes "list.set(i, v)", and "map.put(k, v)" for a map. Compound assignments read the
		/// element first.
		/// </summary>
		public static bool ConvertIndexedElementAssignment(ref string line, string expression, BuiltInType elementType, bool isMap, ref int start, ref int end)
		{
			if (end >= line.Length)
			{
				return false;
			}
			string rest = line.Substring(end).TrimStart();
			string assignment = null;
			// "==" is excluded, so a comparison is never taken for an assignment.
			foreach (string candidate in new string[] { "+=", "-=", "*=", "/=", "=" })
			{
				if (rest.StartsWith(candidate) && !rest.StartsWith("=="))
				{
					assignment = candidate;
					break;
				}
			}
			if (assignment == null)
			{
				return false;
			}
			string target, index;
			if (!SplitElementAccess(expression, out target, out index))
			{
				return false;
			}
			// Everything after the operator, up to the end of the line, is taken as the value.
			string value = rest.Substring(assignment.Length).Trim();
			string terminator = "";
			// A trailing ';' is moved outside the call.
			if (value.EndsWith(";"))
			{
				value = value.Substring(0, value.Length - 1).TrimEnd();
				terminator = ";";
			}
			// Example: list[i] += 2 gives list.set(i, list.get(i) + 2).
			if (assignment != "=")
			{
				value = target + ".get(" + index + ") " + assignment.Substring(0, 1) + " " + value;
			}
			// Example: map[k] = v; gives map.put(k, v);.
			line = line.Substring(0, start) + target + "." + (isMap ? "put" : "set") + "(" + index + ", " + value + ")" + terminator;
			// end points at the call's closing ')', before any ';'.
			end = line.Length - terminator.Length;
			return true;
		}

		/// <summary>
		/// Reads an element of a generic collection: "list[i]" becomes "list.get(i)".
		/// </summary>
		public static bool ConvertIndexedElementAccess(ref string line, string expression, BuiltInType elementType, int start, int end)
		{
			// Only the bracket form is converted; "x.get(i)" is already a read.
			if (!expression.EndsWith("]"))
			{
				return false;
			}
			string target, index;
			if (!SplitElementAccess(expression, out target, out index))
			{
				return false;
			}
			line = line.Substring(0, start) + target + ".get(" + index + ")" + line.Substring(start + expression.Length);
			return true;
		}

		/// <summary>
		/// Splits "x[i]" or "x.get(i)" into the collection and the index text.
		/// </summary>
		private static bool SplitElementAccess(string expression, out string target, out string index)
		{
			target = index = "";
			int open;
			if (expression.EndsWith("]"))
			{
				// A '[' at position 0 has no collection before it, so the text is rejected.
				open = _g373.Copyright_LorriVik_g386(expression, expression.Length - 1);
				if (open <= 0)
				{
					return false;
				}
				target = expression.Substring(0, open).TrimEnd();
			}
			else if (expression.EndsWith(")"))
			{
				open = _g373.Copyright_LorriVik_g386(expression, expression.Length - 1);
				// A parenthesized form is accepted only when it is a ".get" call.
				if (open <= 0 || !expression.Substring(0, open).EndsWith(".get"))
				{
					return false;
				}
				// Removes the four characters of ".get", leaving the collection.
				target = expression.Substring(0, open - 4);
			}
			else
			{
				return false;
			}
			index = _g373._g379(expression, open, expression.Length - 1).Trim();
			return true;
		}

		/// <summary>
		/// Count is size() in Java, and a test "Count == 0" is isEmpty().
		/// </summary>
		private static void ConvertCount(ref string line, MemberRewrite member)
		{
			// Only the property form is converted. Count(), which has an argument list, is left as
			// it is.
			if (member.Member != "Count" || member.Arguments != null)
			{
				return;
			}
			string rest = line.Substring(member.End);
			string trimmed = rest.TrimStart();
			// Example: "list.Count == 0" at the end of the line gives "list.isEmpty()".
			// "list.Count == 0.5" keeps size(), because a '.' follows the 0.
			if (trimmed.StartsWith("==") && trimmed.Substring(2).TrimStart().StartsWith("0"))
			{
				string afterZero = trimmed.Substring(2).TrimStart().Substring(1);
				if (afterZero.Length == 0 || !Copyright_LorriVik_g2486._g2488(afterZero[0]) && afterZero[0] != '.')
				{
					// The "== 0" is dropped, because isEmpty() is already the condition.
					line = line.Substring(0, member.MemberStart) + "isEmpty()" + afterZero;
					return;
				}
			}
			// In every other case only the member name changes and the rest of the line is kept.
			line = line.Substring(0, member.MemberStart) + "size()" + rest;
		}

		private static void ApplyMemberRules(ref string line, int end, Dictionary<string, string> rules)
		{
			MemberRewrite member = MemberRewrite.Read(line, end);
			if (member != null)
			{
				member.Apply(ref line, StartOfExpression(line, end), rules);
			}
		}

		/// <summary>
		/// The start of the dotted name or call chain that ends at end, for rules that rewrite the
		/// whole access when the caller did not pass the expression's start.
		/// </summary>
		private static int StartOfExpression(string line, int end)
		{
			// Example: in "x = list.get(0).Count" with end before ".Count", the scan skips "(0)"
			// as a whole, then "get", "." and "list", and stops at the space.
			int index = end;
			while (index > 0)
			{
				char c = line[index - 1];
				// A bracketed group is skipped through its matching opener. If there is no opener,
				// the scan stops.
				if (c == ')' || c == ']')
				{
					int open = _g373.Copyright_LorriVik_g386(line, index - 1);
					if (open == -1)
					{
						break;
					}
					// The scan goes on from the opener itself, so the name before a call or index
					// is included.
					index = open;
				}
				else if (Copyright_LorriVik_g2486._g2488(c) || c == '.')
				{
					index--;
				}
				else
				{
					break;
				}
			}
			return index;
		}

		/// <summary>
		/// The end index of a substring from its start index and length, folding literals.
		/// </summary>
		private static string AddToIndex(string startIndex, string length)
		{
			// A literal "0" start makes the length the end index.
			if (startIndex == "0")
			{
				return length;
			}
			// Two integer literals are added: ("2", "3") gives "5". Any other pair gives the text
			// "start + length".
			if (int.TryParse(startIndex, out int first) && int.TryParse(length, out int second))
			{
				return (first + second).ToString();
			}
			return startIndex + " + " + length;
		}
	}
}
