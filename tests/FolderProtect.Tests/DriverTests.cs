/*
 * Exercises the driver class's policy calls against a session opened for each test: adding,
 * releasing, enabling and disabling entries, encryption entries and path completion. The state
 * file path is set once for the process, and SaveToRegistry writes every table there as bracketed
 * sections of tab-separated name=value fields. Section and Field parse that file back for the
 * assertions. The admin flags are forced on for the test and restored in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Elbenor = clsElbenor.clsElbenor;
using G = clsGlobal.clsGlobal;

namespace FolderProtect.Tests
{
    // The driver stand-in keeps one table per process: Dispose removes what a test added. What
    // reached the driver is read from the file its SaveToRegistry calls write.
    public class DriverTests : IDisposable
    {
        /// <summary>
        /// Static, so every test of this class in the process shares it; the Guid keeps separate
        /// runs apart.
        /// </summary>
        private static readonly string State = Path.Combine(Path.GetTempPath(), "FolderProtectTests-" + Guid.NewGuid().ToString("N"));
        private readonly Elbenor driver = new Elbenor();
        private readonly bool admin = G.g_IsAdmin, group = G.g_IsAdminGroup;
        private readonly int session;

        /// <summary>
        /// Set in the static constructor, so the variable is in place before any test's constructor
        /// opens a session.
        /// </summary>
        static DriverTests() => Environment.SetEnvironmentVariable("FINTDRV_STATE", State);

        public DriverTests()
        {
            // SaveToRegistry also flushes the driver's key: elevated, so no service is asked.
            G.g_IsAdmin = G.g_IsAdminGroup = true;
            // A positive session number is the success value, and every later call passes it back.
            session = driver.InitializeDriver();
            Assert.True(session > 0);
        }

        public void Dispose()
        {
            // Runs before TerminateDriver, while the session number is still valid.
            driver.ReleasePolicy(session, ":\\");
            driver.TerminateDriver(session);
            G.g_IsAdmin = admin;
            G.g_IsAdminGroup = group;
            // Deleting the file means the next test's Section reads only what its own
            // SaveToRegistry wrote.
            File.Delete(State);
        }

        // The entries of one part ("[AFP]", "[ATE]", "[ARP]", "[WebCam]") of the state file.
        private static string[] Section(string name) =>
            File.ReadAllLines(State).SkipWhile(l => l != name).Skip(1).TakeWhile(l => !l.StartsWith("[")).ToArray();

        // A field ("FileExc") of the entry of that part whose include list is szFileInc.
        private static string Field(string szFileInc, string szName, string part = "[AFP]") =>
            Section(part).Single(l => l.Contains("\tFileInc=" + szFileInc + "\t")).Split('\t').Single(f => f.StartsWith(szName + "=")).Substring(szName.Length + 1);

        /// <summary>
        /// Adds a read-only entry for all files ("*") and fails the test on a negative return;
        /// bSave is passed on as given.
        /// </summary>
        private void Add(string szFileInc, string szFileExc = "", bool bSave = false) =>
            Assert.True(driver.AddPolicy(session, Elbenor.G_OperationReadOnly, szFileInc, szFileExc, "*", "", 1, bSave) >= 0);

        [Fact]
        public void AddPolicyExcludesTheProgramFolder()
        {
            string program = Application.StartupPath + "\\*";
            // The program's folder is always appended to the exclusions. A lone "|" yields just
            // that folder, and a leading or trailing separator collapses so the result is
            // "D:\Tmp\*|" plus it, whether or not the entry is saved.
            Add(@"C:\Add1\*", "|");
            Add(@"C:\Add2\*", @"|D:\Tmp\*");
            Add(@"C:\Add3\*", @"D:\Tmp\*|", true);
            Assert.Equal(program, Field(@"C:\Add1\*", "FileExc"));
            Assert.Equal(@"D:\Tmp\*|" + program, Field(@"C:\Add2\*", "FileExc"));
            Assert.Equal(@"D:\Tmp\*|" + program, Field(@"C:\Add3\*", "FileExc"));
        }

        [Fact]
        public void ReleasePolicyRemovesEveryMatchAndIsTrueWhenNothingIsLeft()
        {
            Add(@"C:\Keep\*");
            Add(@"C:\Gone\One\*");
            Add(@"c:\gone\Two\*");
            // Matching is by path prefix and ignores case, so both Gone entries go.
            Assert.True(driver.ReleasePolicy(session, @"C:\GONE\"));
            Assert.Equal(1, driver.EnumEntryAFPDriver(session));
            // Nothing matches while an entry remains, so the result is false; an empty path
            // matches nothing either.
            Assert.False(driver.ReleasePolicy(session, @"C:\Gone\"));
            Assert.False(driver.ReleasePolicy(session, ""));
            Assert.True(driver.ReleasePolicy(session, @"C:\Keep"));
            Assert.Equal(0, driver.EnumEntryAFPDriver(session));
            // With the table empty, the call is true even though nothing matched.
            Assert.True(driver.ReleasePolicy(session, @"C:\Keep"));
        }

        [Fact]
        public void EnableDisablePolicyTogglesEveryMatchAndIsTrueWhenNothingIsLeft()
        {
            string[] entries = { @"C:\Cam\One\*", @"c:\cam\Two\*", @"C:\Other\*" };
            foreach (string entry in entries)
                Add(entry);
            Assert.True(driver.EnableDisablePolicy(session, @"C:\CAM\", false));
            // The Active field only reaches the file on a save, so each toggle is followed by
            // SaveToRegistry.
            driver.SaveToRegistry(session);
            Assert.Equal(new[] { "0", "0", "1" }, entries.Select(f => Field(f, "Active")));
            Assert.True(driver.EnableDisablePolicy(session, @"C:\Cam\", true));
            driver.SaveToRegistry(session);
            Assert.Equal(new[] { "1", "1", "1" }, entries.Select(f => Field(f, "Active")));
            Assert.False(driver.EnableDisablePolicy(session, @"C:\None\", true));

            // Once every C: entry is released, toggling an empty table is true, as it is for
            // release.
            Assert.True(driver.ReleasePolicy(session, @"C:\"));
            Assert.True(driver.EnableDisablePolicy(session, @"C:\Cam\", true));
        }

        [Fact]
        public void ReleasePolicyEncryptReportsTheRelease()
        {
            // Encryption entries use their own handle, ended by TerminateDriver_Encrypt, but they
            // are written out through the main session's SaveToRegistry.
            int ate = driver.InitializeDriver_Encrypt();
            foreach (string folder in new[] { @"C:\Secret\*", @"C:\Plain\*" })
                Assert.True(driver.AddPolicy_Encrypt(ate, "pass", "iv", "key", folder, "", "*", "", Elbenor.ATE_NORMAL) >= 0);
            // Release ignores case and needs no trailing "\*". The second release is false because
            // Plain remains.
            Assert.True(driver.ReleasePolicy_Encrypt(ate, @"c:\secret"));
            Assert.False(driver.ReleasePolicy_Encrypt(ate, @"C:\Secret"));
            driver.SaveToRegistry(session);
            Assert.Single(Section("[ATE]"));
            Assert.Equal("1", Field(@"C:\Plain\*", "Active", "[ATE]"));
            Assert.True(driver.ReleasePolicy_Encrypt(ate, @"C:\Plain"));
            driver.TerminateDriver_Encrypt(ate);
        }

        [Fact]
        public void AppendBackSlashAstEndsThePathWithOneWildcard()
        {
            // A bare folder gets "\*" added, and a path already ending that way comes back
            // unchanged.
            Assert.Equal(@"C:\Data\*", driver.AppendBackSlashAst(@"C:\Data"));
            Assert.Equal(@"C:\Data\*", driver.AppendBackSlashAst(@"C:\Data\*"));
        }
    }
}
