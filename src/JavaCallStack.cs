/*
 * Keeps a lazily created list of method type variables built from type-constraint strings, on top
 * of the call-stack base. AddMethodTypeVar classifies each constraint through
 * TypeConstraintHelper. For explicit-cast constraints it stores a converted type name, and for the
 * other handled kinds it stores the operation itself. GetMethodTypeVar then finds entries by
 * TVName. The list stays null until the first constraint that is not OpNotConverted, so lookups
 * treat null as empty.
 */
using System.Collections.Generic;

class JavaCallStack : Callstack {
    /// <summary>
    /// Null until AddMethodTypeVar stores its first entry, so every reader has to allow for null.
    /// </summary>
    List<MethodTypeVar> methodTypeVars;
    public bool DebugMode { get; private set; } = false;
    public bool CSharpVersion { get; private set; }
    public int MethodTypeVarCount { get; private set; } = 0;
    public JavaCallStack(string packageName, string className, ClassType classType, List<string> moduleMetadataImportAliases) : base(packageName, className, classType, moduleMetadataImportAliases) { }
    public void CheckIfMethodTypeVar(string classBody) {
        if (StringSearch.IndexOfE(classBody, ClassDeclaration.MethodTypeVar, 0, false, true) == -1) {
            ++MethodTypeVarCount;
            if (StringSearch.IndexOfE(classBody, ClassDeclaration.TypeParameterPrefix + " new()", 0, false, true) > -1) {
                CSharpVersion = true;
            }
        }
    }
    public void SetDebugMode() {
        DebugMode = true;
    }
    public List<MethodTypeVar> GetMethodTypeVars(out bool alwaysNull) {
        if (IndependentClassType == ClassType.DotNetClassType || IndependentClassType == ClassType.DotNetStructType) {
            alwaysNull = true;
            return methodTypeVars;
        } else {
            alwaysNull = false;
            return null;
        }
    }

    /// <summary>
    /// Linear scan that returns the first entry whose TVName equals tvName, or null when the list
    /// was never created or has no match.
    /// </summary>
    public MethodTypeVar GetMethodTypeVar(TypeVariableName tvName) {
        if (methodTypeVars != null) {
            foreach (MethodTypeVar methodTypeVar in methodTypeVars) {
                if (methodTypeVar.TVName == tvName) {
                    return methodTypeVar;
                }
            }
        }
        return null;
    }

    public void AddMethodTypeVar(string typeConstraint) {
        MethodTypeVarOp tvOp = TypeConstraintHelper.GetMethodTypeVarOp(typeConstraint);
        // Constraints classified as OpNotConverted are dropped without creating the list.
        if (tvOp != MethodTypeVarOp.OpNotConverted) {
            if (methodTypeVars == null) {
                methodTypeVars = new List<MethodTypeVar>();
            }
            // The type name is extracted from the constraint and passed through ConvertTypeName,
            // so the entry holds a converted name instead of an operation.
            if (tvOp == MethodTypeVarOp.OpExplicitCast) {
                bool isExplicitReplacement;
                string explicitReplacement = VBToJavaConverter.ExceptionsHelper.ConvertTypeName(MetadataListAndMethodHelper.GetTypeName(typeConstraint, out isExplicitReplacement));
                methodTypeVars.Add(new MethodTypeVar(explicitReplacement));
            } else {
                methodTypeVars.Add(new MethodTypeVar(tvOp));
            }
        }
    }
}
