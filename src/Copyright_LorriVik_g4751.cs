using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Drawing;
using global::System.IO;
using global::System.Linq;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.Serialization;
using global::System.Text;
using global::System.Text.RegularExpressions;
using global::System.Threading;
using global::System.Windows.Forms;

/// <summary>
/// The constructor also fills members that are assigned here but not declared here, so they come
/// from _g765: _g3207 and _g3209 (name and arguments as given), _g305 and _g628 (resolved name and
/// converted arguments), _g3203 (array), _g3205 (indexed) and _g3204 (enum).
/// </summary>
class Copyright_LorriVik_g4751 : _g765
{
	private readonly Copyright_LorriVik_g4481 _typeFixer;
	/// <summary>
	/// True only when a user or framework delegate description was found; which lookup runs depends
	/// on whether _g769 reported a generic base name or a delegate name.
	/// </summary>
	private readonly bool _isDelegateType;
	private readonly _g4558 _userDelegate;
	private readonly _g4558 _frameworkDelegate;
	private readonly List<_g2627> _memberReplacements;
	/// <summary>
	/// Set for numeric names and for the other names _g3210._g3284 accepts, so it is not limited to
	/// numbers.
	/// </summary>
	private readonly bool _isPrimitive;
	private readonly bool _isValueType;
	private readonly bool _isInterface;
	/// <summary>
	/// Taken from the declared type, otherwise from the known type; it stays null when _g769 found
	/// neither.
	/// </summary>
	private readonly List<_g2877> _members;
	private readonly bool _isNullable;
	/// <summary>
	/// Set when the underlying type of a System.Nullable is numeric, BigDecimal, BigInteger or
	/// another _g3284 primitive; UUID and date underlyings set _isUuid and _isDate instead.
	/// </summary>
	private readonly bool _isNullableOfPrimitive;
	private readonly bool _isNullableOfKnownType;
	private readonly string _nullableWrapperClass;
	private readonly bool _isClass;
	private readonly bool _isField;
	private readonly bool _isConstructor;
	private readonly bool _isString;
	private readonly bool _isObject;
	private readonly bool _isChar;
	private readonly bool _isBoolean;
	private readonly bool _isStringBuilder;
	private readonly bool _isThread;
	private readonly bool _isDate;
	private readonly bool _isNumeric;
	private readonly bool _hasNumericConversion;
	/// <summary>
	/// Filled by _g2475._g2504 from _g4810 and used only when _hasNumericConversion is true.
	/// </summary>
	private readonly _g2474 _numericConversion;
	private readonly bool _isUuid;
	private readonly bool _isCountDownLatch;
	/// <summary>
	/// A name with no generic arguments that _g4212 recognizes; it also sets _g3205 but never
	/// builds an indexer list.
	/// </summary>
	private readonly bool _isLegacyCollection;
	/// <summary>
	/// These flags are not readonly because SetKnownTypeFlag and AddBaseTypeFlags assign them, and
	/// C# allows readonly fields to be assigned only in the constructor body itself.
	/// </summary>
	private bool _isHashtable;
	private bool _isHashMap;
	private bool _isMap;
	private bool _isConcurrentHashMap;
	private bool _isTreeMap;
	/// <summary>
	/// Set only through _g4813 and passed to _g1295._g1298 when the input-stream branch runs.
	/// </summary>
	private string _streamArgument;
	/// <summary>
	/// Operator descriptions from _g4844, or a default equality/inequality pair for known names;
	/// each default-branch call to SetKnownTypeFlag replaces the list, so the last such call wins.
	/// </summary>
	private List<_g518> _operators;
	private bool _isList;
	private bool _isIterable;
	private bool _isHashSet;
	private bool _isMapEntry;
	private bool _isLinkedList;
	private bool _isRandom;
	private bool _isStack;
	private bool _isTreeSet;
	private bool _isCollection;
	private bool _isSet;
	private bool _isAbstractList;
	private bool _isException;
	private bool _isBitSet;
	private bool _isFile;
	private bool _isComparator;
	private bool _isComparable;
	private bool _isCloseable;
	/// <summary>
	/// For an array type, the same name and arguments with an empty array part, so the element
	/// instance is not itself an array.
	/// </summary>
	private Copyright_LorriVik_g4751 _elementType;
	/// <summary>
	/// Built from the last generic argument when the name is recognized as a generic collection.
	/// </summary>
	private Copyright_LorriVik_g4751 _collectionElementType;
	private Copyright_LorriVik_g4751 _indexerType;
	/// <summary>
	/// _g4802 and _g4803 come from the declaring type of the declared type, otherwise from the
	/// known type, and are passed to _g4000._g4059 at the end of each step.
	/// </summary>
	public readonly int _g4802;
	public readonly bool _g4804;
	public readonly bool _g4805;
	public readonly bool Copyright_LorriVik_g4806;
	/// <summary>
	/// Set when the resolved name, or the underlying type of a nullable, is java.math.BigDecimal;
	/// _g4808 is the same for java.math.BigInteger.
	/// </summary>
	public readonly bool _g4807;
	public readonly bool _g4808;
	public readonly bool _g4809;
	public readonly bool Copyright_LorriVik_g3571;
	public readonly _g359 _g4810;
	/// <summary>
	/// Static, so it is shared by every instance; it is true only while an indexer element type
	/// that names this same type is being built, which makes that nested constructor skip its own
	/// indexer resolution instead of recursing without end.
	/// </summary>
	private static bool _resolvingIndexer;
	private readonly string _primitiveAlias = "";
	private readonly string _wrapperClass = "";
	private readonly string _defaultValue = "";
	private readonly string _nullableDefaultValue = "";
	public readonly string _g4803 = "";
	public readonly _g1294 Copyright_LorriVik_g4811 = _g1294.None;
	
	/// <summary>
	/// genericArguments and arrayPart are read through Length, so callers pass "" rather than null
	/// when there are none.
	/// </summary>
	public Copyright_LorriVik_g4751(string typeName, string genericArguments, string arrayPart, _g718 context, bool isExternal, _g1294 streamKind)
	{
		_g3207 = typeName;
		_g3209 = genericArguments;
		_g774 = context;
		if (genericArguments.Length > 0)
		{
			string convertedArguments = _g3209;
			Copyright_LorriVik_g4511._g4532(ref convertedArguments);
			_g628 = convertedArguments;
			Copyright_LorriVik_g256 = _g2373._g2382(_g628);
		}
		
		// _g3202 is derived from the converted array part and is later used as the array rank for
		// index matching and conversion.
		if (arrayPart.Length > 0)
		{
			_g3203 = true;
			string convertedArray = arrayPart;
			_g1130._g1252(ref convertedArray);
			Copyright_LorriVik_g306 = convertedArray;
			_g3202 = _g3628._g3689(Copyright_LorriVik_g306, '[');
		}
		_g4733 declaredType;
		_g250 knownType;
		string genericBaseName;
		string delegateName;
		// _g769 reports a declared type, a known type, a generic base name and a delegate name;
		// the branches below depend on which of these are non-null or non-empty.
		_g769(isExternal, out declaredType, out knownType, out genericBaseName, out delegateName);
		_g380 declaringType = null;
		// Declaring-type data comes from the declared type when there is one; the known type is
		// used only as a fallback and supplies its _g257 rather than _g383 as the name.
		if (declaredType != null)
		{
			declaringType = declaredType._g255;
			if (declaringType != null)
			{
				_g4803 = declaringType._g383;
				_g4802 = declaringType.Copyright_LorriVik_g256;
			}
		}
		else if (knownType != null && knownType._g255 != null)
		{
			_g4803 = knownType._g255._g257;
			_g4802 = knownType._g255.Copyright_LorriVik_g256;
		}
		_g4804 = isExternal;
		Copyright_LorriVik_g4811 = streamKind;
		string replacementName, replacementArguments;
		// The resolved name comes from the replacement table first, which may also replace the
		// arguments, then from the stream kind, and otherwise from _g4854 of the name as given.
		if (TypeReplacements._g900(_g3207, _g3209, out replacementName, out replacementArguments))
		{
			_g305 = replacementName;
			_g3209 = replacementArguments;
		}
		else if (streamKind != _g1294.None)
		{
			_g305 = _g1295.Copyright_LorriVik_g1296(streamKind);
		}
		else
		{
			_g305 = Copyright_LorriVik_g4851._g4854(_g3207);
		}
		
		// Member replacements are looked up with the name and arguments as given, not the resolved
		// name.
		_memberReplacements = _g770(_g3207, _g3209, declaringType);
		
		_primitiveAlias = _g1130._g1228(_g305);
		
		bool isFloat = false, isDouble = false;
		if (Copyright_LorriVik_g4811 == _g1294.None)
		{
			if (_g3210._g3267(_g305))
			{
				_isNumeric = true;
				_g4810 = _g3210.Copyright_LorriVik_g3281(_g305);
				_hasNumericConversion = _g2475._g2504(_g4810, out _numericConversion);
				_isPrimitive = true;
				_wrapperClass = _g2475.Copyright_LorriVik_g2511(_g305);
			}
			else if (_g3210._g3284(_g305))
			{
				_isPrimitive = true;
				_wrapperClass = _g2475.Copyright_LorriVik_g2511(_g305);
				if (_g305 == "char")
				{
					_isChar = true;
				}
				else if (_g305 == "float")
				{
					isFloat = true;
				}
				else if (_g305 == "double")
				{
					isDouble = true;
				}
				else if (_g305 == "boolean")
				{
					_isBoolean = true;
				}
			}
			else if (knownType != null && knownType._g254 == _g360.EnumType)
			{
				_g3204 = true;
			}
			else if (declaredType != null && declaredType._g254 == _g360.EnumType)
			{
				_g3204 = true;
			}
			else if (declaredType != null && declaredType._g254 == _g360.InterfaceType)
			{
				_isInterface = true;
			}
			else
			{
				string enumName;
				// The enum lookup by name runs only when the name is not a declared, generic-base
				// or delegate type.
				if (declaredType == null && genericBaseName.Length == 0 && delegateName.Length == 0 && _g4124._g142(_g305, out enumName))
				{
					_g3204 = true;
				}
				else if (_g305 == "java.util.Iterator" || _g844._g848(_g305, "java.util.Iterator<"))
				{
					Copyright_LorriVik_g3571 = true;
				}
				else if (_g305 == "java.lang.Class")
				{
					_isClass = true;
				}
				else if (_g305 == "java.lang.reflect.Field")
				{
					_isField = true;
				}
				else if (_g305 == "java.lang.reflect.Constructor")
				{
					_isConstructor = true;
				}
				else if (_g305 == "StringBuilder" || _g305 == "java.lang.StringBuilder")
				{
					_isStringBuilder = true;
				}
				else if (_g305 == "java.math.BigDecimal")
				{
					_g4807 = true;
				}
				else if (_g305 == "java.math.BigInteger")
				{
					_g4808 = true;
				}
				else if (genericBaseName.Length > 0 && genericBaseName == "System.Nullable")
				{
					_isNullable = true;
					if (_g628.Length > 0)
					{
						string underlyingType = _g2373._g2388(_g628);
						_nullableWrapperClass = _g2475.Copyright_LorriVik_g2511(underlyingType);
						string wrappedArguments = _g628;
						_g2475._g2498(ref wrappedArguments);
						_g628 = wrappedArguments;
						string wrappedType = _g2373._g2388(_g628);
						_nullableDefaultValue = _g2475.Copyright_LorriVik_g2516(wrappedType);
						if (_nullableDefaultValue.Length == 0)
						{
							_nullableDefaultValue = "null";
						}
						_isNumeric = _g3210._g3267(underlyingType);
						if (_isNumeric)
						{
							_g4810 = _g3210.Copyright_LorriVik_g3281(_g305);
							_isNullableOfPrimitive = true;
						}
						else if (underlyingType == "java.math.BigDecimal")
						{
							_g4807 = true;
							_isNullableOfPrimitive = true;
						}
						else if (underlyingType == "java.math.BigInteger")
						{
							_g4808 = true;
							_isNullableOfPrimitive = true;
						}
						else if (underlyingType == "java.util.UUID")
						{
							_isUuid = true;
						}
						else if ((underlyingType == "java.util.Date") | (underlyingType == "java.time.LocalDateTime"))
						{
							_isDate = true;
						}
						else if (_g3210._g3284(underlyingType))
						{
							_isNullableOfPrimitive = true;
						}
						else if (Copyright_LorriVik_g1101._g142(underlyingType))
						{
							_isNullableOfKnownType = true;
						}
					}
				}
				else if (_g305 == "Object")
				{
					_isObject = true;
				}
				else if (_g305 == "String" || _g305 == "java.lang.String")
				{
					_isString = true;
				}
				else if (_g305 == "Thread" || _g305 == "java.lang.Thread")
				{
					_isThread = true;
				}
				else if (_g305 == "java.util.Date" || _g305 == "java.time.LocalDateTime")
				{
					_isDate = true;
				}
				else if (_g305 == "java.util.UUID")
				{
					_isUuid = true;
				}
				else if (_g305 == "java.util.concurrent.CountDownLatch")
				{
					_isCountDownLatch = true;
				}
				else if (_g305 == "java.util.function.Predicate")
				{
					_g4809 = true;
				}
				else
				{
					// Fallback for every name not matched above: flag the name itself, then walk
					// its base types and interfaces, but only for non-generic names that do not
					// start with "java.".
					SetKnownTypeFlag(_g305, Copyright_LorriVik_g256);
					if (genericBaseName.Length == 0 && !_g844._g848(_g305, "java."))
					{
						AddBaseTypeFlags(declaringType, _g305, Copyright_LorriVik_g256, declaredType != null);
					}
				}
			}
		}
		
		// Value types are numeric, char, boolean, float, double, BigDecimal and BigInteger; only
		// these get a default value from _g2526.
		if ((_isNumeric | _isChar | _isBoolean) || isFloat || isDouble || _g4807 || _g4808)
		{
			_isValueType = true;
			_defaultValue = _g2475.Copyright_LorriVik_g2526(_g305, _g628, false);
		}
		
		if (_isNumeric || _isPrimitive || _g3210._g3278(_g305))
		{
			Copyright_LorriVik_g4806 = false;
		}
		else if (_g3204)
		{
			Copyright_LorriVik_g4806 = false;
		}
		else
		{
			
			// A struct known type counts only when it was reached through a delegate name; any
			// other struct known type gives false.
			if (knownType != null && knownType._g254 == _g360.DotNetStructType)
			{
				if (delegateName.Length > 0)
				{
					Copyright_LorriVik_g4806 = true;
				}
				else
				{
					Copyright_LorriVik_g4806 = false;
				}
			}
			else if (Copyright_LorriVik_g4826._g4434._g147(_g305))
			{
				Copyright_LorriVik_g4806 = true;
			}
			else
			{
				Copyright_LorriVik_g4806 = false;
			}
			
			// Delegate lookup runs only when the flag above is false, using the framework table
			// for generic or delegate names and the user table for the name as given.
			if (!Copyright_LorriVik_g4806)
			{
				if (genericBaseName.Length > 0)
				{
					_frameworkDelegate = _g4433._g4434._g4440(genericBaseName, Copyright_LorriVik_g256);
					_isDelegateType = _frameworkDelegate != null;
				}
				else if (delegateName.Length > 0)
				{
					_frameworkDelegate = _g4433._g4434.Copyright_LorriVik_g4441(delegateName, Copyright_LorriVik_g256);
					_isDelegateType = _frameworkDelegate != null;
				}
				else
				{
					_userDelegate = Copyright_LorriVik_g4826._g4434._g4849(_g3207, Copyright_LorriVik_g256);
					_isDelegateType = _userDelegate != null;
				}
			}
			
			// Indexer lookup runs only for non-delegates. A legacy collection is marked indexed
			// without a list; otherwise _g3205 is true only when the lookup returned a non-empty
			// list.
			if (!_isDelegateType)
			{
				if (_g3209.Length == 0 && _g4212.Copyright_LorriVik_g4266(_g3207))
				{
					_g3205 = true;
					_isLegacyCollection = true;
				}
				else
				{
					if (genericBaseName.Length > 0)
					{
						Copyright_LorriVik_g641 = _g4433._g4434._g140(genericBaseName, Copyright_LorriVik_g256);
					}
					else if (delegateName.Length > 0)
					{
						Copyright_LorriVik_g641 = _g4433._g4434.Copyright_LorriVik_g141(delegateName, Copyright_LorriVik_g256);
					}
					else if (declaredType != null)
					{
						Copyright_LorriVik_g641 = Copyright_LorriVik_g4826._g4434._g197(declaredType._g257, Copyright_LorriVik_g256);
					}
					else
					{
						Copyright_LorriVik_g641 = Copyright_LorriVik_g1101._g139(_g3207, Copyright_LorriVik_g256);
					}
					_g3205 = Copyright_LorriVik_g641 != null && Copyright_LorriVik_g641.Count > 0;
				}
			}
		}
		
		if (declaredType != null)
		{
			_members = declaredType._g833;
		}
		else if (knownType != null)
		{
			_members = knownType.Copyright_LorriVik_g251;
		}
		
		_typeFixer = new Copyright_LorriVik_g4481(_g305, _g628, Copyright_LorriVik_g306);
		
		// An array always gets an element instance; other types resolve elements only when they
		// are not primitive, string, delegate, enum or nullable, since those never take element
		// access.
		if (Copyright_LorriVik_g306.Length > 0)
		{
			_elementType = new Copyright_LorriVik_g4751(_g3207, _g3209, "", _g774, isExternal, streamKind);
		}
		else if (!_isPrimitive && !_isString && !_isDelegateType && !_g3204 && !_isNullable)
		{
			ResolveElementType(isExternal, _isLegacyCollection);
		}
		
		// _g4805, exposed through _g4812, is true for arrays, indexed types and strings.
		_g4805 = _g3203 || _g3205 || _isString;
	}
	public bool _g4812
	{
		get
		{
			return _g4805;
		}
	}
	public void _g4813(string streamArgument)
	{
		_streamArgument = streamArgument;
	}
	/// <summary>
	/// Prefers the user delegate over the framework one; it returns false with null whenever the
	/// type is not a delegate.
	/// </summary>
	public bool _g4814(out _g4558 delegateInfo)
	{
		if (_isDelegateType)
		{
			if (_userDelegate != null)
			{
				delegateInfo = _userDelegate;
				return true;
			}
			if (_frameworkDelegate != null)
			{
				delegateInfo = _frameworkDelegate;
				return true;
			}
			delegateInfo = null;
			return false;
		}
		delegateInfo = null;
		return false;
	}
	/// <summary>
	/// Recurses up the base chain of source-declared types, flagging each base name and every
	/// interface it implements; names under "System." or "java." are flagged but not walked
	/// further.
	/// </summary>
	private void AddBaseTypeFlags(_g380 baseType, string typeName, int genericCount, bool isDeclared)
	{
		if (baseType != null)
		{
			string baseName = Copyright_LorriVik_g4851._g4854(baseType._g383);
			SetKnownTypeFlag(baseName, baseType.Copyright_LorriVik_g256);
			if (!_g844._g848(baseName, "System.") && !_g844._g848(baseName, "java."))
			{
				_g4733 baseDeclaration;
				// When the base is declared in source, all of its interfaces are flagged and the
				// walk continues with its own base; otherwise only the known-type interface table
				// is consulted.
				if (Copyright_LorriVik_g4826._g4434._g2907(baseType._g383, baseType.Copyright_LorriVik_g256, out baseDeclaration))
				{
					HashSet<_g380> interfaces = new HashSet<_g380>();
					Copyright_LorriVik_g4826._g4434._g2912(baseDeclaration._g257, baseDeclaration.Copyright_LorriVik_g256, interfaces);
					foreach (_g380 implemented in interfaces)
					{
						string implementedName = Copyright_LorriVik_g4851._g4854(implemented._g383);
						SetKnownTypeFlag(implementedName, implemented.Copyright_LorriVik_g256);
					}
					// Returning here also skips the isDeclared block below, so the type's own
					// interfaces are not flagged when App._g69 is set.
					if (App._g69)
					{
						return;
					}
					AddBaseTypeFlags(baseDeclaration._g255, baseDeclaration._g257, baseDeclaration.Copyright_LorriVik_g256, true);
				}
				else
				{
					HashSet<_g643> knownInterfaces = _g4433._g4434._g150(baseType._g383, baseType.Copyright_LorriVik_g256);
					if (knownInterfaces != null)
					{
						foreach (_g643 implemented in knownInterfaces)
						{
							string implementedName = Copyright_LorriVik_g4851._g4854(implemented._g257);
							SetKnownTypeFlag(implementedName, implemented.Copyright_LorriVik_g256);
						}
					}
				}
			}
		}
		// For a declared type, its own interfaces are flagged, and the known interfaces of each
		// non-library interface are flagged as well; an undeclared non-library name uses the
		// known-type table directly.
		if (isDeclared)
		{
			HashSet<_g380> interfaces = new HashSet<_g380>();
			Copyright_LorriVik_g4826._g4434.Copyright_LorriVik_g2911(typeName, genericCount, interfaces);
			foreach (_g380 implemented in interfaces)
			{
				string implementedName = Copyright_LorriVik_g4851._g4854(implemented._g383);
				SetKnownTypeFlag(implementedName, implemented.Copyright_LorriVik_g256);
				if (!_g844._g848(implementedName, "System.") && !_g844._g848(implementedName, "java."))
				{
					HashSet<_g643> knownInterfaces = _g4433._g4434._g150(implementedName, implemented.Copyright_LorriVik_g256);
					if (knownInterfaces != null)
					{
						foreach (_g643 inherited in knownInterfaces)
						{
							string inheritedName = Copyright_LorriVik_g4851._g4854(inherited._g257);
							SetKnownTypeFlag(inheritedName, inherited.Copyright_LorriVik_g256);
						}
					}
				}
			}
		}
		else if (!_g844._g848(typeName, "System.") && !_g844._g848(typeName, "java."))
		{
			HashSet<_g643> knownInterfaces = _g4433._g4434._g150(typeName, genericCount);
			if (knownInterfaces != null)
			{
				foreach (_g643 implemented in knownInterfaces)
				{
					string implementedName = Copyright_LorriVik_g4851._g4854(implemented._g257);
					SetKnownTypeFlag(implementedName, implemented.Copyright_LorriVik_g256);
				}
			}
		}
	}
	/// <summary>
	/// Each listed library name sets exactly one flag. Any other name ending in "Exception" sets
	/// _isException; otherwise the operator list is looked up, with a default equality/inequality
	/// pair for names _g1243 or _g4437 recognize.
	/// </summary>
	private void SetKnownTypeFlag(string typeName, int genericCount)
	{
		switch (typeName)
		{
			case "java.util.BitSet":
				_isBitSet = true;
				return;
			case "java.util.ArrayList":
			case "java.util.List":
				_isList = true;
				return;
			case "java.lang.Iterable":
				_isIterable = true;
				return;
			case "java.util.HashSet":
				_isHashSet = true;
				return;
			case "java.util.Hashtable":
				_isHashtable = true;
				return;
			case "java.util.HashMap":
				_isHashMap = true;
				return;
			case "java.util.Map":
				_isMap = true;
				return;
			case "java.util.Map.Entry":
				_isMapEntry = true;
				return;
			case "java.util.concurrent.ConcurrentHashMap":
				_isConcurrentHashMap = true;
				return;
			case "java.util.LinkedList":
				_isLinkedList = true;
				return;
			case "java.util.Random":
				_isRandom = true;
				return;
			case "java.util.Stack":
				_isStack = true;
				return;
			case "java.util.TreeSet":
				_isTreeSet = true;
				return;
			case "java.util.TreeMap":
				_isTreeMap = true;
				return;
			case "java.util.Collection":
				_isCollection = true;
				return;
			case "java.util.Set":
				_isSet = true;
				return;
			case "java.util.AbstractList":
				_isAbstractList = true;
				return;
			case "java.io.File":
				_isFile = true;
				return;
			case "java.util.Comparator":
				_isComparator = true;
				return;
			case "java.lang.Comparable":
				_isComparable = true;
				return;
			case "java.io.Closeable":
				_isCloseable = true;
				return;
			default:
				if (_g844._g850(typeName, "Exception"))
				{
					_isException = true;
					return;
				}
				bool found;
				_operators = Copyright_LorriVik_g4826._g4434._g4844(typeName, genericCount, out found);
				if (!found)
				{
					bool isKnown = _g1130._g1243(typeName);
					if (!isKnown)
					{
						isKnown = _g4433._g4434._g4437(typeName);
					}
					if (isKnown)
					{
						_operators = new List<_g518>();
						_operators.Add(new _g518(_g510.OpEquality));
						_operators.Add(new _g518(_g510.OpInequality));
					}
				}
				return;
		}
	}
	/// <summary>
	/// True only when a collection element type exists and is an enum.
	/// </summary>
	public bool _g4817
	{
		get
		{
			return _collectionElementType != null && _collectionElementType._g3204;
		}
	}
	/// <summary>
	/// Reports the indexer element type, or one level deeper when nested is set and that element
	/// has its own indexer type. With App._g44 and useOriginalNames it gives the name and arguments
	/// as given, otherwise the resolved ones; arrayPart is always empty, and the method returns
	/// false with empty outputs when there is no indexer type.
	/// </summary>
	public override bool Copyright_LorriVik_g766(bool nested, bool useOriginalNames, out string typeName, out string genericArguments, out string arrayPart)
	{
		if (_indexerType != null)
		{
			if (App._g44 & useOriginalNames)
			{
				if (nested && _indexerType._indexerType != null)
				{
					typeName = _indexerType._indexerType._g3207;
					genericArguments = _indexerType._indexerType._g3209;
					arrayPart = "";
				}
				else
				{
					typeName = _indexerType._g3207;
					genericArguments = _indexerType._g3209;
					arrayPart = "";
				}
			}
			else if (nested && _indexerType._indexerType != null)
			{
				typeName = _indexerType._indexerType._g305;
				genericArguments = _indexerType._indexerType._g628;
				arrayPart = "";
			}
			else
			{
				typeName = _indexerType._g305;
				genericArguments = _indexerType._g628;
				arrayPart = "";
			}
			return true;
		}
		typeName = "";
		genericArguments = "";
		arrayPart = "";
		return false;
	}
	private void ResolveElementType(bool isExternal, bool isLegacyCollection)
	{
		string arguments = _g3209;
		if (arguments.Length > 0)
		{
			Copyright_LorriVik_g3201 = Copyright_LorriVik_g2976._g2998(_g3207) || Copyright_LorriVik_g2976._g2999(_g305);
			if (Copyright_LorriVik_g3201)
			{
				string lastArgument = _g2373._g2388(arguments);
				if (lastArgument.Length == 0)
				{
					Copyright_LorriVik_g3201 = false;
					return;
				}
				if (_g844.Copyright_LorriVik_g846(lastArgument, '('))
				{
					Copyright_LorriVik_g3201 = false;
					return;
				}
				_g3205 = true;
				string elementName, elementArguments;
				string elementArray;
				Copyright_LorriVik_g2976._g3017(lastArgument, out elementName, out elementArguments, out elementArray);
				// The element gets a fresh _g718 context and no stream kind, so it never inherits
				// this instance's context.
				_collectionElementType = new Copyright_LorriVik_g4751(elementName, elementArguments, elementArray, new _g718(), isExternal, _g1294.None);
			}
		}
		else if (_g3205 && !isLegacyCollection && !_resolvingIndexer && Copyright_LorriVik_g641 != null)
		{
			string indexerName, indexerArguments, indexerArray;
			Copyright_LorriVik_g641[0]._g613(out indexerName, out indexerArguments, out indexerArray);
			string convertedName = Copyright_LorriVik_g2976._g3025(indexerName);
			_resolvingIndexer = _g305 == convertedName || _g844._g850(_g305, "." + convertedName);
			try
			{
				Copyright_LorriVik_g4321._g4328(ref indexerArguments, ref indexerArray);
				_indexerType = new Copyright_LorriVik_g4751(indexerName, indexerArguments, indexerArray, new _g718(), isExternal, _g1294.None);
			}
			finally
			{
				_resolvingIndexer = false;
			}
		}
	}
	/// <summary>
	/// Advances past one element access that follows end on the line, appends its text to
	/// expression, and returns the element instance with its kind. It returns null when no matching
	/// access follows. Array, generic-collection and indexer modes are exclusive, checked in that
	/// order.
	/// </summary>
	private Copyright_LorriVik_g4751 NextElementType(ref string line, ref string expression, ref int end, out _g3199 kind)
	{
		kind = _g3199.None;
		if (_g3203)
		{
			if (end < line.Length && _g3628.Copyright_LorriVik_g3691(line, end) == '[')
			{
				int openIndex = line.IndexOf('[', end);
				char nextChar = _g3628.Copyright_LorriVik_g3691(line, openIndex + 1);
				// Brackets that are empty or start with ',' or '[' are not an index, so they give
				// no element.
				if (nextChar != ']' && nextChar != ',' && nextChar != '[')
				{
					int closeIndex, rank;
					closeIndex = _g322._g349(line, openIndex, _g3202, out rank);
					if (closeIndex > -1)
					{
						_g4000._g4089(ref line, _g3202, openIndex, ref closeIndex);
						end = closeIndex + 1;
						// An array element is returned only when the matched rank equals the
						// array's rank; a partial index leaves the type unresolved.
						if (rank == _g3202)
						{
							expression = expression + line.Substring(openIndex, 1 + closeIndex - openIndex);
							if (_elementType != null)
							{
								kind = _g3199.ArrayObjectType;
								return _elementType;
							}
							return null;
						}
					}
				}
			}
		}
		else if (Copyright_LorriVik_g3201)
		{
			if (_collectionElementType == null)
			{
				return null;
			}
			// Collection elements accept either a bracket index or a ".get(" call, and both extend
			// expression from end through the closing bracket or parenthesis.
			if (end < line.Length)
			{
				if (_g3628.Copyright_LorriVik_g3691(line, end) == '[')
				{
					int openIndex = line.IndexOf('[', end);
					int closeIndex = _g322._g330(line, openIndex);
					if (closeIndex > -1)
					{
						expression = expression + line.Substring(end, 1 + closeIndex - end);
						end = closeIndex + 1;
						kind = _g3199._g2988;
						return _collectionElementType;
					}
				}
				else if (_g3628._g3653(line, end, ".get(", false, true, true))
				{
					int openIndex = line.IndexOf('(', end);
					int closeIndex = _g322._g330(line, openIndex);
					if (closeIndex > -1)
					{
						expression = expression + line.Substring(end, 1 + closeIndex - end);
						end = closeIndex + 1;
						kind = _g3199._g2988;
						return _collectionElementType;
					}
				}
			}
		}
		else if (_indexerType != null)
		{
			if (end < line.Length && _g3628._g3653(line, end, ".get(", false, true, true))
			{
				int openIndex = line.IndexOf('(', end);
				// A ".get()" call with empty parentheses is not treated as indexer access.
				if (_g3628.Copyright_LorriVik_g3691(line, openIndex + 1) != ')')
				{
					int closeIndex = _g322._g330(line, openIndex);
					if (closeIndex > -1)
					{
						expression = expression + line.Substring(end, 1 + closeIndex - end);
						end = closeIndex + 1;
						kind = _g3199.NonGenericTypeWithIndexer;
						return _indexerType;
					}
				}
			}
		}
		return null;
	}
	/// <summary>
	/// Rewrites the expression between start and end on line for this type and then for each
	/// element reached by successive accesses. It updates start and end as the text changes, may
	/// insert a line into lines after lineIndex for delegate assignments, and sets handled when the
	/// member conversion takes over.
	/// </summary>
	public void Copyright_LorriVik_g4821(ref string line, string qualifier, bool isLeftSide, ref int start, ref int end, string context, bool needsCopy, List<string> lines, int lineIndex, StringBuilder builder, bool option, out bool insertedLine, out bool handled)
	{
		insertedLine = false;
		handled = false;
		string typeName = this._g3207;
		string genericArguments = this._g3209;
		string arrayPart = this.Copyright_LorriVik_g306;
		Copyright_LorriVik_g4751 current;
		// When _g2377 resolves the qualifier in context to other names, a fresh non-external
		// instance for those names is used instead of this one.
		if (_g2373._g2377(context, _g774, qualifier, ref typeName, ref genericArguments, ref arrayPart, true))
		{
			current = new Copyright_LorriVik_g4751(typeName, genericArguments, arrayPart, new _g718(), false, _g1294.None);
		}
		else
		{
			current = this;
		}
		// A wrapped expression widens the range by one character on each side; the finally block
		// narrows it again even on early return.
		bool isWrapped = Copyright_LorriVik_g2976._g3012(line, start, end);
		if (isWrapped)
		{
			end = end + 1;
			start = start - 1;
		}
		try
		{
			string expression = line.Substring(start, end - start);
			
			bool pending = true;
			// The first pass handles the outer type. Later passes move to the next element while
			// the current type is an element collection, has an indexer type or is an array, and
			// the loop ends when NextElementType finds no further access.
			while (pending || (current.Copyright_LorriVik_g3201 || current._indexerType != null || current._g3203))
			{
				bool isFirst;
				if (pending)
				{
					isFirst = true;
					pending = false;
				}
				else
				{
					isFirst = false;
					_g3199 elementKind;
					current = current.NextElementType(ref line, ref expression, ref end, out elementKind);
					if (current == null)
					{
						return;
					}
					// After a collection element access, two _g2475 numeric checks on the element
					// type may finish the whole conversion.
					if (elementKind == _g3199._g2988)
					{
						if (_g2475.Copyright_LorriVik_g2536(ref line, expression, _g3210.Copyright_LorriVik_g3281(current._g305), false, ref start, ref end))
						{
							return;
						}
						if (_g2475._g2537(ref line, expression, _g3210.Copyright_LorriVik_g3281(current._g305), start, end))
						{
							return;
						}
					}
				}
				
				current._typeFixer._g4510(ref line, context, ref start, ref end);
				
				if (current._g3203)
				{
					ConvertArrayReference(ref line, expression, current._g305, current._g628, current.Copyright_LorriVik_g306, current._g3202, isLeftSide, ref start, ref end);
					if (current.Copyright_LorriVik_g4811 != _g1294.None)
					{
						_g1295._g1302(ref line, current, end);
					}
				}
				else
				{
					_g2627 replacement;
					if (current._memberReplacements != null && MemberReplacements.Copyright_LorriVik_g2671(ref line, current._memberReplacements, expression, ref start, ref end, out replacement))
					{
						return;
					}
					// If the delegate assignment does not convert, continue skips the remaining
					// rewrites for this type and goes on to the next element access.
					if (current._isDelegateType && (current._userDelegate != null || current._frameworkDelegate != null))
					{
						if (!ConvertDelegateAssignment(ref line, start, end, current, current._g3207, current._g305, current._g628, lines, lineIndex, ref insertedLine))
						{
							continue;
						}
						return;
					}
					if (current._isLegacyCollection)
					{
						ConvertLegacyCollection(ref line, expression, ref start, ref end);
					}
					else if (current._g3205 && current.Copyright_LorriVik_g641 != null)
					{
						// Indexer rewrites run for external types only when Options._g1257._g1268
						// is set.
						if (!current._g4804 || Options._g1257._g1268)
						{
							foreach (Copyright_LorriVik_g606 indexer in current.Copyright_LorriVik_g641)
							{
								indexer.Copyright_LorriVik_g616(ref line, expression, ref start, ref end);
							}
						}
					}
					else
					{
						// Primitive conversion runs on the first step, or on later steps only when
						// this instance, not current, is not an element collection; a successful
						// conversion ends the method.
						if (current._isPrimitive && (isFirst || !Copyright_LorriVik_g3201))
						{
							bool converted;
							_g1130._g1254(ref line, expression, isLeftSide, ref start, ref end, current._primitiveAlias, current._wrapperClass, current._isNumeric, out converted);
							if (converted)
							{
								return;
							}
						}
						if (current._isString)
						{
							_g4000._g4070(ref line, expression, ref start, ref end);
							_g1130.Copyright_LorriVik_g1211(ref line, expression, ref start, ref end);
						}
						else if (current._isChar)
						{
							_g4000._g4008(ref line, expression, ref start, ref end);
						}
						else if (current._isObject)
						{
							_g4000._g4072(ref line, start, end);
							_g4000._g4073(ref line, expression, ref start, ref end);
							_g1130._g1158(ref line, isLeftSide, ref start, ref end);
						}
						else if (isFirst && (!current._isValueType && line.IndexOf('.') > -1 && current._members != null && _g4000.Copyright_LorriVik_g2886(ref line, expression, current._g305, current._members, start, end)))
						{
							handled = true;
							return;
						}
						if (current._g3204)
						{
							_g4000._g4018(ref line, ref start, ref end);
							_g2475._g2530(ref line, expression, current._g305, start, end);
						}
					}
					if (current._isNullable)
					{
						if (current._g628 == "<Boolean>")
						{
							_g4000._g4108(ref line, start, end);
						}
						_g1130._g1167(ref line, expression, current._g628, current._isNullableOfPrimitive, current._isNullableOfKnownType, current._nullableWrapperClass, current._nullableDefaultValue, ref start, ref end);
						// A start of -1 after the nullable rewrite moves straight to the next loop
						// pass, skipping the remaining rewrites for this step.
						if (start == -1)
						{
							continue;
						}
					}
					if (current._operators != null)
					{
						int operatorIndex = 0;
						Copyright_LorriVik_g511._g517(ref line, expression, current._g305, current._operators, null, ref operatorIndex, ref start, ref end);
					}
					if (current._hasNumericConversion)
					{
						_g2475.Copyright_LorriVik_g2506(ref line, current._numericConversion, expression, ref start, ref end);
					}
					if (current._isCloseable)
					{
						_g1130._g1212(ref line, end);
					}
					// Only the first matching branch of this chain runs, so order decides which
					// rewrite applies. A class whose base types flag both java.util.List and
					// java.lang.Iterable gets only the List rewrite, and a non-empty wrapper class
					// overrides every other flag.
					if (!string.IsNullOrEmpty(current._wrapperClass))
					{
						_g1130._g1147(ref line, expression, current._wrapperClass, ref start, ref end);
					}
					else if (current._g4807)
					{
						_g1130._g1160(ref line, expression, isLeftSide, ref start, ref end);
					}
					else if (current._g4808)
					{
						_g1130.Copyright_LorriVik_g1161(ref line, expression, isLeftSide, ref start, ref end);
					}
					else if (current._isDate)
					{
						_g1130._g1208(ref line, expression, ref start, ref end);
					}
					else if (current._isUuid)
					{
						_g1130._g1209(ref line, expression, ref start, ref end);
					}
					else if (current._isCountDownLatch)
					{
						_g1130._g1210(ref line, expression, ref start, ref end);
					}
					else if (current._isRandom)
					{
						_g1130._g1159(ref line, end);
					}
					else if (current._isList)
					{
						_g1130._g1169(ref line, expression, ref start, ref end, current._g3209);
					}
					else if (current._isIterable)
					{
						_g1130._g1168(ref line, expression, ref start, ref end);
					}
					else if (current._isMap || current._isHashtable || current._isHashMap || current._isTreeMap || current._isConcurrentHashMap)
					{
						_g1130._g1157(ref line, expression, ref start, ref end, current._isConcurrentHashMap, current._isHashtable, current._g3209);
					}
					else if (current._isCollection)
					{
						_g1130._g1223(ref line, expression, ref start, ref end, current._g3209);
					}
					else if (current._isSet)
					{
						_g1130._g1222(ref line, expression, ref start, ref end, current._g3209);
					}
					else if (current._isAbstractList)
					{
						_g1130._g1153(ref line, expression, ref start, ref end, current._g3209);
					}
					else if (current._isMapEntry)
					{
						_g1130.Copyright_LorriVik_g1156(ref line, start, end, current._g3209);
					}
					else if (current.Copyright_LorriVik_g3571)
					{
						_g1130._g1155(ref line, end);
					}
					else if (current._isStack)
					{
						_g1130._g1154(ref line, end);
					}
					else if (current._isTreeSet)
					{
						_g1130._g1152(ref line, expression, ref start, ref end, current._g3209);
					}
					else if (current._isLinkedList)
					{
						_g1130.Copyright_LorriVik_g1151(ref line, expression, ref start, ref end, current._g3209);
					}
					else if (current._isHashSet)
					{
						_g1130._g1149(ref line, expression, ref start, ref end, current._g3209);
					}
					else if (current._isStringBuilder)
					{
						_g1130._g1148(ref line, expression, start, end);
					}
					else if (current._isThread)
					{
						_g1130.Copyright_LorriVik_g1146(ref line, end);
					}
					else if (current._isException)
					{
						_g1130._g1150(ref line, end);
					}
					else if (current._isClass)
					{
						_g1130.Copyright_LorriVik_g1166(ref line, end);
					}
					else if (current._isField)
					{
						_g1130._g1163(ref line, end);
					}
					else if (current._isConstructor)
					{
						_g1130._g1164(ref line, end);
					}
					else if (current.Copyright_LorriVik_g4806)
					{
						_g1130._g1237(ref line, needsCopy, start, end);
					}
					else if (current._isBitSet)
					{
						_g1130._g1162(ref line, expression, ref start, ref end);
					}
					else if (current._isFile)
					{
						_g1130._g1189(ref line, expression, ref start, ref end);
					}
					else if (current._isComparator)
					{
						_g1130._g1218(ref line, start, end);
					}
					else if (current._isComparable)
					{
						_g1130._g1219(ref line, start, end);
					}
					else if (current._isInterface)
					{
						_g4000._g4060(ref line, current._g305, expression, ref start, ref end);
					}
					else if (current.Copyright_LorriVik_g4811 == _g1294.None || current.Copyright_LorriVik_g4811 == _g1294.FileInputStream || current.Copyright_LorriVik_g4811 == _g1294.ByteArrayInputStream || current.Copyright_LorriVik_g4811 == _g1294.FileReader || current.Copyright_LorriVik_g4811 == _g1294.InputStreamReader)
					{
						_g1295._g1298(ref line, current.Copyright_LorriVik_g4811, current._streamArgument, expression, start, end);
					}
					else if (current.Copyright_LorriVik_g4811 == _g1294.OutputStream || current.Copyright_LorriVik_g4811 == _g1294.FileOutputStream || current.Copyright_LorriVik_g4811 == _g1294.ByteArrayOutputStream || current.Copyright_LorriVik_g4811 == _g1294.FileWriter || current.Copyright_LorriVik_g4811 == _g1294.OutputStreamWriter)
					{
						_g1295._g1299(ref line, current.Copyright_LorriVik_g4811, start, end);
					}
					// Every step that reaches this point ends with _g4059, using the
					// declaring-type name, the count and the resolved name.
					_g4000._g4059(ref line, current._g4803, current._g4802, current._g305, end);
				}
			}
		}
		finally
		{
			if (isWrapped)
			{
				start = start + 1;
				end = end - 1;
			}
		}
	}
	/// <summary>
	/// Handles an assignment directly after the expression ("= ..."). It returns false to reject,
	/// or true when it rewrites the line or inserts a generated declaration after it. Arrows are
	/// switched from "-&gt;" to "=&gt;" while parsing, and the finally block switches every "=&gt;"
	/// on the line back.
	/// </summary>
	private static bool ConvertDelegateAssignment(ref string line, int start, int end, Copyright_LorriVik_g4751 type, string originalName, string convertedName, string convertedArguments, List<string> lines, int lineIndex, ref bool insertedLine)
	{
		if (end >= line.Length)
		{
			return false;
		}
		_g4558 delegateInfo;
		if (!type._g4814(out delegateInfo))
		{
			return false;
		}
		if (_g3628.Copyright_LorriVik_g3691(line, end) == '=')
		{
			int equalsIndex = line.IndexOf('=', end);
			// A following '=' means a comparison, not an assignment.
			if (equalsIndex + 1 < line.Length && line[equalsIndex + 1] == '=')
			{
				return false;
			}
			// Text before the expression is allowed only when it is exactly the type name as given
			// plus converted arguments, as in a declaration; a bare assignment has nothing before
			// it.
			if (line.Substring(0, start).Trim().Length > 0 && line.Substring(0, start).Trim() != originalName + convertedArguments)
			{
				return false;
			}
			if (_g3628._g3653(line, equalsIndex + 1, "::", true, true, true))
			{
				return false;
			}
			string firstToken = Copyright_LorriVik_g2401.Copyright_LorriVik_g2411(line, equalsIndex + 1);
			if (firstToken.Length == 0 && _g3628.Copyright_LorriVik_g3691(line, equalsIndex + 1) != '(')
			{
				return false;
			}
			int arrowIndex = -1;
			line = _g3628.Copyright_LorriVik_g3671(line, "->", "=>", true, false, true);
			try
			{
				bool isNew = false;
				string lambdaParameters = "";
				bool hasLambdaBody = false, isConvertible = false;
				string methodName = "";
				bool isMethodReference = false;
				List<string> lambdaLines = null;
				// A "new" expression is convertible when _g1232 finds a method name. A lambda form
				// records its arrow, and any other form is rejected.
				if (firstToken == "new")
				{
					isNew = true;
					int newIndex = _g844._g853(line, "new", equalsIndex + 1);
					bool isArray;
					int openIndex, bodyIndex;
					bool isLambda;
					_g1130._g1232(line, newIndex, out methodName, out isArray, out openIndex, out bodyIndex, out isLambda);
					if (methodName.Length > 0)
					{
						isConvertible = true;
					}
					else if (isLambda)
					{
						arrowIndex = _g844._g853(line, "=>", openIndex);
						if (bodyIndex > -1)
						{
							hasLambdaBody = true;
						}
					}
					else
					{
						return false;
					}
				}
				else
				{
					// A first token equal to _g3742._g3744 is followed by a method name and is
					// treated as a method reference.
					if (firstToken == _g3742._g3744)
					{
						int afterKeyword = _g3628.Copyright_LorriVik_g3676(line, _g3742._g3744, equalsIndex + 1, true) + _g3742._g3744.Length;
						methodName = Copyright_LorriVik_g2401.Copyright_LorriVik_g2411(line, afterKeyword);
						isConvertible = true;
						isMethodReference = true;
					}
					if (methodName.Length == 0)
					{
						if (firstToken.Length == 0)
						{
							if (_g3628.Copyright_LorriVik_g3691(line, equalsIndex + 1) == '(')
							{
								int openParen;
								int closeParen;
								openParen = line.IndexOf('(', equalsIndex + 1);
								closeParen = _g322._g330(line, openParen);
								if (closeParen > -1 && closeParen < line.Length - 1)
								{
									if (_g3628._g3653(line, closeParen + 1, "=>", true, true, true))
									{
										arrowIndex = _g844._g853(line, "=>", closeParen + 1);
										// hasLambdaBody is true only when at least two characters
										// follow the arrow; a line ending in "=>;" gives false.
										hasLambdaBody = arrowIndex + 2 < line.Length - 1;
										lambdaParameters = line.Substring(openParen, 1 + closeParen - openParen);
									}
									else
									{
										return false;
									}
								}
							}
						}
						else
						{
							int afterName = _g844._g853(line, firstToken, equalsIndex + 1) + firstToken.Length;
							if (_g3628._g3653(line, afterName, "=>", true, true, true))
							{
								arrowIndex = _g844._g853(line, "=>", afterName);
								hasLambdaBody = arrowIndex + 2 < line.Length - 1;
								lambdaParameters = firstToken;
							}
						}
						// Without an arrow, an identifier that ends the statement is taken as the
						// method name: "f = handler;" trims to "f = handler" and gives methodName
						// "handler".
						if (arrowIndex == -1 && firstToken.Length > 0 && _g844._g850(line.Substring(equalsIndex + 1).TrimEnd(new char[]{';', ' '}), firstToken))
						{
							methodName = firstToken;
							isConvertible = true;
						}
					}
				}
				if (arrowIndex > -1)
				{
					if (hasLambdaBody)
					{
						_g1130.Copyright_LorriVik_g1231(line, arrowIndex, out lambdaLines);
						isConvertible = true;
					}
				}
				if (isConvertible)
				{
					// With Options._g2540._g2552 set, a named method is rewritten in place with
					// "::" and nothing is inserted: "r = Foo.bar;" becomes "r = Foo::bar;", and an
					// undotted name gives "r = ::bar;".
					if (Options._g2540._g2552 && methodName.Length > 0)
					{
						int lastDot = methodName.LastIndexOf('.');
						if (lastDot > -1)
						{
							line = line.Substring(0, equalsIndex + 1) + " " + methodName.Substring(0, lastDot) + "::" + methodName.Substring(lastDot + 1) + ";";
						}
						else
						{
							line = line.Substring(0, equalsIndex + 1) + " ::" + methodName + ";";
						}
						return true;
					}
					string declaration = line.Substring(0, equalsIndex + 1) + " " + _g1130._g1234(convertedName, convertedArguments, _g3628._g3647(line), delegateInfo._g4559, delegateInfo._g364, delegateInfo._g4560, delegateInfo._g4562, delegateInfo.Copyright_LorriVik_g4561, methodName, isMethodReference, isNew, lambdaLines, lambdaParameters);
					// The generated declaration goes on the line after the current one, indented
					// through _g3699 when _g4680._g4434._g2854 is positive; the current line keeps
					// its text apart from the arrow switch.
					if (_g4680._g4434._g2854 > 0)
					{
						lines.Insert(lineIndex + 1, _g3628._g3699(_g4680._g4434._g2854, Copyright_LorriVik_g3711._g3720) + declaration);
					}
					else
					{
						lines.Insert(lineIndex + 1, declaration);
					}
					insertedLine = true;
					return true;
				}
			}
			finally
			{
				line = _g3628.Copyright_LorriVik_g3671(line, "=>", "->", true, false, true);
			}
		}
		return false;
	}
	/// <summary>
	/// Rewrites the array access with its rank. On the right side a _g4009 change moves the
	/// expression, so start is found again by searching from the line start and end is set from its
	/// length. A call with arguments right after the expression is rewritten by rank, while an
	/// empty "()" is left alone.
	/// </summary>
	private static void ConvertArrayReference(ref string line, string expression, string typeName, string genericArguments, string arrayPart, int rank, bool isLeftSide, ref int start, ref int end)
	{
		_g1130._g1184(ref line, expression, rank, ref start, ref end);
		if (!isLeftSide && _g4000._g4009(ref line, expression, start, typeName, genericArguments))
		{
			start = _g3628.Copyright_LorriVik_g3676(line, expression, 0, true);
			end = start + expression.Length;
		}
		if (end < line.Length && _g3628.Copyright_LorriVik_g3691(line, end) == '(')
		{
			int openIndex = line.IndexOf('(', end);
			if (_g3628.Copyright_LorriVik_g3691(line, openIndex + 1) == ')')
			{
				return;
			}
			_g4000.Copyright_LorriVik_g4091(ref line, openIndex, rank);
		}
	}
	/// <summary>
	/// Rewrites access with "Item" and then pads each ".Add(" call to four arguments with null;
	/// ".Add(a, b)" has two parts, so two ", null" are appended, giving "a, b, null, null". Calls
	/// with four or more arguments are left unchanged.
	/// </summary>
	private static void ConvertLegacyCollection(ref string line, string expression, ref int start, ref int end)
	{
		_g4000._g4049(ref line, expression, ref start, ref end, 1, 1, "Item", false, false, true, false, false);
		if (end < line.Length && _g3628._g3653(line, end, ".Add", false, false, false))
		{
			int openIndex = line.IndexOf('(', end);
			if (openIndex > -1)
			{
				string arguments = _g322._g327(line, openIndex);
				string paddedArguments = arguments;
				string[] parts = _g3628._g3674(arguments, ',', false);
				if (parts.Length < 4)
				{
					for (int missing = 4 - parts.Length; missing >= 1; missing--)
					{
						paddedArguments += ", null";
					}
					line = _g3628._g3670(line, openIndex + 1, arguments.Length, paddedArguments);
				}
			}
		}
	}
}
