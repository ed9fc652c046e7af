/*
 * Exercises the helpers of clsCommon.main through one shared instance, and the grid checks of
 * clsComTelerik.clsComTelerik. It covers string encryption round trips, path-length limits,
 * network, virtual and optical locations, e-mail checks and masking, Unix time conversion, reading
 * a shortcut's target, and finding duplicate or included entries in a grid. The shortcut test
 * builds its own shortcut bytes in a fresh temp folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Telerik.WinControls.UI;
using Xunit;
using Common = clsCommon.main;

namespace FolderProtect.Tests
{
    public class CommonTests
    {
        private readonly Common common = new Common();

        /// <summary>
        /// GetRandomFileName gives a bare name with no folder; it is joined to the temp path and
        /// created, and the full path is returned so the caller can delete it afterwards.
        /// </summary>
        private static string NewFolder() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        [Fact]
        public void EncryptedDataIsHiddenAndDecryptsBack()
        {
            string plain = "{\"SerialNo\":\"ABCD-1234-EFGH\",\"EMail\":\"한국@example.com\"}";
            string stored = common.EncryptString(plain);
            // Neither the serial text nor the first 16 characters of the plain UTF-8 Base64 form
            // may appear, so plain encoding would not pass. The non-ASCII address checks that
            // decryption gives back the same characters.
            Assert.DoesNotContain("ABCD-1234", stored);
            Assert.DoesNotContain(Convert.ToBase64String(Encoding.UTF8.GetBytes(plain)).Substring(0, 16), stored);
            Assert.Equal(plain, common.DecryptString(stored));
            // Text that was never encrypted is expected to decrypt to an empty string rather than
            // throw.
            Assert.Equal("", common.DecryptString(plain));
        }

        [Fact]
        public void PathChecksRefuseTooLongNetworkAndVirtualPaths()
        {
            // The prefix C:\ is three characters long, so the first path is 259 characters and
            // passes, while the second is 260 and is refused.
            Assert.True(common.checkTooLongFile(null, "C:\\" + new string('a', 256), false));
            Assert.False(common.checkTooLongFile(null, "C:\\" + new string('a', 257), false));

            string local = AppDomain.CurrentDomain.BaseDirectory;
            Assert.True(common.IsNetworkFolder(null, @"\\server\share\docs", @"\\server\share\docs", false));
            // An extended-length local path also starts with two backslashes, so the check must
            // look past the leading pair to tell it apart from a share.
            Assert.False(common.IsNetworkFolder(null, @"\\?\C:\Docs", @"\\?\C:\Docs", false));
            // These three rely on the test binaries being on a local fixed drive that is neither a
            // virtual drive nor a CD or DVD.
            Assert.False(common.IsNetworkFolder(null, local, local, false));
            Assert.False(common.IsVirtualDrive(null, local, local, false));
            Assert.False(common.IsCDDVDFolder(null, local, local, false));
        }

        [Fact]
        public void EmailIsCheckedAndMasked()
        {
            Assert.True(common.IsValidEmail("jane.doe@example.com"));
            // Each bad address is passed as the assertion message, so a failure names the input
            // that slipped through.
            foreach (string bad in new[] { "", "jane.doe@example", "jane doe@example.com", "@example.com", "jane@@example.com" })
                Assert.False(common.IsValidEmail(bad), bad);
            // The first two characters of jane.doe stay and the other six become stars. With a
            // two-character local part only the first character stays, which gives a*.
            Assert.Equal("ja******@example.com", common.SetEMailMask("jane.doe@example.com"));
            Assert.Equal("a*@example.com", common.SetEMailMask("ab@example.com"));
        }

        [Fact]
        public void UnixTimeConvertsBothWays()
        {
            var utc = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            Assert.Equal(1577836800L, common.DateTimeToUnixTimeStamp(utc));
            // ToUniversalTime lets the test pass whether the conversion returns a Local or a Utc
            // DateTime. The next line checks that feeding that result back in gives the same
            // timestamp.
            Assert.Equal(utc, common.UnixTimeStampToDateTime(1577836800).ToUniversalTime());
            Assert.Equal(1577836800L, common.DateTimeToUnixTimeStamp(common.UnixTimeStampToDateTime(1577836800)));
        }

        // A Shell Link file (MS-SHLLINK): the header, then a LinkInfo with a VolumeID (fixed drive, no
        // label) and the local base path.
        private static byte[] ShellLink(string szBasePath)
        {
            // ASCII gives one byte per character, so the test path of 23 characters plus the two
            // NULs is 25 bytes. The two array entries that add path.Length therefore come out at
            // 70 and 69.
            byte[] path = Encoding.ASCII.GetBytes(szBasePath + "\0\0");
            // Each int is written through Write(int) as four little-endian bytes and the Guid as
            // its 16-byte array, so every value sits at a fixed offset.
            var w = new BinaryWriter(new MemoryStream());
            w.Write(0x4C);
            w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
            // Flags (HasLinkInfo), attributes, times, size, icon, show, hot key; LinkInfo header; VolumeID.
            foreach (int i in new[] { 0x02, 0x20, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0,
                                      0x2D + path.Length, 0x1C, 1, 0x1C, 0x2D, 0, 0x2C + path.Length, 0x11, 3, 0x1234, 0x10 })
                w.Write(i);
            // The byte cast keeps this value to a single byte; written as an int it would add
            // three more bytes and shift the path.
            w.Write((byte)0);
            w.Write(path);                                                        // base path, empty suffix
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        [Fact]
        public void ShortcutGivesItsTarget()
        {
            string folder = NewFolder();
            string lnk = Path.Combine(folder, "Camera.lnk");
            File.WriteAllBytes(lnk, ShellLink(@"C:\Tools\Camera\cam.exe"));
            string target = "";
            // A true result with the exact base path shows that the target is taken from the
            // LinkInfo written above.
            Assert.True(common.GetShortcutPath(lnk, ref target));
            Assert.Equal(@"C:\Tools\Camera\cam.exe", target);

            // After the same file is overwritten with plain text, the reader must return false
            // rather than throw.
            File.WriteAllText(lnk, "not a shortcut");
            Assert.False(common.GetShortcutPath(lnk, ref target));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void GridChecksFindDuplicatesAndIncludedPaths()
        {
            var grid = new RadGridView();
            grid.Columns.Add(new GridViewCheckBoxColumn());
            grid.Columns.Add(new GridViewTextBoxColumn());
            grid.Columns.Add(new GridViewTextBoxColumn());
            grid.Rows.Add(true, "Camera App", @"C:\Apps\Camera\cam.exe");
            grid.Rows.Add(false, "Temp tool", @"C:\Temp2\tool.exe");
            // Column 0 holds the tick box, column 1 the display text and column 2 the path; these
            // are the indexes passed below.
            var check = new clsComTelerik.clsComTelerik();

            // A match on column 1 ignores case but must cover the whole value, since Camera alone
            // is not found.
            Assert.True(check.IsDuplicateExist(grid, 1, "camera app"));
            Assert.False(check.IsDuplicateExist(grid, 1, "Camera"));

            Assert.True(check.IsIncludeTargetDirection(null, grid, 2, 1, false, @"c:\apps\"));
            // temp matches the row whose folder is Temp2, so the test expects a case-insensitive
            // match on part of the path text, not on whole folder names.
            Assert.True(check.IsIncludeTargetDirection(null, grid, 2, 1, false, "temp"));
            Assert.False(check.IsIncludeTargetDirection(null, grid, 2, 1, false, @"D:\"));

            Assert.True(check.IsIncludeTargetDirectionWithApplyCheckBox(null, grid, 0, 2, 1, false, @"C:\APPS"));
            // When column 0 is taken into account only ticked rows count, so temp no longer
            // matches the unticked row. C:\APPS without its trailing backslash still finds the
            // ticked row.
            Assert.False(check.IsIncludeTargetDirectionWithApplyCheckBox(null, grid, 0, 2, 1, false, "temp"));
        }
    }
}
