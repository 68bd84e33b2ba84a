using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElvaLin.VB_to_Java_Converter;

/// <summary>
/// Runs translation jobs, shows leftover translation notes and opens the compare dialog for
/// original and translated files.
/// </summary>
static class ConversionRunner
{
	/// <summary>
	/// Holds the job being run so the background task and the progress wiring refer to the same
	/// instance.
	/// </summary>
	private static ProjectConverter currentConversion;

	public static void RunConversion(ProjectConverter conversion)
	{
		// Raised for the whole run and lowered in the finally block, so it is cleared even when
		// the job throws.
		_g3488._g3503 = true;

		try
		{
			currentConversion = conversion;
			// Progress<T> captures the synchronization context of this UI thread, so the job's
			// reports are posted back to the form rather than run on the worker.
			currentConversion.SetProgressReporters(new Progress<string>(_g3488._g3492._g2014), new Progress<string>(_g3488._g3492._g2015), new Progress<int>(_g3488._g3492.Copyright_LorriVik_g2016), new Progress<int>(_g3488._g3492._g2013));

			// On this path the job runs synchronously on the calling thread, and the form calls in
			// the finally block are skipped.
			if (_g3488._g3494)
			{
				// No message loop runs on the command line to deliver the Progress reports, so the
				// window's report methods, which print there, are called at once.
				currentConversion.SetProgressReporters(new DirectProgress<string>(_g3488._g3492._g2014), new DirectProgress<string>(_g3488._g3492._g2015), new DirectProgress<int>(_g3488._g3492.Copyright_LorriVik_g2016), new DirectProgress<int>(_g3488._g3492._g2013));
				currentConversion.Convert();
				return;
			}

			_g3488._g3492.Copyright_LorriVik_g2011(currentConversion.FileCount);

			System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(currentConversion.Convert);
			task.Start();

			// Pumps the message queue while waiting so queued Progress callbacks reach the form
			// and the window stays responsive; the 10 ms sleep keeps the loop from spinning a
			// core.
			while (!task.IsCompleted)
			{
				// Reentrancy is possible here: any UI event handled during DoEvents runs while the
				// job is still in progress.
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}

			task.GetAwaiter().GetResult();
		}
		finally
		{
			_g3488._g3503 = false;

			// Matches the call made before the task started; both are skipped together on the
			// synchronous path.
			if (!_g3488._g3494)
				_g3488._g3492._g2012();
		}
	}

	/// <summary>
	/// Converts the Visual Basic files of a folder, or those a project file names, into Java files
	/// in the target folder (made when missing), mirroring their folders, and copies the other files
	/// of the folder too when the option to copy non-code files is set. Returns false, after saying
	/// why, when the source is not found, holds no source files or is not a Visual Basic project,
	/// and when the conversion is stopped.
	/// </summary>
	public static bool RunConversion(string sourcePath, string targetFolder)
	{
		string sourceFolder;
		List<string> sourceFiles = new List<string>();
		_g4829._g4600.Copyright_LorriVik_g4831();

		if (System.IO.File.Exists(sourcePath))
		{
			sourceFolder = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(sourcePath));
			_g4829._g4600._g619(sourceFolder, sourcePath, out sourceFiles, out bool unsupported);
			if (unsupported)
			{
				_g3512._g3517(_g662._g673);
				return false;
			}
			_g4829._g4600._g4833(System.IO.Path.GetFileNameWithoutExtension(sourcePath), System.IO.File.ReadAllText(sourcePath));
		}
		else if (System.IO.Directory.Exists(sourcePath))
		{
			sourceFolder = System.IO.Path.GetFullPath(sourcePath);
			_g1394._g1410(sourceFolder, "*" + App._g93, sourceFiles);
		}
		else
		{
			_g3512._g3513(_g3488._g3492, "The path " + sourcePath + " was not found.");
			return false;
		}

		if (sourceFiles.Count == 0)
		{
			_g3512._g3513(_g3488._g3492, "The path " + sourcePath + " did not contain any original source code files.");
			return false;
		}

		targetFolder = System.IO.Path.GetFullPath(targetFolder);
		System.IO.Directory.CreateDirectory(targetFolder);
		App._g62 = false;
		try
		{
			RunConversion(new ProjectConverter(sourceFiles, sourceFolder, targetFolder, sourceFiles.ConvertAll(file => ""), true, false, ""));
		}
		finally
		{
			// The project's root namespace and imports must not reach later snippet conversions.
			_g4829._g4600.Copyright_LorriVik_g4831();
		}
		if (App._g62)
			return false;

		if (Options._g1015._g1028)
			CopyNonCodeFiles(sourceFolder, targetFolder, sourcePath);
		return true;
	}

	/// <summary>Copies every file of the source folder but the source files and the project file to the same place under the target folder.</summary>
	private static void CopyNonCodeFiles(string sourceFolder, string targetFolder, string projectFile)
	{
		List<string> files = new List<string>();
		_g1394._g1410(sourceFolder, "*", files);
		foreach (string file in files)
		{
			// The target folder may lie inside the source folder: its files are not copied into itself.
			if (file.EndsWith(App._g93, StringComparison.OrdinalIgnoreCase) || file == System.IO.Path.GetFullPath(projectFile) || file.StartsWith(targetFolder + System.IO.Path.DirectorySeparatorChar))
				continue;

			string target = targetFolder + file.Substring(sourceFolder.Length);
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(target));
			System.IO.File.Copy(file, target, true);
		}
	}

	/// <summary>Passes each report on at once, on the thread that makes it.</summary>
	private sealed class DirectProgress<T> : IProgress<T>
	{
		private readonly Action<T> report;

		internal DirectProgress(Action<T> report)
		{
			this.report = report;
		}

		public void Report(T value)
		{
			report(value);
		}
	}

	/// <summary>
	/// Gathers translated files under the folder and shows their remaining notes, or a message box
	/// when none remain.
	/// </summary>
	public static void ShowRemainingMessages(string folder)
	{
		if (System.IO.Directory.Exists(folder))
		{
			try
			{
				// Paired with the call in the finally block so the two always run together even if
				// the dialog throws.
				_g3488._g3497();

				var files = new List<string>();

				// One mode scans both header and source files; every other mode scans only the
				// target extension.
				if (App._g34)
				{
					_g1394._g1410(folder, "*.h", files);
					_g1394._g1410(folder, "*.cpp", files);
				}
				else
					_g1394._g1410(folder, "*" + App._g94, files);

				// The dialog reports through its out parameter whether any note was found, so an
				// empty result shows a message instead of an empty window.
				using (_g1902 dialog = new _g1902(files, out bool noMessages))
				{
					if (noMessages)
						_g3512._g3513(_g3488._g3492, "There are no remaining conversion messages for this item.");
					else
						dialog.ShowDialog(_g3488._g3492);
				}
			}
			finally
			{
				_g3488._g3498();
			}
		}
		else
			_g3512._g3513("The path " + folder + " was not found.");
	}

	/// <summary>
	/// Chooses how to compare based on the App mode flags, and on whether sourcePath is a single
	/// file or a folder.
	/// </summary>
	public static void ShowComparison(string sourcePath, string targetPath)
	{
		if (App._g14 || App._g15)
		{
			if (System.IO.File.Exists(sourcePath))
			{
				var sourceFile = sourcePath;

				if (System.IO.File.Exists(sourceFile))
				{
					System.IO.Path.GetDirectoryName(sourceFile);
					var targetFile = targetPath;

					if (System.IO.File.Exists(targetFile))
					{
						System.IO.Path.GetDirectoryName(targetFile);
					}
					else
						_g3512._g3513(_g3488._g3492, "The file " + targetFile + " was not found.");
				}
				else
					_g3512._g3513(_g3488._g3492, "The file " + sourceFile + " was not found.");
			}
			else if (System.IO.Directory.Exists(sourcePath))
			{
				GetSourceAndTargetFiles(sourcePath, targetPath, out List<string> sourceFiles, out _);

				_ = sourceFiles.Count;
			}
		}
		else if (App._g32 || App._g29)
		{
			if (System.IO.File.Exists(sourcePath))
			{
				var sourceFile = sourcePath;

				if (System.IO.File.Exists(sourceFile))
				{
					var sourceFolder = System.IO.Path.GetDirectoryName(sourceFile);
					var targetFolder = targetPath;

					if (System.IO.Directory.Exists(targetFolder))
					{
						// Builds the source list from the folder that holds the chosen file, and
						// reports through an out flag whether that step failed.
						_g4829._g4600._g619(sourceFolder, sourceFile, out List<string> sourceFiles, out bool failed);

						// An empty source list returns without any message at this level.
						if (sourceFiles.Count > 0)
						{
							if (failed)
								_g3512._g3517(_g662._g673);
							else
							{
								GetTargetFiles(targetFolder, out List<string> targetFiles);

								// Single-file mode compares the collected sources against every
								// translated file in the target folder.
								using (_g1810 dialog = new _g1810(sourceFiles, targetFiles))
									dialog.ShowDialog(_g3488._g3492);
							}
						}
					}
					else
						_g3512._g3513(_g3488._g3492, "The path " + targetFolder + " was not found.");
				}
				else
					_g3512._g3513(_g3488._g3492, "The file " + sourceFile + " was not found.");
			}
			else if (System.IO.Directory.Exists(sourcePath))
			{
				GetSourceAndTargetFiles(sourcePath, targetPath, out List<string> sourceFiles, out List<string> targetFiles);

				// Without source files no dialog opens; GetSourceAndTargetFiles has already shown
				// the reason.
				if (sourceFiles.Count > 0)
				{
					using _g1810 dialog = new _g1810(sourceFiles, targetFiles);
					dialog.ShowDialog(_g3488._g3492);
				}
			}
		}
		else
		{
			GetSourceAndTargetFiles(sourcePath, targetPath, out List<string> sourceFiles, out _);

			_ = sourceFiles.Count;
		}
	}

	/// <summary>
	/// Both lists always come back non-null, so callers may read Count even after a missing path or
	/// an empty folder has been reported.
	/// </summary>
	private static void GetSourceAndTargetFiles(string sourceFolder, string targetFolder, out List<string> sourceFiles, out List<string> targetFiles)
	{
		sourceFiles = new List<string>();
		targetFiles = new List<string>();

		if (System.IO.Directory.Exists(sourceFolder))
		{
			if (System.IO.Directory.Exists(targetFolder))
			{
				_g1394._g1410(sourceFolder, "*" + App._g93, sourceFiles);

				// The target folder is scanned only when the source folder held matching files.
				if (sourceFiles.Count > 0)
					_g1394._g1410(targetFolder, "*" + App._g94, targetFiles);
				else
					_g3512._g3513(_g3488._g3492, "The path " + sourceFolder + " did not contain any original source code files.");
			}
			else
				_g3512._g3513(_g3488._g3492, "The path " + targetFolder + " was not found.");
		}
		else
			_g3512._g3513(_g3488._g3492, "The path " + sourceFolder + " was not found.");
	}

	/// <summary>
	/// Returns an empty list, never null, when the folder is missing, after telling the user.
	/// </summary>
	private static void GetTargetFiles(string targetFolder, out List<string> targetFiles)
	{
		targetFiles = new List<string>();

		if (System.IO.Directory.Exists(targetFolder))
			_g1394._g1410(targetFolder, "*" + App._g94, targetFiles);
		else
			_g3512._g3513(_g3488._g3492, "The path " + targetFolder + " was not found.");
	}
}
