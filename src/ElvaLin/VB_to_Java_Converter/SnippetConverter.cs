/*
 * Converts a single piece of code held in memory by running the project conversion's stages in
 * order on one string. Helper code is prepended to the result instead of being written as files.
 * ConvertedCode keeps its previous value, initially empty, when the first stage returns nothing or
 * App._g62 stops the run.
 */
using System;

#pragma warning disable CS0168, CS0219, CS1717, CS3021, IDE0005, IDE0035, IDE0036, IDE0037, IDE0044, IDE0059, IDE1006

namespace ElvaLin.VB_to_Java_Converter
{
	public sealed class SnippetConverter
	{
		private readonly bool _includeImports;
		private readonly string _sourcePath;

		public string ConvertedCode
		{
			get;
			private set;
		} = "";

		public string SourceCode
		{
			get;
			private set;
		} = "";

		public SnippetConverter(string sourceCode, bool includeImports, string sourcePath)
		{
			SourceCode = sourceCode;
			_includeImports = includeImports;
			_sourcePath = sourcePath;
		}

		public void Convert()
		{
			// The members of .NET library types (indexers, delegates) come from the framework's
			// assemblies, read once.
			AssemblyCatalogueLoader.LoadFrameworkAssemblies();
			// A run that was stopped before the post-pass leaves its helper flags set.
			ExtensionMethods.HelperClasses.ResetNeeded();
			_g328._g332();
			string convertedSnippet;
			int senPerPassFailed;

			// The failed-statement count is discarded; the third argument is true for snippets.
			convertedSnippet = _g4069.ElvaLin_g4091(SourceCode, out senPerPassFailed, true, _sourcePath);

			// _g333 runs before the stop check, so the bracket opened by _g332 is closed even when
			// a stop follows.
			_g328._g333();

			if (App._g62)
				return;

			if (convertedSnippet.Length > 0)
			{
				// Computed once and passed to each resolution pass and to _g4787.
				bool hasAssemblyAttributes = _g4380._g4385(convertedSnippet);

				_g4380._g4387(convertedSnippet, ResolutionPass.TypesIndexersStaticsAndAssemblyBaseClassMembers, hasAssemblyAttributes, _sourcePath, "");

				if (App._g62)
					return;

				_g4380._g4387(convertedSnippet, ResolutionPass.BaseClasses, hasAssemblyAttributes, _sourcePath, "");

				if (App._g62)
					return;

				_g4380._g4387(convertedSnippet, ResolutionPass.Members, hasAssemblyAttributes, _sourcePath, "");

				if (App._g62)
					return;

				_g4380._g4387(convertedSnippet, ResolutionPass.UserBaseClassMembers, hasAssemblyAttributes, _sourcePath, "");

				if (App._g62)
					return;

				convertedSnippet = Command1__Converter._g4787(convertedSnippet, false, false, hasAssemblyAttributes, _sourcePath);

				if (App._g62)
					return;

				string withImports = Command1__Converter._g4788(convertedSnippet, _sourcePath, _includeImports);

				if (App._g62)
					return;

				// Edits withImports in place, so ConvertedCode receives whatever
				// GetNeededToPrepend adds along with the converted snippet.
				ExtensionMethods.HelperClasses.GetNeededToPrepend(ref withImports);

				ConvertedCode = withImports;
			}
		}
	}
}
