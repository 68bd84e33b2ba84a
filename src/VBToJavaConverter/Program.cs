using System;
using System.ComponentModel;

namespace VBToJavaConverter
{
internal class Conversion
{
    /// <summary>
    /// A single shared worker serves every call; RunWorkerAsync throws if it is still busy, which
    /// the App._g74 guard and the IsBusy wait help prevent.
    /// </summary>
    private static readonly BackgroundWorker worker = new BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

    static Conversion()
    {
        // The handler is attached once in the static constructor so repeated conversions never add
        // it twice.
        worker.DoWork += (sender, e) => Worker_DoWork(sender, e);
    }

    private static void Worker_DoWork(object sender, DoWorkEventArgs e)
    {
        var job = e.Argument as ConversionJob;
            
        App.ElvaLin_g1 = App._g8;

        string code = _g3939.ElvaLin_g3961(job.SourceCode, out int count, true, job.ConvertFlag, job.Context);

        App.ElvaLin_g1 = App._g9;

        // App._g79 is checked between passes so work stops early; after a stop, no result is set
        // and Convert returns "".
        if (App._g79) return;
        // An empty first-pass result skips all later passes, leaving the job result "".
        if (code.Length > 0)
        {
            bool isInDesignMode = _g4252.ElvaLin_g4336(code);
            // These four passes run in this fixed order over the same code and context.
            _g4252._g4353(code, _g4249.TypesIndexersStaticsAndAssemblyBaseClassMembers, isInDesignMode, job.Context);
            if (App._g79) return;
            _g4252._g4353(code, _g4249.BaseClasses, isInDesignMode, job.Context);
            if (App._g79) return;
            _g4252._g4353(code, _g4249.Members, isInDesignMode, job.Context);
            if (App._g79) return;
            _g4252._g4353(code, _g4249.UserBaseClassMembers, isInDesignMode, job.Context);
            if (App._g79) return;
            code = _g4674._g4707(code, false, false, null, isInDesignMode, job.Context);
            if (App._g79) return;
            string output = _g4674._g4708(code, job.Context, job.ConvertFlag);
            if (App._g79) return;
            _g4622._g4633(ref output);
            job.SetResult(output);
        }
    }

    public static string Convert(string sourceCode, bool convertFlag, string context)
    {
        App._g74 = true;

        _g972._g989(sourceCode);

        _g4457._g4458._g142._g257();
        try
        {
            var job = new ConversionJob(sourceCode, convertFlag, context);

            if (_g3307.ElvaLin_g3326)
            {
                // Run on this thread.
                Worker_DoWork(null, new DoWorkEventArgs(job));
            }
            else
            {
                // Run on background thread.
                worker.RunWorkerAsync(job);
                // DoEvents keeps the window responsive while this method waits for the worker
                // instead of returning early.
                while (worker.IsBusy)
                    System.Windows.Forms.Application.DoEvents();
            }

            return job.Result;
        }
        finally { App._g74 = false; }
    }

    private class ConversionJob
    {
        public string SourceCode { get; private set; } = "";
        public bool ConvertFlag { get; private set; } = false;
        public string Context { get; private set; } = "";
        public string Result { get; private set; } = "";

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
    }
}
}
