/*
 * Resolves a target device string to a pair of serial port names, one for diagnostics and one for
 * the modem, by reading USB port entries from the Windows registry. GetPorts lists the ports of
 * one device class, GetDiagModemPair searches the ports class and the modem class through it, and
 * FindMatchingPort links ports of the same device across classes by vendor, product and instance.
 * An absent option is null throughout, and a pair is returned only when both sides are found.
 * PortPair and PortDetails are immutable records with field-wise equality, ordinal ordering and a
 * mixed hash.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Win32;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Closures;

namespace GDBAdapter {
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public class _DeviceManager {
        /// <summary>
        /// Device-class GUIDs used as subkey names under Control\DeviceClasses to choose which
        /// class GetPorts reads.
        /// </summary>
        internal string ModemGUID = "{2c7089aa-2e0e-11d1-b114-00c04fc2aae4}";
        internal string PortsGUID = "{86e0d1e0-8089-11d0-9ce4-08003e301f73}";

        /// <summary>
        /// Uses only the trimmed text before the first ':' in targetDevice, so "COM5 : x" looks for
        /// COM5. It first searches the ports class with DiagPortMatcher; if that finds nothing it
        /// looks up the modem class by exact port name and then the ports-class Diagnostics port of
        /// the same device. Any lookup that comes back null leaves a side empty and ends in
        /// ArgumentException.
        /// </summary>
        public PortPair GetDiagModemPair (string targetDevice) {
	    var l = targetDevice.Split(new char[] { ':' });
            string portName = l[0].Trim();
	    var d = SeqModule.tryFind<PortDetails>(new PortHelpers.DiagPortMatcher(portName), GetPorts(PortsGUID));

            Tuple<Option<PortDetails>,Option<PortDetails>> z;
            if (d == null) {
	        var x = SeqModule.tryFind<PortDetails>(new PortHelpers.PortNameFilter(portName), GetPorts(ModemGUID));

                if (x == null) {
	            z = null;
                } else {
	            var y = FindMatchingPort(x,
                        "Diagnostics", this.PortsGUID);

		    z = new Tuple<Option<PortDetails>, Option<PortDetails>>(y, x);
                }
	    } else {
	        var x = d.Value;

                Option<PortDetails> y;
                // A ports-class hit whose description contains NMEA is swapped for the Diagnostics
                // port of the same device; if none exists y is null and the modem search below
                // returns null too.
                if (x.Desc.Contains("NMEA")) {
	            y = FindMatchingPort(d,
                        "Diagnostics", this.PortsGUID);
                } else {
                    y = d;
	        }

	        // An empty match string lets FindMatchingPort accept any description, so the modem is
	        // the first modem-class port with the same vendor, product and instance.
	        var w = FindMatchingPort(y,
                    "", this.ModemGUID);
	        z = new Tuple<Option<PortDetails>, Option<PortDetails>>(y, w);
            }

            if (z != null) {
                if (z.Item1 != null && z.Item2 != null) {
                    var x = z.Item1.Value;
                    var y = z.Item2.Value;

                    return new PortPair (x.Name, y.Name);
                }
            }

	    throw new ArgumentException("Invalid Device "+targetDevice);
        }

        /// <summary>
        /// Chains over the class's subkeys: keep linked ones, map each to its DeviceInstance path,
        /// keep USB paths, and read each into a PortDetails. The sequence is lazy, so the registry
        /// is read as callers enumerate it and tryFind stops at its first match. A class key that
        /// is absent yields an empty list.
        /// </summary>
        internal IEnumerable<PortDetails> GetPorts (string deviceClassGUID) {
            var deviceClasses = Registry.LocalMachine
                .OpenSubKey (@"SYSTEM\CurrentControlSet\Control\DeviceClasses\" + deviceClassGUID);
            if (deviceClasses != null) {
                string[] keys = deviceClasses.GetSubKeyNames ();
                return SeqModule.map<string, PortDetails> (new PortHelpers.PortDetailsReader (),
			SeqModule.filter<string> (new PortHelpers.UsbInstanceFilter (),
			    SeqModule.map<string, string> (new PortHelpers.DeviceInstanceSelector (deviceClasses),
				SeqModule.filter<string> (new PortHelpers.LinkedPortFilter (deviceClasses), keys))));
            }
            return FSharpList<PortDetails>.uniq_Empty;
        }

        /// <summary>
        /// Returns null when portO is null, so callers can chain lookups without checking each
        /// step.
        /// </summary>
        internal Option<PortDetails> FindMatchingPort (Option<PortDetails> portO, string matchString, string deviceClassGUID) {
            if (portO == null) {
                return null;
            } else {
                var port = portO.Value;
	        return SeqModule.tryFind<PortDetails>(new PortHelpers.MatchingPortFilter(matchString, port),
                    GetPorts (deviceClassGUID));
            }
        }


        /// <summary>
        /// Returns the first ports-class entry whose description contains Diagnostics, or null when
        /// there is none.
        /// </summary>
        internal Option<PortDetails> FindADiagPort () {
	    return SeqModule.tryFind<PortDetails>(new PortHelpers.DiagnosticsPortFilter(), GetPorts(PortsGUID));
        }
    }

    /// <summary>
    /// Gives callers the single manager held in PortHelpers.DefaultManager, so every lookup through
    /// Instance shares one object.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class DeviceManager {
	[CompilationMapping(SourceConstructFlags.Value)]
	public static _DeviceManager Instance {
	    get { return PortHelpers.DefaultManager; }
	}
    }

    /// <summary>
    /// Pairs the diagnostics port name, Diag, with the modem port name, Modem; LaunchInfo gets one
    /// from GetDiagModemPair or builds one from two empty strings.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class PortPair : IStructuralEquatable,
				   IComparable,
				   IStructuralComparable  {

       internal string diagPort;
       internal string modemPort;

       [CompilationMapping(SourceConstructFlags.Field, 0)]
       public string Diag {
	   get { return this.diagPort; }
       }

       [CompilationMapping(SourceConstructFlags.Field, 1)]
       public string Modem {
	   get { return this.modemPort; }
       }

       public PortPair (string diag, string modem) {
	   this.diagPort = diag;
	   this.modemPort = modem;
       }

       /// <summary>
       /// Folds one field into the running hash by adding its hash code, shifted copies of the
       /// previous value and a fixed constant; a null field adds 0, so with hash 0 the result is
       /// the constant plus the field's hash code.
       /// </summary>
       static int MixHash (int hash, string field) {
	   return -1640531527 + ((field == null ? 0 : field.GetHashCode()) + ((hash << 6) + (hash >> 2)));
       }

       public override int GetHashCode () {
	   return GetHashCode(LanguagePrimitives.FSharpEqualityComparer());
       }

       /// <summary>
       /// Ignores comp and mixes modem first, then diag; equal pairs give equal hashes because
       /// Equals uses the same two fields.
       /// </summary>
       public int GetHashCode (IEqualityComparer comp) {
	   int hash = 0;
	   hash = MixHash(hash, modemPort);
	   hash = MixHash(hash, diagPort);
	   return hash;
       }

       /// <summary>
       /// Orders ordinally by diagnostics port name, then by modem port name.
       /// </summary>
       public int CompareTo (PortPair obj) {
	   int c = string.CompareOrdinal(diagPort, obj.diagPort);
	   if (c != 0) {
	       return c;
	   }
	   return string.CompareOrdinal(modemPort, obj.modemPort);
       }

       /// <summary>
       /// Casts obj to PortPair, so an argument of another type raises InvalidCastException; the
       /// comparer overload below does the same and ignores comp.
       /// </summary>
       public int CompareTo (object obj) {
	   return CompareTo((PortPair)obj);
       }

       public int CompareTo (object obj, IComparer comp) {
	   return CompareTo((PortPair)obj);
       }

       public bool Equals (PortPair obj) {
	   return string.Equals(diagPort, obj.diagPort) &&
	       string.Equals(modemPort, obj.modemPort);
       }

       public bool Equals (object obj, IEqualityComparer comp) {
	   return Equals((PortPair)obj);
       }

       /// <summary>
       /// The is check makes null or a non-PortPair compare unequal instead of throwing.
       /// </summary>
       public override bool Equals (object obj) {
	   return obj is PortPair && Equals((PortPair)obj);
       }
    }

    /// <summary>
    /// Describes one USB serial port: vendor, product and instance fields from its instance path,
    /// plus its PortName and DeviceDesc, as built by PortHelpers.PortDetailsReader.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class PortDetails : IStructuralEquatable,
				      IComparable,
				      IStructuralComparable  {

       internal string vendorId;
       internal string productId;
       internal string instanceId;
       internal string portName;
       internal string deviceDesc;

       [CompilationMapping(SourceConstructFlags.Field, 0)]
       public string Vid {
	   get { return this.vendorId; }
       }

       [CompilationMapping(SourceConstructFlags.Field, 1)]
       public string Pid {
	   get { return this.productId; }
       }

       [CompilationMapping(SourceConstructFlags.Field, 2)]
       public string Instanceid {
	   get { return this.instanceId; }
       }

       [CompilationMapping(SourceConstructFlags.Field, 3)]
       public string Name {
	   get { return this.portName; }
       }

       [CompilationMapping(SourceConstructFlags.Field, 4)]
       public string Desc {
	   get { return this.deviceDesc; }
       }

       public PortDetails (string vid, string pid, string instanceid, string name, string desc) {
	   this.vendorId = vid;
	   this.productId = pid;
	   this.instanceId = instanceid;
	   this.portName = name;
	   this.deviceDesc = desc;
       }

       static int MixHash (int hash, string field) {
	   return -1640531527 + ((field == null ? 0 : field.GetHashCode()) + ((hash << 6) + (hash >> 2)));
       }

       public override int GetHashCode () {
	   return GetHashCode(LanguagePrimitives.FSharpEqualityComparer());
       }

       /// <summary>
       /// Mixes fields from description back to vendor, the reverse of the order that CompareTo and
       /// Equals use.
       /// </summary>
       public int GetHashCode (IEqualityComparer comp) {
	   int hash = 0;
	   hash = MixHash(hash, deviceDesc);
	   hash = MixHash(hash, portName);
	   hash = MixHash(hash, instanceId);
	   hash = MixHash(hash, productId);
	   hash = MixHash(hash, vendorId);
	   return hash;
       }

       /// <summary>
       /// Compares ordinally field by field in vendor, product, instance, port name, description
       /// order, and the first difference decides.
       /// </summary>
       public int CompareTo (PortDetails obj) {
	   int c = string.CompareOrdinal(vendorId, obj.vendorId);
	   if (c != 0) {
	       return c;
	   }
	   c = string.CompareOrdinal(productId, obj.productId);
	   if (c != 0) {
	       return c;
	   }
	   c = string.CompareOrdinal(instanceId, obj.instanceId);
	   if (c != 0) {
	       return c;
	   }
	   c = string.CompareOrdinal(portName, obj.portName);
	   if (c != 0) {
	       return c;
	   }
	   return string.CompareOrdinal(deviceDesc, obj.deviceDesc);
       }

       public int CompareTo (object obj) {
	   return CompareTo((PortDetails)obj);
       }

       public int CompareTo (object obj, IComparer comp) {
	   return CompareTo((PortDetails)obj);
       }

       /// <summary>
       /// Compares all five fields with ordinal string equality, so a null field matches only
       /// another null.
       /// </summary>
       public bool Equals (PortDetails obj) {
	   return string.Equals(vendorId, obj.vendorId) &&
	       string.Equals(productId, obj.productId) &&
	       string.Equals(instanceId, obj.instanceId) &&
	       string.Equals(portName, obj.portName) &&
	       string.Equals(deviceDesc, obj.deviceDesc);
       }

       public bool Equals (object obj, IEqualityComparer comp) {
	   return Equals((PortDetails)obj);
       }

       public override bool Equals (object obj) {
	   return obj is PortDetails && Equals((PortDetails)obj);
       }
    }

}
