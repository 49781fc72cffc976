/*
 * Models a GDB debugging session's threads, stack frames, arguments, locals and CPU registers, and
 * starts the session through an optional device launcher process. Small closure classes in the
 * Closures namespace supply the per-element functions passed to the F# Seq, List and Array
 * helpers. DebuggedThread.UpdateContext cleans up each old FrameContext and then stores the new
 * array. Cleaning up a frame disposes each of its args and locals once, guarded by a disposed
 * flag. GDBLauncher.Launch runs cdblauncher for device targets and waits for it to exit, then
 * creates and connects a GDBSession.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Closures;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Text;

namespace GDBAdapter
{
    [Serializable]
    public class DebuggedThread : WorkerContainerObject
    {
        internal IntPtr _handle;

        internal int _id;

        /// <summary>
        /// Element 0 is treated as the current frame by Context; the array is only ever replaced
        /// whole, never edited in place.
        /// </summary>
        internal FrameContext[] _stackFrames;

        /// <summary>
        /// Set by cleanup so that a second Dispose or Close does nothing.
        /// </summary>
        internal bool disposed;

        /// <summary>
        /// Starts with an empty frame array rather than null, so Context and UpdateContext work
        /// before the first update.
        /// </summary>
        public DebuggedThread()
        {
            this._handle = IntPtr.Zero;
            this._id = 0;
            this._stackFrames = new FrameContext[0];
            this.disposed = false;
        }

        /// <summary>
        /// Dispose and Close both run cleanup, but only Dispose suppresses finalization; cleanup
        /// only sets the flag and leaves _stackFrames as they are.
        /// </summary>
        public void Dispose()
        {
            this.cleanup();
            GC.SuppressFinalize(this);
        }

        public void Close()
        {
            this.cleanup();
        }

        public IntPtr Handle => this._handle;

        public int Id => _id;

        public FrameContext[] StackFrames => this._stackFrames;

        /// <summary>
        /// Never returns null: with no frames it logs and returns a fresh empty FrameContext, whose
        /// Level and ProgramCounter are 0 and whose FunctionName is "".
        /// </summary>
        public FrameContext Context
        {
            get
            {
                if (this._stackFrames.Length > 0)
                {
                    return this._stackFrames[0];
                }

                Log.GDBTrace.Invoke("Returning NULL context");
                return new FrameContext();
            }
        }

        /// <summary>
        /// Every previous frame is cleaned up, with its args and locals disposed, before the new
        /// array is stored. The new array should not reuse frames from the old one, because those
        /// frames would be cleaned up first.
        /// </summary>
        public void UpdateContext(FrameContext[] stackFrames)
        {
            FrameContext[] stackFrames2 = this._stackFrames;
            SeqModule.iter<FrameContext>(new FrameContextDisposers.FrameContextDisposer(), stackFrames2);
            this._stackFrames = stackFrames;
        }

        internal void cleanup()
        {
            if (!this.disposed)
            {
                this.disposed = true;
                return;
            }
        }
    }
}

namespace Closures
{
    internal static class FrameContextDisposers
    {
        [Serializable]
        internal class FrameContextDisposer : FastFunc<GDBAdapter.FrameContext, Unit>
        {
            /// <summary>
            /// Same steps as FrameContext.Dispose; the null return is the F# unit value that
            /// SeqModule.iter expects.
            /// </summary>
            public override Unit Invoke(GDBAdapter.FrameContext x)
            {
                x.cleanup();
                GC.SuppressFinalize(x);
                return null;
            }
        }
    }
}

namespace GDBAdapter
{
    [Serializable]
    public class WorkerContainerObject
    {
        /// <summary>
        /// Set-once owner slot; the Client setter enforces this.
        /// </summary>
        internal object m_client;

        public WorkerContainerObject()
        {
            this.m_client = null;
        }

        public object Client
        {
            get
            {
                return this.m_client;
            }
            // Rejects any assignment once a non-null client is stored, so setting A and then B
            // throws. While the slot is still null, writing null is allowed and the slot stays
            // open.
            set
            {
                object m_client = this.m_client;

                bool mClientNonNull = !(null == m_client);

                if (mClientNonNull)
                {
                    throw new InvalidOperationException("WorkerContainerObject");
                }

                this.m_client = value;
            }
        }
    }

    [Serializable]
    public class RegisterList : VariableInformation
    {
        internal GDBSession session;

        internal FrameContext frameContext;

        /// <summary>
        /// Null means the registers have not been fetched yet; the children getter fills it on
        /// first access.
        /// </summary>
        [DefaultValue]
        public VariableInformation[] _children;

        public RegisterList(GDBSession session, FrameContext frameContext)
        {
            this.session = session;
            this.frameContext = frameContext;
        }

        /// <summary>
        /// Selects this frame in GDB by its "level" entry, so the frame map must contain that key.
        /// It then pairs register names with values by position. Example: names [r0; r1] and values
        /// [1; 2] give CPURegister r0=1 and r1=2. ListModule.map2 needs both lists to have the same
        /// length.
        /// </summary>
        internal VariableInformation[] GetRegisters()
        {
            this.session.StackSelectFrame(LanguagePrimitives.ParseInt32(this.frameContext.frame["level"].String));
            return ArrayModule.of_list<VariableInformation>(ListModule.map2<string, string, VariableInformation>(new RegisterFactories.CPURegisterFactory(), this.session.DataListRegisterNames(), this.session.DataListRegisterValues()));
        }

        void System.IDisposable.Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The first read queries GDB through GetRegisters; later reads return the cached array,
        /// since ArrayModule.of_list never yields null.
        /// </summary>
        VariableInformation[] VariableInformation.children
        {
            get
            {
                if (null == this._children)
                {
                    this._children = this.GetRegisters();
                }
                return this._children;
            }
        }

        uint VariableInformation.m_address => 0u;

        uint VariableInformation.m_dwBaseType => 16u;

        /// <summary>
        /// The setters in this class discard what they are given, so these members keep constant
        /// values.
        /// </summary>
        uint VariableInformation.m_dwIndirectionLevel
        {
            get
            {
                return 0u;
            }
            set
            {
            }
        }

        bool VariableInformation.m_fFrameRelative
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        bool VariableInformation.m_fUserDefinedType
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Fixed name of the parent node whose children are the individual registers.
        /// </summary>
        string VariableInformation.m_name => "CPU";

        string VariableInformation.m_typeName => "";

        string VariableInformation.m_value
        {
            get
            {
                return "";
            }
            set
            {
            }
        }
    }
}

namespace Closures
{
    internal static class RegisterFactories
    {
        [Serializable]
        internal class CPURegisterFactory : OptimizedClosures.FastFunc2<string, string, GDBAdapter.VariableInformation>
        {
            /// <summary>
            /// Adapts the CPURegister constructor to the two-argument form that ListModule.map2
            /// calls for each name/value pair.
            /// </summary>
            public override GDBAdapter.VariableInformation Invoke(string registerName, string registerValue)
            {
                return new GDBAdapter.CPURegister(registerName, registerValue);
            }
        }
    }
}

namespace GDBAdapter
{
    [Serializable]
    public class CPURegister : VariableInformation
    {
        internal string registerValue;

        internal string registerName;

        public CPURegister(string registerName, string registerValue)
        {
            this.registerName = registerName;
            this.registerValue = registerValue;
        }

        void System.IDisposable.Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Null children mark a register as a leaf with nothing to expand.
        /// </summary>
        VariableInformation[] VariableInformation.children
        {
            get
            {
                return null;
            }
        }

        uint VariableInformation.m_address => 0u;

        uint VariableInformation.m_dwBaseType => 16u;

        uint VariableInformation.m_dwIndirectionLevel
        {
            get
            {
                return 0u;
            }
            set
            {
            }
        }

        bool VariableInformation.m_fFrameRelative
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        bool VariableInformation.m_fUserDefinedType
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        string VariableInformation.m_name => this.registerName;

        string VariableInformation.m_typeName => "";

        /// <summary>
        /// The value is the text GDB reported when the register was built; writes through the
        /// setter are ignored.
        /// </summary>
        string VariableInformation.m_value
        {
            get
            {
                return this.registerValue;
            }
            set
            {
            }
        }
    }

    [Serializable]
    public class FrameContext
    {
        internal VariableInformation[] locals;

        /// <summary>
        /// MI result fields of the frame, keyed by name; Level, ProgramCounter and FunctionName
        /// read "level", "addr" and "func" from it.
        /// </summary>
        internal Map<string, MIAst.Value> frame;

        internal VariableInformation[] args;

        internal bool disposed;

        /// <summary>
        /// Parsed once in the constructor, so later changes to frame are not reflected here.
        /// </summary>
        internal int level;

        /// <summary>
        /// Level falls back to 0 when "level" is absent. Example: a frame whose "level" is "2" gets
        /// Level 2.
        /// </summary>
        public FrameContext(Map<string, MIAst.Value> frame, GDBAdapter.VariableInformation[] args, GDBAdapter.VariableInformation[] locals)
        {
            this.frame = frame;
            this.args = args;
            this.locals = locals;
            this.disposed = false;
            this.level = this.frame.ContainsKey("level") ? LanguagePrimitives.ParseInt32(this.frame["level"].String) : 0;
        }

        public void Dispose()
        {
            this.cleanup();
            GC.SuppressFinalize(this);
        }

        public int Level => this.level;

        public Map<string, MIAst.Value> Frame => this.frame;

        public GDBAdapter.VariableInformation[] Locals => this.locals;

        public GDBAdapter.VariableInformation[] Args => this.args;

        /// <summary>
        /// Returns 0 when the frame has no "addr" entry; otherwise the entry's string is parsed as
        /// an unsigned 32-bit value.
        /// </summary>
        public uint ProgramCounter
        {
            get
            {
                if (this.frame.ContainsKey("addr"))
                {
                    return LanguagePrimitives.ParseUInt32(this.frame["addr"].String);
                }
                return 0u;
            }
        }

        public uint BasePointer => 0u;

        public string FunctionName
        {
            get
            {
                if (this.frame.ContainsKey("func"))
                {
                    return this.frame["func"].String;
                }
                return "";
            }
        }

        /// <summary>
        /// Empty map and arrays; this is the placeholder frame that DebuggedThread.Context returns
        /// when it has no frames.
        /// </summary>
        public FrameContext()
            : this(Map<string, MIAst.Value>.Empty, new VariableInformation[0], new VariableInformation[0])
        {
        }

        /// <summary>
        /// Disposes all args, then all locals, only on the first call; later calls, including those
        /// made from Dispose, do nothing.
        /// </summary>
        internal void cleanup()
        {
            if (!this.disposed)
            {
                this.disposed = true;
                VariableInformation[] variableInformations = this.args;
                SeqModule.iter<VariableInformation>(new VariableDisposers.ArgDisposer(), variableInformations);
                variableInformations = this.locals;
                SeqModule.iter<VariableInformation>(new VariableDisposers.LocalDisposer(), variableInformations);
                return;
            }
        }
    }
}

namespace Closures
{
    internal static class VariableDisposers
    {
        [Serializable]
        internal class LocalDisposer : FastFunc<GDBAdapter.VariableInformation, Unit>
        {
            /// <summary>
            /// The cast relies on each element implementing IDisposable, as RegisterList and
            /// CPURegister do explicitly.
            /// </summary>
            public override Unit Invoke(GDBAdapter.VariableInformation x)
            {
                ((IDisposable)x).Dispose();
                return null;
            }
        }

        [Serializable]
        internal class ArgDisposer : FastFunc<GDBAdapter.VariableInformation, Unit>
        {
            public override Unit Invoke(GDBAdapter.VariableInformation x)
            {
                ((IDisposable)x).Dispose();
                return null;
            }
        }
    }
}

namespace GDBAdapter
{
    [Serializable]
    public class GDBLauncher
    {
        public GDBLauncher()
        {
        }

        /// <summary>
        /// Example: searchPath "C:\a;C:\b" with a\x.elf, a\main.elf and b\y.elf, and primaryModule
        /// "main". This gives names x, main and y, filtered to x and y, then folded from "" into
        /// ",x,y". Missing or empty directories add nothing. Duplicate names are kept, and order
        /// follows searchPath.
        /// </summary>
        public static string AdditionalModules(string searchPath, string primaryModule)
        {
            LauncherHelpers.ModuleJoiner fSharpFunc = new LauncherHelpers.ModuleJoiner();
            string text = "";
            LauncherHelpers.PrimaryModuleFilter pred = new LauncherHelpers.PrimaryModuleFilter(primaryModule);
            LauncherHelpers.FileNameStripper mapping = new LauncherHelpers.FileNameStripper();
            string[] source = searchPath.Split(';');
            return SeqModule.fold<string, string>(fSharpFunc, text, SeqModule.filter<string>(pred, SeqModule.map<string, string>(mapping, SeqModule.collect<string, string[], string>(new LauncherHelpers.ElfFileFinder(), source))));
        }

        /// <summary>
        /// Builds arguments such as "&lt;LaunchParam&gt; -mod main,x,y", adding " -app &lt;id&gt;"
        /// only when APPID is non-empty. It logs two lines of the launcher's output and blocks
        /// until the launcher exits. The one-second sleep runs before the caller goes on to
        /// connect.
        /// </summary>
        public static void LaunchCDB(LaunchInfo launchInfo)
        {
            Process process = new Process();
            process.StartInfo.FileName = GetCDBLauncher();
            StringBuilder stringBuilder = new StringBuilder(string.Concat(launchInfo.LaunchParam, " -mod ", launchInfo.primaryModule));
            StringBuilder stringBuilder2 = stringBuilder.Append(AdditionalModules(launchInfo.SoLibPath, launchInfo.primaryModule));
            bool flag = null != launchInfo.launchParams["APPID"] && 0 != launchInfo.launchParams["APPID"].Length;

            if (flag)
            {
                stringBuilder2 = stringBuilder.Append(" -app " + launchInfo.launchParams["APPID"]);
            }
            process.StartInfo.Arguments = stringBuilder.ToString();
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.CreateNoWindow = true;
            Log.GDBTrace.Invoke(process.StartInfo.FileName + " " + process.StartInfo.Arguments);
            // A false return from Start is turned into a FailureException carrying this message.
            if (!process.Start())
            {
                Printf.ksprintf<Unit, Unit>(new LauncherHelpers.FailureThrower(), new PrintfFormat<Unit, Unit, string, Unit, Unit>("cdblauncher process failed to start"));
            }
            Log.GDBTrace.Invoke(process.StandardOutput.ReadLine());
            Log.GDBTrace.Invoke(process.StandardOutput.ReadLine());
            process.WaitForExit();
            process.Dispose();
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Device targets block here until cdblauncher finishes; then a new session is created and
        /// connected. The caller owns the returned session.
        /// </summary>
        public static GDBSession Launch(LaunchInfo launchInfo)
        {
            if (launchInfo.isDeviceTarget)
            {
                LaunchCDB(launchInfo);
            }
            GDBSession gDBSession = new GDBSession(launchInfo);
            gDBSession.Connect();
            return gDBSession;
        }

        /// <summary>
        /// Tries, in order, cdblauncher.exe in the parent of this assembly's directory, then two
        /// paths built from environment variables. It returns the first path that exists after
        /// expansion. Variables that are not set stay as literal text and fail the existence check.
        /// If no candidate exists, ListModule.find throws.
        /// </summary>
        public static string GetCDBLauncher()
        {
            string text = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\..\\cdblauncher.exe";
            return ListModule.find<string>(new LauncherHelpers.FileExistsCheck(), ListModule.map<string, string>(new LauncherHelpers.EnvironmentExpander(),
                FSharpList<string>.Cons(text,
                FSharpList<string>.Cons("%BREWMP_TOOLSET%\\bin\\cdblauncher.exe",
                FSharpList<string>.Cons("%BREWMPSDK%\\..\\tools\\bin\\cdblauncher.exe", FSharpList<string>.Empty)))));
        }
    }
}

namespace Closures
{
    internal static class LauncherHelpers
    {
        [Serializable]
        internal class EnvironmentExpander : FastFunc<string, string>
        {
            public override string Invoke(string x)
            {
                return Environment.ExpandEnvironmentVariables(x);
            }
        }

        [Serializable]
        internal class FileExistsCheck : FastFunc<string, bool>
        {
            public override bool Invoke(string x)
            {
                return File.Exists(x);
            }
        }

        [Serializable]
        internal class FailureThrower : FastFunc<string, Unit>
        {
            /// <summary>
            /// Always throws, so the Unit return type is never produced.
            /// </summary>
            public override Unit Invoke(string message)
            {
                throw new FailureException(message);
            }
        }

        [Serializable]
        internal class ElfFileFinder : FastFunc<string, string[]>
        {
            /// <summary>
            /// Directories that do not exist yield no files instead of an exception; only files
            /// with the .elf extension in the directory itself are returned.
            /// </summary>
            public override string[] Invoke(string dir)
            {
                if (!Directory.Exists(dir))
                {
                    return new string[0];
                }
                return Directory.GetFiles(dir, "*.elf");
            }
        }

        [Serializable]
        internal class FileNameStripper : FastFunc<string, string>
        {
            public override string Invoke(string file)
            {
                return Path.GetFileNameWithoutExtension(file);
            }
        }

        [Serializable]
        internal class PrimaryModuleFilter : FastFunc<string, bool>
        {
            public string primaryModule;

            internal PrimaryModuleFilter(string primaryModule)
            {
                this.primaryModule = primaryModule;
            }

            /// <summary>
            /// Uses an exact, case-sensitive match, so "Main" is kept when primaryModule is "main".
            /// </summary>
            public override bool Invoke(string x)
            {
                return !this.primaryModule.Equals(x);
            }
        }

        [Serializable]
        internal class ModuleJoiner : OptimizedClosures.FastFunc2<string, string, string>
        {
            /// <summary>
            /// Adds a comma before every element, including the first, so that the result can be
            /// appended directly after "-mod &lt;primaryModule&gt;".
            /// </summary>
            public override string Invoke(string acc, string x)
            {
                return acc + "," + x;
            }
        }
    }
}
