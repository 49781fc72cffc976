/*
 * Shared setup for all the tests. A module initializer finds the stubs folder above the build
 * output, puts it first on PATH and in the toolset variable, and makes sure the log file exists
 * before anything logs. Test parallelization is turned off, so the tests run one at a time over
 * this shared environment and log. Recorder keeps the host callbacks as text, and Session pumps
 * debug events of a DebuggedProcess until a wanted callback appears.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The attribute is recognized by its full name, so declaring it here lets Init be marked as a
    /// module initializer.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace GDBAdapter.Tests
{
    /// <summary>What the start commands set up: the stand-ins on PATH and as BREWMP_TOOLSET, and
    /// the log file, made before anything logs.</summary>
    static class TestEnvironment
    {
        /// <summary>
        /// Set once by Init; Sample reads the example folder that sits next to it.
        /// </summary>
        internal static string Stubs;
        internal static readonly string LogFile = Path.Combine(Path.GetTempPath(), "GDBAdapter.log");

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
            Stubs = Path.Combine(dir.FullName, "stubs");
            // The colon separator follows Unix-style PATH, and putting stubs first makes its
            // programs win over same-named ones further along the path.
            Environment.SetEnvironmentVariable("PATH", Stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("BREWMP_TOOLSET", Stubs);
            // ReadLog opens the file with FileMode.Open, which fails if the file is missing.
            if (!File.Exists(LogFile)) File.WriteAllText(LogFile, "");
        }

        internal static string ReadLog()
        {
            // FileShare.ReadWrite lets the log be read while another handle still has it open for
            // writing.
            using (var reader = new StreamReader(new FileStream(LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        /// <summary>Compiles a C program into a new folder and returns its path.</summary>
        internal static string Compile(string source, string name)
        {
            // A new folder for each call lets every source file be named program.c without
            // clashes, and the session tests expect that file name.
            string dir = Path.Combine(Path.GetTempPath(), "gdbadapter-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "program.c"), source);
            string exe = Path.Combine(dir, name);
            // -g and -O0 keep full debug information and unoptimized line mapping, -no-pie gives
            // fixed addresses, and -ldl links dlopen for the module test.
            var gcc = Process.Start(new ProcessStartInfo("gcc", "-g -O0 -no-pie -o \"" + exe + "\" program.c -ldl") { WorkingDirectory = dir, UseShellExecute = false });
            gcc.WaitForExit();
            Assert.Equal(0, gcc.ExitCode);
            return exe;
        }

        /// <summary>The example's sample program.</summary>
        internal static string Sample { get { return File.ReadAllText(Path.Combine(Path.GetDirectoryName(Stubs), "example/sample.c")); } }
        /// <summary>
        /// Lines of the sample: the breakpoint line in add, and the two call lines in main.
        /// </summary>
        internal const int AddLine = 10, FirstCallLine = 21, SecondCallLine = 22;

        static string sampleExe;
        /// <summary>
        /// Compiled on first use, then reused by every later test.
        /// </summary>
        internal static string SampleExe { get { return sampleExe ?? (sampleExe = Compile(Sample, "sample")); } }
    }

    /// <summary>The host's callback: records each event as "Name detail".</summary>
    class Recorder : IEngineCallback
    {
        internal readonly List<string> Events = new List<string>();
        internal readonly List<DebuggedModule> Modules = new List<DebuggedModule>();

        public void OnModuleLoad(DebuggedModule module) { Modules.Add(module); Events.Add("ModuleLoad " + module.Name); }
        public void OnModuleUnload(DebuggedModule module) { Events.Add("ModuleUnload " + module.Name); }
        public void OnSymbolSearch(DebuggedModule module, string status, uint dwStatusFlags) { Events.Add("SymbolSearch " + module.Name); }
        public void OnThreadStart(DebuggedThread thread) { Events.Add("ThreadStart"); }
        /// <summary>
        /// Joins the client objects of the breakpoint, so a breakpoint set with client bp is
        /// recorded as Breakpoint bp.
        /// </summary>
        public void OnBreakpoint(DebuggedThread thread, ReadOnlyCollection<object> clients, uint address) { Events.Add("Breakpoint " + string.Join(",", clients.Select(c => c.ToString()).ToArray())); }
        public void OnStepComplete(DebuggedThread thread) { Events.Add("StepComplete"); }
        public void OnAsyncBreakComplete(DebuggedThread thread) { Events.Add("AsyncBreakComplete"); }
        public void OnException(DebuggedThread thread, string message, uint code) { Events.Add("Exception " + code + " " + message); }
        public void OnProcessExit(uint exitCode) { Events.Add("ProcessExit " + exitCode); }
        public void OnProgramDestroy(uint exitCode) { Events.Add("ProgramDestroy " + exitCode); }
    }

    /// <summary>A debug session as the host drives it.</summary>
    class Session : IDisposable
    {
        internal readonly Recorder Callback = new Recorder();
        internal readonly DebuggedProcess Process;
        /// <summary>
        /// Index into Events just past the last event a Pump matched, so each Pump sees only newer
        /// events.
        /// </summary>
        int next;

        internal Session(string exe, string options = "")
        {
            Process = new DebuggedProcess(Callback, new LaunchInfo(exe, "", Path.GetDirectoryName(exe), "", options, 0, 0, 0, 0));
        }

        /// <summary>A session on the sample program stopped at the breakpoint in add.</summary>
        internal static Session AtBreakpoint(string exe = null, string options = "")
        {
            var session = new Session(exe ?? TestEnvironment.SampleExe, options);
            // The client object bp is what Pump waits for and what RemoveBreakpoint names later.
            session.Process.SetBreakpoint("program.c", TestEnvironment.AddLine, "bp");
            session.Process.ResumeFromLaunch();
            session.Pump("Breakpoint bp");
            return session;
        }

        /// <summary>Pumps debug events until one starting with the text comes, and returns it.</summary>
        internal string Pump(string prefix, double seconds = 20)
        {
            // Checks the recorded events first, so an event dispatched by an earlier call is still
            // found; otherwise it dispatches one more event and checks again until the deadline.
            for (var deadline = DateTime.Now.AddSeconds(seconds); DateTime.Now < deadline; )
            {
                int found = Callback.Events.FindIndex(next, e => e.StartsWith(prefix));
                if (found >= 0)
                {
                    next = found + 1;
                    return Callback.Events[found];
                }
                Process.WaitForAndDispatchDebugEvent(ResumeEventPumpFlags.ResumeForStepOrExecute);
            }
            // The message lists every event so far, which shows what came instead.
            throw new TimeoutException("no " + prefix + " among: " + string.Join("; ", Callback.Events.ToArray()));
        }

        internal uint Line(FrameContext frame)
        {
            string document = "", function = "";
            uint line = 0, arguments = 0, locals = 0;
            Assert.True(Process.GetSourceInformation(frame, ref document, ref function, ref line, ref arguments, ref locals));
            return line;
        }

        internal uint Line() { return Line(Process.GetThreadContext(IntPtr.Zero)); }

        public void Dispose()
        {
            // Terminate is skipped when gdb has already exited, as it has after a test that
            // terminated it.
            if (!Process.Session.Process.HasExited) Process.Terminate();
        }
    }
}
