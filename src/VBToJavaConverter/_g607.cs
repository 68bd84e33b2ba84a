using System.Collections.Generic;

namespace VBToJavaConverter
{
	/// <summary>
	/// A type import ("Imports System.Math", or the import of a Module of the converted code):
	/// VB code may then use the type's members without the type name, Java code may not.
	/// </summary>
	internal sealed class _g607
	{
		private readonly string typeName;
		private readonly string namespaceName;
		private readonly List<string> memberNames = new List<string>();

		internal _g607(string typeName, List<string> memberNames, string namespaceName)
		{
			this.typeName = typeName;
			this.namespaceName = namespaceName;
			if (memberNames != null)
			{
				foreach (string memberName in memberNames)
				{
					if (!string.IsNullOrEmpty(memberName) && !this.memberNames.Contains(memberName))
						this.memberNames.Add(memberName);
				}
			}
		}

		/// <summary>Whether the type has members that a line may use without the type name.</summary>
		internal bool _g613
		{
			get { return memberNames.Count > 0; }
		}

		private string QualifiedName
		{
			get { return namespaceName.Length > 0 ? namespaceName + "." + typeName : typeName; }
		}

		/// <summary>
		/// Before the statement's rewrites: a member of the type used without the type name gets the
		/// type's full name, so that the rewrites and lookups see the real member: "Sqrt(x)" gives
		/// "System.Math.Sqrt(x)". A name after a '.', a local variable or parameter of the same name,
		/// and (in a declaration) the text before the initializer are left alone.
		/// </summary>
		internal void _g615(ref string line, bool isDeclaration)
		{
			int start = 0;
			if (isDeclaration)
			{
				start = Copyright_LorriVik_g3781._g3835(line, '=', 0);
				if (start < 0)
					return;
			}
			foreach (string memberName in memberNames)
			{
				if (MemberSymbolTable.Instance.IsLocalVariableName(memberName) || MemberSymbolTable.Instance.IsParameterName(memberName))
					continue;
				int index = start - 1;
				while ((index = Copyright_LorriVik_g3781._g3835(line, memberName, index + 1, true, false)) > -1)
				{
					if (App._g62)
						return;
					if (Copyright_LorriVik_g3781._g3853(line, index - 1) == '.')
						continue;
					string qualifier = QualifiedName + ".";
					line = line.Substring(0, index) + qualifier + line.Substring(index);
					index += qualifier.Length + memberName.Length - 1;
				}
			}
		}

		/// <summary>
		/// After the statement's rewrites: the namespace of a qualification that is still in the line
		/// is dropped, since the import of the package makes the type known by its own name:
		/// "System.Math.Xyz(x)" gives "Math.Xyz(x)".
		/// </summary>
		internal void Copyright_LorriVik_g616(ref string line)
		{
			if (namespaceName.Length == 0)
				return;
			string qualified = QualifiedName + ".";
			int index = -1;
			while ((index = Copyright_LorriVik_g3781._g3835(line, qualified, index + 1, false, true)) > -1)
			{
				if (index > 0 && (Copyright_LorriVik_g2486._g2488(line[index - 1]) || line[index - 1] == '.'))
					continue;
				line = line.Substring(0, index) + line.Substring(index + namespaceName.Length + 1);
			}
		}
	}
}
