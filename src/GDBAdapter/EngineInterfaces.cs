using System;
using System.Collections.ObjectModel;

namespace GDBAdapter {
    /// <summary>
    /// A variable, register or register group as the debug engine shows it.
    /// </summary>
    public interface VariableInformation : IDisposable {
	VariableInformation[] children { get; }
	uint m_address { get; }
	uint m_dwBaseType { get; }
	uint m_dwIndirectionLevel { get; set; }
	bool m_fFrameRelative { get; set; }
	bool m_fUserDefinedType { get; set; }
	string m_name { get; }
	string m_typeName { get; }
	string m_value { get; set; }
    }

    /// <summary>
    /// The debug engine's callback, handed to DebuggedProcess by the host that loads this library.
    /// </summary>
    public interface IEngineCallback {
	void OnModuleLoad(DebuggedModule module);
	void OnModuleUnload(DebuggedModule module);
	void OnSymbolSearch(DebuggedModule module, string status, uint dwStatusFlags);
	void OnThreadStart(DebuggedThread thread);
	void OnBreakpoint(DebuggedThread thread, ReadOnlyCollection<object> clients, uint address);
	void OnStepComplete(DebuggedThread thread);
	void OnAsyncBreakComplete(DebuggedThread thread);
	void OnException(DebuggedThread thread, string message, uint code);
	void OnProcessExit(uint exitCode);
	void OnProgramDestroy(uint exitCode);
    }

    public enum ResumeEventPumpFlags {
	ResumeForStepOrExecute
    }
}
