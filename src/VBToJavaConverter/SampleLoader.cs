/*
 * Loads a named sample's source code, converts it, and can push both the source and the result to
 * _g3488._g3492. PopulateSampleMenu registers the menu entries, some singly and some as grouped
 * submenus. LoadSample does nothing while App._g74 is set, and Conversion.Convert sets that flag
 * for its whole run. This stops a second conversion starting on the shared worker while message
 * pumping is in progress.
 */
using System;

namespace VBToJavaConverter
{
	internal static class SampleLoader
	{
		//Load a sample and convert it.
	    public static void LoadSample(bool showResult, string sampleName)
		{
			// Any call made while a conversion is running returns at once, for example one
			// arriving through DoEvents during Convert's wait loop.
			if (App._g74)
				return;
			string sourceCode, targetCode;
			Samples.GetSourceAndTarget(sampleName, out sourceCode, out targetCode);
			_g990.Copyright_LorriVik_g991();
			// App._g4 is true only while this conversion runs, and the finally block clears it
			// even when Convert throws.
			App._g4 = true;
			try
			{
                // Exceptions from Convert, including ones rethrown from the worker, propagate to
                // the caller once the finally block has cleared App._g4.
                string convertedCode = Conversion.Convert(sourceCode, true, "");
				// When showResult is false, the conversion still runs but its output is discarded.
				if (showResult)
				{
		            // _g1844 is assigned the original source before _g1793 receives the converted
		            // code.
		            _g3488._g3492._g1844 = sourceCode;
		            _g3488._g3492._g1793(convertedCode);
				}
			}
			finally { App._g4 = false; }
		}

        //Add sample code to menu.
		public static void PopulateSampleMenu()
		{
			// ElvaLin_g1771 receives a caption plus a dictionary that maps each item caption to a
			// sample name, produced by the Sample value's ToString. In Windows Forms menu text a
			// single & marks a mnemonic, so && is needed to display a literal ampersand.
			_g3488._g3492.ElvaLin_g1771("Arrays && Lists", new System.Collections.Generic.Dictionary<string, string>()
			{ {"Array Basic", Sample.ArrayBasic.ToString()},
			  {"Array Bounds", Sample.ArrayBoundQueries.ToString()},
			  {"Array ReDim", Sample.ArrayReDim.ToString()},
			  {"Lists && Dictionaries", Sample.ListsAndDictionaries.ToString()},
			});
			// _g1769 receives a single caption and a single sample name, unlike the dictionary
			// calls.
			_g3488._g3492._g1769("Assignment vs Equality", Sample.AssignmentVsEquality.ToString());
			_g3488._g3492.ElvaLin_g1771("Compound Lines", new System.Collections.Generic.Dictionary<string, string>()
			{ {"Multi-Declaration Lines", Sample.MultiDeclarationLines.ToString()},
			  {"Multi-Statement Lines", Sample.MultiStatementLines.ToString()},
			});
			_g3488._g3492._g1769("Collections", Sample.Collections.ToString());
			_g3488._g3492.ElvaLin_g1771("Conditional Statements", new System.Collections.Generic.Dictionary<string, string>()
			{ {"If/Else", Sample.IfElse.ToString()},
			  {"IIf", Sample.IIf.ToString()},
			  {"Select Case", Sample.SelectCaseSample.ToString()},
			});
			_g3488._g3492._g1769("Enums", Sample.Enums.ToString());
			_g3488._g3492._g1769("Events && Delegates", Sample.EventsAndDelegates.ToString());
			_g3488._g3492._g1769("Garbage Input", Sample.GarbageInput.ToString());
			_g3488._g3492._g1769("Generic Classes", Sample.GenericClasses.ToString());
			_g3488._g3492._g1769("Generic Methods", Sample.GenericMethods.ToString());
			_g3488._g3492._g1769("Inheritance", Sample.InheritanceKeywords.ToString());
			_g3488._g3492._g1769("Interfaces", Sample.Interfaces.ToString());
			_g3488._g3492._g1769("Logical Expressions", Sample.LogicalExpressions.ToString());
			_g3488._g3492.ElvaLin_g1771("Loops", new System.Collections.Generic.Dictionary<string, string>()
			{ {"For Loops", Sample.ForLoops.ToString()},
			  {"While Loops", Sample.WhileLoops.ToString()},
			});
			_g3488._g3492.ElvaLin_g1771("Methods", new System.Collections.Generic.Dictionary<string, string>()
			{ {"Function Return Statements", Sample.FunctionReturnStatements.ToString()},
			  {"Optional Parameter Methods", Sample.OptionalParameters.ToString()},
			  {"Parameterized Properties", Sample.ParameterizedPropertiesSample.ToString()},
			  {"Properties", Sample.Properties.ToString()},
			});
			_g3488._g3492.ElvaLin_g1771("Misc", new System.Collections.Generic.Dictionary<string, string>()
			{ {"Attributes", Sample.AttributesSample.ToString()},
			  {"String Literals", Sample.StringLiterals.ToString()},
			  {"Try-Catch-Finally", Sample.TryCatchFinally.ToString()},
			  {"Type Comparison && Casting", Sample.TypeComparisonAndCasting.ToString()},
			  {"Unmanaged DLL Access", Sample.UnmanagedDLLAccess.ToString()},
			});
			_g3488._g3492._g1769("Operator Overloading", Sample.OperatorOverloading.ToString());
			// This group repeats Array ReDim and Optional Parameter Methods, so each of those
			// samples is reachable from two submenus.
			_g3488._g3492.ElvaLin_g1771("Unique VB Features", new System.Collections.Generic.Dictionary<string, string>()
			{ {"Array ReDim", Sample.ArrayReDim.ToString()},
			  {"Line Continuations", Sample.LineContinuations.ToString()},
			  {"Modules", Sample.ModulePrefixing.ToString()},
			  {"Named Arguments", Sample.NamedArguments.ToString()},
			  {"On Error GoTo", Sample.OnErrorGoTo.ToString()},
			  {"Optional Parameter Methods", Sample.OptionalParameters.ToString()},
			  {"Static Variables", Sample.StaticVariables.ToString()},
			  {"String Functions", Sample.StringFunctions.ToString()},
			});
			// This group is the last one registered.
			_g3488._g3492.ElvaLin_g1771("Variable Declarations", new System.Collections.Generic.Dictionary<string, string>()
			{ {"Local Declarations", Sample.LocalDeclarations.ToString()},
			  {"Class-level Declarations", Sample.ClassLevelDeclarations.ToString()},
			});
		}
	}
}
