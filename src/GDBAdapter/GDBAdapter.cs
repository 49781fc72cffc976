/*
 * Connects a GDB/MI session to the debug-engine interfaces. DebuggedProcess starts gdb, passes run
 * control, breakpoints and memory reads to the session, and turns the out-of-band records that
 * WaitForAndDispatchDebugEvent polls into engine callbacks. On each stop the single entry thread's
 * frames are rebuilt through FrameContextSequence, which selects each frame in turn and wraps its
 * arguments and locals as VariableObjects. VariableObject wraps a gdb variable-object map, reads
 * its type and value lazily and caches them, and deletes the gdb variable on cleanup. _bkpts maps
 * gdb breakpoint numbers back to engine client objects, so hit records can be reported against the
 * right client.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Threading;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;

using Closures;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Text;
using Microsoft.VisualStudio.Debugger.Interop;

namespace GDBAdapter {
	[Serializable]
	public partial class VariableObject : VariableInformation {
		/// <summary>
		/// MI result map for the gdb variable object; its "name" entry is the handle for every
		/// later gdb call on this variable.
		/// </summary>
		internal Map<string,MIAst.Value> _values;
		internal DebuggedProcess debuggedProcess;
		/// <summary>
		/// Stays null until the children property first finds a nonzero child count.
		/// </summary>
		[DefaultValue] public VariableInformation[] _children;
		internal uint _address, _dwBaseType, _dwIndirectionLevel;
		internal bool _fFrameRelative, _fUserDefinedType;
		/// <summary>
		/// An empty _typeName or _value means not fetched yet; the first non-empty result is cached
		/// and returned on later reads.
		/// </summary>
		internal string _name, _typeName, _value;
		internal bool disposed;

	    /// <summary>
	    /// Every field is set before the "name" check, and a map without "name" throws
	    /// FailureException, so cleanup can always delete the gdb variable.
	    /// </summary>
	    public VariableObject(DebuggedProcess debuggedProcess, string frameAddr, string expression, Map<string,MIAst.Value> v) {
			this.debuggedProcess = debuggedProcess;
			this._values = v;
			_address = 0;
			_dwBaseType = 10;
			_dwIndirectionLevel = 0;
			_fFrameRelative = true;
			_fUserDefinedType = false;
			_name = expression;
			_typeName = "";
			_value = "";
			if (!_values.ContainsKey("name")) throw new FailureException("no name");
			disposed = false;
	    }

	    /// <summary>
	    /// Creates the debugger's variable object for an expression in the selected frame.
	    /// </summary>
	    public VariableObject(DebuggedProcess debuggedProcess, string expression)
		: this(debuggedProcess, "*", expression, debuggedProcess._gdbSession.VarCreate("-", "*", expression)) {
	    }

	    public void Dispose() {
	        cleanup();
		GC.SuppressFinalize(this);
	    }

		/// <summary>
		/// Children are listed only when numchild is absent or at most 256 and the type is not an
		/// AECHAR string; a numchild of "300" gives an empty array. Each child map becomes a
		/// VariableObject through ExpressionToVariable.
		/// </summary>
		internal VariableInformation[] GetChildren() {
			FastFunc<MIAst.Value,VariableObject> create = new FrameContextHelpers.ExpressionToVariable(this);
			bool tooManyChildren = _values.ContainsKey("numchild") && LanguagePrimitives.ParseInt32(_values["numchild"].String) > 256;
			FSharpList<MIAst.Value> children =
				tooManyChildren || IsAECHARString() ? FSharpList<MIAst.Value>.Empty : debuggedProcess._gdbSession.VarListChildren(_values["name"].String);
			return SeqModule.to_array<VariableInformation>(SeqModule.cast<VariableInformation>(ListModule.map<MIAst.Value,VariableObject>(create, children)));
		}

		/// <summary>
		/// Matches an AECHAR pointer or a one-dimensional AECHAR array, such as "AECHAR *" or
		/// "AECHAR[10]", but not "AECHAR[2][3]".
		/// </summary>
		internal bool IsAECHARString() {
			return Regex.IsMatch(((VariableInformation)this).m_typeName, @"^\s*AECHAR\s*(\[[^\[\]]*\]|\*)\s*$");
		}

        void IDisposable.Dispose() {
            cleanup();
            GC.SuppressFinalize(this);
        }

	/// <summary>
	/// numchild is read straight from the map, so it must be present. A count of 0 returns
	/// _children without listing, which is null unless it was set elsewhere.
	/// </summary>
	VariableInformation[] VariableInformation.children {
		get {
			int c = LanguagePrimitives.ParseInt32(_values["numchild"].String);
			if (0 != c) {
				if (null == _children) _children = GetChildren();
			}
			return _children;
			}
		}

	/// <summary>
	/// Takes the first 0x-prefixed hex run in the value text, else the first decimal run, else 0.
	/// "0x1f4 &lt;buf&gt;" gives 500 and "42" gives 42. A missing "value" entry or a number too
	/// large for 32 bits is caught and also gives 0.
	/// </summary>
	uint VariableInformation.m_address {
		get {
			try {
				Match match = Regex.Match(_values["value"].String, @"\b0x([0-9a-fA-F]+)\b");
				if (match.Success) {
					return UInt32.Parse(match.Groups[1].Value, NumberStyles.HexNumber);
				} else {
					match = Regex.Match(_values["value"].String, @"\b([0-9]+)\b");
					if (match.Success) {
						return UInt32.Parse(match.Groups[1].Value, NumberStyles.Number);
					} else {
						return 0;
					}
				}
			}
			catch (Exception ex) {
				return 0;
			}
		}
	}

	uint VariableInformation.m_dwBaseType {
		get { return _dwBaseType; }
	}

	/// <summary>
	/// Setters here and below discard what is assigned, so these values stay as the constructor set
	/// them.
	/// </summary>
	uint VariableInformation.m_dwIndirectionLevel {
		get { return _dwIndirectionLevel; }
		set {}
	}

	bool VariableInformation.m_fFrameRelative {
		get { return _fFrameRelative; }
		set {}
	}

	bool VariableInformation.m_fUserDefinedType {
		get { return _fUserDefinedType; }
		set {}
	}

	string VariableInformation.m_name {
		get { return _name; }
	}

	/// <summary>
	/// A missing "type" entry is caught, and the fallback text is cached like a real type.
	/// </summary>
	string VariableInformation.m_typeName {			
		get {
			if ( _typeName.Length > 0 ) return _typeName;
			try {
				_typeName = _values["type"].String;
			}
			catch ( Exception ex ) {
				_typeName = "No type Information";
			}
			return _typeName;
			}
		}

	/// <summary>
	/// Tried in order: AECHAR memory decoding, a non-empty "value" field, then
	/// var-evaluate-expression. Any failure caches the error text. An empty result is not cached,
	/// so the next read asks gdb again.
	/// </summary>
	string VariableInformation.m_value {
		get {
			if ( _value.Length > 0 ) return _value;
			try {
				if ( Regex.IsMatch(((VariableInformation)this).m_typeName, @"^\s*AECHAR\s*(\[[^\[\]]*\]|\*)\s*$") ) {
					// The path expression is a C expression for the variable. Taking "&(...)[0]"
					// yields the first element's address for both the pointer and the array form.
					string pathExpr = debuggedProcess._gdbSession.VarInfoPathExpression(_values["name"].String);
					uint addr = LanguagePrimitives.ParseUInt32(debuggedProcess._gdbSession.DataEvaluateExpression("&("+pathExpr+")[0]"));
					// 200*2 bytes holds up to 200 UTF-16 units. A word that does not fit in a byte
					// throws inside StringToByte and ends in the error text.
					byte[] bytes = ArrayModule.map<string,byte>(
						new FrameContextHelpers.StringToByte(),
						debuggedProcess._gdbSession.DataReadMemory(addr, 200*2));
					// AECHAR data is decoded as UTF-16 little-endian, up to its terminating null.
					_value = Encoding.Unicode.GetString(bytes).Split('\0')[0];
				} else if ( _values.ContainsKey("value") && _values["value"].String.Length > 0 ) {
					 _value = _values["value"].String;
				} else {
					_value = debuggedProcess._gdbSession.VarEvaluateExpression(_values["name"].String);
				}
			}
			catch ( Exception ex ) {
				_value = "Expression evaluation error";
			}
			return _value;
			}
		set {}
		}

	/// <summary>
	/// The disposed flag makes cleanup safe to call repeatedly; the gdb variable is deleted at most
	/// once.
	/// </summary>
	internal void cleanup() {
		if (!disposed) { disposed=true;
			if (_values.ContainsKey("name")) debuggedProcess._gdbSession.VarDelete(_values["name"].String);
		}
	}
		
	}

	/// <summary>
	/// Models the debuggee as one entry module and one entry thread backed by a single gdb session,
	/// which is launched in the constructor.
	/// </summary>
	[Serializable]
	public class DebuggedProcess  {
		internal LaunchInfo launchInfo;
		internal IEngineCallback _callback;
		/// <summary>
		/// Set once the launch has run the target; cleared by Terminate.
		/// </summary>
		internal bool _isPumpingDebugEvents;
		/// <summary>
		/// Managed id of the thread that constructed the process.
		/// </summary>
		internal int _pollThreadId;
		internal GDBSession _gdbSession;
		internal DebuggedModule _entryModule;
		internal DebuggedThread _entryThread;
		internal List<DebuggedModule> _moduleList;
		internal bool disposed;
		/// <summary>
		/// Set by Break so the resulting SIGINT stop is reported as an async break, not handled as
		/// an internal interrupt.
		/// </summary>
		internal bool _asyncBreakRequested;
		/// <summary>
		/// Keyed by gdb's breakpoint number as text; values are the engine's client objects.
		/// </summary>
		internal Dictionary<string,object> _bkpts;
		
	public DebuggedProcess(IEngineCallback callback, LaunchInfo launchInfo) {
		this.launchInfo = launchInfo;
		this._callback = callback;
		_isPumpingDebugEvents = false;
		_pollThreadId = Thread.CurrentThread.ManagedThreadId;
		_gdbSession = GDBLauncher.Launch(this.launchInfo);
		// The entry module has base 0, size 0 and load order 1, and it is the only module
		// GetModules returns.
		_entryModule = new DebuggedModule(0,0, launchInfo.exe, 1);
		_entryThread = new DebuggedThread();
		_moduleList = new List<DebuggedModule>();
		_moduleList.Add(_entryModule);
		disposed = false;
		_asyncBreakRequested = false;
		_bkpts = new Dictionary<string,object>();
		}

	 public void Dispose() {
	        cleanup();
			GC.SuppressFinalize(this);
		}

	public int Id {
		get { return _gdbSession.gdbProcess.Id; }
		}
	public string Name {
		get { return _gdbSession.gdbProcess.ProcessName; }
		}
	public bool IsPumpingDebugEvents {
		get { return _isPumpingDebugEvents; }
		}
	public bool IsStopped {
		get { return _gdbSession._isStopped; }
		}
	public int PollThreadId {
		get { return _pollThreadId; }
		}
	public GDBSession Session {
		get { return _gdbSession; }
		}

	public void Close() {
		cleanup();
		}

	public void Break() {
		// The flag is set before ExecBreak so it is already true when the SIGINT stop record
		// arrives.
		_asyncBreakRequested = true;
		_gdbSession.ExecBreak();
		}

	public void Continue<T>(T thread) {
		_gdbSession.ExecContinue();
		}

	public void Detach() {
		Terminate();
		}

	public void DoStackWalk(DebuggedThread thread) {
		}

	public void Execute(DebuggedThread thread) {
		_gdbSession.ExecContinue();
		}

	public uint[] GetAddressesForSourceLocation(string moduleName, string documentName, uint dwStartLine, uint dwStartCol) {
		return new uint[1] {0};
		}

	public VariableInformation[] GetFunctionArguments(FrameContext frameContext) {
		return frameContext.args;
		}

	public VariableInformation[] GetFunctionLocals(FrameContext frameContext) {
		return frameContext.locals;
		}

	public VariableInformation GetRegisterList(FrameContext frameContext) {
		return new RegisterList(_gdbSession, frameContext);
	}

	public DebuggedModule[] GetModules() {
		return new DebuggedModule[1] {_entryModule};
	}

	public string[] ReadMemory(uint startAddress, uint byteCount) {
		return _gdbSession.DataReadMemory(startAddress, byteCount);
		}

	/// <summary>
	/// "fullname" is preferred. Otherwise "file" is made absolute when it exists relative to the
	/// current directory and returned as given when it does not. With neither key the result is "".
	/// </summary>
	internal string GetFileName(FrameContext frameContext) {
		var map = frameContext.frame;
		if (map.ContainsKey("fullname")) {
			return map["fullname"].String;
		} else if (map.ContainsKey("file")) {
			string file = map["file"].String;
			if (File.Exists(file)) {
				return Path.GetFullPath(file);
			} else {
				return file;
			}
		}
		return "";
	}

	/// <summary>
	/// Returns false and leaves every ref untouched when no file name is known. A missing func or
	/// line becomes "" or 0.
	/// </summary>
	public bool GetSourceInformation(FrameContext frameContext, ref string documentName, ref string functionName, ref uint dwLine, ref uint numParameters, ref uint numLocals) {
		var map = frameContext.frame;
		string file = GetFileName(frameContext);
		if (file.Length > 0) {
			documentName  	= file;
			functionName 	= (map.ContainsKey("func")) ? map["func"].String : "";
			dwLine = (map.ContainsKey("line")) ? LanguagePrimitives.ParseUInt32(map["line"].String) : 0;
			numParameters = (uint)frameContext.args.Length;
			numLocals = (uint)frameContext.locals.Length;
			return true;
		}
		return false;
	}

	public FrameContext GetThreadContext(IntPtr hThread) {
		return _entryThread.Context;
	}

	public DebuggedThread[] GetThreads() {
		return new DebuggedThread[1] {_entryThread};
	}

	public DebuggedModule ResolveAddress(uint address) {
		return _entryModule;
	}

	public void ResumeEventPump() {
		_isPumpingDebugEvents = true;
	}

	/// <summary>
	/// The module, symbol and thread events are raised before the target runs, so the engine knows
	/// them before the first stop record.
	/// </summary>
	public void ResumeFromLaunch() {
		_callback.OnModuleLoad(_entryModule);
		_callback.OnSymbolSearch(_entryModule, _entryModule.SymbolPath, 0);
		_callback.OnThreadStart(_entryThread);
		if (launchInfo.isDeviceTarget) {
			_gdbSession.ExecContinue();
		} else {
			MIAst.ResultRecord outcome = _gdbSession.ExecuteCommand("-exec-run");
		}
		_isPumpingDebugEvents = true;
	}

	/// <summary>
	/// Only a done result that carries "bkpt" is recorded. Dictionary.Add throws if gdb reuses a
	/// number that is already present.
	/// </summary>
	public void SetBreakpoint(string file, uint line, object client) {
		var outcome = _gdbSession.BreakInsert(file, line);
		if (outcome is MIAst.ResultRecord._Done) {
			var record = (MIAst.ResultRecord._Done)(outcome);
			var bkpt = record.done1;
			if ( bkpt.ContainsKey("bkpt") ) {
				_bkpts.Add(bkpt["bkpt"]["number"].String, client);
			}
		} else {
			Log.GDBTrace.Invoke("SetBreakpoint error" + outcome.ToString());
		}
	}

	/// <summary>
	/// The first entry whose client is equal is chosen. If none matches, the lookup throws, and the
	/// exception is only logged. The map entry is dropped only when gdb confirms the delete.
	/// </summary>
	public void RemoveBreakpoint(uint address, object client) {
		try {
			var pair = SeqModule.find<KeyValuePair<string,object>>(
					new FrameContextHelpers.BreakpointClientMatcher(client),
					_bkpts);
						
			// InterruptAndExecuteCommand is used so the delete can be sent while the target is
			// running.
			var outcome = _gdbSession.InterruptAndExecuteCommand("-break-delete " + pair.Key);
			if (outcome is MIAst.ResultRecord._Done) {
				_bkpts.Remove(pair.Key);
			} else {
				Log.GDBTrace.Invoke("RemoveBreakpoint error" + outcome.ToString());
			}
		}
		catch ( Exception ex ) {
			Log.GDBTrace.Invoke("RemoveBreakpoint exception : " + ex.Message);
		}
	}

	public void Step(DebuggedThread thread, uint uStepKind, uint uStepUnit) {
		enum_STEPKIND stepKind = (enum_STEPKIND)uStepKind;
		switch(stepKind) {
			case enum_STEPKIND.STEP_INTO: 
				_gdbSession.ExecStep(); break;
			case enum_STEPKIND.STEP_OVER: 
				_gdbSession.ExecNext(); break;
			case enum_STEPKIND.STEP_OUT: 
				// Marked running while "-exec-finish" runs frame 0 to its return, which its stop
				// record reports; a finish that fails leaves the target where it was, so the step
				// is reported complete right away.
				_gdbSession._isStopped = false;
				_gdbSession.StackSelectFrame(0);
				var res = _gdbSession.ExecuteCommand("-exec-finish");
				if (res is MIAst.ResultRecord._Error) {
					OnStepComplete(Map<string,MIAst.Value>.Empty);
				}
				break;
			default:
				Log.GDBTrace.Invoke("Unknown STEPKIND " + stepKind.ToString());
				break;
			}
	}

	public void Terminate() {
		_isPumpingDebugEvents = false;
		_gdbSession.Terminate();
		_callback.OnProgramDestroy(0);
	}

	public void StackSelectFrame(FrameContext frame) {
		int level = frame.level;
		_gdbSession.StackSelectFrame(level);
	}

	/*	Internal utility methods */

	internal void OnExited() 
	{
		// The exit code is always reported as 0, and then gdb is killed.
		_callback.OnProcessExit(0);
		_gdbSession.Kill();
	}

	/// <summary>
	/// Each value's "name" (or "") is created as a new gdb variable object in the currently
	/// selected frame, so the caller must select the frame first.
	/// </summary>
	internal VariableInformation[] GetVariables(FSharpList<MIAst.Value> varList) {
		var variables = varList.Select(val => new VariableObject(this, val.Map.ContainsKey("name") ? val["name"].String : "")).ToArray();
		return variables;
	}

	/// <summary>
	/// For lists whose items are bare name strings rather than maps.
	/// </summary>
	internal VariableInformation[] GetVariablesFromNames(FSharpList<MIAst.Value> varList) {
		var variables = varList.Select(name => new VariableObject(this, name.String)).ToArray();
		return variables;
	}

	/// <summary>
	/// Walking the frames leaves gdb on the deepest frame. Selecting frame 0 afterwards keeps later
	/// commands on the top frame.
	/// </summary>
	internal void UpdateContext() {
		FrameContext[] frames = SeqModule.to_array<FrameContext>(new FrameContextHelpers.FrameContextSequence(this, 0, null, 0, null));
		_entryThread.UpdateContext(frames);
		_gdbSession.StackSelectFrame(0);
		}

	/// <summary>
	/// A stop for a number not recorded by SetBreakpoint resumes the target without a callback. A
	/// record without "bkptno" is ignored.
	/// </summary>
	internal void OnBreakpointHit(Map<string,MIAst.Value> result) {
		if ( result.ContainsKey("bkptno")) {
			if (_bkpts.ContainsKey(result["bkptno"].String)) {
				var list = new List<object>();
				var client = _bkpts[result["bkptno"].String];
				list.Add(client);
				var roList = new ReadOnlyCollection<object>(list);
				UpdateContext();
				_callback.OnBreakpoint(_entryThread, roList, 0);
			} else {
				_gdbSession.ExecContinue();
			}
		}
	}

	internal void OnStepComplete(Map<string,MIAst.Value> result) 
	{
		// The session is marked stopped before the frames are rebuilt.
		_gdbSession._isStopped=true;
		UpdateContext();
		_callback.OnStepComplete(_entryThread);
	}

	/// <summary>
	/// With addr "0x10" and func "main" this gives "Exception  at 0x10  Function:main"; absent keys
	/// add nothing.
	/// </summary>
	internal string GetExceptionMessage(Map<string,MIAst.Value> frame) {
		string exceptionMessage = "Exception " +
			((frame.ContainsKey("addr")) 	? (" at " + frame["addr"].String) : "");
		exceptionMessage +=
			((frame.ContainsKey("func")) 	? ("  Function:" + frame["func"].String) : "");
		exceptionMessage +=
			((frame.ContainsKey("file")) 	? (" File:" 	+ frame["file"].String) : "");
		exceptionMessage +=
			((frame.ContainsKey("line")) 	? (" Line:" 	+ frame["line"].String) : "");
		return exceptionMessage;
	}

	/// <summary>
	/// SIGINT either completes a requested Break or releases the session's interruptSem for whoever
	/// waits on it. SIGABRT and SIGSEGV are reported as exceptions with codes 1 and 2. Other
	/// signals are only logged.
	/// </summary>
	internal void OnSignalReceived(Map<string,MIAst.Value> result) {
		string signalName = result["signal-name"].String;
		if ( string.Equals (signalName, "SIGINT" )) {		// AsyncBreak
			if (_asyncBreakRequested) {
				_asyncBreakRequested = false;
				UpdateContext();
				_callback.OnAsyncBreakComplete(_entryThread);
			} else {
				var releaseCount = _gdbSession.interruptSem.Release();
			}
		} else if ( string.Equals (signalName, "SIGABRT")) {	// Exception
			UpdateContext();
			_callback.OnException(_entryThread, GetExceptionMessage(result["frame"].Map), 1);
		} else if ( string.Equals (signalName, "SIGSEGV")) {	// Exception
			UpdateContext();
			_callback.OnException(_entryThread, GetExceptionMessage(result["frame"].Map), 2);
		} else {
			Log.GDBTrace.Invoke("Unexpected signal" + result.ToString());
		}
	}

	/// <summary>
	/// The new module is kept in _moduleList, which OnModuleUnloaded searches by name.
	/// </summary>
	internal void OnModuleLoaded(Map<string,MIAst.Value> result) {
		var module = new DebuggedModule(result);
		_moduleList.Add(module);
		_callback.OnModuleLoad(module);
	}

	internal void OnModuleUnloaded(Map<string,MIAst.Value> result) {
		// Modules are matched by Name against the record's "id", which is the name the record
		// constructor assigns.
		if (_moduleList.Exists(obj => obj.Name.Equals(result["id"].String))) {
			var module = _moduleList.Find(obj => obj.Name.Equals(result["id"].String));
			bool result2 = _moduleList.Remove(module);
			_callback.OnModuleUnload(module);
		}
	}

	/// <summary>
	/// Waits for one record, passing 50 to WaitForNextOBRecord, and prints it to the console. Only
	/// tags 3, 9 and 10 are dispatched; all other records are dropped.
	/// </summary>
	public void WaitForAndDispatchDebugEvent(ResumeEventPumpFlags resumeEventPumpFlags) {
		MIAst.OutOfBandRecord record = _gdbSession.WaitForNextOBRecord(50);
		var format = new PrintfFormat<FastFunc<MIAst.OutOfBandRecord,Unit>, TextWriter, Unit, Unit, MIAst.OutOfBandRecord>("%A");
		Printf.fprintfn<FastFunc<MIAst.OutOfBandRecord,Unit>>(Console.Out, format).Invoke(record);
		switch(record.tag) {
			case 3: {			// Stopped
				var record0 = (MIAst.OutOfBandRecord._Stopped)(record);
				var stopped = record0.stopped1;
				// A stop record without "reason" is ignored and leaves _isStopped unchanged.
				if (stopped.ContainsKey("reason")) {
					_gdbSession._isStopped = true;
					string reason = stopped["reason"].String;
					if (string.Equals(reason, "exited") || string.Equals(reason, "exited-normally")) {
						OnExited();
					} else if (string.Equals(reason, "breakpoint-hit")) {
						OnBreakpointHit(stopped);
					} else if (string.Equals(reason, "end-stepping-range") || string.Equals(reason, "function-finished")) {
						OnStepComplete(stopped);
					} else if (string.Equals(reason, "signal-received")) {
						OnSignalReceived(stopped);
					}
				}
				break;
				}
			case 9: {			// LibraryLoaded
				var record0 = (MIAst.OutOfBandRecord._LibraryLoaded)(record);
				OnModuleLoaded(record0.libraryLoaded1);
				break;
				}
			case 10: {			// LibraryUnloaded
				var record0 = (MIAst.OutOfBandRecord._LibraryUnloaded)(record);
				OnModuleUnloaded(record0.libraryUnloaded1);
				break;
				}
		}
	}

	/// <summary>
	/// Guarded by disposed, so gdb is terminated at most once through Dispose or Close.
	/// </summary>
	internal void cleanup() {
		if (!disposed) { disposed=true; 
			_gdbSession.Terminate();
		}
	}
		
	}

}

namespace Closures {

	internal static partial class FrameContextHelpers {

		[Serializable]
		internal class StringToByte : FastFunc<string,byte> {
			internal StringToByte() {
			}
			/// <summary>
			/// The cast is checked, so a word such as "300" throws OverflowException instead of
			/// wrapping.
			/// </summary>
			public override byte Invoke(string x) {
				return checked((byte)LanguagePrimitives.ParseUInt32(x));
			}
		}

		[Serializable]
		internal class ExpressionToVariable : FastFunc<MIAst.Value,GDBAdapter.VariableObject> {
			public GDBAdapter.VariableObject owner;
			internal ExpressionToVariable(GDBAdapter.VariableObject owner) {
				this.owner = owner;
			}
			/// <summary>
			/// The child map already carries gdb's variable name, so no new var-create is issued.
			/// Its "exp" becomes the display name.
			/// </summary>
			public override GDBAdapter.VariableObject Invoke(MIAst.Value x) {
				Map<string,MIAst.Value> map = x.Map;
				return new GDBAdapter.VariableObject(owner.debuggedProcess, "*", map["exp"].String, map);
			}
		}

		/// <summary>
		/// The frames from this level to the stack's depth, each with its frame map and its
		/// arguments and locals as variable objects, read as the sequence is enumerated.
		/// </summary>
		[Serializable]
		internal class FrameContextSequence : IEnumerable<GDBAdapter.FrameContext>, IEnumerator<GDBAdapter.FrameContext> {
			public GDBAdapter.DebuggedProcess @this;
			public int level;
			public IEnumerator<int> levels;
			/// <summary>
			/// Enumeration state: 0 means not started, 1 means producing frames, 2 means finished
			/// or disposed.
			/// </summary>
			public int pc;
			public GDBAdapter.FrameContext current;
			internal FrameContextSequence(GDBAdapter.DebuggedProcess @this, int level, IEnumerator<int> levels, int pc, GDBAdapter.FrameContext current) {
				this.@this = @this;
				this.level = level;
				this.levels = levels;
				this.pc = pc;
				this.current = current;
			}
			/// <summary>
			/// The stack depth is read once, on the first call. With depth 3 and level 0, frames 0,
			/// 1 and 2 are produced; a level past the depth yields none because of Math.Max. Each
			/// frame is selected before its arguments and locals are listed, because locals and
			/// variable objects follow gdb's selected frame.
			/// </summary>
			public bool MoveNext() {
				GDBAdapter.GDBSession session = @this._gdbSession;
				if (pc == 0) {
					levels = Enumerable.Range(level, Math.Max(0, session.StackInfoDepth() - level)).GetEnumerator();
					pc = 1;
				}
				if (pc == 1 && levels.MoveNext()) {
					session.StackSelectFrame(levels.Current);
					current = new GDBAdapter.FrameContext(session.StackInfoFrame(),
						@this.GetVariables(session.StackListArguments(levels.Current)), @this.GetVariables(session.StackListLocals()));
					return true;
				}
				pc = 2;
				return false;
			}
			public GDBAdapter.FrameContext Current { get { return current; } }
			object System.Collections.IEnumerator.Current { get { return current; } }
			public void Reset() { throw new NotSupportedException(); }
			public void Dispose() { pc = 2; }
			/// <summary>
			/// An unstarted sequence hands out itself. Any later call builds a fresh one that
			/// queries gdb again.
			/// </summary>
			public IEnumerator<GDBAdapter.FrameContext> GetEnumerator() {
				return pc == 0 ? this : new FrameContextSequence(@this, level, null, 0, null);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
		}

		[Serializable]
		internal class BreakpointClientMatcher : FastFunc<KeyValuePair<string,object>,bool> {
			public object client;
			internal BreakpointClientMatcher(object client) {
				this.client = client;
			}
			public override bool Invoke(KeyValuePair<string,object> kvp) {
				// Clients are compared with F# generic equality, not by reference.
				return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(kvp.Value, client);
			}
		}
	}

}
