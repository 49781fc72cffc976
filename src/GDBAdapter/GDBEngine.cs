/*
 * Describes modules known to the debugger and declares an exception for unsupported operations.
 * The entry executable's module is built from explicit values, and loaded libraries are built from
 * gdb library-loaded records.
 */
using System;
using Microsoft.FSharp.Collections;

namespace GDBAdapter
{
	[Serializable]
	public partial class DebuggedModule : WorkerContainerObject
	{
		internal uint _baseAddress, _size;
		internal string _name;
		internal uint _loadOrder;
		internal string _symbolPath;
		internal bool _symbolsLoaded;

	    /// <summary>
	    /// Modules built this way have no symbol path and count as having symbols loaded.
	    /// </summary>
	    public DebuggedModule(uint baseAddress, uint size, string name, uint loadOrder) {
			this._baseAddress = baseAddress;
			this._size = size;
			this._name = name;
			this._loadOrder = loadOrder;
			this._symbolPath = "";
	        this._symbolsLoaded = true;
	    }
	    /// <summary>
	    /// A module from a library-loaded record: its name is the record's id, its symbols come
	    /// from host-name, and its first address range gives base and size when it fits 32 bits.
	    /// </summary>
	    public DebuggedModule(Map<string, MIAst.Value> library) : this(0, 0, library["id"].String, 1) {
			if (library.ContainsKey("host-name")) this._symbolPath = library["host-name"].String;
			// Only the exact text "1" counts as loaded.
			if (library.ContainsKey("symbols-loaded")) this._symbolsLoaded = library["symbols-loaded"].String == "1";
			if (library.ContainsKey("ranges") && !library["ranges"].List.IsEmpty) {
				var range = library["ranges"].List.Head;
				// Both ends are parsed as base-16 text. From 0x400000 to 0x401000 gives base
				// 4194304 and size 4096. If the end does not fit in 32 bits, base and size stay 0.
				ulong from = Convert.ToUInt64(range["from"].String, 16), to = Convert.ToUInt64(range["to"].String, 16);
				if (to <= uint.MaxValue) {
					this._baseAddress = (uint)from;
					this._size = (uint)(to - from);
				}
			}
	    }
    public uint BaseAddress {
        get { return _baseAddress; }
    }
    public uint Size {
        get { return _size; }
    }
    public string Name {
        get { return _name; }
    }
    public string SymbolPath {
        get { return _symbolPath; }
    }
    public bool SymbolsLoaded {
        get { return _symbolsLoaded; }
    }

    public uint GetLoadOrder() {
        return _loadOrder;
    }
	}

	[Serializable]
	public class UnsupportedOperationException : Exception 
	{	public UnsupportedOperationException(string message)
		: base(message) {}
	        
	}

}
