/*
 * Tests the project-level steps on real files in a temporary folder that each test gets for
 * itself. These steps are: reading and writing sources with their encoding, listing and pruning
 * folders, moving VB types into entries of their own, splitting Java code into one file per type,
 * reading project files, and full runs through ConversionRunner. The constructor turns on
 * FilePerType and package-based output folders, and some tests turn them off again. Dispose
 * deletes the folder and the settings file and reloads the settings, so options a test changed do
 * not carry over. RunFromCommandLine captures everything a run writes to the console.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

public class ProjectConversionTests : System.IDisposable
{
	/// <summary>
	/// A GUID-named subfolder keeps each test's files apart from every other test's.
	/// </summary>
	private readonly string folder = Path.Combine(Path.GetTempPath(), "ProjectConversionTests", System.Guid.NewGuid().ToString("N"));

	public ProjectConversionTests()
	{
		Directory.CreateDirectory(folder);
		// These options are static, so the values set here stay in force until Dispose reloads the
		// settings.
		Options.JavaConversion.FilePerType = true;
		Options.JavaConversion.BaseOutputFolderStructureOnPackageStructure = true;
	}

	public void Dispose()
	{
		Directory.Delete(folder, true);
		// Deleting the settings file before Load brings options such as FilePerType back to their
		// defaults for the next test.
		File.Delete(Framework.User.FilePath);
		Framework.User.Load();
	}

	private string Write(string relativePath, string text)
	{
		// Missing parent folders are created, so a path like sub/b.vb works; the full path is
		// returned for the caller.
		string path = Path.Combine(folder, relativePath);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllText(path, text);
		return path;
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ConvertedFileKeepsTheByteOrderMarkOfItsSource(bool byteOrderMark)
	{
		string source = Path.Combine(folder, "a.vb");
		// UTF8Encoding(true) writes a byte order mark and UTF8Encoding(false) does not; "Ä" makes
		// the bytes depend on the encoding.
		File.WriteAllText(source, "Class Ä", new UTF8Encoding(byteOrderMark));

		// The content comes back without the byte order mark, together with the encoding that was
		// found. Writing the target with that encoding also creates the out folder. The byte
		// comparison shows the mark is kept or left out as in the source.
		_g1394._g1405(source, out string content, out Encoding encoding);
		string target = Path.Combine(folder, "out", "a.java");
		_g1394.ElvaLin_g1406(target, content, encoding);

		Assert.Equal("Class Ä", content);
		Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(target));
	}

	[Fact]
	public void ListsMatchingFilesInSubfoldersAndRemovesEmptyFolders()
	{
		Write("a.vb", "");
		Write("sub/b.vb", "");
		Write("sub/c.vbproj", "");
		Directory.CreateDirectory(Path.Combine(folder, "empty", "deeper"));

		List<string> files = new List<string>();
		// With the pattern built from App._g93, the subfolder sub is searched too, and the .vbproj
		// file there is left out.
		_g1394._g1410(folder, "*" + App._g93, files);
		// Removes empty, whose only content is an empty folder, but keeps sub, which holds files.
		_g1394._g1414(folder);

		Assert.Equal(new[] { "a.vb", "b.vb" }, files.Select(Path.GetFileName).OrderBy(name => name));
		Assert.False(Directory.Exists(Path.Combine(folder, "empty")));
		Assert.True(Directory.Exists(Path.Combine(folder, "sub")));
	}

	/// <summary>
	/// Named Shapes.java, the file matches none of its types, so all four top-level types are taken
	/// out and the file is marked for removal. Named Circle.java, Circle stays and only the other
	/// three are taken out.
	/// </summary>
	[Theory]
	[InlineData("Shapes.java", "Circle,Color,Helpers,Area", true)]
	[InlineData("Circle.java", "Color,Helpers,Area", false)]
	public void TypesNotNamedAfterTheFileAreExtracted(string targetFile, string extractedNames, bool removeFile)
	{
		// Inner is nested inside Circle, so it is not extracted on its own. The comment before
		// Color moves with Color.
		string code = "Option Strict On\r\nImports System\r\nNamespace Geometry\r\n" +
			"<Serializable>\r\nPublic Class Circle\r\nPublic Class Inner\r\nEnd Class\r\nEnd Class\r\n" +
			"// The colours\r\nPublic Enum Color\r\nRed\r\nEnd Enum\r\n" +
			"Module Helpers\r\nSub Main()\r\nEnd Sub\r\nEnd Module\r\n" +
			"Public Delegate Function Area() As Double\r\nEnd Namespace";
		string target = Path.Combine(folder, targetFile);
		Dictionary<string, _g687> extracted = new Dictionary<string, _g687>();

		_g3734._g3735(ref code, target, Encoding.UTF8, extracted, null, out bool typesExtracted, out bool remove);

		Assert.True(typesExtracted);
		Assert.Equal(removeFile, remove);
		// The keys are checked in the order the types appear in the source.
		Assert.Equal(extractedNames.Split(','), extracted.Keys);
		Assert.DoesNotContain("Enum Color", code);
		Assert.Equal(removeFile, !code.Contains("Class Circle"));
		// _g702 builds a standalone source for the type. It holds the Option and Imports header, a
		// blank line, the namespace wrapper and the type's leading comment. It also returns the
		// target file's folder.
		string color = extracted["Color"]._g702("Color", out string typeFolder, out Encoding encoding);
		Assert.Equal("Option Strict On\r\nImports System\r\n\r\nNamespace Geometry\r\n// The colours\r\nPublic Enum Color\r\nRed\r\nEnd Enum\r\nEnd Namespace", color);
		Assert.Equal(folder, typeFolder);
	}

	[Fact]
	public void TypeNameTakenByAnotherFileStaysAndOptionOffExtractsNothing()
	{
		Dictionary<string, _g687> extracted = new Dictionary<string, _g687>();
		string first = "Class A\r\nEnd Class";
		// A is recorded for X.java, so the same name met again for Y.java is not extracted a
		// second time.
		_g3734._g3735(ref first, Path.Combine(folder, "X.java"), Encoding.UTF8, extracted, null, out _, out _);
		string second = "Class A\r\nEnd Class";
		_g3734._g3735(ref second, Path.Combine(folder, "Y.java"), Encoding.UTF8, extracted, null, out bool secondExtracted, out _);
		// With FilePerType off, the third call extracts nothing and leaves its code as given.
		Options.JavaConversion.FilePerType = false;
		string third = "Class B\r\nEnd Class";
		_g3734._g3735(ref third, Path.Combine(folder, "Z.java"), Encoding.UTF8, extracted, null, out bool thirdExtracted, out _);

		Assert.Equal(new[] { "A" }, extracted.Keys);
		Assert.False(secondExtracted);
		Assert.False(thirdExtracted);
		Assert.Equal("Class B\r\nEnd Class", third);
	}

	[Theory]
	[InlineData(true, "geometry/Circle.java", "geometry/Color.java")]
	[InlineData(false, "src/Circle.java", "src/Color.java")]
	public void EachJavaTypeIsWrittenToItsOwnFile(bool packageFolders, string circleFile, string colorFile)
	{
		// With package folders on, files go under geometry, taken from the package line; with them
		// off, they go to the src folder passed in.
		Options.JavaConversion.BaseOutputFolderStructureOnPackageStructure = packageFolders;
		// The "}" inside the string literal must not end Circle early, and the nested enum Inner
		// must stay inside Circle.
		string code = "package geometry;\r\n\r\nimport java.util.*;\r\n\r\n" +
			"public class Circle\r\n{\r\n\tprivate String s = \"}\";\r\n\tpublic enum Inner {A}\r\n}\r\n\r\n" +
			"// Colours\r\npublic enum Color\r\n{\r\n\tRed\r\n}";
		List<string> generated = new List<string>();

		_g342._g344(code, Path.Combine(folder, "src"), folder, generated, Encoding.UTF8, out bool shouldSave);

		// shouldSave is false here, where the code held types; the next test shows it is true when
		// no type is found.
		Assert.False(shouldSave);
		Assert.Equal(new[] { Path.Combine(folder, circleFile), Path.Combine(folder, colorFile) }, generated);
		// Each type file repeats the package and import header, keeps the comment that came before
		// its type, and ends with CRLF.
		Assert.Equal("package geometry;\r\n\r\nimport java.util.*;\r\n\r\npublic class Circle\r\n{\r\n\tprivate String s = \"}\";\r\n\tpublic enum Inner {A}\r\n}\r\n", File.ReadAllText(generated[0]));
		Assert.Equal("package geometry;\r\n\r\nimport java.util.*;\r\n\r\n// Colours\r\npublic enum Color\r\n{\r\n\tRed\r\n}\r\n", File.ReadAllText(generated[1]));
	}

	[Fact]
	public void JavaFileNameClashGetsANumberAndCodeWithoutTypeIsLeftToTheCaller()
	{
		List<string> generated = new List<string>();
		_g342._g344("class A {}", folder, folder, generated, Encoding.UTF8, out _);
		// The second A clashes with the first, so its file gets " - 2" before the extension
		// instead of overwriting A.java.
		_g342._g344("class A {}", folder, folder, generated, Encoding.UTF8, out _);
		// Code with no type writes no file and sets shouldSave, leaving the saving to the caller.
		_g342._g344("// nothing", folder, folder, generated, Encoding.UTF8, out bool shouldSave);

		Assert.Equal(new[] { "A.java", "A - 2.java" }, generated.Select(Path.GetFileName));
		Assert.True(shouldSave);
	}

	[Fact]
	public void ProjectFileNamesItsSourceFiles()
	{
		string project = Write("App.vbproj", "<Project>\r\n  <ItemGroup>\r\n    <Compile Include=\"Form1.vb\" />\r\n    <Compile Include=\"My Project\\AssemblyInfo.vb\" />\r\n  </ItemGroup>\r\n</Project>");
		Write("Unlisted.vb", "");

		// Only Compile items are taken, so Unlisted.vb in the same folder is ignored; the
		// backslash in an Include becomes a path under the project folder.
		_g4829._g4600._g619(folder, project, out List<string> files, out bool unsupported);

		Assert.False(unsupported);
		Assert.Equal(new[] { Path.Combine(folder, "Form1.vb"), Path.Combine(folder, "My Project", "AssemblyInfo.vb") }, files);
	}

	[Theory]
	[InlineData("App.vbproj", false)]
	[InlineData("App.csproj", true)]
	public void SdkProjectTakesTheFolderFilesItDoesNotRemove(string projectName, bool unsupported)
	{
		// This project lists no Include items. The .vb files under the folder are taken except
		// Old.vb, named by Remove, and the one under obj. A .csproj is flagged unsupported but its
		// files are still listed.
		string project = Write(projectName, "<Project Sdk=\"Microsoft.NET.Sdk\">\r\n  <ItemGroup>\r\n    <Compile Remove=\"Old.vb\" />\r\n  </ItemGroup>\r\n</Project>");
		Write("A.vb", "");
		Write("Old.vb", "");
		Write("Sub/B.vb", "");
		Write("obj/Debug/Generated.vb", "");

		_g4829._g4600._g619(folder, project, out List<string> files, out bool isUnsupported);

		Assert.Equal(unsupported, isUnsupported);
		Assert.Equal(new[] { "A.vb", "B.vb" }, files.Select(Path.GetFileName).OrderBy(name => name));
	}

	[Theory]
	[InlineData("<Project>\r\n  <PropertyGroup>\r\n    <RootNamespace>Shop.Core</RootNamespace>\r\n  </PropertyGroup>\r\n</Project>", "Shop.Core")]
	[InlineData("<Project>\r\n</Project>", "")]
	[InlineData("<Project Sdk=\"Microsoft.NET.Sdk\">\r\n</Project>", "App")]
	[InlineData("<Project>\r\n  <Import Project=\"Sdk.props\" Sdk=\"Microsoft.NET.Sdk\" />\r\n</Project>", "App")]
	public void RootNamespaceComesFromTheProjectOrIsTheNameOfAnSdkProject(string contents, string rootNamespace)
	{
		string project = Write("App.vbproj", contents);

		// The calls run in order. The first is a reset, _g619 reads the project, and _g4833 works
		// from the project name App and its contents; _g608 holds the result.
		_g4829._g4600.Copyright_LorriVik_g4831();
		_g4829._g4600._g619(folder, project, out _, out _);
		_g4829._g4600._g4833("App", contents);

		Assert.Equal(rootNamespace, _g4829._g4600._g608);
	}

	private string RunFromCommandLine(string source, string target, out bool converted, bool commandLine = true)
	{
		// Console mode stays on only for the run, and the finally block switches it off. One
		// MainForm is put in _g3492 and kept for later runs.
		_g3488._g3494 = commandLine;
		if (_g3488._g3492 == null)
			_g3488._g3492 = new MainForm();
		TextWriter output = System.Console.Out;
		TextWriter error = System.Console.Error;
		// One StringWriter takes both output and errors, so the returned text holds every message
		// in the order written.
		StringWriter console = new StringWriter();
		System.Console.SetOut(console);
		System.Console.SetError(console);
		try
		{
			converted = ConversionRunner.RunConversion(source, target);
		}
		finally
		{
			System.Console.SetOut(output);
			System.Console.SetError(error);
			_g3488._g3494 = false;
		}
		return console.ToString();
	}

	[Fact]
	public void MissingSourceGivesTheRunnersMessage()
	{
		string missing = Path.Combine(folder, "missing");

		string console = RunFromCommandLine(missing, Path.Combine(folder, "out"), out bool converted);

		Assert.False(converted);
		// The whole console output is this one message.
		Assert.Equal("The path " + missing + " was not found.", console.Trim());
	}

	[Fact]
	public void AFileThatCannotBeWrittenStopsTheConversionInTheWindowToo()
	{
		Write("src/A.vb", "Class A\r\nEnd Class\r\n");
		string target = Path.Combine(folder, "out");
		// A folder named A.java stands where the output file must go, so writing fails; with
		// console mode off, the failure surfaces as an exception.
		Directory.CreateDirectory(Path.Combine(target, "A.java"));

		Assert.ThrowsAny<System.Exception>(() => RunFromCommandLine(Path.Combine(folder, "src"), target, out _, false));
	}

	/// <summary>
	/// The rows are a plain source folder in console mode, a project in console mode that copies
	/// other files, and a project in window mode that copies nothing.
	/// </summary>
	[Theory]
	[InlineData("", false, true)]
	[InlineData("App.vbproj", true, true)]
	[InlineData("App.vbproj", false, false)]
	public void ConvertedFilesMirrorTheSourceFoldersWithTheJavaExtension(string project, bool copyNonCodeFiles, bool commandLine)
	{
		Options.JavaConversion.FilePerType = false;
		Options._g1015._g1028 = copyNonCodeFiles;
		Write("src/App.vbproj", "<Project>\r\n  <ItemGroup>\r\n    <Compile Include=\"A.vb\" />\r\n    <Compile Include=\"Sub\\B.vb\" />\r\n  </ItemGroup>\r\n</Project>");
		Write("src/A.vb", "Class A\r\nEnd Class\r\n");
		Write("src/Sub/B.vb", "Class B\r\nEnd Class\r\n");
		Write("src/Sub/notes.txt", "notes");
		string target = Path.Combine(folder, "out");

		string console = RunFromCommandLine(Path.Combine(folder, "src", project), target, out bool converted, commandLine);

		Assert.True(converted, console);
		// Pass progress, including the name B.vb, appears on the console only in console mode.
		Assert.Equal(commandLine, console.Contains("First pass") && console.Contains("B.vb"));
		Assert.True(File.Exists(Path.Combine(target, "A.java")));
		Assert.True(File.Exists(Path.Combine(target, "Sub", "B.java")));
		Assert.Equal(copyNonCodeFiles, File.Exists(Path.Combine(target, "Sub", "notes.txt")));
		// The project file itself is not copied, even in the row that copies non-code files.
		Assert.False(File.Exists(Path.Combine(target, "App.vbproj")));
	}

	[Fact]
	public void ProjectOfClassesModuleAndEnumConvertsIntoAJavaFilePerTypeInItsPackageFolder()
	{
		// Unlisted.vb is not in the project, so no Unlisted.java may appear among the expected
		// files.
		string project = Write("src/Shapes.vbproj", "<Project>\r\n  <PropertyGroup>\r\n    <RootNamespace>Shapes</RootNamespace>\r\n  </PropertyGroup>\r\n  <ItemGroup>\r\n    <Compile Include=\"Circle.vb\" />\r\n    <Compile Include=\"Colors.vb\" />\r\n    <Compile Include=\"Program.vb\" />\r\n  </ItemGroup>\r\n</Project>");
		Write("src/Circle.vb", "Public Class Circle\r\n    Public Radius As Double\r\n\r\n    Public Function Area() As Double\r\n        Return Math.PI * Radius * Radius\r\n    End Function\r\nEnd Class\r\n");
		Write("src/Colors.vb", "Public Enum Color\r\n    Red\r\n    Green\r\nEnd Enum\r\n\r\nPublic Class Palette\r\n    Public Sub Swap(ByRef a As Integer, ByRef b As Integer)\r\n        Dim t As Integer = a\r\n        a = b\r\n        b = t\r\n    End Sub\r\nEnd Class\r\n");
		Write("src/Program.vb", "Module Program\r\n    Sub Main()\r\n        Dim c As New Circle()\r\n        c.Radius = 2\r\n    End Sub\r\nEnd Module\r\n");
		Write("src/Unlisted.vb", "Class Unlisted\r\nEnd Class\r\n");
		// With lowercase package names on, the root namespace Shapes becomes the folder and
		// package shapes.
		Options.JavaConversion.LowercasePackageNames = true;
		string target = Path.Combine(folder, "out");

		string console = RunFromCommandLine(project, target, out bool converted);

		Assert.True(converted, console);
		string package = Path.Combine(target, "shapes");
		// Colors.vb holds two types, so it yields both Color.java and Palette.java.
		Assert.Equal(new[] { "Circle.java", "Color.java", "Palette.java", "Program.java" }, Directory.GetFiles(package).Select(Path.GetFileName).OrderBy(name => name));
		Assert.Contains("package shapes;\r\n\r\npublic class Circle\r\n{", File.ReadAllText(Path.Combine(package, "Circle.java")));
		Assert.Contains("public enum Color", File.ReadAllText(Path.Combine(package, "Color.java")));
		Assert.Contains("public class Palette", File.ReadAllText(Path.Combine(package, "Palette.java")));
		Assert.Contains("public static void main(String[] args)", File.ReadAllText(Path.Combine(package, "Program.java")));
		// ByRef parameters need the RefObject helper class, written to its package's folder.
		Assert.Contains("class RefObject", File.ReadAllText(Directory.GetFiles(Path.Combine(target, _g342._g343)).Single()));
	}
}
