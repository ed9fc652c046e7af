/*
 * Tests clsVersionUp's update check against the vendor server's update folder. Files published
 * there with a newer version are downloaded as zips into the test's download folder. Their
 * replacement is then registered as a delayed move, either in process (recorded to the file named
 * by WINAPI_PENDING_MOVES) or, without elevation, by the service process over its pipe. Other
 * tests check that extraction refuses a zip entry whose path leaves the target folder, and that
 * FinalizationPatch runs a setup only when it is newer than the recorded version. The constructor
 * points folders and registry key at a temporary root; Dispose undoes all of it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ionic.Zip;
using Microsoft.Win32;
using Telerik.WinControls.UI;
using Xunit;
using G = clsGlobal.clsGlobal;
using VersionUp = clsVersionUp.clsVersionUp;

namespace FolderProtect.Tests
{
    // Updates from the vendor-server stand-in's update folder into a program-data folder of the test's own.
    public class VersionUpTests : IClassFixture<VendorServer>, IClassFixture<ServicePipe>, IDisposable
    {
        private readonly VendorServer server;
        private readonly ServicePipe service;
        private readonly string pipe = clsCommon.main.G_PipeName;
        /// <summary>
        /// Created before the constructor body changes the folder globals, so Dispose puts back
        /// their earlier values.
        /// </summary>
        private readonly GlobalState state = new GlobalState();
        /// <summary>
        /// Holds programdata, download, the moves file and the zip test's files; deleted whole in
        /// Dispose.
        /// </summary>
        private readonly string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private readonly string savedMoves = Environment.GetEnvironmentVariable("WINAPI_PENDING_MOVES");
        /// <summary>
        /// The program itself is the file copied when publishing, since the check compares file
        /// versions.
        /// </summary>
        private readonly string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FolderProtect.exe");

        public VersionUpTests(VendorServer server, ServicePipe service)
        {
            this.server = server;
            this.service = service;
            G.g_ProgramDataFolder = Directory.CreateDirectory(Path.Combine(root, "programdata")).FullName;
            // The product folder is root itself, so the AdjSetup.ini that
            // FinalizationRunsOnlyANewerSetup writes to root is found here.
            G.g_ProgramDataProdFolder = root;
            G.g_DownloadFolder = Directory.CreateDirectory(Path.Combine(root, "download")).FullName;
            // The random folder name makes each test's registry key under SOFTWARE its own.
            G.g_RegistryKey = @"FolderProtectTest\" + Path.GetFileName(root);
            G.g_IsAdmin = G.g_IsAdminGroup = true;   // the delayed move goes to MoveFileEx, recorded here:
            Environment.SetEnvironmentVariable("WINAPI_PENDING_MOVES", Path.Combine(root, "moves.txt"));
        }

        public void Dispose()
        {
            // ToArray copies the list first, because closing a form changes Application.OpenForms
            // during the loop.
            foreach (Form alert in Application.OpenForms.OfType<DesktopAlertPopup>().ToArray())
                alert.Close();   // no later test is to find it
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\" + G.g_RegistryKey, false);
            // The shared parent goes only when no other key is left under it.
            try { Registry.LocalMachine.DeleteSubKey(@"SOFTWARE\FolderProtectTest", false); } catch (InvalidOperationException) { }
            Environment.SetEnvironmentVariable("WINAPI_PENDING_MOVES", savedMoves);
            clsCommon.main.G_PipeName = pipe;
            state.Dispose();
            Directory.Delete(root, true);
            // The update folder belongs to the class-wide fixture, so it is emptied after each
            // test for the next one to publish afresh.
            if (Directory.Exists(server.UpdateFolder))
                Directory.Delete(server.UpdateFolder, true);
        }

        // A copy of the program (a file with a version) on the server and here, the server's given a version.
        private void Publish(string name, string version)
        {
            // Published files go under "programdata" in the update folder; the same file is copied
            // to G.g_ProgramDataFolder so the check has a local copy to compare.
            string published = Path.Combine(Directory.CreateDirectory(Path.Combine(server.UpdateFolder, "programdata")).FullName, name);
            File.Copy(program, published);
            if (version != null)
                File.WriteAllText(published + ".version", version);
            File.Copy(program, Path.Combine(G.g_ProgramDataFolder, name));
        }

        [Fact]
        public void OnlyANewerFileIsDownloadedAndItsMoveRegistered()
        {
            Publish("Tool.exe", "99.0.0.0");
            Publish("Same.exe", null);   // the server tells the program's own version
            Assert.True(new VersionUp().CheckVersionUp());

            string downloaded = Path.Combine(G.g_DownloadFolder, "Tool.exe");
            // Tool.exe was extracted from its zip with the program's bytes; Same.exe, equal in
            // version, was never fetched.
            Assert.Equal(File.ReadAllBytes(program), File.ReadAllBytes(downloaded));
            Assert.Equal(new[] { "Tool.exe", "Tool.exe.zip" }, Directory.GetFiles(G.g_DownloadFolder).Select(Path.GetFileName).OrderBy(f => f));
            // MOVEFILE_REPLACE_EXISTING | MOVEFILE_DELAY_UNTIL_REBOOT | MOVEFILE_WRITE_THROUGH, not done yet.
            Assert.Equal(new[] { downloaded + "\t" + Path.Combine(G.g_ProgramDataFolder, "Tool.exe") + "\t13" }, File.ReadAllLines(Path.Combine(root, "moves.txt")));
            Assert.True(File.Exists(downloaded));
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + G.g_RegistryKey))
                Assert.Equal("1", key.GetValue("DisplayVersionUpPage"));
            DesktopAlertPopup alert = Application.OpenForms.OfType<DesktopAlertPopup>().Single();   // the user is told
            Assert.Contains(clsLang.clsLang.msg_versionup_content, alert.Controls.Cast<Control>().Select(c => c.Text));

            // A local path with no placeholder is taken as it is.
            MethodInfo replace = typeof(VersionUp).GetMethod("ReplacePath", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(@"C:\Tools\Tool.exe", replace.Invoke(new VersionUp(), new object[] { @"C:\Tools\Tool.exe" }));
        }

        [Fact]
        public void WithoutElevationTheServiceRegistersTheMove()
        {
            Publish("Tool.exe", "99.0.0.0");
            // Dropping g_IsAdmin and pointing the pipe at the fixture's service sends the move
            // registration through the service.
            G.g_IsAdmin = false;
            clsCommon.main.G_PipeName = service.Name;
            Assert.True(new VersionUp().CheckVersionUp());
            // The service records paths joined with backslashes, and nothing is recorded in
            // process.
            Assert.Equal(new[] { G.g_DownloadFolder + "\\Tool.exe\t" + G.g_ProgramDataFolder + "\\Tool.exe\t13" }, File.ReadAllLines(service.Pending));
            Assert.False(File.Exists(Path.Combine(root, "moves.txt")));
        }

        [Fact]
        public void ExtractRefusesAnEntryLeavingTheFolder()
        {
            string zipFile = Path.Combine(root, "update.zip"), folder = Directory.CreateDirectory(Path.Combine(root, "out")).FullName;
            using (var zip = new ZipFile())
            {
                zip.AddEntry("good.txt", "good");
                // The "../" name would place the file in root, outside the out folder.
                zip.AddEntry("../evil.txt", "evil");
                zip.Save(zipFile);
            }
            // Reading back shows the zip kept the "../" name as written.
            using (var zip = ZipFile.Read(zipFile))
                Assert.Contains("../evil.txt", zip.EntryFileNames);

            // Extraction fails as a whole: the bad entry is not written, and neither is good.txt.
            Assert.False(new VersionUp().ExtractFileToDirectory(zipFile, folder));
            Assert.False(File.Exists(Path.Combine(root, "evil.txt")));
            Assert.False(File.Exists(Path.Combine(folder, "good.txt")));
        }

        [Fact]
        public void FinalizationRunsOnlyANewerSetup()
        {
            // The setup is looked for beside the running program (under the test runner: the runner's).
            string setup = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "AdjSetup.Exe"), ran = Path.Combine(root, "ran.txt");
            // The setup is a shell script that appends "ran" to ran.txt each time it runs; chmod
            // below makes it runnable.
            File.WriteAllText(setup, "#!/bin/sh\necho ran >> '" + ran + "'\n");   // no file version: 1.0.0.0
            try
            {
                Process.Start("chmod", "+x \"" + setup + "\"").WaitForExit();
                File.WriteAllText(Path.Combine(root, "AdjSetup.ini"), "[Version]\nVersion=1.0.0.0\n");
                new VersionUp().FinalizationPatch();
                Assert.False(File.Exists(ran));

                File.WriteAllText(Path.Combine(root, "AdjSetup.ini"), "[Version]\nVersion=0.9.0.0\n");
                new VersionUp().FinalizationPatch();
                Assert.Equal(new[] { "ran" }, File.ReadAllLines(ran));
            }
            finally
            {
                // The setup is removed from the runner's folder whatever the outcome.
                File.Delete(setup);
            }
        }
    }
}
