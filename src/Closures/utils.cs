/*
 * Supplies the small function objects that the device manager chains to find USB serial ports in
 * the registry and pick ports out of the results. The registry-facing ones go from a device-class
 * key's subkeys, keeping linked entries, to their device instance paths, keeping USB ones, and
 * then to a PortDetails read from the Enum tree. The rest are predicates on PortDetails, and
 * DefaultManager is the one shared manager instance.
 */
using System;
using Microsoft.Win32;
using Microsoft.FSharp.Core;
using GDBAdapter;

namespace Closures {
    internal static class PortHelpers {
	internal static readonly _DeviceManager DefaultManager = new _DeviceManager();

	/// <summary>
	/// Returns the field at index i, or an empty string when the array is too short, so instance
	/// paths with fewer parts still yield a PortDetails.
	/// </summary>
	internal static string FieldOrEmpty (string[] fields, int i) {
	    if (fields.Length > i) {
		return fields[i];
	    }

	    return "";
	}

	internal class DiagnosticsPortFilter : FastFunc<PortDetails, bool> {
	    internal DiagnosticsPortFilter () {
	    }

	    public override bool Invoke (PortDetails x) {
		return x.deviceDesc.Contains("Diagnostics");
	    }
	}

	internal class MatchingPortFilter : FastFunc<PortDetails, bool> {
	    string matchString;
	    PortDetails port;

	    internal MatchingPortFilter (string matchString, PortDetails port) {
		this.matchString = matchString;
		this.port = port;
	    }

	    /// <summary>
	    /// Accepts a port on the same device as the stored one: the vendor, product and instance
	    /// fields must be equal and the description must contain matchString, so an empty
	    /// matchString accepts any description.
	    /// </summary>
	    public override bool Invoke (PortDetails x) {
		return string.Equals (port.vendorId, x.vendorId) && string.Equals (port.productId, x.productId) &&
		    string.Equals (port.instanceId, x.instanceId) && x.deviceDesc.Contains (matchString);
	    }
	}

	internal class LinkedPortFilter : FastFunc<string, bool> {
	    RegistryKey deviceClasses;

	    internal LinkedPortFilter (RegistryKey deviceClasses) {
		this.deviceClasses = deviceClasses;
	    }

	    /// <summary>
	    /// Keeps a device-class subkey only when its #\Control child exists and its Linked value
	    /// reads "1"; a subkey without that child is dropped.
	    /// </summary>
	    public override bool Invoke (string x) {
		using (var control = deviceClasses.OpenSubKey (x + "\\#\\Control")) {
		    if (control != null) {
			return string.Equals (control.GetValue ("Linked").ToString (), "1");
		    }
		}
		return false;
	    }
	}

	internal class DeviceInstanceSelector : FastFunc<string, string> {
	    RegistryKey deviceClasses;

	    internal DeviceInstanceSelector (RegistryKey deviceClasses) {
		this.deviceClasses = deviceClasses;
	    }

	    public override string Invoke (string x) {
		using (var key = deviceClasses.OpenSubKey (x)) {
		    return key.GetValue ("DeviceInstance").ToString ();
		}
	    }
	}

	internal class UsbInstanceFilter : FastFunc<string, bool> {
	    internal UsbInstanceFilter () {
	    }

	    public override bool Invoke (string instance) {
		return instance.StartsWith ("USB", StringComparison.OrdinalIgnoreCase);
	    }
	}

	internal class PortDetailsReader : FastFunc<string, PortDetails> {
	    internal PortDetailsReader () {
	    }

	    /// <summary>
	    /// Splits the instance path on '&amp;' and '\' and takes fields 1, 2 and 5 as vendor,
	    /// product and instance; for example "USB\A&amp;B\C&amp;D" splits into USB, A, B, C, D,
	    /// giving A, B and an empty instance, while port name and description come from the
	    /// registry keys.
	    /// </summary>
	    public override PortDetails Invoke (string x) {
		using (var enumKey = Registry.LocalMachine
		    .OpenSubKey (@"SYSTEM\CurrentControlSet\Enum\" + x))
		using (var parameters = enumKey.OpenSubKey ("Device Parameters")) {
		    var vpid = x.Split (new char [] { '&', '\\' });
		    return new PortDetails
			(FieldOrEmpty(vpid, 1),
			    FieldOrEmpty(vpid, 2),
			    FieldOrEmpty(vpid, 5),
			    parameters.GetValue ("PortName").ToString (),
			    enumKey.GetValue ("DeviceDesc").ToString ());
		}
	    }
	}

	internal class PortNameFilter : FastFunc<PortDetails, bool> {
	    string portName;

	    internal PortNameFilter (string portName) {
		this.portName = portName;
	    }

	    public override bool Invoke (PortDetails x) {
		return string.Equals(portName, x.portName);
	    }
	}

	internal class DiagPortMatcher : FastFunc<PortDetails, bool> {
	    string portName;

	    internal DiagPortMatcher (string portName) {
		this.portName = portName;
	    }

	    /// <summary>
	    /// A target that names a COM port is matched by exact port name; any other target text
	    /// accepts the first port whose description contains Diagnostics.
	    /// </summary>
	    public override bool Invoke (PortDetails x) {
		if (portName.Contains("COM")) {
		    return string.Equals(portName, x.portName);
		} else {
		    return x.deviceDesc.Contains("Diagnostics");
		}
	    }
	}
    }
}
