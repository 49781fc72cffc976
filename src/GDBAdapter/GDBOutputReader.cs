/*
 * Hands the debugger's output records to consumers through two queues, one for result records and
 * one for out-of-band records, and sets up a background worker whose work and completion are
 * handed to separate handler objects. GDBSession calls WaitForPrompt on its own thread before
 * Start, so the startup output is read before the worker is started. Once completed is set, both
 * getters return no record at once instead of waiting on a queue.
 */
using Microsoft.FSharp.Control;
using System;
using System.Diagnostics;
using System.ComponentModel;

using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;


namespace GDBAdapter {
  [Serializable]
  public partial class GDBOutputReader {
    internal Process gdbProcess;
    internal BackgroundWorker worker;
    internal MsgQ<MIAst.ResultRecord> resultQ;
    internal MsgQ<MIAst.OutOfBandRecord> obQ;
    internal bool completed;

    public GDBOutputReader(Process gdbProcess) {
      this.gdbProcess = gdbProcess;
      this.worker = new BackgroundWorker();
      // Needed so that Cancel can ask the worker to stop through CancelAsync.
      this.worker.WorkerSupportsCancellation = true;
      this.resultQ = new MsgQ<MIAst.ResultRecord>();
      this.obQ = new MsgQ<MIAst.OutOfBandRecord>();
      this.completed = false;
      this.worker.DoWork += (sender, args) => new Closures.GdbMiHelpers.OutputReaderWork { @this = this }.Invoke(args);
      this.worker.RunWorkerCompleted += (sender, args) => new Closures.GdbMiHelpers.CompletedFlagSetter { @this = this }.Invoke(args);
    }

    /// <summary>
    /// Reads and traces the debugger's startup output up to its first prompt, or to the end of
    /// its output.
    /// </summary>
    public void WaitForPrompt() {
      string line;
      do {
        line = this.gdbProcess.StandardOutput.ReadLine();
        if (line != null) {
          GDBAdapter.Log.GDBTrace.Invoke(line);
        }
      } while (line != null && !line.StartsWith("(gdb)"));
    }

    public void Start() {
      this.worker.RunWorkerAsync();
    }

    public void Cancel() {
      this.completed = true;
      this.worker.CancelAsync();
    }

    public Option<MIAst.ResultRecord> GetNextResultRecord() {
      if (this.completed) {
        // A null option is the F# None value, so callers see no record and the queue is not
        // touched.
        return null;
      }
      // The wait is fixed at 10000 ms, unlike GetNextOBRecord, whose caller picks the timeout.
      return this.resultQ.Get(10000);
    }

    public Option<MIAst.OutOfBandRecord> GetNextOBRecord(int timeout) {
      if (this.completed) {
        return null;
      }
      return this.obQ.Get(timeout);
    }

    public void ClearResultQ() {
      this.resultQ.Clear();
    }
  }
}
