/*
 * Drives the adapter end to end against real gdb, the way the host does. Each test builds a
 * Session, usually stopped at the breakpoint in add of the sample, calls DebuggedProcess methods,
 * and pumps debug events until the expected callback appears in the recorder. The tests cover
 * breakpoints, stepping, break-in, signals, module load and unload, frames, variables, registers,
 * memory and a launch through gdbserver. VariableRulesTests checks, without gdb, how an address is
 * taken from the text of a value.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.Debugger.Interop;
using Xunit;

namespace GDBAdapter.Tests
{
    public class SessionTests
    {
        [Fact]
        public void LaunchesSessionAndHitsBreakpoint()
        {
            using (var session = Session.AtBreakpoint())
            {
                // The first three callbacks arrive in this order: module load, symbol search for
                // the executable, then thread start.
                Assert.Equal(new[] { "ModuleLoad " + TestEnvironment.SampleExe, "SymbolSearch " + TestEnvironment.SampleExe, "ThreadStart" }, session.Callback.Events.Take(3));
                Assert.Equal((uint)TestEnvironment.AddLine, session.Line());
                Assert.True(session.Process.IsStopped);
                // Kept before Terminate so the test can check afterwards that the gdb process
                // itself has exited.
                var gdb = session.Process.Session.Process;
                session.Process.Terminate();
                Assert.True(gdb.HasExited);
                Assert.Equal("ProgramDestroy 0", session.Callback.Events.Last());
            }
        }

        [Fact]
        public void RemovedBreakpointIsNotHitAgain()
        {
            using (var session = Session.AtBreakpoint())
            {
                session.Process.RemoveBreakpoint(0, "bp");
                session.Process.Continue(session.Process.GetThreads()[0]);
                session.Pump("ProcessExit 0");
                // Only the first stop reached the host; after the removal the program runs to exit
                // with no further breakpoint event.
                Assert.Single(session.Callback.Events, e => e.StartsWith("Breakpoint"));
            }
        }

        [Fact]
        public void BreakpointTheHostDidNotSetIsContinued()
        {
            using (var session = new Session(TestEnvironment.SampleExe))
            {
                // Inserted directly through gdb, so the process has no client for it; the adapter
                // resumes past that stop and the host sees no breakpoint event.
                session.Process.Session.BreakInsert("program.c", TestEnvironment.AddLine);
                session.Process.ResumeFromLaunch();
                session.Pump("ProcessExit 0");
                Assert.DoesNotContain(session.Callback.Events, e => e.StartsWith("Breakpoint"));
            }
        }

        [Fact]
        public void StepsBreaksInAndRunsToExit()
        {
            using (var session = Session.AtBreakpoint())
            {
                var process = session.Process;
                var thread = process.GetThreads()[0];
                // The breakpoint is removed first so that it does not stop the later steps and
                // continues.
                process.RemoveBreakpoint(0, "bp");
                // Stepping out of add lands back in main at its first call line.
                process.Step(thread, (uint)enum_STEPKIND.STEP_OUT, 0);
                session.Pump("StepComplete");
                Assert.Equal((uint)TestEnvironment.FirstCallLine, session.Line());
                process.Step(thread, (uint)enum_STEPKIND.STEP_OVER, 0);
                session.Pump("StepComplete");
                Assert.Equal((uint)TestEnvironment.SecondCallLine, session.Line());
                // stepping out ran the rest of add, which returned the sum
                Assert.Equal("7", process.GetFunctionLocals(process.GetThreadContext(IntPtr.Zero)).Single(v => v.m_name == "total").m_value);
                // main is the outermost frame: there is nothing to step out of
                process.Step(thread, (uint)enum_STEPKIND.STEP_OUT, 0);
                // Stepping out of main still ends with a StepComplete event, and the thread stays
                // stopped on the same line.
                session.Pump("StepComplete");
                Assert.True(process.IsStopped);
                Assert.Equal((uint)TestEnvironment.SecondCallLine, session.Line());
                process.Step(thread, (uint)enum_STEPKIND.STEP_INTO, 0);
                session.Pump("StepComplete");
                Assert.Equal("add", process.GetThreadContext(IntPtr.Zero).FunctionName);
                // ExecReturn is issued through the gdb session directly, and the process stays
                // stopped afterwards.
                process.Session.ExecReturn();
                Assert.True(process.IsStopped);
                process.Execute(thread);
                // The pause gives the resumed program time to run, so the check sees it running
                // before Break interrupts it.
                System.Threading.Thread.Sleep(500);
                Assert.False(process.IsStopped);
                process.Break();
                session.Pump("AsyncBreakComplete");
                Assert.True(process.IsStopped);
                process.Continue(thread);
                session.Pump("ProcessExit 0");
            }
        }

        [Fact]
        public void ReportsSignalsAsExceptions()
        {
            string segv = TestEnvironment.Compile("int main(void)\n{\n    int *p = 0;\n    *p = 1;\n    return 0;\n}\n", "segv");
            using (var session = new Session(segv))
            {
                session.Process.ResumeFromLaunch();
                // Pump returns the whole event text: the code, then the message with the stop
                // location.
                string exception = session.Pump("Exception");
                Assert.StartsWith("Exception 2 Exception  at 0x", exception);
                Assert.EndsWith("Function:main File:program.c Line:4", exception);
                Assert.Equal((uint)4, session.Line());
            }
            string abort = TestEnvironment.Compile("#include <stdlib.h>\nint main(void)\n{\n    abort();\n}\n", "abort");
            using (var session = new Session(abort))
            {
                session.Process.ResumeFromLaunch();
                // abort raises a different signal, which is reported with a different code.
                Assert.StartsWith("Exception 1 ", session.Pump("Exception"));
            }
        }

        [Fact]
        public void ReportsModulesLoadedAndUnloaded()
        {
            // The program opens and then closes libm, so gdb reports that library loaded and later
            // unloaded.
            string exe = TestEnvironment.Compile("#include <dlfcn.h>\nint main(void)\n{\n    dlclose(dlopen(\"libm.so.6\", RTLD_NOW));\n    return 0;\n}\n", "modules");
            using (var session = new Session(exe))
            {
                session.Process.ResumeFromLaunch();
                string unload = session.Pump("ModuleUnload");
                Assert.Contains("libm.so.6", unload);
                // The load event for the same module carries the same detail text as the unload
                // event.
                Assert.Contains("ModuleLoad" + unload.Substring("ModuleUnload".Length), session.Callback.Events);
                Assert.Contains(session.Callback.Modules, m => m.Name.Contains("libc.so"));
                session.Pump("ProcessExit 0");
            }
        }

        [Fact]
        public void GivesStackAndSourceInformation()
        {
            using (var session = Session.AtBreakpoint())
            {
                var frames = session.Process.GetThreads()[0].StackFrames;
                // At the breakpoint there are two frames: add on top and main below it.
                Assert.Equal(2, frames.Length);
                // The thread context is the very object that is the top frame.
                Assert.Same(frames[0], session.Process.GetThreadContext(IntPtr.Zero));
                string document = "", function = "";
                uint line = 0, arguments = 0, locals = 0;
                Assert.True(session.Process.GetSourceInformation(frames[1], ref document, ref function, ref line, ref arguments, ref locals));
                Assert.Equal(Path.Combine(Path.GetDirectoryName(TestEnvironment.SampleExe), "program.c"), document);
                // main is stopped at its first call, with no arguments and three locals.
                Assert.Equal(new object[] { "main", (uint)TestEnvironment.FirstCallLine, 0u, 3u }, new object[] { function, line, arguments, locals });
                Assert.Equal(new[] { "label", "a", "b" }, session.Process.GetFunctionArguments(frames[0]).Select(v => v.m_name));
                Assert.Equal(new[] { "sum" }, session.Process.GetFunctionLocals(frames[0]).Select(v => v.m_name));
                // A default FrameContext has no source information, so the call returns false.
                Assert.False(session.Process.GetSourceInformation(new FrameContext(), ref document, ref function, ref line, ref arguments, ref locals));

                // gdb selects the innermost frame again when the program stops
                var gdb = session.Process.Session;
                gdb.StackSelectFrame(1);
                gdb.ExecContinue();
                // Waits for up to twenty one-second rounds and stops early at the first stopped
                // record.
                for (int i = 0; i < 20 && !(gdb.WaitForNextOBRecord(1000) is MIAst.OutOfBandRecord._Stopped); i++) { }
                // Frame 1 must be selected again after the stop for the query to report main.
                gdb.StackSelectFrame(1);
                Assert.Equal("main", gdb.StackInfoFrame()["func"].String);
            }
        }

        [Fact]
        public void ShowsVariablesWithChildrenAndDeletesThem()
        {
            using (var session = Session.AtBreakpoint())
            {
                var frames = session.Process.GetThreads()[0].StackFrames;
                // Skip(1) drops label, which leaves the two integer arguments.
                Assert.Equal(new[] { "3", "4" }, session.Process.GetFunctionArguments(frames[0]).Skip(1).Select(v => v.m_value));
                // Selects main so that its locals are read in that frame.
                session.Process.StackSelectFrame(frames[1]);
                var locals = session.Process.GetFunctionLocals(frames[1]);
                var point = locals.Single(v => v.m_name == "p");
                Assert.Equal("struct point", point.m_typeName);
                // The fields of a struct come back as children, each with its name, type and
                // value.
                Assert.Equal(new[] { "x int 1", "y int 2" }, point.children.Select(c => c.m_name + " " + c.m_typeName + " " + c.m_value));
                var greeting = locals.Single(v => v.m_name == "greeting");
                Assert.Equal("hi", greeting.m_value);
                // The string shows as its text and has no children.
                Assert.Empty(greeting.children);

                var missing = new VariableObject(session.Process, "no_such_variable");
                // An expression gdb cannot evaluate still yields a variable, with its value and
                // its type both set to the same error text.
                Assert.Equal(new[] { "Invalid Expression", "Invalid Expression" }, new[] { ((VariableInformation)missing).m_value, ((VariableInformation)missing).m_typeName });

                var sum = new VariableObject(session.Process, "p.x + p.y");
                // The gdb-side name of the new variable object is read from the values gdb
                // returned.
                string name = sum._values["name"].String;
                Assert.Equal("3", session.Process.Session.VarEvaluateExpression(name));
                Assert.Empty(session.Process.Session.VarListChildren(name));
                Assert.Equal("3", session.Process.Session.DataEvaluateExpression("p.x + p.y"));
                sum.Dispose();
                // Dispose deletes the variable object, so evaluating it by name now fails.
                Assert.Equal("VarEvaluateExpression failed", session.Process.Session.VarEvaluateExpression(name));
            }
        }

        [Fact]
        public void ListsRegisters()
        {
            using (var session = Session.AtBreakpoint())
            {
                var context = session.Process.GetThreadContext(IntPtr.Zero);
                var registers = session.Process.GetRegisterList(context).children;
                // The name of the program-counter register depends on the target, so either name
                // is accepted.
                var pc = registers.Single(r => r.m_name == "pc" || r.m_name == "rip");
                // The text value of the register parses to the same number as the program counter
                // of the context.
                Assert.Equal(context.ProgramCounter, Microsoft.FSharp.Core.LanguagePrimitives.ParseUInt32(pc.m_value));
            }
        }

        [Fact]
        public void ReadsMemory()
        {
            using (var session = Session.AtBreakpoint())
            {
                var label = session.Process.GetFunctionArguments(session.Process.GetThreadContext(IntPtr.Zero))[0];
                // The address is taken from the value text of the first argument, and each byte
                // read comes back as a hex string.
                Assert.Equal(new[] { "0x66", "0x69", "0x72", "0x73", "0x74", "0x00" }, session.Process.ReadMemory(label.m_address, 6));
            }
        }

        [Fact]
        public void ListsModulesAndThreads()
        {
            using (var session = Session.AtBreakpoint())
            {
                var module = session.Process.GetModules().Single();
                Assert.Equal(TestEnvironment.SampleExe, module.Name);
                // Resolving the current program counter returns the same module object that
                // GetModules listed.
                Assert.Same(module, session.Process.ResolveAddress(session.Process.GetThreadContext(IntPtr.Zero).ProgramCounter));
                Assert.Same(session.Process.GetThreads().Single().Context, session.Process.GetThreadContext(IntPtr.Zero));
                Assert.Equal(new uint[] { 0 }, session.Process.GetAddressesForSourceLocation(module.Name, "program.c", 8, 0));
            }
        }

        [Fact]
        public void LaunchesOnGatewayDevice()
        {
            string exe = TestEnvironment.Compile(TestEnvironment.Sample, "sample.elf");
            // An empty second .elf file is placed beside the sample so that the launch lists two
            // module names.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(exe), "extra.elf"), "");
            // gdbserver is started on the sample before the session opens, and the short sleep
            // gives it time to start.
            var gdbserver = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("gdbserver", ":60891 \"" + exe + "\"") { UseShellExecute = false, RedirectStandardError = true });
            System.Threading.Thread.Sleep(500);
            // The options are newline-separated and give a target device, an application id, and
            // SOLIBPATH, the folder that holds the .elf files.
            using (var session = Session.AtBreakpoint(exe, "TARGETDEVICE=BREW MP Device\nAPPID=0x0100A001\nSOLIBPATH=" + Path.GetDirectoryName(exe)))
            {
                Assert.Equal((uint)TestEnvironment.AddLine, session.Line());
                // The launcher logs the arguments it was given, with the module names listed
                // without their .elf extension.
                Assert.Contains("cdblauncher stand-in asked to launch: -device 1 -mod sample,extra -app 0x0100A001", TestEnvironment.ReadLog());
                session.Process.RemoveBreakpoint(0, "bp");
                session.Process.Continue(session.Process.GetThreads()[0]);
                session.Pump("ProcessExit 0");
            }
            // gdbserver exits once the debugged program has run to its end.
            Assert.True(gdbserver.WaitForExit(10000));
        }
    }
}

namespace GDBAdapter.Tests
{
    public class VariableRulesTests
    {
        /// <summary>
        /// Parses a done record for an int pointer with the given value text and builds a
        /// VariableObject from its results, with no process attached.
        /// </summary>
        static VariableInformation Variable(string value)
        {
            var done = (MIAst.ResultRecord._Done)((MIAst.MIOutput._Result)ParserTests.Parse("^done,name=\"var1\",numchild=\"0\",value=\"" + value + "\",type=\"int *\"")).result1;
            return new VariableObject(null, "*", "p", done.done1);
        }

        [Fact]
        public void AddressIsTheFirstNumberOfTheValue()
        {
            // 0x1f40 is 8000 and 42 'x' gives 42; text with no number gives 0, and so does
            // 0x1ffffffff, which does not fit in 32 bits.
            Assert.Equal(new uint[] { 8000, 42, 0, 0 }, new[] { "(int *) 0x1f40", "42 'x'", "none", "0x1ffffffff" }.Select(v => Variable(v).m_address));
            // Results that lack the expected fields make the constructor throw.
            Assert.Throws<Microsoft.FSharp.Core.FailureException>(() => new VariableObject(null, "*", "p", Microsoft.FSharp.Collections.Map<string, MIAst.Value>.Empty));
        }
    }
}
