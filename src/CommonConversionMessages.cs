/*
 * Fills one dictionary with the message for each kind of conversion issue: a text, a category
 * value and, in most entries, a third argument. Four other initializers receive the dictionary
 * first, and then the entries for Visual Basic constructs that Java lacks are added.
 * Dictionary.Add throws ArgumentException on a key it already holds, so each key may be registered
 * only once across all five sources. The whole method can therefore run only once per dictionary.
 */
using System.Collections.Generic;

static class CommonConversionMessages
{
	/// <summary>
	/// The dictionary must be non-null and must not yet hold any key added here. A duplicate stops
	/// the method part way and leaves the entries added before it in place.
	/// </summary>
	public static void AddMessages(Dictionary<_g444, _g445> messages)
	{
		// The four initializers run before any entry of this method. A clash between their keys
		// and the keys below therefore shows up at one of the Add calls below rather than inside
		// them.
		_g2762.Copyright_LorriVik_g2771(messages);
		JavaTargetConversionIssues.Initialize(messages);
		_g1378._g1379(messages);
		_g4138._g1379(messages);

		// Every text added by this method ends with a colon, and wherever a third argument is
		// passed it is false.
		messages.Add(_g444.NoEquivalentToXMLLiterals, new _g445("Java has no equivalent to VB's XML literals syntax:", Copyright_LorriVik_g2761.Task, false));

		// App.ProductName is read and joined into the text when this method runs, so a later
		// change to it does not reach entries already added.
		messages.Add(_g444.TupleVariable, new _g445("Tuple variables are not converted by " + App.ProductName + ":", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.TupleField, new _g445("Tuple fields are not converted by " + App.ProductName + ":", Copyright_LorriVik_g2761.Task, false));
		// Unlike the tuple entries around it, this one passes only two arguments and so takes
		// whatever the two-argument form of the constructor gives the third value.
		messages.Add(_g444.TupleParameter, new _g445("Tuple parameters are not converted by " + App.ProductName + ":", Copyright_LorriVik_g2761.Task));
		messages.Add(_g444.TupleReturningMethod, new _g445("Methods returning tuples are not converted by " + App.ProductName + ":", Copyright_LorriVik_g2761.Task, false));

		messages.Add(_g444.NoEquivalentToAwait, new _g445("There is no equivalent to 'Await' in Java:", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.NoEquivalentToAsync, new _g445("There is no equivalent in Java to the 'Async' keyword:", Copyright_LorriVik_g2761.Task));
		messages.Add(_g444.GenericCovarianceContravariance, new _g445("Java does not allow specifying covariance or contravariance in a generic type list:", Copyright_LorriVik_g2761.Task));
		messages.Add(_g444.CouldNotResolveNamedParameters, new _g445(App.ProductName + " could not resolve the named parameters in the following line:", Copyright_LorriVik_g2761.Task));
		// In Visual Basic a Start of 1 begins at the first character, the same place Java's
		// replace works from, so only values above 1 get this note.
		messages.Add(_g444.VBNamespaceReplaceHasStartParameterGreaterThanOne, new _g445("The Microsoft.VisualBasic.Strings.Replace method called in the following line has a 1-based 'Start' parameter greater than 1, while the closest java.lang.String.replace method has no 'Start' parameter:", Copyright_LorriVik_g2761.Note, false));

		messages.Add(_g444.FormerlyVBStaticLocalVariables, new _g445("These were formerly VB static local variables:", Copyright_LorriVik_g2761.Note, false));

		messages.Add(_g444.FollowingOnErrorGotoCannotBeConverted, new _g445("The following 'On Error GoTo' statement cannot be converted by " + App.ProductName + ":", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.LocalStaticVariableMovedToClassLevel, new _g445("VB local static variable moved to class level:", Copyright_LorriVik_g2761.Note, false));

		messages.Add(_g444.EventsNotAvailable, new _g445("Events are not available in Java:", Copyright_LorriVik_g2761.Task, false));

		messages.Add(_g444.NoEquivalentToShadows, new _g445("There is no Java equivalent to VB's 'Shadows':", Copyright_LorriVik_g2761.Warning));
		messages.Add(_g444.NoGoto, new _g445("There is no 'GoTo' in Java:", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.ComparisonInvolvingNullableTypeInstances, new _g445("Comparisons involving nullable type instances are not converted to null-value logic:", Copyright_LorriVik_g2761.Task, false));
		// These three warnings cover Visual Basic exits and continues that become labelled break
		// and continue statements because Java has no direct form for them.
		messages.Add(_g444.ExitTry, new _g445("'Exit Try' statements have no equivalent in Java, so it has been replaced with a labelled break statement:", Copyright_LorriVik_g2761.Warning));
		messages.Add(_g444.ExitStatementNotMatchingImmediatelyEnclosingBlock, new _g445("Exit statements not matching the immediately enclosing block are converted using a Java labelled break statement:", Copyright_LorriVik_g2761.Warning));
		messages.Add(_g444.ContinueStatementNotMatchingImmediatelyEnclosingBlock, new _g445("Continue statements not matching the immediately enclosing block are converted using a Java labelled continue statement:", Copyright_LorriVik_g2761.Warning));
		messages.Add(_g444.CatchFilter, new _g445("There is no Java equivalent to catch filters:", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.OverloadedMethodsCreated, new _g445("Java does not support optional parameters. Overloaded method(s) are created above:", Copyright_LorriVik_g2761.Note));
		messages.Add(_g444.GenericNewConstraint, new _g445("The VB 'New' constraint has no equivalent in Java:", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.GenericStructureConstraint, new _g445("The VB 'Structure' generic constraint has no meaning in Java:", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.BlockReproducesReDimPreserve, new _g445("The following block reproduces what 'ReDim Preserve' does behind the scenes in VB:", Copyright_LorriVik_g2761.Note));
		messages.Add(_g444.MultiDimensionalReDimPreserve, new _g445("Multi-dimensional ReDim Preserve statements are not converted by " + App.ProductName + ":", Copyright_LorriVik_g2761.Task, false));

		messages.Add(_g444.TypeAliases, new _g445("There is no Java equivalent to VB type aliases:", Copyright_LorriVik_g2761.Note, false));
		messages.Add(_g444.NamespaceAliases, new _g445("There is no Java equivalent to VB namespace aliases:", Copyright_LorriVik_g2761.Note, false));

		messages.Add(_g444.NoEquivalentToObjectInitializers, new _g445("There is no direct Java equivalent to VB object initializers:", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.NoEquivalentToVB6Collection, new _g445("There is no Java equivalent to the legacy VB6 'Collection' class:", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.AppConvertsFromVBDotNetNotVB6, new _g445("Only VB.NET code is converted: the following line holds a VB6 type, which VB.NET does not have:", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.NoEquivalentToAddHandler, new _g445("Java has no equivalent to 'AddHandler':", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.NoEquivalentToRemoveHandler, new _g445("Java has no equivalent to 'RemoveHandler':", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.NoEquivalentToYield, new _g445("Java has no equivalent to 'Yield':", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.NoEquivalentToResume, new _g445("Java has no equivalent to 'Resume':", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.NumericLabels, new _g445("Numeric labels are not allowed in Java:", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.NoEquivalentToHandlesClause, new _g445("Java has no direct equivalent to the VB 'Handles' clause:", Copyright_LorriVik_g2761.Task));
		messages.Add(_g444.DelegatesNotAvailable, new _g445("Delegates are not available in Java:", Copyright_LorriVik_g2761.Task, false));
		messages.Add(_g444.StringCompareNotConverted, new _g445("This 'String.Compare' overload has no Java equivalent and was not converted:", Copyright_LorriVik_g2761.Task));
		// Visual Basic converts True to -1 for signed and floating-point types; for example,
		// CInt(True) is -1, which is why the message says -1 is written out.
		messages.Add(_g444.CastOfBooleanToSignedIntegerOrFloatingPoint, new _g445("Java cannot cast a boolean to a number, so VB's value of True, -1, is written out:", Copyright_LorriVik_g2761.Warning));
		// For an unsigned target Visual Basic gives the largest value, for example 255 for a Byte.
		// Its bits 11111111, read as Java's signed byte, are -1, which is why -1 is written.
		messages.Add(_g444.CastOfBooleanToUnsignedInteger, new _g445("Java cannot cast a boolean to a number and has no unsigned types, so VB's largest value for True is written as -1 (the same bits):", Copyright_LorriVik_g2761.Warning));
	}
}
