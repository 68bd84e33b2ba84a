/*
 * Rewrites a member name (_g607, inherited) wherever it appears in a line of source text, scope by
 * scope. The three scope entry points all pass into ConvertReferences. For each match it lets the
 * signature object rewrite the qualifier in ConvertReference, may rename the member and insert a
 * "this." or class prefix, and then lets invokeTarget rewrite calls written as name.Invoke or as
 * the bare name. A single-position entry point does the same for one match and reports whether it
 * converted anything. Declaration and parameter lookups are forwarded to the signature object,
 * which _g4732 can rebuild from a declaration list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

internal class _g4743 : _g840
{
	#region Constructors

	/// <summary>
	/// Builds the signature object from the name, parameter and return-type texts, then creates
	/// invokeTarget only when the signature's _g4814 yields info. Every later invoke-style
	/// conversion is skipped when invokeTarget stays null.
	/// </summary>
	public _g4743(string name, bool baseFlag, string firstText, string secondText, bool sharedFlag, string signatureName, string signatureParameters, string signatureReturnType, bool baseFlag2, bool specialFlag, bool baseFlag3, bool baseFlag4, bool convertFlag, string replacementName, _g4825 kind, _g1294 option, int position)
		: base(name, baseFlag, baseFlag4, baseFlag2, sharedFlag, baseFlag3, firstText, secondText, position)
	{ 
		_g4745 = specialFlag;
		_g4717 = kind;
		_g4718 = replacementName;
		Copyright_LorriVik_g4716 = new Copyright_LorriVik_g4751(signatureName, signatureParameters, signatureReturnType, new _g718(signatureName, signatureParameters), convertFlag, option);

		if (Copyright_LorriVik_g4716._g4814(out _g4558 info))
			invokeTarget = new _g4713(_g607, firstText, secondText, signatureName, signatureParameters, signatureReturnType, false, sharedFlag, baseFlag3, false, info._g364, false, false, false, false, false, false, false, info._g610, info._g370, info._g828, false, replacementName, _g4825.None, false, false, convertFlag);
	}

	#endregion
	#region Properties

	/// <summary>
	/// Hides the base property and casts its value to this type, so a base value of a different
	/// type throws InvalidCastException on read.
	/// </summary>
	public new _g4743 _g722
	{
		get { return (_g4743) base._g722; }
	}

	/// <summary>
	/// Signature object that answers lookups and rewrites qualifiers; _g4732 may replace it after
	/// construction.
	/// </summary>
	public Copyright_LorriVik_g4751 Copyright_LorriVik_g4716 { get; private set; }
	public _g4825 _g4717 { get; private set; }
	/// <summary>
	/// Replacement name written over the member name in ConvertReference; an empty value leaves the
	/// name unchanged.
	/// </summary>
	public string _g4718 { get; private set; }
	/// <summary>
	/// Null unless the signature produced info in the constructor; both invoke-conversion paths
	/// test it first.
	/// </summary>
	private readonly _g4713 invokeTarget;
	public readonly bool _g4745;

	#endregion
	#region Methods

	//Get Declaration or Parameter Info

	public override bool _g767(string name, bool flag, out string first, out string second, out string third, bool option = false)
	{
		return Copyright_LorriVik_g4716._g767(name, flag, out first, out second, out third, option);
	}

	public override bool _g819(string name, out string first, out string second, out string third, bool option = false)
	{
		return Copyright_LorriVik_g4716._g819(name, out first, out second, out third, option);
	}

	//Invocation

	public bool Copyright_LorriVik_g4746(ref string code, ref int position, string scopeName, StringBuilder builder, List<string> lines, ref int lineIndex, bool flag, out bool stop, Dictionary<string, int> counters, _g4622._g4623 state)
	{
		stop = false;
		if (_g728.Length > 0)
		{
			if (_g2609._g2617(code, _g607, position, _g358.Global, _g367, _g817, _g818, Copyright_LorriVik_g816, out string qualifier, scopeName, out int start, out int end, flag, Copyright_LorriVik_g356.UserCode, Copyright_LorriVik_g4716._g4805))
			{
				ConvertReference(ref code, qualifier, builder, lines, lineIndex, ref start, ref position, ref end, out stop);
				return true;
			}
			else if (invokeTarget != null && TryConvertInvokeCall(ref code, _g358.Global, scopeName, flag, builder, lines, ref lineIndex, counters, ref position, state))
				return true;
		}

		return false;
	}

	private bool TryConvertInvokeCall(ref string code, _g358 scope, string scopeName, bool flag, StringBuilder builder, List<string> lines, ref int lineIndex, Dictionary<string, int> counters, ref int position, _g4622._g4623 state)
	{
		if (invokeTarget != null)
		{
			// The "name.Invoke" form is tried before the bare name, so a call already written
			// through Invoke is not matched again as a plain name.
			if (_g2609._g2615(code, _g607 + ".Invoke", position, scope, _g367, _g817, _g818, Copyright_LorriVik_g816, out string qualifier, out string suffix, scopeName, out int start, out int end, invokeTarget._g825, false, flag, Copyright_LorriVik_g356.UserCode, null, false, false))
			{
				bool handled = false;
				if (invokeTarget._g4729(ref code, ref start, ref position, ref end, _g607 + ".Invoke", qualifier, suffix, builder, lines, ref lineIndex, counters, true, out bool _, ref handled, true, state))
					return true;
			}
			else if (_g2609._g2615(code, _g607, position, scope, _g367, _g817, _g818, Copyright_LorriVik_g816, out string plainQualifier, out string plainSuffix, scopeName, out int plainStart, out int plainEnd, invokeTarget._g825, false, flag, Copyright_LorriVik_g356.UserCode, null, false, false))
			{
				bool plainHandled = false;
				if (invokeTarget._g4729(ref code, ref plainStart, ref position, ref plainEnd, _g607, plainQualifier, plainSuffix, builder, lines, ref lineIndex, counters, true, out bool _, ref plainHandled, true, state))
					return true;
			}
		}

		return false;
	}

	//Insert this. or Class.

	public void _g4748(ref string code, string scopeName, StringBuilder builder, List<string> lines, int baseIndex, ref int lineIndex, bool flag, out bool stop, Dictionary<string, int> counters, _g4622._g4623 state)
	{
		ConvertReferences(ref code, _g358.ClassLevel, builder, lines, baseIndex, ref lineIndex, scopeName, flag, out stop, counters, state);
	}

	/// <summary>
	/// Members flagged by _g367 are handled at class level with the class scope name. Otherwise
	/// _g814 or _g815 selects global handling; with none of the three set, nothing is converted and
	/// stop stays false.
	/// </summary>
	public void _g4749(ref string code, string classScopeName, string globalScopeName, StringBuilder builder, List<string> lines, int baseIndex, ref int lineIndex, bool flag, out bool stop, Dictionary<string, int> counters, _g4622._g4623 state)
	{
		stop = false;
		if (_g367)
		{
			ConvertReferences(ref code, _g358.ClassLevel, builder, lines, baseIndex, ref lineIndex, classScopeName, flag, out stop, counters, state);
		}
		else if (_g814 || _g815)
		{
			ConvertReferences(ref code, _g358.Global, builder, lines, baseIndex, ref lineIndex, globalScopeName, flag, out stop, counters, state);
		}
	}

	public void _g4750(ref string code, string scopeName, StringBuilder builder, List<string> lines, int baseIndex, ref int lineIndex, bool flag, out bool stop, Dictionary<string, int> counters, _g4622._g4623 state)
	{
		ConvertReferences(ref code, _g358.Local, builder, lines, baseIndex, ref lineIndex, scopeName, flag, out stop, counters, state);
	}

	private void ConvertReferences(ref string code, _g358 scope, StringBuilder builder, List<string> lines, int baseIndex, ref int lineIndex, string scopeName, bool flag, out bool stop, Dictionary<string, int> counters, _g4622._g4623 state)
	{
		stop = false;

		// Starting at -1 makes the first search begin at 0; each later search begins one past the
		// previous match, and ConvertReference moves index past any inserted text.
		int index = -1;
		bool matchFlag = _g3900.Copyright_LorriVik_g3916(_g607);

		while ((index = _g3628._g3675(code, _g607, index + 1, false, matchFlag)) > -1)
		{
			// Returns without the invoke pass when the application flag is set, leaving code
			// partly converted.
			if (App._g69)
				return;

			//convert method invocation through a delegate to  Invoke
			if (_g2609._g2617(code, _g607, index, scope, _g367, _g817, _g818, Copyright_LorriVik_g816, out string qualifier, scopeName, out int start, out int end, flag, Copyright_LorriVik_g356.UserCode, Copyright_LorriVik_g4716._g4805))
			{
				ConvertReference(ref code, qualifier, builder, lines, lineIndex, ref start, ref index, ref end, out stop);
				if (stop)
					return;

				// Only for an unqualified class-level match whose text at index still equals the
				// name (not renamed) and that is not "this" or "super".
				if (qualifier.Length == 0 && scope == _g358.ClassLevel && _g607 != "this" && _g607 != "super" && index < code.Length && _g3628._g3653(code, index, _g607, false, false, false))
					Copyright_LorriVik_g4826._g4434._g4835(ref code, index, scopeName, builder, lines, baseIndex, ref lineIndex, flag, counters, state);
			}
		}

		if (invokeTarget != null)
		{
			// Both invoke passes share one handled flag, so the second pass can see what the first
			// one did.
			bool handled = false;
			invokeTarget._g4727(ref code, _g607 + ".Invoke", scope, scopeName, flag, builder, lines, baseIndex, ref lineIndex, counters, out stop, ref handled, true, state, true);
			if (stop)
				return;

			invokeTarget._g4727(ref code, _g607, scope, scopeName, flag, builder, lines, baseIndex, ref lineIndex, counters, out stop, ref handled, true, state, true);
		}
	}

	private void ConvertReference(ref string code, string qualifier, StringBuilder builder, List<string> lines, int lineIndex, ref int start, ref int position, ref int end, out bool stop)
	{
		// The signature rewrite may insert or remove text before the name. For example, if start
		// moves from 10 to 15, position advances by 5 so it still points at the name.
		int originalStart = start;
		Copyright_LorriVik_g4716.Copyright_LorriVik_g4821(ref code, qualifier, false, ref start, ref end, "", _g367, lines, lineIndex, builder, Copyright_LorriVik_g841, out stop, out bool skipped);
		if (stop || skipped)
			return;
		position = position + (start - originalStart);

		// When the text at position matches the name only under the second comparison and not the
		// first, it is overwritten with _g607's own text. The rename and prefix checks below then
		// operate on that text.
		if (position < code.Length && !_g3628._g3653(code, position, _g607, false, true, true) && _g3628._g3653(code, position, _g607, false, false, false))
			code = _g3628._g3670(code, position, _g607.Length, _g607);

		if (position < code.Length && _g3628._g3653(code, position, _g607, false, false, false))
		{
			string prefix = "";
			// With a replacement name, the prefix test uses the replacement; without one, the
			// original name is tested, and only with the second predicate.
			if (_g4718.Length > 0)
			{
				if (_g843 && qualifier.Length == 0 && (Copyright_LorriVik_g4826._g4434._g2924(_g4718) || Copyright_LorriVik_g4826._g4434.Copyright_LorriVik_g2926(_g4718)))
				{
					// Members flagged by _g367 are prefixed with _g728; all others get "this".
					if (_g367)
						prefix = _g728;
					else
						prefix = "this";
				}
				code = _g3628._g3670(code, position, _g607.Length, _g4718);
			}
			else if (_g843 && qualifier.Length == 0 && Copyright_LorriVik_g4826._g4434.Copyright_LorriVik_g2926(_g607))
			{
				if (_g367)
					prefix = _g728;
				else
					prefix = "this";
			}
			if (prefix.Length > 0)
			{
				// Position is moved past the inserted prefix and dot. For example, "this."
				// advances it by 5, so the caller's next search starts after the name, not on it.
				code = code.Insert(position, prefix + ".");
				position = position + (prefix + ".").Length;
			}
		}
	}

	public void _g4732(List<string> names, List<string> declarations)
	{
		// Nothing happens unless both lists exist and have equal counts. Only the first name equal
		// to the signature's _g305 is used, and its declaration is split and normalized before the
		// signature object is rebuilt with default extras.
		if (names != null && declarations != null && names.Count == declarations.Count)
			for (int i = 0; i < names.Count; i++)
				if (Copyright_LorriVik_g4716._g305 == names[i])
				{
					string signatureName, signatureParameters, signatureReturnType;
					Copyright_LorriVik_g2976._g3017(declarations[i], out signatureName, out signatureParameters, out signatureReturnType);
					Copyright_LorriVik_g4321._g4328(ref signatureParameters, ref signatureReturnType);
					Copyright_LorriVik_g4716 = new Copyright_LorriVik_g4751(signatureName, signatureParameters, signatureReturnType, new _g718(), false, _g1294.None);
					return;
				}
	}

	#endregion
}
