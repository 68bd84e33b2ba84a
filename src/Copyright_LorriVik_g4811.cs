using System.Collections.Generic;

internal sealed class Copyright_LorriVik_g4811 : _g855
{
	private Copyright_LorriVik_g4811()
	{
	}

	new public static void _g4820(Stack<Copyright_LorriVik_g4811> savedStates)
	{
		_g4600 = savedStates.Peek().Copyright_LorriVik_g791;
	}

	new public Copyright_LorriVik_g4811 Copyright_LorriVik_g791
	{
		get
		{
			return (Copyright_LorriVik_g4811)base.Copyright_LorriVik_g791;
		}
	}

	public void Copyright_LorriVik_g4821(string name, List<string> parameters, Dictionary<string, List<string>> parameterMap, TypeKind scope, int position, bool baseFlag, bool isFlagged, string details, HashSet<_g437> inheritedSubs)
	{
		// A push whose name matches the current top entry returns early, which also skips the two
		// base calls below; a matching name deeper in the stack does not block the push.
		if (_g2915.Count > 0 && _g2915.Peek()._g797 == name)
			return;

		var nestedSub = new NestedSubState(name, parameters, scope, position, baseFlag, isFlagged, details, inheritedSubs);
		nestedSub._g864(parameterMap);
		_g2915.Push(nestedSub);
		Copyright_LorriVik_g2946();
		_g2953();
	}

	public bool _g4822
	{
		get
		{
			return _g2915.Count > 0 && ((NestedSubState)_g2915.Peek()).IsFlagged;
		}
	}

	public HashSet<_g1198> _g4823
	{
		get
		{
			if (_g2915.Count > 0)
				return ((NestedSubState)_g2915.Peek()).InheritedVariables;
			return null;
		}
	}

	public bool _g4824
	{
		get
		{
			return _g2915.Count > 0 && ((NestedSubState)_g2915.Peek()).IsUsed;
		}
	}

	/// <summary>
	/// Marks only the top entry, and does nothing when the stack is empty; nothing in this class
	/// clears the mark again.
	/// </summary>
	public void _g4825()
	{
		if (_g2915.Count > 0)
			((NestedSubState)_g2915.Peek()).MarkUsed();
	}

	/// <summary>
	/// Setting this with an empty stack is ignored, so a later get still returns false.
	/// </summary>
	new public bool Copyright_LorriVik_g4826
	{
		set
		{
			if (_g2915.Count > 0)
				((NestedSubState)_g2915.Peek()).SetModified(value);
		}
		get
		{
			return _g2915.Count > 0 && ((NestedSubState)_g2915.Peek()).IsModified;
		}
	}

	public List<TypeDeclarationInfo_g> _g4827
	{
		get
		{
			if (_g2915.Count > 0)
				return ((NestedSubState)_g2915.Peek()).Variables;
			return null;
		}
	}

	public List<_g2718> _g4828
	{
		get
		{
			if (_g2915.Count > 0)
				return ((NestedSubState)_g2915.Peek()).Entries;
			return null;
		}
	}

	/// <summary>
	/// The private setter means only _g4820 can swap this shared instance after its first creation.
	/// </summary>
	public static Copyright_LorriVik_g4811 _g4600
	{
		get;
		private set;
	} = new Copyright_LorriVik_g4811();

	private sealed class NestedSubState : _g855._g858
	{
		public readonly string Details;
		public readonly bool IsFlagged;
		public List<TypeDeclarationInfo_g> Variables
		{
			get;
			private set;
		}
		public bool IsModified
		{
			get;
			private set;
		}
		public bool IsUsed
		{
			get;
			private set;
		}
		public List<_g2718> Entries
		{
			get;
			private set;
		} = new List<_g2718>();
		public HashSet<_g1198> InheritedVariables
		{
			get;
			private set;
		} = new HashSet<_g1198>();

		public NestedSubState(string name, List<string> parameters, TypeKind scope, int position, bool baseFlag, bool isFlagged, string details, HashSet<_g437> inheritedSubs) : base(name, parameters, scope, baseFlag)
		{
			IsFlagged = isFlagged;
			Details = details;

			// With an empty name no lookup is made and Variables stays null, so _g4827 can return
			// null even while an entry is on the stack.
			if (_g797.Length > 0)
				Variables = MemberSymbolTable.Instance._g133(_g797, _g797, position);

			foreach (var variable in inheritedSubs)
			{
				// Each inherited sub adds its own _g439 and _g303, then the name and arity of
				// every item GetInterfaces returns for it; a null result adds nothing more.
				_g1199._g1317(variable._g439, variable._g303, InheritedVariables);

				// Also add inner and outer variables from inherited nested subs.
				var nestedVars = CommonTypeMap.Instance.GetInterfaces(variable._g440, variable._g303);
				if (nestedVars != null)
				{
					foreach (var v in nestedVars)
						_g1199._g1317(v.Name, v.Arity, InheritedVariables);
				}
			}
		}

		new public NestedSubState Copyright_LorriVik_g791
		{
			get
			{
				var cpy = (NestedSubState)base.Copyright_LorriVik_g791;
				cpy.Variables = _g997.Copyright_LorriVik_g791<TypeDeclarationInfo_g>(Variables);
				cpy.InheritedVariables = _g997.Copyright_LorriVik_g791<_g1198>(InheritedVariables);
				return cpy;
			}
		}

		public void SetModified(bool modified)
		{
			IsModified = modified;
		}

		public void MarkUsed()
		{
			IsUsed = true;
		}
	}
}
