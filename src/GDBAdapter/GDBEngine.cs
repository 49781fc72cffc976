using System;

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
	    /// Symbols are marked loaded from the start and the symbol path is empty.
	    /// </summary>
	    public DebuggedModule(uint baseAddress, uint size, string name, uint loadOrder) {
			this._baseAddress = baseAddress;
			this._size = size;
			this._name = name;
			this._loadOrder = loadOrder;
			this._symbolPath = "";
	        this._symbolsLoaded = true;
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

    /// <summary>
    /// The load order passed in at construction; the executable uses 1.
    /// </summary>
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
