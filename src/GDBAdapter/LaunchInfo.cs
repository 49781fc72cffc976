/*
 * Turns a debug launch request into the settings a GDB session needs: the executable, the working
 * directory, launch parameters and, for device targets, the serial ports to use. The constructor
 * parses the options text into a map, checks that the executable exists, decides from its
 * extension whether it is a device target, and resolves ports through DeviceManager when needed.
 * The properties then derive command-line pieces from that state.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Closures;

namespace GDBAdapter {
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public class LaunchInfo {
        internal string exe;
        internal string dir;
        internal Map<string,string> launchParams;
        internal string primaryModule;
        internal bool isDeviceTarget;
        internal bool isGatewayTarget;
        internal PortPair portPair;

        /// <summary>
        /// Each line of options becomes a key/value pair split at its first '=', and a repeated key
        /// keeps its later value. Throws ArgumentException if exe does not exist, and a device
        /// target needs a TARGETDEVICE entry because the map indexer throws when a key is missing.
        /// </summary>
        public LaunchInfo (
            string exe, string commandLine,
            string dir /* working directory */,
            string environment, string options,
            uint launchFlags,
            uint stdInput, uint stdOutput, uint stdError) {

            this.exe = exe;
            this.dir = dir;

            var _exe = this.exe;

            /* parse options */
            this.launchParams = MapModule.of_seq<string, string>(SeqModule.map<string, Tuple<string, string>>(
                new ParamSplitting.KeyValueSplitter(), options.Split(new Char[] { '\r', '\n' })));

            if (!File.Exists (_exe)) {
                throw new ArgumentException (_exe + " does not exist");
            }

            this.primaryModule =
                Path.GetFileNameWithoutExtension (_exe);

            // A .elf extension, in any letter case, marks a device target; any other extension is
            // treated as the emulator.
            this.isDeviceTarget = (string.Compare(".elf",Path.GetExtension(_exe), true) == 0);
            var target_device = this.isDeviceTarget ?
                this.launchParams["TARGETDEVICE"] : "";

            this.isGatewayTarget = this.isDeviceTarget &&
                target_device.StartsWith("BREW MP");

            // Only non-gateway device targets look up real ports, and GetDiagModemPair can throw
            // ArgumentException there; all other targets get a pair of empty strings.
            this.portPair =
                (this.isDeviceTarget == false || this.isGatewayTarget) ?
                new PortPair("", "") :
                DeviceManager.Instance.GetDiagModemPair (target_device);
        }

        /* assume emulator target */
        public LaunchInfo (string exe)
            : this (exe, "", "", "", "", 0, 0, 0, 0) {
        }

        public string this[string key] {
            get {
                return launchParams[key];
            }

        }

        public string Exe {
            get {
                return exe;
            }
        }

        public string WorkingDirectory {
	    get {
		// Strips a trailing build-configuration folder: "C:\proj\app_Debug" matches and yields
		// "C:\proj", while "C:\proj\app" is returned unchanged.
		var dirRegEx=new Regex("^.+_(Debug|ReleaseG|Release)$");
		if (dirRegEx.IsMatch(dir)) {
		    var parentDir = Path.GetDirectoryName(dir);
		    return parentDir;
		}
		return dir;
	    }
        }

        public string PrimaryModule {
            get {
                return primaryModule;
            }
        }

        /// <summary>
        /// Gateway targets use a fixed device switch; the others pass the diagnostics port after a
        /// leading space, ready to append to a command line.
        /// </summary>
        public string LaunchParam {
            get {
                return this.isGatewayTarget ?
                    "-device 1" :
                    " -port " + portPair.Diag;
            }
        }

        /// <summary>
        /// For non-gateway targets the modem port is opened through the Win32 device namespace, for
        /// example \\.\COM7.
        /// </summary>
        public string RemoteTarget {
            get {
                return this.isGatewayTarget ?
                    ":60891" : "\\\\.\\" + portPair.Modem;
            }
        }

        public string AppId {
            get {
                return this.launchParams["APPID"];
            }
        }

        public string SoLibPath {
            get {
                return this.launchParams.ContainsKey("SOLIBPATH") ?
                    this.launchParams["SOLIBPATH"] : "";
            }
        }

        /* is this not emulator target? */
        public bool IsDeviceTarget {
            get {
                return isDeviceTarget;
            }
        }

        public string GDB {
            get {
                return this.isDeviceTarget ? "arm-none-eabi-gdb.exe" : "gdb.exe";
            }
        }
    }
}

namespace Closures {

    internal static class ParamSplitting {

        /// <summary>
        /// Splits at the first '=' so values may contain '='; a line with no '=' or with a leading
        /// one, including the empty line that the emulator constructor's empty options produce,
        /// maps to the placeholder pair dummy/dummy.
        /// </summary>
        internal class KeyValueSplitter : FastFunc<string, Tuple<string, string>> {
            internal KeyValueSplitter () {
            }

            public override Tuple<string, string> Invoke (string x) {
                int n;
                n = x.IndexOf('=');
                if(n > 0) {
                    return new Tuple<string, string>(
                        x.Substring(0,n), x.Substring(n + 1));
                } else {
                    return new Tuple<string, string>("dummy", "dummy");
                }
            }
        }
    }
}
