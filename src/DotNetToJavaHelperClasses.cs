/// <summary>
/// Names and Java source of the helper classes that converted code may call. The source texts are
/// appended to a converted snippet, or written as files, by ExtensionMethods.HelperClasses.
/// </summary>
internal static class DotNetToJavaHelperClasses
{
	/// <summary>
	/// The package named in the package line of each helper source below, and the prefix of the
	/// package-qualified names. Because those are built from this constant at compile time,
	/// changing it here changes all of them together.
	/// </summary>
	internal const string Package = "examplesoft";

	/// <summary>
	/// RefObjectText writes the field as "refArgValue" literally rather than from this constant, so
	/// a change here must be made there too.
	/// </summary>
	internal const string RefArgValueFieldName = "refArgValue";

	/// <summary>
	/// RefObjectText spells "RefObject" in its own class header, so this constant and that text
	/// have to agree.
	/// </summary>
	internal const string RefObjectClassName = "RefObject";
	/// <summary>
	/// The name joined to Package with a dot, for example "examplesoft.RefObject", in the form a
	/// Java import needs.
	/// </summary>
	internal const string RefObjectClassNamePackageQualified = Package + "." + RefObjectClassName;

	/// <summary>
	/// The class header in FloatingPointToIntegerHelperClassText spells this name literally. Worked
	/// through that text: 2.5 has floor 2 and a difference of 0.5, and 2 is even, so it gives 2.
	/// 3.5 has floor 3, which is odd, so it gives ceil, 4. For -2.5 the floor is -3, and Java's -3
	/// % 2 is -1, not 0, so it gives ceil, -2.
	/// </summary>
	internal const string FloatingPointToIntegerHelperClassName = "FloatingPointToInteger";

	/// <summary>
	/// Only the name is known: converted lines that call it flag the helper, but no conversion in
	/// this program writes such calls, so there is no DateHelper source to add.
	/// </summary>
	internal const string DateHelperClassName = "DateHelper";
	/// <summary>
	/// Built the same way as the RefObject qualified name, so it follows any change to Package.
	/// </summary>
	internal const string DateHelperClassNamePackageQualified = Package + "." + DateHelperClassName;

	/// <summary>
	/// The Java source of a generic holder with a single public mutable field. The caller wraps a
	/// value, the callee assigns refArgValue, and the caller reads the field back after the call.
	/// Its lines are joined with "\r\n", and the text ends at the closing brace with no trailing
	/// newline.
	/// </summary>
	internal const string RefObjectText =
		"package " + Package + ";" + "\r\n\r\n" +
		"// ----------------------------------------------------------------------------------------" + "\r\n" +
		"// Copyright © 2007 - 2024 Examplesoft Ltd." + "\r\n" +
		"// This class can be used by anyone provided that the copyright notice remains intact." + "\r\n" +
		"//" + "\r\n" +
		"// This class is used to replicate the ability to pass arguments by reference in Java." + "\r\n" +
		"// ----------------------------------------------------------------------------------------" + "\r\n" +
		"public final class RefObject<T>" + "\r\n" +
		"{" + "\r\n" +
		"\tpublic T refArgValue;" + "\r\n" +
		"\tpublic RefObject(T refArg)" + "\r\n" +
		"\t{" + "\r\n" +
		"\t\trefArgValue = refArg;" + "\r\n" +
		"\t}" + "\r\n" +
		"}";

	/// <summary>
	/// Each method rounds half to even, as VB's CInt, CLng, CShort and CSByte do, where a Java cast
	/// would truncate toward zero.
	/// </summary>
	internal const string FloatingPointToIntegerHelperClassText =
		"package " + Package + ";" + "\r\n\r\n" +
		"// ----------------------------------------------------------------------------------------" + "\r\n" +
		"// Copyright © 2007 - 2024 Examplesoft Ltd." + "\r\n" +
		"// This class can be used by anyone provided that the copyright notice remains intact." + "\r\n" +
		"//" + "\r\n" +
		"// This class is used to convert System.Convert methods which convert from" + "\r\n" +
		"// floating point types to integral types." + "\r\n" +
		"// ----------------------------------------------------------------------------------------" + "\r\n" +
		"public final class FloatingPointToInteger" + "\r\n" +
		"{" + "\r\n" +
		"\tpublic static byte ToSByte(double source)" + "\r\n" +
		"\t{" + "\r\n" +
		"\t\tbyte floor = (byte)Math.floor(source);" + "\r\n" +
		"\t\tif (Math.abs(source - floor) == 0.5)" + "\r\n" +
		"\t\t{" + "\r\n" +
		"\t\t\tif (floor % 2 == 0)" + "\r\n" +
		"\t\t\t\treturn floor;" + "\r\n" +
		"\t\t\telse" + "\r\n" +
		"\t\t\t\treturn (byte)Math.ceil(source);" + "\r\n" +
		"\t\t}" + "\r\n" +
		"\t\telse if (Math.abs(source - floor) < 0.5)" + "\r\n" +
		"\t\t\treturn floor;" + "\r\n" +
		"\t\telse" + "\r\n" +
		"\t\t\treturn (byte)Math.ceil(source);" + "\r\n" +
		"\t}" + "\r\n" +
		"" + "\r\n" +
		"\tpublic static short ToInt16(double source)" + "\r\n" +
		"\t{" + "\r\n" +
		"\t\tshort floor = (short)Math.floor(source);" + "\r\n" +
		"\t\tif (Math.abs(source - floor) == 0.5)" + "\r\n" +
		"\t\t{" + "\r\n" +
		"\t\t\tif (floor % 2 == 0)" + "\r\n" +
		"\t\t\t\treturn floor;" + "\r\n" +
		"\t\t\telse" + "\r\n" +
		"\t\t\t\treturn (short)Math.ceil(source);" + "\r\n" +
		"\t\t}" + "\r\n" +
		"\t\telse if (Math.abs(source - floor) < 0.5)" + "\r\n" +
		"\t\t\treturn floor;" + "\r\n" +
		"\t\telse" + "\r\n" +
		"\t\t\treturn (short)Math.ceil(source);" + "\r\n" +
		"\t}" + "\r\n" +
		"" + "\r\n" +
		"\tpublic static int ToInt32(double source)" + "\r\n" +
		"\t{" + "\r\n" +
		"\t\tint floor = (int)Math.floor(source);" + "\r\n" +
		"\t\tif (Math.abs(source - floor) == 0.5)" + "\r\n" +
		"\t\t{" + "\r\n" +
		"\t\t\tif (floor % 2 == 0)" + "\r\n" +
		"\t\t\t\treturn floor;" + "\r\n" +
		"\t\t\telse" + "\r\n" +
		"\t\t\t\treturn (int)Math.ceil(source);" + "\r\n" +
		"\t\t}" + "\r\n" +
		"\t\telse if (Math.abs(source - floor) < 0.5)" + "\r\n" +
		"\t\t\treturn floor;" + "\r\n" +
		"\t\telse" + "\r\n" +
		"\t\t\treturn (int)Math.ceil(source);" + "\r\n" +
		"\t}" + "\r\n" +
		"" + "\r\n" +
		"\tpublic static long ToInt64(double source)" + "\r\n" +
		"\t{" + "\r\n" +
		"\t\tlong floor = (long)Math.floor(source);" + "\r\n" +
		"\t\tif (Math.abs(source - floor) == 0.5)" + "\r\n" +
		"\t\t{" + "\r\n" +
		"\t\t\tif (floor % 2 == 0)" + "\r\n" +
		"\t\t\t\treturn floor;" + "\r\n" +
		"\t\t\telse" + "\r\n" +
		"\t\t\t\treturn (long)Math.ceil(source);" + "\r\n" +
		"\t\t}" + "\r\n" +
		"\t\telse if (Math.abs(source - floor) < 0.5)" + "\r\n" +
		"\t\t\treturn floor;" + "\r\n" +
		"\t\telse" + "\r\n" +
		"\t\t\treturn (long)Math.ceil(source);" + "\r\n" +
		"\t}" + "\r\n" +
		"}";
}
