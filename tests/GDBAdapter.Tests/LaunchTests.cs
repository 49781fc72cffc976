/*
 * Tests launch-option parsing, the choice of working directory, the listing of extra modules and
 * the pairing of serial ports from registry entries. LaunchTests create empty files in fresh
 * temporary folders and build a LaunchInfo from an option string. DeviceManagerTests write
 * registry keys in the constructor, which xUnit runs before each test, and delete them in Dispose,
 * which runs after each test, so every test starts from the same set of six ports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace GDBAdapter.Tests
{
    public class LaunchTests
    {
        /// <summary>
        /// Each call makes its own GUID-named parent folder, so files from separate calls never
        /// share a directory; it returns the full path of the empty file.
        /// </summary>
        static string EmptyFile(string name, string folder = "app")
        {
            string dir = Path.Combine(Path.GetTempPath(), "gdbadapter-tests-" + Guid.NewGuid().ToString("N"), folder);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, name), "");
            return Path.Combine(dir, name);
        }

        static LaunchInfo Launch(string exe, string options) { return new LaunchInfo(exe, "", Path.GetDirectoryName(exe), "", options, 0, 0, 0, 0); }

        [Fact]
        public void ReadsLaunchSettings()
        {
            string exe = EmptyFile("game.exe");
            // An .exe without TARGETDEVICE is expected to be a non-device target using gdb.exe,
            // with a primary module "game" (the file name without extension) and a working
            // directory that is the exe's own folder.
            var emulator = Launch(exe, "APPID=0x0100A001\r\nSOLIBPATH=/opt/mods\r\n");
            Assert.Equal(new object[] { exe, "game", false, "gdb.exe", "0x0100A001", "/opt/mods", Path.GetDirectoryName(exe) },
                new object[] { emulator.Exe, emulator.PrimaryModule, emulator.IsDeviceTarget, emulator.GDB, emulator.AppId, emulator.SoLibPath, emulator.WorkingDirectory });
            // The upper-case .ELF extension still makes a device target; the device number 1
            // becomes "-device 1" and the remote target is a fixed local port.
            var gateway = Launch(EmptyFile("game.ELF"), "TARGETDEVICE=BREW MP Device 1");
            Assert.Equal(new object[] { true, "arm-none-eabi-gdb.exe", "-device 1", ":60891" },
                new object[] { gateway.IsDeviceTarget, gateway.GDB, gateway.LaunchParam, gateway.RemoteTarget });
        }

        [Fact]
        public void OptionLinesSplitAtTheFirstEqualSign()
        {
            string exe = EmptyFile("game.exe");
            // "A=b=c" keeps "b=c" as the value; the line without an equal sign and the line with
            // an empty key must not stop the parse.
            var info = Launch(exe, "A=b=c\nno equal sign\n=x");
            Assert.Equal(new[] { "b=c", "dummy" }, new[] { info["A"], info["dummy"] });
            // A missing SOLIBPATH is expected to read as an empty string, whereas a missing APPID
            // throws KeyNotFoundException.
            Assert.Equal("", info.SoLibPath);
            Assert.Throws<KeyNotFoundException>(() => info.AppId);
            // An .elf with APPID but no TARGETDEVICE is expected to fail while LaunchInfo is being
            // constructed, not on a later property read.
            Assert.Throws<KeyNotFoundException>(() => Launch(EmptyFile("game.elf"), "APPID=1"));
            Assert.Throws<ArgumentException>(() => Launch(exe + ".missing", ""));
        }

        [Fact]
        public void WorkingDirectoryLeavesTheBuildFolder()
        {
            // A folder whose name ends in _Debug, _Release or _ReleaseG is expected to be skipped,
            // so the working directory becomes its parent, while a folder named just "Debug" is
            // kept.
            foreach (var folder in new[] { "app_Debug", "app_Release", "app_ReleaseG" })
            {
                string exe = EmptyFile("game.exe", folder);
                Assert.Equal(Path.GetDirectoryName(Path.GetDirectoryName(exe)), Launch(exe, "").WorkingDirectory);
            }
            string plain = EmptyFile("game.exe", "Debug");
            Assert.Equal(Path.GetDirectoryName(plain), Launch(plain, "").WorkingDirectory);
        }

        [Fact]
        public void AdditionalModulesAreTheOtherElfFiles()
        {
            string primary = EmptyFile("main.elf");
            string dir = Path.GetDirectoryName(primary);
            File.WriteAllText(Path.Combine(dir, "extra.elf"), "");
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "");
            // The search path is split at ';', and the missing folder is passed over without an
            // error. Only extra.elf qualifies, since main is the primary module and notes.txt is
            // not an .elf, and each such module is prefixed by a comma.
            Assert.Equal(",extra", GDBLauncher.AdditionalModules(dir + ";" + dir + "/missing", "main"));
            Assert.Equal("", GDBLauncher.AdditionalModules("", "main"));
        }
    }

    /// <summary>Registry keys as a USB device's driver makes them, in Mono's LocalMachine registry.</summary>
    public class DeviceManagerTests : IDisposable
    {
        const string Ports = "{86e0d1e0-8089-11d0-9ce4-08003e301f73}", Modems = "{2c7089aa-2e0e-11d1-b114-00c04fc2aae4}";
        const string Control = @"SYSTEM\CurrentControlSet\Control\DeviceClasses\", Enum = @"SYSTEM\CurrentControlSet\Enum\";
        readonly List<string> keys = new List<string>();

        /// <summary>
        /// Writes the interface key (the instance path with '\' turned into '#') with its
        /// DeviceInstance value and its Linked flag, then the Enum key holding DeviceDesc and
        /// PortName. Both roots are recorded so that Dispose can remove them.
        /// </summary>
        void Port(string deviceClass, string instance, string description, string portName, int linked = 1)
        {
            string iface = Control + deviceClass + @"\##?#" + instance.Replace('\\', '#') + "#" + deviceClass;
            using (var key = Registry.LocalMachine.CreateSubKey(iface)) key.SetValue("DeviceInstance", instance);
            using (var key = Registry.LocalMachine.CreateSubKey(iface + @"\#\Control")) key.SetValue("Linked", linked);
            using (var key = Registry.LocalMachine.CreateSubKey(Enum + instance)) key.SetValue("DeviceDesc", description);
            using (var key = Registry.LocalMachine.CreateSubKey(Enum + instance + @"\Device Parameters")) key.SetValue("PortName", portName);
            keys.Add(iface);
            keys.Add(Enum + instance);
        }

        /// <summary>
        /// COM41, COM43 and the modem COM42 share instance suffix 7&amp;AAAA. COM52 is a modem on
        /// 7&amp;BBBB, COM44 is unlinked (Linked 0) and COM45 is an ACPI rather than a USB
        /// instance.
        /// </summary>
        public DeviceManagerTests()
        {
            Port(Ports, @"USB\VID_1234&PID_0041&MI_01\7&AAAA&0&0001", "Test Diagnostics Port", "COM41");
            Port(Ports, @"USB\VID_1234&PID_0041&MI_02\7&AAAA&0&0002", "Test NMEA Port", "COM43");
            Port(Modems, @"USB\VID_1234&PID_0041&MI_00\7&AAAA&0&0000", "Test Modem", "COM42");
            Port(Modems, @"USB\VID_1234&PID_0041&MI_00\7&BBBB&0&0000", "Other Device's Modem", "COM52");
            Port(Ports, @"USB\VID_1234&PID_0041&MI_01\7&CCCC&0&0001", "Unlinked Diagnostics Port", "COM44", 0);
            Port(Ports, @"ACPI\PNP0501\7&DDDD&0&0001", "Serial Diagnostics Port", "COM45");
        }

        public void Dispose()
        {
            // DeleteSubKeyTree removes each key together with the #\Control and Device Parameters
            // subkeys that Port created beneath it.
            foreach (var key in keys) Registry.LocalMachine.DeleteSubKeyTree(key);
        }

        [Fact]
        public void FindsTheDiagnosticsAndModemPortsOfOneDevice()
        {
            var launch = new LaunchInfo(TestEnvironment.Compile("int main(void) { return 0; }\n", "device.elf"), "", "", "", "TARGETDEVICE=COM41: test phone\nAPPID=1", 0, 0, 0, 0);
            // The expected LaunchParam starts with a space, and the remote target is the modem
            // COM42 as a \\.\ device path, found from the diagnostics port COM41 that the option
            // names.
            Assert.Equal(new[] { " -port COM41", @"\\.\COM42" }, new[] { launch.LaunchParam, launch.RemoteTarget });
        }

        [Fact]
        public void PortsAreMatchedByNameAndDevice()
        {
            // Both the modem and the NMEA port of the 7&AAAA device are expected to resolve to the
            // same pair of diagnostics port and modem.
            Assert.Equal(new PortPair("COM41", "COM42"), DeviceManager.Instance.GetDiagModemPair("COM42"));
            Assert.Equal(new PortPair("COM41", "COM42"), DeviceManager.Instance.GetDiagModemPair("COM43"));
            // An unknown port, the unlinked port, the ACPI port and a modem whose device has no
            // diagnostics port are each expected to be rejected with the same message.
            foreach (var name in new[] { "COM99", "COM44", "COM45", "COM52" })
                Assert.Equal("Invalid Device " + name, Assert.Throws<ArgumentException>(() => DeviceManager.Instance.GetDiagModemPair(name)).Message);
        }
    }
}
