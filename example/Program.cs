// The host's part of a debug session, as an IDE's debug engine does it: it makes a LaunchInfo,
// creates DebuggedProcess with its own IEngineCallback, sets a breakpoint, resumes from launch,
// pumps debug events and, at each stop, shows what an IDE shows. Lines it prints start with ">>";
// the other lines are the library's own echo of gdb's records.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using GDBAdapter;
using Microsoft.VisualStudio.Debugger.Interop;

class Program : IEngineCallback
{
    readonly List<string> events = new List<string>();
    DebuggedProcess process;

    void Event(string name, string detail)
    {
        events.Add(name);
        Console.WriteLine(">> event " + name + " " + detail);
    }

    public void OnModuleLoad(DebuggedModule module) { Event("ModuleLoad", module.Name + " base 0x" + module.BaseAddress.ToString("x") + " size " + module.Size); }
    public void OnModuleUnload(DebuggedModule module) { Event("ModuleUnload", module.Name); }
    public void OnSymbolSearch(DebuggedModule module, string status, uint dwStatusFlags) { Event("SymbolSearch", module.Name); }
    public void OnThreadStart(DebuggedThread thread) { Event("ThreadStart", ""); }
    public void OnBreakpoint(DebuggedThread thread, ReadOnlyCollection<object> clients, uint address) { Event("Breakpoint", string.Join(", ", clients.Select(c => c.ToString()).ToArray())); }
    public void OnStepComplete(DebuggedThread thread) { Event("StepComplete", ""); }
    public void OnAsyncBreakComplete(DebuggedThread thread) { Event("AsyncBreakComplete", ""); }
    public void OnException(DebuggedThread thread, string message, uint code) { Event("Exception", code + " " + message); }
    public void OnProcessExit(uint exitCode) { Event("ProcessExit", exitCode.ToString()); }
    public void OnProgramDestroy(uint exitCode) { Event("ProgramDestroy", exitCode.ToString()); }

    /// <summary>Does the action, then pumps debug events until one of the named events has come
    /// or the time is up; returns whether it came.</summary>
    bool Run(string what, Action action, double seconds, params string[] until)
    {
        Console.WriteLine(">> " + what);
        events.Clear();
        action();
        for (var deadline = DateTime.Now.AddSeconds(seconds); DateTime.Now < deadline && !events.Intersect(until).Any(); )
            process.WaitForAndDispatchDebugEvent(ResumeEventPumpFlags.ResumeForStepOrExecute);
        return events.Intersect(until).Any();
    }

    void ShowStop()
    {
        foreach (var frame in process.GetThreads()[0].StackFrames)
        {
            // the debugger reads a variable's value in the selected frame
            process.StackSelectFrame(frame);
            string document = "", function = "";
            uint line = 0, arguments = 0, locals = 0;
            if (process.GetSourceInformation(frame, ref document, ref function, ref line, ref arguments, ref locals))
                Console.WriteLine(">> frame {0}: {1} at {2}:{3}, {4} arguments, {5} locals", frame.Level, function, Path.GetFileName(document), line, arguments, locals);
            else
                Console.WriteLine(">> frame {0}: {1} (no source)", frame.Level, frame.FunctionName);
            foreach (var variable in process.GetFunctionArguments(frame)) Show("argument", variable, "   ");
            foreach (var variable in process.GetFunctionLocals(frame)) Show("local", variable, "   ");
        }
        process.StackSelectFrame(process.GetThreadContext(IntPtr.Zero));
    }

    /// <summary>Shows a variable and its children, two levels deep: a type may refer to itself.</summary>
    static void Show(string kind, VariableInformation variable, string indent, int depth = 2)
    {
        Console.WriteLine(">> {0}{1} {2} : {3} = {4}", indent, kind, variable.m_name, variable.m_typeName, variable.m_value);
        if (depth > 0)
            foreach (var child in variable.children ?? new VariableInformation[0]) Show("child", child, indent + "   ", depth - 1);
    }

    /// <summary>Drops the library's echo of the empty records it gets while nothing happens.</summary>
    class QuietWriter : TextWriter
    {
        readonly TextWriter output;
        public QuietWriter(TextWriter output) { this.output = output; }
        public override Encoding Encoding { get { return output.Encoding; } }
        public override void Write(char value) { output.Write(value); }
        public override void WriteLine(string value) { if (value != "NullObRecord \"timeout\"") output.WriteLine(value); }
    }

    static int Main(string[] args)
    {
        if (args.Length < 3)
        {
            Console.Error.WriteLine("usage: Example.exe PROGRAM SOURCE-FILE LINE [KEY=VALUE launch options...]");
            return 2;
        }
        Console.SetOut(new QuietWriter(Console.Out));
        string exe = Path.GetFullPath(args[0]);
        var launchInfo = new LaunchInfo(exe, "", Path.GetDirectoryName(exe), "", string.Join("\n", args.Skip(3).ToArray()), 0, 0, 0, 0);
        var host = new Program();
        var process = host.process = new DebuggedProcess(host, launchInfo);
        Console.WriteLine(">> debugging {0} with {1} in {2}", exe, launchInfo.GDB, launchInfo.WorkingDirectory);

        process.SetBreakpoint(args[1], uint.Parse(args[2]), "breakpoint at " + Path.GetFileName(args[1]) + ":" + args[2]);
        if (!host.Run("resume from launch", process.ResumeFromLaunch, 30, "Breakpoint", "ProcessExit"))
            Console.WriteLine(">> the breakpoint was not hit");
        if (host.events.Contains("Breakpoint"))
        {
            host.ShowStop();
            var context = process.GetThreadContext(IntPtr.Zero);
            var registers = process.GetRegisterList(context).children;
            Console.WriteLine(">> {0} registers: {1} ...", registers.Length, string.Join(", ", registers.Take(4).Select(r => r.m_name + "=" + r.m_value).ToArray()));
            foreach (var pointer in process.GetFunctionArguments(context).Where(v => v.m_typeName.Contains("char *")))
            {
                string[] bytes = process.ReadMemory(pointer.m_address, 8);
                Console.WriteLine(">> memory at 0x{0:x}: {1} \"{2}\"", pointer.m_address, string.Join(" ", bytes),
                    new string(bytes.Select(b => (char)Convert.ToByte(b, 16)).TakeWhile(c => c != '\0').ToArray()));
            }
            Console.WriteLine(">> modules: {0}; threads: {1}", string.Join(", ", process.GetModules().Select(m => m.Name).ToArray()), process.GetThreads().Length);
            process.RemoveBreakpoint(0, "breakpoint at " + Path.GetFileName(args[1]) + ":" + args[2]);

            var thread = process.GetThreads()[0];
            foreach (var step in new[] { enum_STEPKIND.STEP_OVER, enum_STEPKIND.STEP_OUT, enum_STEPKIND.STEP_OVER, enum_STEPKIND.STEP_INTO })
            {
                if (host.Run("step " + step, () => process.Step(thread, (uint)step, 0), 10, "StepComplete"))
                    host.ShowStop();
            }
            if (!host.Run("continue", () => process.Continue(thread), 1.5, "ProcessExit") &&
                host.Run("break in", process.Break, 10, "AsyncBreakComplete"))
            {
                host.ShowStop();
                host.Run("continue", () => process.Continue(thread), 30, "ProcessExit");
            }
        }
        Console.WriteLine(">> terminate");
        process.Terminate();
        return 0;
    }
}
