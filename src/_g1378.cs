/*
 * Fills a shared note table for one group of VB constructs: each _g444 key gets a _g445 that holds
 * a sentence ending in a colon and a category of Note, Task or Warning, and most entries also pass
 * false as a third argument.
 */
using System.Collections.Generic;

/// <summary>
/// Note table entries for VB constructs that are left unconverted or converted in a different form.
/// </summary>
internal static class _g1378
{
	/// <summary>
	/// Dictionary.Add throws ArgumentException if a key is already present. So calling this twice
	/// on one dictionary, or after another filler has added any of these keys, stops partway and
	/// keeps the entries added before the clash. App.ProductName is concatenated into the texts
	/// here, so they keep the name as it was at this call.
	/// </summary>
	internal static void _g1379(Dictionary<_g444, _g445> messages)
	{
		// Note entries describe code that was converted into another form or commented: if-else
		// logic, a temporary loop bound, a catch variable.
		messages.Add(_g444.SelectCase, new _g445("The following VB 'Select Case' included either a non-ordinal switch expression or non-ordinal, range-type, or non-constant 'Case' expressions and was converted to Java 'if-else' logic:", Copyright_LorriVik_g2761.Note, false));
		// Each Task entry says the construct was not converted, has no Java equivalent, or must be
		// converted manually. The ReDim, Like, Exit Select, MyClass and format specifier entries
		// use the two-argument constructor.
		messages.Add(_g444.ReDimCouldNotBeResolved, new _g445("The following 'ReDim' statement could not be resolved by " + App.ProductName + ":", Copyright_LorriVik_g2761.Task));
		messages.Add(_g444.LikeOperator, new _g445("Java has no equivalent to the VB 'Like' operator:", Copyright_LorriVik_g2761.Task));
		messages.Add(_g444.ExitSelectMustBeManuallyConverted, new _g445("This 'Exit Select' statement cannot be converted by " + App.ProductName + " and must be converted manually:", Copyright_LorriVik_g2761.Task));
		messages.Add(_g444.ResumeStatementNotConverted, new _g445("The 'Resume' statement is not converted by " + App.ProductName + ":", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.ResumeNextStatementNotConverted, new _g445("The 'Resume Next' statement is not converted by " + App.ProductName + ":", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.OnErrorResumeNextStatementNotConverted, new _g445("The 'On Error Resume Next' statement is not converted by " + App.ProductName + ":", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.OnErrorGotoNegativeOneNotConverted, new _g445("The 'On Error GoTo -1' statement is not converted by " + App.ProductName + ":", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.CallToVBErrFunction, new _g445("Calls to the VB 'Err' function are not converted by " + App.ProductName + ":", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.ExceptionVariablesOnlyDeclaredInCatch, new _g445("Commented this declaration since exception variables are declared in the 'catch' clause in Java:", Copyright_LorriVik_g2761.Note, false));
		messages.Add(_g444.ForLoopEndingConditionTempVarCreated, new _g445("The ending condition of the following loop is evaluated once into the temporary variable above, since VB evaluates it only once:", Copyright_LorriVik_g2761.Note, false));
		// The Warning entries describe converted code that may not match VB behaviour: a step
		// taken as positive, a loop variable that is not kept across passes, and a call dispatched
		// virtually.
		messages.Add(_g444.StepIncrementNotConfirmedPositiveOrNegative, new _g445("The step increment of the following loop was not confirmed to be positive or negative, so it was taken as positive:", Copyright_LorriVik_g2761.Warning, false));
		messages.Add(_g444.NoEquivalentToVBImplicitOnceOnlyVariableInitializationWithinLoops, new _g445("VB initializes a variable declared without a value inside a loop only once, so it keeps its value on later passes; Java has no equivalent:", Copyright_LorriVik_g2761.Warning, false));
		messages.Add(_g444.MyClassKeyword, new _g445("There is no Java equivalent to VB's 'MyClass' keyword, so the following call is dispatched virtually:", Copyright_LorriVik_g2761.Warning));
		messages.Add(_g444.FormatSpecifierIsNotConverted, new _g445("The format specifiers in the following line are not converted by " + App.ProductName + ":", Copyright_LorriVik_g2761.Task));
		messages.Add(_g444.NoEquivalentToLINQQuerySyntax, new _g445("Java has no equivalent to VB's LINQ query syntax:", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.OperatorOverloadNotConverted, new _g445("The following operator overload is not converted by " + App.ProductName + ":", Copyright_LorriVik_g2761.Task, false));
	}
}
