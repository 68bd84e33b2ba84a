/*
 * Runs a conversion job and backs two follow-up views of its output. In command-line mode the job
 * runs on the calling thread and prints pass and file names to the console. Otherwise it runs on
 * one shared BackgroundWorker while the calling thread pumps Windows messages, and job events
 * become progress reports that reach the main form on the UI thread. The job and any worker
 * exception are kept in static fields from the start to the end of a run. The other public methods
 * gather original and converted file lists for the current conversion direction and pass them to
 * message and comparison dialogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace com.lorrivik.vbtocsharpandcplusplusconverter
{
	internal static class ConversionRunner
	{
		/// <summary>
		/// Negative markers sent as the progress percentage, so that pass and file reports are
		/// never read as a file count, which uses the same argument.
		/// </summary>
		private const int PassProgress = -1;
		private const int FileProgress = -2;

		/// <summary>
		/// Built once in the static constructor and reused for every run, so only one GUI
		/// conversion can run at a time.
		/// </summary>
		private static readonly BackgroundWorker worker;
		private static ConversionJob currentJob;
		/// <summary>
		/// Set by the completion handler, cleared before each run and rethrown on the caller's
		/// thread once the worker stops.
		/// </summary>
		private static Exception workerError;

		static ConversionRunner()
		{
			worker = new BackgroundWorker();
			worker.WorkerReportsProgress = true;
			worker.WorkerSupportsCancellation = true;
			worker.DoWork += Worker_DoWork;
			worker.ProgressChanged += Worker_ProgressChanged;
			// This handler runs through the message loop of the thread that started the worker, so
			// it only runs because of the DoEvents loop in RunConversion.
			worker.RunWorkerCompleted += (sender, e) => workerError = e.Error;
		}

		private static void Worker_DoWork(object sender, DoWorkEventArgs e)
		{
			currentJob.Run();
		}

		/// <summary>
		/// The int test must come first, because maximum changes also use PassProgress:
		/// MaximumChanged(250) is sent as ReportProgress(-1, 250), and the int test routes it to
		/// ReportMaximum(250), whereas testing PassProgress first would cast 250 to string and
		/// throw.
		/// </summary>
		private static void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			//an integer state carries a new maximum
			if (e.UserState is int)
				Globals.MainForm.ReportMaximum((int)e.UserState);
			else if (e.ProgressPercentage == PassProgress)
				Globals.MainForm.ReportPass((string)e.UserState);
			else if (e.ProgressPercentage == FileProgress)
				Globals.MainForm.ReportFile((string)e.UserState);
			else
				Globals.MainForm.ReportFileCount(e.ProgressPercentage);
		}

		public static void RunConversion(ConversionJob job)
		{
			// Set before the try, so the finally clears it on every exit, including the early
			// console return and a rethrown worker error.
			Globals.IsConverting = true;
			try
			{
				currentJob = job;
				if (Globals.CommandLineMode)
				{
					// In the console path the job runs synchronously on this thread, and
					// file-count and maximum events go to empty handlers.
					currentJob.ReportPass += pass => Console.WriteLine(pass + "...");
					currentJob.ReportFile += fileName => Console.WriteLine(fileName);
					currentJob.ReportFileCount += fileCount => { };
					currentJob.MaximumChanged += newMax => { };
					currentJob.Run();
					return;
				}

				// Pass names get a trailing colon for the form, where the console path adds "..."
				// instead.
				currentJob.ReportPass += pass => worker.ReportProgress(PassProgress, pass + ":");
				currentJob.ReportFile += fileName => worker.ReportProgress(FileProgress, fileName);
				currentJob.ReportFileCount += fileCount => worker.ReportProgress(fileCount, null);
				currentJob.MaximumChanged += newMax => worker.ReportProgress(PassProgress, newMax);

				// The form receives the total file count before any work starts.
				Globals.MainForm.ShowProgress(currentJob.TotalFileCount);
				workerError = null;
				worker.RunWorkerAsync();
				// Busy-waits while pumping messages, so the UI stays responsive and the marshaled
				// ProgressChanged and completion handlers can run; Sleep(1) keeps the loop from
				// spinning a full core.
				while (worker.IsBusy)
				{
					Application.DoEvents();
					Thread.Sleep(1);
				}
				// A job failure reaches the caller as though Run had been called directly.
				if (workerError != null)
					throw workerError;
			}
			finally
			{
				Globals.IsConverting = false;
				if (!Globals.CommandLineMode)
					Globals.MainForm.HideProgress();
			}
		}

		public static void ShowRemainingMessages(string folder)
		{
			if (!Directory.Exists(folder))
			{
				MessageHelper.ShowMessage("The path " + folder + " was not found.");
				return;
			}

			try
			{
				Globals.BeginBusy();
				List<string> files = new List<string>();
				// C++ output is split into headers and sources, so both patterns are collected, .h
				// files first.
				if (App.TargetIsCPlusPlus)
				{
					FileHelper.AddFiles(folder, "*.h", files);
					FileHelper.AddFiles(folder, "*.cpp", files);
				}
				else
				{
					FileHelper.AddFiles(folder, "*" + App.TargetExtension, files);
				}

				bool noMessages;
				// The constructor reports through noMessages whether it found anything, and the
				// using disposes the form whether or not it is shown.
				using (ConversionMessagesForm messagesForm = new ConversionMessagesForm(files, out noMessages))
				{
					if (noMessages)
					{
						MessageHelper.ShowMessage(Globals.MainForm, "There are no remaining conversion messages for this item.");
						return;
					}
					messagesForm.ShowDialog(Globals.MainForm);
				}
			}
			finally
			{
				// Matches BeginBusy on every path, including the early return when no messages
				// exist.
				Globals.EndBusy();
			}
		}

		public static void CompareFiles(string sourcePath, string targetPath)
		{
			List<string> originalFiles;
			List<string> convertedFiles;

			// For C# and VB in either direction, a single source file only has its target checked
			// for existence.
			if (App.IsCSharpToVB || App.IsVBToCSharp)
			{
				if (File.Exists(sourcePath))
				{
					if (!File.Exists(targetPath))
						MessageHelper.ShowMessage(Globals.MainForm, "The file " + targetPath + " was not found.");
				}
				else if (Directory.Exists(sourcePath))
				{
					GetFolderFiles(sourcePath, targetPath, out originalFiles, out convertedFiles);
				}
			}
			else if (App.UsesProjectFiles)
			{
				if (File.Exists(sourcePath))
				{
					string projectFolder = Path.GetDirectoryName(sourcePath);
					if (!Directory.Exists(targetPath))
					{
						MessageHelper.ShowMessage(Globals.MainForm, "The path " + targetPath + " was not found.");
						return;
					}

					bool unsupported;
					// sourcePath is the project file, and its folder is passed as the base for the
					// files it lists; an empty list ends quietly, and the unsupported check only
					// runs when files were found.
					ProjectFileReader.Instance.GetSourceFiles(projectFolder, sourcePath, out originalFiles, out unsupported);
					if (originalFiles.Count == 0)
						return;

					if (unsupported)
					{
						MessageHelper.ShowStandardMessage(StandardMessages.UnsupportedProjectType);
						return;
					}

					GetConvertedFiles(targetPath, out convertedFiles);
					using (CompareFilesForm compareForm = new CompareFilesForm(originalFiles, convertedFiles))
					{
						compareForm.ShowDialog(Globals.MainForm);
					}
				}
				else if (Directory.Exists(sourcePath))
				{
					GetFolderFiles(sourcePath, targetPath, out originalFiles, out convertedFiles);
					if (originalFiles.Count > 0)
					{
						using (CompareFilesForm compareForm = new CompareFilesForm(originalFiles, convertedFiles))
						{
							compareForm.ShowDialog(Globals.MainForm);
						}
					}
				}
			}
			else
			{
				GetFolderFiles(sourcePath, targetPath, out originalFiles, out convertedFiles);
			}
		}

		/// <summary>
		/// Both out lists are always non-null, even when a folder is missing or holds no sources,
		/// so callers can safely read Count.
		/// </summary>
		private static void GetFolderFiles(string sourceFolder, string targetFolder, out List<string> originalFiles, out List<string> convertedFiles)
		{
			originalFiles = new List<string>();
			convertedFiles = new List<string>();

			if (!Directory.Exists(sourceFolder))
			{
				MessageHelper.ShowMessage(Globals.MainForm, "The path " + sourceFolder + " was not found.");
				return;
			}
			if (!Directory.Exists(targetFolder))
			{
				MessageHelper.ShowMessage(Globals.MainForm, "The path " + targetFolder + " was not found.");
				return;
			}

			FileHelper.AddFiles(sourceFolder, "*" + App.SourceExtension, originalFiles);
			if (originalFiles.Count == 0)
			{
				MessageHelper.ShowMessage(Globals.MainForm, "The path " + sourceFolder + " did not contain any original source code files.");
				return;
			}

			// For these targets each converted path is built from its original: if
			// ChangeRootFolder maps src\a\b.vb to out\a\b.vb, trimming ".vb" and appending ".cs"
			// gives out\a\b.cs, whether or not that file exists.
			if (App.IsCSharpToVB || App.IsVBToCSharp || App.IsCSharpToJava || App.IsVBToJava || App.IsCSharpToPython)
			{
				//converted files mirror the original folder structure
				foreach (string originalFile in originalFiles)
				{
					string convertedFile = Utility.ChangeRootFolder(originalFile, sourceFolder, targetFolder, false, true, true);
					convertedFile = convertedFile.Substring(0, convertedFile.Length - App.SourceExtension.Length) + App.TargetExtension;
					convertedFiles.Add(convertedFile);
				}
			}
			else if (App.TargetIsCPlusPlus)
			{
				// For C++ and other targets the converted list holds every matching file in the
				// target folder and is not paired with the originals.
				foreach (string extension in new string[] { ".h", ".cpp" })
				{
					FileHelper.AddFiles(targetFolder, "*" + extension, convertedFiles);
				}
			}
			else
			{
				FileHelper.AddFiles(targetFolder, "*" + App.TargetExtension, convertedFiles);
			}
		}

		/// <summary>
		/// Builds the converted list the same way as the tail of GetFolderFiles, returning an empty
		/// list and showing a message when the folder is missing.
		/// </summary>
		private static void GetConvertedFiles(string targetFolder, out List<string> convertedFiles)
		{
			convertedFiles = new List<string>();
			if (!Directory.Exists(targetFolder))
			{
				MessageHelper.ShowMessage(Globals.MainForm, "The path " + targetFolder + " was not found.");
				return;
			}

			if (App.TargetIsCPlusPlus)
			{
				foreach (string extension in new string[] { ".h", ".cpp" })
				{
					FileHelper.AddFiles(targetFolder, "*" + extension, convertedFiles);
				}
			}
			else
			{
				FileHelper.AddFiles(targetFolder, "*" + App.TargetExtension, convertedFiles);
			}
		}
	}
}
