using System.Collections.Generic;

/// <summary>
/// Note table entries for .NET features that Java lacks.
/// </summary>
internal static class _g4138
{
	/// <summary>
	/// Dictionary.Add throws ArgumentException on a key already present, so this runs once per
	/// dictionary, and no other filler may add these keys first.
	/// </summary>
	internal static void _g1379(Dictionary<_g444, _g445> messages)
	{
		messages.Add(_g444._g362, new _g445("Java annotations do not correspond to .NET attributes, so the following attributes were not converted:", Copyright_LorriVik_g2761.Task));
		messages.Add(_g444.PartialMethods, new _g445("Java has no equivalent to partial methods:", Copyright_LorriVik_g2761.Task));
		messages.Add(_g444.InterfaceMethodsWillNeedAdjustment, new _g445("The following interface's methods will need to be adjusted, since Java's equivalent interface has different methods:", Copyright_LorriVik_g2761.Task));
		// This is the only Warning here, because the converted class still works but may behave
		// differently.
		messages.Add(_g444.NoUserDefinedValueTypes, new _g445("Java does not allow user-defined value types. The behavior of this class may differ from the original:", Copyright_LorriVik_g2761.Warning));
		messages.Add(_g444.StreamReaderConstructorNotIdentical, new _g445("Java's reader constructors take only the file or stream, so the other arguments of this StreamReader were dropped:", Copyright_LorriVik_g2761.Task));
		messages.Add(_g444.StreamWriterConstructorNotIdentical, new _g445("Java's writer constructors take only the file or stream, so the other arguments of this StreamWriter were dropped:", Copyright_LorriVik_g2761.Task));
		// The three stream entries have parallel texts, differing only in the .NET type and its
		// Java counterpart.
		messages.Add(_g444.StreamAmbiguous, new _g445("This Stream is both read and written, while a Java stream does one of them; the input stream chosen must be checked:", Copyright_LorriVik_g2761.Task));
		messages.Add(_g444.FileStreamAmbiguous, new _g445("This FileStream is both read and written, while a Java file stream does one of them; the input stream chosen must be checked:", Copyright_LorriVik_g2761.Task));
		messages.Add(_g444.MemoryStreamAmbiguous, new _g445("This MemoryStream is both read and written, while a Java byte array stream does one of them; the input stream chosen must be checked:", Copyright_LorriVik_g2761.Task));
		messages.Add(_g444.FileModeAmbiguous, new _g445("Java's file streams have no FileMode; the following use of it must be converted by hand:", Copyright_LorriVik_g2761.Task));
		// The product name is read when this method runs.
		messages.Add(_g444.CouldNotConfirmAliasAsNamespaceOrType, new _g445(App.ProductName + " could not confirm whether the following alias is for a namespace or a type:", Copyright_LorriVik_g2761.Task));
	}
}
