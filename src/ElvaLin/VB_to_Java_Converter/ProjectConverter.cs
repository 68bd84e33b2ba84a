/*
 * Converts a whole set of source files to Java as a series of whole-project passes. Every file is
 * first loaded into one dictionary keyed by its target path. Each pass then runs over all files
 * before the next pass begins, so later passes see every file's earlier results. Between the fifth
 * and sixth passes, types may be split out into new files and some files dropped. Progress goes
 * through four reporters that must be set before Convert runs. A set App._g62 ends Convert at once
 * and skips everything after that point.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

#pragma warning disable CS0162, CS0219, CS0414, CS1717, CS3021, IDE0005, IDE0035, IDE0036, IDE0037, IDE1006, IDE0060, IDE0044, IDE0079

namespace ElvaLin.VB_to_Java_Converter
{
	public sealed class ProjectConverter
	{
		/// <summary>
		/// Null until SetProgressReporters is called. Convert calls Report on all four reporters
		/// without checking them, so SetProgressReporters must be called before Convert.
		/// </summary>
		private System.IProgress<string> _stageProgress;
		private System.IProgress<string> _fileProgress;
		/// <summary>
		/// Receives 1-based positions. The index starts at -1 and is incremented before reporting,
		/// so the first file of a pass reports 1.
		/// </summary>
		private System.IProgress<int> _fileIndexProgress;
		/// <summary>
		/// Reported once, after type extraction, because the file count can then differ from
		/// FileCount.
		/// </summary>
		private System.IProgress<int> _fileCountProgress;
		/// <summary>
		/// Parallel to _targetSubfolders: entry i of each list describes the same file, so the
		/// subfolder list needs at least as many entries as this one.
		/// </summary>
		private readonly System.Collections.Generic.List<string> _sourceFiles;
		private readonly System.Collections.Generic.List<string> _targetSubfolders;
		private readonly string _sourceFolder;
		/// <summary>
		/// Only consulted for files whose subfolder entry is null or empty.
		/// </summary>
		private readonly bool _preserveFolderStructure;
		private readonly string _targetFolder;
		private readonly bool _useExternalHelpers;
		/// <summary>
		/// Read only when _useExternalHelpers is true, because the || checks short-circuit, so a
		/// null path is harmless while the flag is false. Helpers are added to HelperClassFolder
		/// unless the flag is set and this path is non-empty.
		/// </summary>
		private readonly string _externalHelpersPath;

		/// <summary>
		/// Sum of the per-file failed counts from the first pass. It is only ever added to, so a
		/// second Convert on the same instance adds to the first total.
		/// </summary>
		public int FailedStatementCount
		{
			get;
			private set;
		}

		/// <summary>
		/// The lists are stored by reference, so changes the caller makes to them before Convert
		/// are seen by LoadFiles.
		/// </summary>
		public ProjectConverter(System.Collections.Generic.List<string> sourceFiles, string sourceFolder,
			string targetFolder, System.Collections.Generic.List<string> targetSubfolders, bool preserveFolderStructure, bool useExternalHelpers, string externalHelpersPath)
		{
			_sourceFiles = sourceFiles;
			_sourceFolder = sourceFolder;
			_targetFolder = targetFolder;
			_targetSubfolders = targetSubfolders;
			_preserveFolderStructure = preserveFolderStructure;
			_useExternalHelpers = useExternalHelpers;
			_externalHelpersPath = externalHelpersPath;
		}

		public void SetProgressReporters(System.IProgress<string> stageProgress, System.IProgress<string> fileProgress,
			System.IProgress<int> fileIndexProgress, System.IProgress<int> fileCountProgress)
		{
			_stageProgress = stageProgress;
			_fileProgress = fileProgress;
			_fileIndexProgress = fileIndexProgress;
			_fileCountProgress = fileCountProgress;
		}

		/// <summary>
		/// Counts the source files as given; after extraction the converted set can be larger or
		/// smaller, and Convert reports that count separately.
		/// </summary>
		public int FileCount
		{
			get
			{
				return _sourceFiles.Count;
			}
		}

		/// <summary>
		/// Returns the target root, or a subfolder named by _g342._g343 under it when
		/// App.HelperClassPackageName is non-empty.
		/// </summary>
		private string HelperClassFolder
		{
			get
			{
				if (App.HelperClassPackageName.Length > 0)
				{
					return _targetFolder + System.IO.Path.DirectorySeparatorChar + _g342._g343;
				}

				return _targetFolder;
			}
		}

		private void LoadFiles(System.Collections.Generic.Dictionary<string, ElvaLin_g1166> files)
		{
			for (int fileIndex = 0; fileIndex < _sourceFiles.Count; fileIndex++)
			{
				string sourceFile = _sourceFiles[fileIndex];
				string fileName = System.IO.Path.GetFileName(sourceFile);
				// Drops as many trailing characters as App._g93 holds and appends App._g94. The
				// file name must be at least that long, or Substring throws.
				string convertedFileName = fileName.Substring(0, fileName.Length - App._g93.Length) + App._g94;
				string subfolder = _targetSubfolders[fileIndex];
				string targetPath = "";

				if (subfolder == null || subfolder.Length == 0)
				{
					if (_preserveFolderStructure)
					{
						targetPath = Copyright_LorriVik_g3781._g3829(sourceFile, _sourceFolder, _targetFolder, false, true, true);
						// The mapped path still ends in the source ending, so the same swap is
						// applied to the full path.
						targetPath = targetPath.Substring(0, targetPath.Length - App._g93.Length) + App._g94;
					}
					else
					{
						targetPath = _targetFolder + System.IO.Path.DirectorySeparatorChar + convertedFileName;
					}
				}
				else
				{
					string targetSubfolder = _targetFolder + System.IO.Path.DirectorySeparatorChar + subfolder;
					if (!System.IO.Directory.Exists(targetSubfolder))
						System.IO.Directory.CreateDirectory(targetSubfolder);

					targetPath = targetSubfolder + System.IO.Path.DirectorySeparatorChar + convertedFileName;
				}

				string content;
				System.Text.Encoding encoding;
				_g1394._g1405(sourceFile, out content, out encoding);
				// Keyed by target path, so two sources that map to the same path leave only the
				// later one in the dictionary.
				files[targetPath] = new ElvaLin_g1166(content, encoding, sourceFile, targetPath);
			}
		}

		/// <summary>
		/// Runs seven passes, or eight when Options.JavaConversion.FilePerType is set, in a fixed
		/// order, each over every file. Only the first, sixth and seventh passes and the extraction
		/// step store new text back through _g1172. The resolution passes hand the text in and keep
		/// no result here.
		/// </summary>
		public void Convert()
		{
			// The members of .NET library types come from the framework's assemblies, read once.
			AssemblyCatalogueLoader.LoadFrameworkAssemblies();
			System.Collections.Generic.Dictionary<string, ElvaLin_g1166> files =
				new System.Collections.Generic.Dictionary<string, ElvaLin_g1166>();
			LoadFiles(files);

			// _g332 and _g333 bracket the first pass, as SnippetConverter does around the same
			// step.
			_g328._g332();

			_stageProgress.Report("First pass");
			int fileIndex = -1;
			foreach (string key in files.Keys)
			{
				ElvaLin_g1166 file = files[key];
				fileIndex++;
				_fileProgress.Report(file._g1168);
				_fileIndexProgress.Report(fileIndex + 1);

				int failedCount;
				// The third argument is false here and true for a snippet; the failed count is
				// added to FailedStatementCount.
				file._g1172(_g4069.ElvaLin_g4091(file.ElvaLin_g1171, out failedCount, false, file._g1169));
				FailedStatementCount += failedCount;

				// Checked after each file, so a stop keeps the changes to files already handled,
				// leaves the rest untouched, and skips every later stage.
				if (App._g62)
					return;
			}

			_g328._g333();

			_stageProgress.Report("Second pass");
			fileIndex = -1;
			foreach (string key in files.Keys)
			{
				ElvaLin_g1166 file = files[key];
				fileIndex++;
				_fileProgress.Report(file._g1168);
				_fileIndexProgress.Report(fileIndex + 1);

				// hasAssemblyAttributes is false in every resolution pass here, whereas
				// SnippetConverter works it out with _g4380._g4385. The return value is not kept.
				_g4380._g4387(file.ElvaLin_g1171, ResolutionPass.TypesIndexersStaticsAndAssemblyBaseClassMembers, false, file._g1169, "");

				if (App._g62)
					return;
			}

			_stageProgress.Report("Third pass");
			fileIndex = -1;
			foreach (string key in files.Keys)
			{
				ElvaLin_g1166 file = files[key];
				fileIndex++;
				_fileProgress.Report(file._g1168);
				_fileIndexProgress.Report(fileIndex + 1);

				_g4380._g4387(file.ElvaLin_g1171, ResolutionPass.BaseClasses, false, file._g1169, "");

				if (App._g62)
					return;
			}

			_stageProgress.Report("Fourth pass");
			fileIndex = -1;
			foreach (string key in files.Keys)
			{
				ElvaLin_g1166 file = files[key];
				fileIndex++;
				_fileProgress.Report(file._g1168);
				_fileIndexProgress.Report(fileIndex + 1);

				_g4380._g4387(file.ElvaLin_g1171, ResolutionPass.Members, false, file._g1169, "");

				if (App._g62)
					return;
			}

			_stageProgress.Report("Fifth pass");
			fileIndex = -1;
			foreach (string key in files.Keys)
			{
				ElvaLin_g1166 file = files[key];
				fileIndex++;
				_fileProgress.Report(file._g1168);
				_fileIndexProgress.Report(fileIndex + 1);

				_g4380._g4387(file.ElvaLin_g1171, ResolutionPass.UserBaseClassMembers, false, file._g1169, "");

				if (App._g62)
					return;
			}

			// Shared across all files: _g3735 adds split-out types to it, and they become new
			// files once the loop ends.
			System.Collections.Generic.Dictionary<string, _g687> extractedTypes = new System.Collections.Generic.Dictionary<string, _g687>();
			bool anyTypesExtracted = false;
			System.Collections.Generic.List<string> filesToRemove = new System.Collections.Generic.List<string>();

			foreach (string key in files.Keys)
			{
				ElvaLin_g1166 file = files[key];
				string content = file.ElvaLin_g1171;
				bool typesExtracted;
				bool removeFile;
				// Content is passed by ref and stored back below whether or not anything was
				// extracted.
				_g3734._g3735(ref content, file._g1170, file._g1167, extractedTypes, null, out typesExtracted, out removeFile);

				// This check comes before the store, so a stop leaves this file's text as it was
				// before the call.
				if (App._g62)
					return;

				file._g1172(content);

				if (typesExtracted)
					anyTypesExtracted = true;

				// Keys are gathered rather than removed now, because removing from a Dictionary
				// while iterating its Keys throws.
				if (removeFile)
					filesToRemove.Add(key);
			}

			// Files marked for removal are only dropped when at least one file had types
			// extracted.
			if (anyTypesExtracted)
			{
				foreach (string key in filesToRemove)
				{
					files.Remove(key);
				}

				foreach (string typeName in extractedTypes.Keys)
				{
					string typeFolder;
					System.Text.Encoding typeEncoding;
					string typeCode = extractedTypes[typeName]._g702(typeName, out typeFolder, out typeEncoding);

					// Name clashes get a counter: if Foo plus the ending is taken, Foo - 2 is
					// tried, then Foo - 3, and so on.
					string typePath = typeFolder + System.IO.Path.DirectorySeparatorChar + typeName + App._g94;
					int duplicateNumber = 1;
					while (files.ContainsKey(typePath))
					{
						duplicateNumber++;
						typePath = typeFolder + System.IO.Path.DirectorySeparatorChar + typeName + " - " + duplicateNumber.ToString() + App._g94;
					}

					files[typePath] = new ElvaLin_g1166(typeCode, typeEncoding, typePath, typePath);
				}
			}

			extractedTypes.Clear();
			_fileCountProgress.Report(files.Count);

			// Cleared before the sixth pass so that AddNeededHelpers at the end works from what is
			// recorded from here on. The same condition gates both calls.
			if (!_useExternalHelpers || _externalHelpersPath.Length <= 0)
				ExtensionMethods.HelperClasses.ResetNeeded();

			_stageProgress.Report("Sixth pass");
			fileIndex = -1;
			foreach (string key in files.Keys)
			{
				ElvaLin_g1166 file = files[key];
				fileIndex++;
				_fileProgress.Report(file._g1168);
				_fileIndexProgress.Report(fileIndex + 1);

				// The fourth argument is false here, while SnippetConverter passes its computed
				// assembly-attribute flag in that slot.
				file._g1172(Command1__Converter._g4787(file.ElvaLin_g1171, false, false, false, file._g1169));

				if (App._g62)
					return;
			}

			_stageProgress.Report("Seventh pass");
			fileIndex = -1;
			foreach (string key in files.Keys)
			{
				ElvaLin_g1166 file = files[key];
				fileIndex++;
				_fileProgress.Report(file._g1168);
				_fileIndexProgress.Report(fileIndex + 1);

				// The third argument is false here, while SnippetConverter passes its
				// include-imports flag in that slot.
				file._g1172(Command1__Converter._g4788(file.ElvaLin_g1171, file._g1169, false));

				if (App._g62)
					return;
			}

			if (Options.JavaConversion.FilePerType)
			{
				// One list shared by all files of the eighth pass and handed to _g342._g344 for
				// each file.
				System.Collections.Generic.List<string> generatedFiles = new System.Collections.Generic.List<string>();

				_stageProgress.Report("Eighth pass");
				fileIndex = -1;
				foreach (string key in files.Keys)
				{
					ElvaLin_g1166 file = files[key];
					fileIndex++;
					_fileProgress.Report(file._g1168);
					_fileIndexProgress.Report(fileIndex + 1);

					string fileFolder = System.IO.Path.GetDirectoryName(file._g1170);
					bool shouldSave;
					_g342._g344(file.ElvaLin_g1171, fileFolder, _targetFolder, generatedFiles, file._g1167, out shouldSave);

					if (App._g62)
						return;

					// Only files that _g344 marks for saving are written in this pass.
					if (shouldSave)
						_g1394.ElvaLin_g1406(file._g1170, file.ElvaLin_g1171, file._g1167);
				}

				// Runs once on the whole target folder, after every file has been processed.
				if (Options.JavaConversion.BaseOutputFolderStructureOnPackageStructure)
					_g1394._g1414(_targetFolder);
			}
			else
			{
				// Writes every file with leading CR and LF characters trimmed, with no progress
				// reports or stop checks.
				foreach (string key in files.Keys)
				{
					ElvaLin_g1166 file = files[key];
					_g1394.ElvaLin_g1406(file._g1170, file.ElvaLin_g1171.TrimStart(new char[] { '\n', '\r' }), file._g1167);
				}
			}

			// Skipped when Convert returns early, so a stopped run writes no helper classes.
			if (!_useExternalHelpers || _externalHelpersPath.Length <= 0)
				ExtensionMethods.HelperClasses.AddNeededHelpers(HelperClassFolder);
		}
	}
}
