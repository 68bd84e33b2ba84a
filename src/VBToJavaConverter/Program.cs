/*
 * Converts a source snippet by wrapping the source text, a flag and a context string in a
 * ConversionJob and handing it to a SnippetConverter. The converter runs either directly on the
 * calling thread or on one shared BackgroundWorker, depending on _g3488._g3494. In the background
 * case the caller pumps Windows Forms messages until the worker finishes. Any exception stored on
 * the job is then rethrown, and the job's result is returned. App._g74 stays true for the whole
 * call and is cleared in a finally block.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace VBToJavaConverter
{
internal class Conversion
{
    /// <summary>
    /// One static worker serves every Convert call, and RunWorkerAsync throws if it is still busy.
    /// A caller that checks App._g74 first, as SampleLoader.LoadSample does, avoids starting it
    /// twice.
    /// </summary>
    private static readonly BackgroundWorker worker = new BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

    static Conversion()
    {
        // Exceptions thrown in DoWork are caught and stored on the job, so Convert can rethrow
        // them after the wait loop. The synchronous path calls Worker_DoWork directly, so its
        // exceptions propagate without this wrapper.
        worker.DoWork += (sender, e) =>
        {
            try { Worker_DoWork(sender, e); }
            catch (Exception ex) { (e.Argument as ConversionJob)?.SetError(ex); }
        };
    }

    /// <summary>
    /// Expects e.Argument to be a ConversionJob, and stores the converter's output on that job.
    /// </summary>
    private static void Worker_DoWork(object sender, DoWorkEventArgs e)
    {
        var job = e.Argument as ConversionJob;
        var converter = new ElvaLin.VB_to_Java_Converter.SnippetConverter(job.SourceCode, job.ConvertFlag, job.Context);
        converter.Convert();
        job.SetResult(converter.ConvertedCode);
    }

    public static string Convert(string sourceCode, bool convertFlag, string context)
    {
        App._g74 = true;

        App._g62 = false;
        try
        {
            var job = new ConversionJob(sourceCode, convertFlag, context);

            if (_g3488._g3494)
            {
                // Run on this thread.
                Worker_DoWork(null, new DoWorkEventArgs(job));
            }
            else
            {
                // Run on background thread.
                worker.RunWorkerAsync(job);
                // Polls IsBusy while DoEvents keeps processing window messages, so the UI keeps
                // responding during the background conversion.
                while (worker.IsBusy)
                    System.Windows.Forms.Application.DoEvents();
                if (job.Error != null)
                    ExceptionDispatchInfo.Capture(job.Error).Throw();
            }

            // Result is still "" if SetResult was never reached.
            return job.Result;
        }
        finally { App._g74 = false; }
    }

    /// <summary>
    /// Carries the inputs to the worker thread and brings back either the converted text or the
    /// exception.
    /// </summary>
    private class ConversionJob
    {
        public string SourceCode { get; private set; } = "";
        public bool ConvertFlag { get; private set; } = false;
        public string Context { get; private set; } = "";
        public string Result { get; private set; } = "";
        public Exception Error { get; private set; } = null;

        public ConversionJob(string sourceCode, bool convertFlag, string context)
        {
            SourceCode = sourceCode   ; 
            ConvertFlag = convertFlag; 
            Context = context;
        }

        public void SetResult(string result)
        {
            Result = result;
        }

        public void SetError(Exception error)
        {
            Error = error;
        }
    }
}
}
