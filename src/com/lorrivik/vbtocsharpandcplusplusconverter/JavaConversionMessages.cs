using System.Collections.Generic;

namespace com.lorrivik.vbtocsharpandcplusplusconverter
{
	internal static class JavaConversionMessages
	{
		/// <summary>
		/// The dictionary must not already hold any of the keys added here, because each Add throws
		/// on a duplicate id.
		/// </summary>
		public static void AddJavaMessages(Dictionary<MessageId, ConversionMessage> messages)
		{
			// The shared sets go in first; if any of them uses one of the ids below, the later Add
			// throws, which surfaces the clash at once instead of letting one text silently
			// replace the other.
			CommonConversionMessages.AddCommonMessages(messages);
			ExpressionConversionMessages.AddMessages(messages);
			DeclarationConversionMessages.AddMessages(messages);
			StatementConversionMessages.AddMessages(messages);

			// Every text ends with a colon, so each entry reads as a heading for whatever follows
			// it.
			messages.Add(MessageId.NoEquivalentToXMLLiterals, new ConversionMessage("Java has no equivalent to VB's XML literals syntax:", MessageCategory.ToDo, false));
			messages.Add(MessageId.TupleVariable, new ConversionMessage("Tuple variables are not converted by " + App.ProductName + ":", MessageCategory.ToDo, false));
			messages.Add(MessageId.TupleReturningMethod, new ConversionMessage("Methods returning tuples are not converted by " + App.ProductName + ":", MessageCategory.ToDo, false));
			// The Await and Async entries use the same category but different flag values, so each
			// entry's flag is set on its own and is not tied to its category.
			messages.Add(MessageId.NoEquivalentToAwait, new ConversionMessage("There is no equivalent to 'Await' in Java:", MessageCategory.ToDo, false));
			messages.Add(MessageId.NoEquivalentToAsync, new ConversionMessage("There is no equivalent in Java to the 'Async' keyword:", MessageCategory.ToDo, true));
			messages.Add(MessageId.GenericCovarianceContravariance, new ConversionMessage("Java does not allow specifying covariance or contravariance in a generic type list:", MessageCategory.ToDo, true));
			// The product name is joined to the front of this text and to the middle of the tuple
			// and On Error texts, so it is fixed at the moment this method runs.
			messages.Add(MessageId.CouldNotResolveNamedParameters, new ConversionMessage(App.ProductName + " could not resolve the named parameters in the following line:", MessageCategory.ToDo, true));
			// Note entry for Replace calls whose 1-based Start is greater than 1: String.replace
			// has no start parameter, so that argument has no place to go in the converted call.
			messages.Add(MessageId.VBNamespaceReplaceHasStartParameterGreaterThanOne, new ConversionMessage("The Microsoft.VisualBasic.Strings.Replace method called in the following line has a 1-based 'Start' parameter greater than 1, while the closest java.lang.String.replace method has no 'Start' parameter:", MessageCategory.Note, false));
			// Two separate ids cover static locals, one for the group note and one for a single
			// moved variable, and each needs its own key.
			messages.Add(MessageId.FormerlyVBStaticLocalVariables, new ConversionMessage("These were formerly VB static local variables:", MessageCategory.Note, false));
			messages.Add(MessageId.FollowingOnErrorGotoCannotBeConverted, new ConversionMessage("The following 'On Error GoTo' statement cannot be converted by " + App.ProductName + ":", MessageCategory.ToDo, false));
			messages.Add(MessageId.LocalStaticVariableMovedToClassLevel, new ConversionMessage("VB local static variable moved to class level:", MessageCategory.Note, false));
			messages.Add(MessageId.EventsNotAvailable, new ConversionMessage("Events are not available in Java:", MessageCategory.ToDo, false));
			messages.Add(MessageId.NoEquivalentToShadows, new ConversionMessage("There is no Java equivalent to VB's 'Shadows':", MessageCategory.Warning, true));
			messages.Add(MessageId.NoGoto, new ConversionMessage("There is no 'GoTo' in Java:", MessageCategory.ToDo, false));
			messages.Add(MessageId.ComparisonInvolvingNullableTypeInstances, new ConversionMessage("Comparisons involving nullable type instances are not converted to null-value logic:", MessageCategory.ToDo, false));
			// These three Warning entries describe code that was converted, by rewriting the exits
			// and continues as labelled break or continue statements, not code that was left
			// unconverted.
			messages.Add(MessageId.ExitTry, new ConversionMessage("'Exit Try' statements have no equivalent in Java, so it has been replaced with a labelled break statement:", MessageCategory.Warning, true));
			messages.Add(MessageId.ExitStatementNotMatchingImmediatelyEnclosingBlock, new ConversionMessage("Exit statements not matching the immediately enclosing block are converted using a Java labelled break statement:", MessageCategory.Warning, true));
			messages.Add(MessageId.ContinueStatementNotMatchingImmediatelyEnclosingBlock, new ConversionMessage("Continue statements not matching the immediately enclosing block are converted using a Java labelled continue statement:", MessageCategory.Warning, true));
			messages.Add(MessageId.CatchFilter, new ConversionMessage("There is no Java equivalent to catch filters:", MessageCategory.ToDo, false));
			// Note shown with the overloads generated in place of optional parameters; the text
			// refers to code placed above the message.
			messages.Add(MessageId.OverloadedMethodsCreated, new ConversionMessage("Java does not support optional parameters. Overloaded method(s) are created above:", MessageCategory.Note, true));
			messages.Add(MessageId.GenericNewConstraint, new ConversionMessage("The VB 'New' constraint has no equivalent in Java:", MessageCategory.ToDo, false));
			messages.Add(MessageId.GenericStructureConstraint, new ConversionMessage("The VB 'Structure' generic constraint has no meaning in Java:", MessageCategory.ToDo, false));
			messages.Add(MessageId.MultiDimensionalReDimPreserve, new ConversionMessage("Multi-dimensional ReDim Preserve statements are not converted by " + App.ProductName + ":", MessageCategory.ToDo, false));
			messages.Add(MessageId.TypeAliases, new ConversionMessage("There is no Java equivalent to VB type aliases:", MessageCategory.Note, false));
			messages.Add(MessageId.NamespaceAliases, new ConversionMessage("There is no Java equivalent to VB namespace aliases:", MessageCategory.Note, false));
			messages.Add(MessageId.NoEquivalentToWithUsedThisWay, new ConversionMessage("There is no direct equivalent in Java to the 'With' keyword used this way in VB:", MessageCategory.ToDo, false));
			messages.Add(MessageId.UsingBlock, new ConversionMessage("The following 'Using' block is replaced by its Java equivalent:", MessageCategory.Note, false));
			messages.Add(MessageId.NoEquivalentToVB6Collection, new ConversionMessage("There is no Java equivalent to the legacy VB6 'Collection' class:", MessageCategory.ToDo, false));
			messages.Add(MessageId.NoEquivalentToAddHandler, new ConversionMessage("Java has no equivalent to 'AddHandler':", MessageCategory.ToDo, false));
			messages.Add(MessageId.NoEquivalentToRemoveHandler, new ConversionMessage("Java has no equivalent to 'RemoveHandler':", MessageCategory.ToDo, false));
			// Most missing-feature texts share the "no equivalent" wording but each uses its own
			// id, so lookups never fall back from one entry to another.
			messages.Add(MessageId.NoEquivalentToYield, new ConversionMessage("Java has no equivalent to 'Yield':", MessageCategory.ToDo, false));
			messages.Add(MessageId.NoEquivalentToResume, new ConversionMessage("Java has no equivalent to 'Resume':", MessageCategory.ToDo, false));
			messages.Add(MessageId.NumericLabels, new ConversionMessage("Numeric labels are not allowed in Java:", MessageCategory.ToDo, false));
			messages.Add(MessageId.NoEquivalentToHandlesClause, new ConversionMessage("Java has no direct equivalent to the VB 'Handles' clause:", MessageCategory.ToDo, true));
			// This is the last Add; the order of the calls does not affect lookups by id.
			messages.Add(MessageId.DelegatesNotAvailable, new ConversionMessage("Delegates are not available in Java:", MessageCategory.ToDo, false));
		}
	}
}
