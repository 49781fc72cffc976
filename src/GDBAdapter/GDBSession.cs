/*
 * Drives one debugger process through its machine interface. The constructor starts the debugger
 * on the launch executable with redirected streams, finds a helper executable used for interrupts,
 * reads the startup prompt and starts the output reader. Each command goes through ExecuteCommand:
 * under a lock on the session it clears old result records, writes the command line and waits for
 * the next result record, and it turns a timeout, a disconnected session or an exception into an
 * error record. The MI wrappers pick fields out of a Done reply and otherwise fall back to an
 * empty value or a message string. Execution state lives in _isStopped and selectedFrame, and
 * commands that need a stopped target interrupt it first and continue it afterwards.
 */
using Microsoft.FSharp.Core;

namespace GDBAdapter {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  
  using System.IO;
  using System.Diagnostics;
  using System.Globalization;
  using System.Reflection;
  using System.Threading;
  
  using Microsoft.FSharp.Collections;

  [Serializable()]
  public class GDBSession {
    internal LaunchInfo launchInfo;
    internal Process gdbProcess;
    /// <summary>
    /// Path of the first candidate helper that exists, or empty when none does; ExecBreak runs it
    /// with the debugger's process id.
    /// </summary>
    internal string ctrlcExe;
    /// <summary>
    /// Frame last selected in the debugger; StackSelectFrame sends nothing when asked for this
    /// frame, and the resume methods reset it to 0.
    /// </summary>
    internal int selectedFrame;
    /// <summary>
    /// Starts true, is cleared by the continue and step methods and is set again only through
    /// Stopped.
    /// </summary>
    internal bool _isStopped;
    internal Semaphore interruptSem;
    internal GDBOutputReader outputReader;
    /// <summary>
    /// ExecuteCommand sends only while this is true; Connect sets it, and Kill and the exit path
    /// clear it.
    /// </summary>
    internal bool IsConnected;

    public GDBSession(LaunchInfo launchInfo) {
      this.launchInfo = launchInfo;
      this.gdbProcess = new Process();
      // Device targets use the ARM cross debugger and other targets the host debugger; both run in
      // MI mode.
      this.gdbProcess.StartInfo.FileName = this.launchInfo.isDeviceTarget ? "arm-none-eabi-gdb.exe" : "gdb.exe";
      this.gdbProcess.StartInfo.WorkingDirectory = this.launchInfo.WorkingDirectory;
      // The executable path is quoted, so a path with spaces stays one argument.
      this.gdbProcess.StartInfo.Arguments = "--interpreter=mi " + "\"" + this.launchInfo.exe + "\"";
      this.gdbProcess.StartInfo.UseShellExecute = false;
      this.gdbProcess.StartInfo.RedirectStandardInput = true;
      this.gdbProcess.StartInfo.RedirectStandardOutput = true;
      this.gdbProcess.StartInfo.RedirectStandardError = true;
      this.gdbProcess.StartInfo.CreateNoWindow = true;
      if (!this.gdbProcess.Start()) {
        throw new FailureException("GDB process failed to start");
      }

      var assemblyDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
      // Checked in order: next to the assembly first, then the Release, ReleaseG and Debug build
      // folders three levels up; the first existing path wins.
      var candidates = new[] {
        assemblyDir + "\\ctrlc.exe",
        assemblyDir + "\\..\\..\\..\\ctrlc\\Win32_Release\\ctrlc.exe",
        assemblyDir + "\\..\\..\\..\\ctrlc\\Win32_ReleaseG\\ctrlc.exe",
        assemblyDir + "\\..\\..\\..\\ctrlc\\Win32_Debug\\ctrlc.exe"
      };
      this.ctrlcExe = candidates.FirstOrDefault(File.Exists) ?? "";

      this.selectedFrame = 0;
      this._isStopped = true;
      // Starts at zero, so WaitForInterrupt blocks until Interrupted releases it or its timeout
      // ends.
      this.interruptSem = new Semaphore(0, int.MaxValue);
      this.outputReader = new GDBOutputReader(this.gdbProcess);
      // Until Connect runs, ExecuteCommand returns a "Not connected" error record and writes
      // nothing to the debugger.
      this.IsConnected = false;
      this.outputReader.WaitForPrompt();
      this.outputReader.Start();
    }

    public Process Process { get { return this.gdbProcess; } }

    public void Connect() {
      // Set first because the setup commands below go through ExecuteCommand, which refuses to
      // send while disconnected.
      this.IsConnected = true;

      if (launchInfo.SoLibPath.Length > 0) {
        ExecuteCommand("set solib-search-path " + launchInfo.SoLibPath);
      }

      if (launchInfo.isDeviceTarget) {
        Thread.Sleep(1000);
        ExecuteCommand("set remotetimeout 7");
        ExecuteCommand("set target-wide-charset UTF-16");
        ExecuteCommand("target remote " + launchInfo.RemoteTarget);
      }
    }

    public void Terminate() {
      // Takes the same lock as ExecuteCommand, so the exit does not interleave with another
      // command; the nested ExecuteCommand calls re-enter this lock on the same thread, which C#
      // locks allow.
      lock (this) {
        Closures.GdbCommandHelpers.ExitGdbSession(this, null);
      }
    }
      
    public void Kill() {
      this.IsConnected = false;
      // Later record requests return nothing once completed is set; any exception from these steps
      // is ignored.
      try {
        this.outputReader.completed = true;
        this.outputReader.worker.CancelAsync();
        if (!this.gdbProcess.HasExited) {
          this.gdbProcess.Kill();
        }
      } catch (Exception) {
      }
    }
      
    public MIAst.ResultRecord ExecuteCommand(string command) {
      MIAst.ResultRecord ret;
      // Holding the session lock across the send and the wait keeps one command in flight, so the
      // next result record answers this command.
      lock (this) {
        ret = Closures.GdbCommandHelpers.SendCommandAndAwaitResult(this, command, null);
      }
      return ret;
    }

    public MIAst.ResultRecord InterruptAndExecuteCommand(string command) {
      // A running target is interrupted, given the command and then continued; a stopped target
      // just gets the command.
      if (!this.IsStopped()) {
        this.ExecInterrupt();
        var record = this.ExecuteCommand(command);
        this.ExecContinue();
        return record;
      }
      return this.ExecuteCommand(command);
    }

    public void SendCommand(string command) {
      // Writes are serialized on the input stream itself, so a direct SendCommand from another
      // thread cannot interleave with one made inside ExecuteCommand.
      lock (this.gdbProcess.StandardInput) {
        Closures.GdbCommandHelpers.WriteCommandLine(this, command, null);
      }
    }

    //////////////////////////////////////
    // GDB debugger interface
    //////////////////////////////////////

    public MIAst.OutOfBandRecord WaitForNextOBRecord(int timeout) {
      var record = this.outputReader.GetNextOBRecord(timeout);
      // A null option means either a timeout or a completed reader; both come back as a
      // _NullObRecord tagged "timeout".
      if (record != null) {
        return record.Value;
      }
      return new MIAst.OutOfBandRecord._NullObRecord("timeout");
    }

    public MIAst.ResultRecord BreakInsert(string file, uint line) {
      return this.InterruptAndExecuteCommand(@"-break-insert -f " + "\"" + Path.GetFileName(file) + ":" + line.ToString() + "\"");
    }
    
    public MIAst.ResultRecord BreakDelete(string number) {
      return this.InterruptAndExecuteCommand("-break-delete " + number);
    }
      
    public string[] DataReadMemory(uint address, uint size) {
      // Format x, word size 1 and a grid of 1 row by size columns read size bytes as hex strings;
      // e.g. address 4096 with size 4 gives "-data-read-memory 4096 x 1 1 4".
      var res = this.ExecuteCommand("-data-read-memory " + address.ToString() + " x 1 1 " + size.ToString());
      var done = res as MIAst.ResultRecord._Done;
      FSharpList<MIAst.Value> items;
      if (done != null && done.done1.ContainsKey("memory")) {
        // Only the first row's data list is used, and it holds every byte because a single row was
        // requested.
        items = done.done1["memory"].List.Head["data"].List;
      } else {
        // A reply that is not Done, or one without memory, yields an empty array.
        items = FSharpList<MIAst.Value>.Empty;
      }
      var count = items.Length;
      var values = new string[count];
      var index = 0;
      foreach (var result in items) {
        values[index] = result.String;
        index++;
      }
      return values;
    }
      
    public FSharpList<MIAst.Value> StackListLocals() {
      // Argument 1 asks for the values of the locals as well as their names.
      var done = this.ExecuteCommand("-stack-list-locals 1") as MIAst.ResultRecord._Done;
      if (done != null && done.done1.ContainsKey("locals")) {
        return done.done1["locals"].List;
      }
      return FSharpList<MIAst.Value>.Empty;
    }
      
    public Map<string, MIAst.Value> StackInfoFrame() {
      var done = this.ExecuteCommand("-stack-info-frame") as MIAst.ResultRecord._Done;
      if (done != null && done.done1.ContainsKey("frame")) {
        return done.done1["frame"].Map;
      }
      return Map<string, MIAst.Value>.Empty;
    }

    public FSharpList<MIAst.Value> StackListArguments(int level) {
      // The low and high frame are both level, so the reply covers one frame; e.g. level 2 gives
      // "-stack-list-arguments 1 2 2".
      var done = this.ExecuteCommand("-stack-list-arguments 1 " + level.ToString("g", CultureInfo.InvariantCulture) + " " + level.ToString("g", CultureInfo.InvariantCulture)) as MIAst.ResultRecord._Done;
      if (done != null && done.done1.ContainsKey("stack-args")) {
        return done.done1["stack-args"]["frame"]["args"].List;
      }
      return FSharpList<MIAst.Value>.Empty;
    }
      
    public int StackInfoDepth() {
      var done = this.ExecuteCommand("-stack-info-depth") as MIAst.ResultRecord._Done;
      if (done != null && done.done1.ContainsKey("depth")) {
        return LanguagePrimitives.ParseInt32(done.done1["depth"].String);
      }
      // Falls back to a depth of 1 when the reply is not Done or has no depth.
      return 1;
    }
      
    public void StackSelectFrame(int frame) {
      if (frame != this.selectedFrame) {
        // just trust it worked for the moment
        var record = this.ExecuteCommand("-stack-select-frame " + frame.ToString("g", CultureInfo.InvariantCulture));
        this.selectedFrame = frame;
      }
    }

    public void ExecRun() {
      var record = this.ExecuteCommand("-exec-run");
    }

    public void ExecInterrupt() {
      // Only a connected, running target is interrupted; otherwise this returns at once.
      if (this.IsConnected && !this._isStopped) {
        this.ExecBreak();
        // Waits at most one second for Interrupted, and the result of the wait is not checked.
        this.WaitForInterrupt();
      }
    }

    public void ExecBreak() {
      var proc = new Process();
      // The helper gets the debugger's process id as its only argument and is waited on until it
      // exits; the process object is disposed whether or not it started.
      proc.StartInfo.FileName = this.ctrlcExe;
      proc.StartInfo.Arguments = this.gdbProcess.Id.ToString();
      proc.StartInfo.UseShellExecute = false;
      proc.StartInfo.CreateNoWindow = true;
      if (proc.Start()) {
        proc.WaitForExit();
      }
      proc.Dispose();
    }

    public void WaitForInterrupt() {
      interruptSem.WaitOne(1000);
    }

    public void Interrupted() {
      // Releases one count; a release with no waiter stays in the semaphore and satisfies the next
      // WaitForInterrupt.
      interruptSem.Release();
    }

    public void Stopped() {
      // Only sets the flag, because selectedFrame was already reset when the target resumed.
      this._isStopped = true;
    }

    public bool IsStopped() {
      return this._isStopped;
    }

    public void ExecContinue() {
      // The flag is cleared before the command, so an async stop handled during the call can set
      // it back to true. The debugger selects the innermost frame again when the target stops.
      this._isStopped = false;
      this.selectedFrame = 0;
      var record = this.ExecuteCommand("-exec-continue");
    }

    public void ExecStep() {
      // Same state reset as ExecContinue, for the same reason.
      this._isStopped = false;
      this.selectedFrame = 0;
      var record = this.ExecuteCommand("-exec-step");
    }

    public void ExecNext() {
      this._isStopped = false;
      this.selectedFrame = 0;
      var record = this.ExecuteCommand("-exec-next");
    }

    public MIAst.ResultRecord ExecReturn() {
      // Return is always issued from the innermost frame; the target stays stopped.
      this.StackSelectFrame(0);
      return this.ExecuteCommand("-exec-return");
    }

    /////////////////////////////////
    // VAR NAVIGATION
    /////////////////////////////////
      
    internal Map<string, MIAst.Value> NullVarObject(string expression) {
      // VarCreate returns this when creation fails, so callers still find name, numchild, value
      // and type, and numchild 0 leaves nothing to expand.
      return MapModule.empty<string, MIAst.Value>().Add("name", new MIAst.Value._Const(expression)).Add("numchild", new MIAst.Value._Const("0")).Add("value", new MIAst.Value._Const("Invalid Expression")).
        Add("type", new MIAst.Value._Const("Invalid Expression"));
    }

    public Map<string, MIAst.Value> VarCreate(string name, string frameAddr, string expression) {
      // Only the expression is quoted, while name and frameAddr go as they are; e.g. name v1,
      // frame *, expression a b gives -var-create v1 * "a b".
      var res = this.ExecuteCommand("-var-create " + name + " " + frameAddr + " " + Quote(expression));
      var done = res as MIAst.ResultRecord._Done;
      var bindings = done != null ? done.done1 : NullVarObject(expression);
      // A Done reply without a name key also falls back to the invalid object.
      return bindings.ContainsKey("name") ? bindings : NullVarObject(expression);
    }

    public void VarDelete(string name) {
      var res = this.ExecuteCommand("-var-delete " + name);
    }


    public FSharpList<MIAst.Value> VarListChildren(string name) {
      var done = this.ExecuteCommand("-var-list-children " + name) as MIAst.ResultRecord._Done;
      if (done != null && done.done1.ContainsKey("children")) {
        // Each child entry is read as a list through Multi.
        return done.done1["children"]["child"].Multi;
      }
      return FSharpList<MIAst.Value>.Empty;
    }

    public string VarEvaluateExpression(string name) {
      var done = this.ExecuteCommand("-var-evaluate-expression " + name) as MIAst.ResultRecord._Done;
      if (done != null) {
        if (done.done1.ContainsKey("value")) {
          return done.done1["value"].String;
        }
        // A Done reply without a value gives "No value", and any other reply gives a failure
        // message, so callers get a display string and not an error record.
        return "No value";
      }
      return "VarEvaluateExpression failed";
    }

    public string VarInfoPathExpression(string name) {
      var done = this.ExecuteCommand("-var-info-path-expression " + name) as MIAst.ResultRecord._Done;
      if (done != null) {
        if (done.done1.ContainsKey("path_expr")) {
          return done.done1["path_expr"].String;
        }
        return "No path_expr";
      }
      return "VarInfoPathExpression failed";
    }

    public string DataEvaluateExpression(string expr) {
      var done = this.ExecuteCommand("-data-evaluate-expression " + Quote(expr)) as MIAst.ResultRecord._Done;
      if (done != null) {
        if (done.done1.ContainsKey("value")) {
          return done.done1["value"].String;
        }
        return "No value";
      }
      return "DataEvaluateExpression failed";
    }

    /// <summary>
    /// An expression goes as one quoted argument, so one with spaces or quotes reaches the
    /// debugger whole.
    /// </summary>
    internal static string Quote(string text) {
      // Backslashes are doubled before quotes are escaped, so the backslashes added for quotes are
      // not doubled again; e.g. a"b\c becomes "a\"b\\c".
      return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
    }

    public FSharpList<string> DataListRegisterNames() {
      var done = this.ExecuteCommand("-data-list-register-names") as MIAst.ResultRecord._Done;
      if (done != null) {
        // Each name is read as a string and empty names are dropped.
        return ListModule.filter(
          FastFunc<string, bool>.FromConverter(x => x.Length > 0),
          ListModule.map(FastFunc<MIAst.Value, string>.FromConverter(x => x.String), done.done1["register-names"].List));
      }
      return FSharpList<string>.Empty;
    }

    public FSharpList<string> DataListRegisterValues() {
      var done = this.ExecuteCommand("-data-list-register-values r") as MIAst.ResultRecord._Done;
      if (done != null) {
        // Format r asks for raw values, and only each entry's value field is kept, in reply order.
        return ListModule.map(FastFunc<MIAst.Value, string>.FromConverter(x => x["value"].String), done.done1["register-values"].List);
      }
      return FSharpList<string>.Empty;
    }
  }
}

namespace Closures {
  using System;
  using GDBAdapter;

  /// <summary>
  /// Each helper takes the session as an explicit argument; the Unit parameters are passed null and
  /// are never read.
  /// </summary>
  internal static class GdbCommandHelpers {
    internal static void ExitGdbSession(GDBSession session, Unit unitVar0) {
      session.ExecInterrupt();
      var rec = session.ExecuteCommand("-gdb-exit");
      // Neither the exit reply nor the wait result is checked; after up to 3 seconds Kill runs
      // either way and kills the process only if it is still running.
      var code = session.gdbProcess.WaitForExit(3000);
      session.Kill();
      session.IsConnected = false;
    }

    internal static MIAst.ResultRecord SendCommandAndAwaitResult(GDBSession session, String command, Unit unitVar0) {
      try {
        if (session.IsConnected)
        {
          // Drops result records left from earlier commands, e.g. a late reply after a timeout, so
          // the record read next answers this command.
          session.outputReader.resultQ.Clear();
          session.SendCommand(command);

          var record = session.outputReader.GetNextResultRecord();
          if (record != null) {
            return record.Value;
          }
          return new MIAst.ResultRecord._Error("timeout");
        }

        return new MIAst.ResultRecord._Error("Not connected");

      } catch (Exception) {
        // Any exception becomes an error record instead of reaching the caller.
        return new MIAst.ResultRecord._Error("Unexpected error");
      }
    }

    internal static void WriteCommandLine(GDBSession session, String command, Unit unitVar0) {
      // Each outgoing line is traced with an arrow prefix before it is written.
      GDBAdapter.Log.GDBTrace.Invoke("------>" + command);
      session.gdbProcess.StandardInput.WriteLine(command);
    }
  }
}
