/*
 * Tests comRegistry.main's registry calls in the two modes chosen by the elevation flags and the
 * pipe name. With g_IsAdmin set they work on the registry in process. Without it, calls on
 * HKEY_LOCAL_MACHINE go over a named pipe to a service process started by the ServicePipe fixture,
 * while HKEY_CURRENT_USER is still written in process. Each test works under a key named by a
 * fresh GUID beneath a shared root. Dispose restores flags and pipe name, deletes that key in both
 * hives, and removes the root only when no other key is left in it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using Xunit;
using static Microsoft.Win32.RegistryHive;
using G = clsGlobal.clsGlobal;

namespace FolderProtect.Tests
{
    // Each test sets the elevation flags and the service pipe, and works in a key of its own.
    public class RegistryTests : IClassFixture<ServicePipe>, IDisposable
    {
        /// <summary>
        /// The shared parent of every test's key; Dispose removes it only once it is empty.
        /// </summary>
        private const string Root = @"SOFTWARE\FolderProtectTest";
        private const RegistryValueKind Sz = RegistryValueKind.String, MultiSz = RegistryValueKind.MultiString;
        /// <summary>
        /// xUnit makes one instance per test, so every test gets a key of its own.
        /// </summary>
        private readonly string Name = Guid.NewGuid().ToString("N");
        private readonly comRegistry.main reg = new comRegistry.main();
        /// <summary>
        /// Captured before Elevate changes them, so Dispose puts back the values the test started
        /// with.
        /// </summary>
        private readonly bool admin = G.g_IsAdmin, group = G.g_IsAdminGroup;
        private readonly string pipe = clsCommon.main.G_PipeName;
        private readonly ServicePipe service;

        public RegistryTests(ServicePipe service) => this.service = service;

        private string Key => Root + "\\" + Name;

        /// <summary>
        /// g_IsAdminGroup is always set; g_IsAdmin chooses between the in-process path and the pipe
        /// named szPipe.
        /// </summary>
        private void Elevate(bool bAdmin, string szPipe)
        {
            G.g_IsAdminGroup = true;
            G.g_IsAdmin = bAdmin;
            clsCommon.main.G_PipeName = szPipe;
        }

        public void Dispose()
        {
            G.g_IsAdmin = admin;
            G.g_IsAdminGroup = group;
            clsCommon.main.G_PipeName = pipe;
            foreach (RegistryKey hive in new[] { Registry.LocalMachine, Registry.CurrentUser })
            {
                // With false, a missing key is no error, as after tests that delete their key
                // themselves.
                hive.DeleteSubKeyTree(Key, false);
                try { hive.DeleteSubKey(Root, false); } catch (InvalidOperationException) { }   // others' keys left
            }
        }

        [Fact]
        public void ElevatedCallsWriteReadAndDeleteDirectly()
        {
            // Elevated with the unchanged pipe name, so no call should need the service.
            Elevate(true, pipe);
            Assert.True(reg.MyRegistrySetValue(LocalMachine, Key, "Version", "2.1", Sz));
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Key))
                Assert.Equal("2.1", key.GetValue("Version"));
            object value = null;
            Assert.True(reg.MyRegistryGetValue(LocalMachine, Key, "Version", ref value, Sz));
            Assert.Equal("2.1", value);
            Assert.True(reg.IsRegistryValueExists(LocalMachine, Key, "Version"));
            Assert.True(reg.MyRegistryDeleteValue(LocalMachine, Key, "Version"));
            // After deletion the value counts as missing, reading it fails, and a second delete
            // returns false.
            Assert.False(reg.IsRegistryValueExists(LocalMachine, Key, "Version"));
            Assert.False(reg.MyRegistryGetValue(LocalMachine, Key, "Version", ref value, Sz));
            Assert.False(reg.MyRegistryDeleteValue(LocalMachine, Key, "Version"));

            // The key is deleted by parent path and subkey name; deleting it again returns false.
            Assert.True(reg.MyRegistryDeleteKey(LocalMachine, Root, Name));
            Assert.Null(Registry.LocalMachine.OpenSubKey(Key));
            Assert.False(reg.MyRegistryDeleteKey(LocalMachine, Root, Name));
        }

        [Fact]
        public void MultiStringAddsAnEntryOnceAndRemovesEveryMatch()
        {
            Elevate(true, pipe);
            // Reads the List value straight from the registry; null when the value is absent.
            Func<string[]> list = () => { using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Key)) return (string[])key.GetValue("List"); };
            Assert.True(reg.SetMultiSZ(true, LocalMachine, Key, "List", "One"));
            Assert.True(reg.SetMultiSZ(true, LocalMachine, Key, "List", "two"));
            // "ONE" differs from "One" only in case and is not added, so matching ignores case and
            // the first spelling stays.
            Assert.True(reg.SetMultiSZ(true, LocalMachine, Key, "List", "ONE"));
            Assert.Equal(new[] { "One", "two" }, list());

            // Removal ignores case too: "TWO" takes out "two".
            Assert.True(reg.SetMultiSZ(false, LocalMachine, Key, "List", "TWO"));
            Assert.Equal(new[] { "One" }, list());
            Assert.True(reg.SetMultiSZ(false, LocalMachine, Key, "List", "one"));
            // Removing the last entry removes the value itself rather than leaving an empty list.
            Assert.Null(list());
        }

        [Fact]
        public void WithoutElevationOnlyTheCurrentUserIsWrittenInProcess()
        {
            // A unique pipe name that no process serves, so any call routed to the service must
            // fail.
            Elevate(false, "FolderProtectTest-nobody-" + Name);
            Assert.True(reg.MyRegistrySetValue(CurrentUser, Key, "Version", "2.1", Sz));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Key))
                Assert.Equal("2.1", key.GetValue("Version"));

            // Nobody serves the pipe: the call fails and nothing is written.
            Assert.False(reg.MyRegistrySetValue(LocalMachine, Key, "Version", "2.1", Sz));
            // The LocalMachine key is not even created.
            Assert.Null(Registry.LocalMachine.OpenSubKey(Key));
        }

        [Fact]
        public void WithoutElevationEachCallGoesThroughTheService()
        {
            // Not elevated, with the fixture's pipe, so every LocalMachine call below is carried
            // out by the service process.
            Elevate(false, service.Name);
            object value = null;
            Assert.True(reg.MyRegistrySetValue(LocalMachine, Key, "Version", "2.1", Sz));
            Assert.True(reg.MyRegistryGetValue(LocalMachine, Key, "Version", ref value, Sz));
            Assert.Equal("2.1", value);
            Assert.True(reg.MyRegistryFlushKey(LocalMachine, Key));

            Assert.True(reg.SetMultiSZ(true, LocalMachine, Key, "List", "One"));
            Assert.True(reg.SetMultiSZ(true, LocalMachine, Key, "List", "two"));
            // Removal through the service also ignores case, leaving only "two".
            Assert.True(reg.SetMultiSZ(false, LocalMachine, Key, "List", "ONE"));
            // Read as MultiSz through the pipe, the single remaining entry comes back as the
            // string "two".
            Assert.True(reg.MyRegistryGetValue(LocalMachine, Key, "List", ref value, MultiSz));
            Assert.Equal("two", value);
            // A whole list written through the service is checked with a direct read.
            Assert.True(reg.MyRegistrySetValue(LocalMachine, Key, "List", new[] { "One", "two" }, MultiSz));
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Key))
                Assert.Equal(new[] { "One", "two" }, key.GetValue("List"));

            // The service's own verdict is the answer.
            Assert.False(reg.MyRegistrySetValue(LocalMachine, Key, "Count", "many", RegistryValueKind.DWord));
            // A value that never existed cannot be deleted, and the call returns false.
            Assert.False(reg.MyRegistryDeleteValue(LocalMachine, Key, "None"));
            Assert.True(reg.MyRegistryDeleteValue(LocalMachine, Key, "Version"));
            Assert.False(reg.MyRegistryGetValue(LocalMachine, Key, "Version", ref value, Sz));
            Assert.True(reg.MyRegistryDeleteKey(LocalMachine, Root, Name));
            // Once the key is deleted through the service, its values are gone with it.
            Assert.False(reg.MyRegistryGetValue(LocalMachine, Key, "List", ref value, MultiSz));
            Assert.False(reg.MyRegistryDeleteKey(LocalMachine, Root, Name));
        }
    }

    // The service stand-in on a pipe of its own.
    public sealed class ServicePipe : IDisposable
    {
        /// <summary>
        /// A fresh GUID per fixture, so no other running service can answer on this pipe.
        /// </summary>
        public readonly string Name = "FolderProtectTest-" + Guid.NewGuid().ToString("N");
        // The file the service appends its delayed moves to.
        public string Pending => Path.Combine(Path.GetTempPath(), Name + ".pending");
        private readonly Process service;

        public ServicePipe()
        {
            // The service executable is found relative to the test assembly's folder, five levels
            // up.
            string exe = Path.Combine(Path.GetDirectoryName(typeof(ServicePipe).Assembly.Location), "../../../../../stubs/FIntServ/bin/Debug/net48/FIntServ.exe");
            var start = new ProcessStartInfo("mono", "\"" + Path.GetFullPath(exe) + "\" " + Name) { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";          // as run.sh starts it
            // The service records delayed moves in the Pending file, which VersionUpTests reads.
            start.EnvironmentVariables["FINTSERV_PENDING"] = Pending;
            service = Process.Start(start);
            // The redirected output is read asynchronously and thrown away, keeping the pipe
            // drained.
            service.OutputDataReceived += (s, e) => { };
            service.BeginOutputReadLine();
            var pipe = new clsPIPE.Main();
            // Up to 100 tries, 100 ms apart, stopping early if the process exits; the constructor
            // returns on the first "true" reply to "[StartPipe]".
            for (int i = 0; i < 100 && !service.HasExited; i++)
            {
                string reply = "";
                var fields = new List<string>();
                if (pipe.SendMessageToPipe(Name, 200, "[StartPipe]", ref reply, ref fields) && reply == "true")
                    return;
                Thread.Sleep(100);
            }
            // A constructor that throws yields no object to dispose later, so the process is
            // cleaned up here before the failure is reported.
            Dispose();
            throw new InvalidOperationException("The service stand-in does not answer on " + Name);
        }

        public void Dispose()
        {
            if (!service.HasExited)
                service.Kill();
            service.WaitForExit(5000);
            service.Dispose();
            // A killed server leaves its socket (Mono's pipes on Unix) behind.
            File.Delete(Path.Combine(Path.GetTempPath(), "CoreFxPipe_" + Name));
            // File.Delete raises no error for a missing file, so this runs whether or not any move
            // was recorded.
            File.Delete(Pending);
        }
    }
}
