/*
 * Checks FileRoutines.CopyFile on temp files. The progress callback must receive the caller's
 * state object and a final count equal to the file size. A Cancel from the callback must make the
 * copy fail with error code 1235 and leave no target. FailIfDestinationExists must make it fail
 * with code 80 without touching the existing file.
 */
using System.IO;
using clsCopyFile;
using Xunit;

namespace FolderProtect.Tests
{
    public class CopyFileTests
    {
        private static FileInfo NewFile(int size)
        {
            // GetTempFileName already creates an empty file, which is then overwritten with size
            // zero bytes.
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, new byte[size]);
            return new FileInfo(path);
        }

        [Fact]
        public void CopyReportsProgressToTheCallerWithItsState()
        {
            FileInfo source = NewFile(300000);
            var target = new FileInfo(source.FullName + ".copy");
            long last = 0;
            object seen = null;
            int error = -1;
            Assert.True(FileRoutines.CopyFile(source, target, CopyFileOptions.None,
                (s, d, state, total, done) => { seen = state; last = done; return CopyFileCallbackAction.Continue; }, "state", ref error));
            // The last progress call reports all 300000 bytes, so the callback keeps running until
            // the copy is complete.
            Assert.Equal(300000, last);
            Assert.Equal("state", seen);
            Assert.Equal(300000, new FileInfo(target.FullName).Length);
        }

        [Fact]
        public void CancelFromTheCallbackStopsTheCopy()
        {
            FileInfo source = NewFile(300000);
            var target = new FileInfo(source.FullName + ".cancel");
            int error = 0;
            Assert.False(FileRoutines.CopyFile(source, target, CopyFileOptions.None,
                (s, d, state, total, done) => CopyFileCallbackAction.Cancel, ref error));
            Assert.Equal(1235, error);
            Assert.False(File.Exists(target.FullName));
        }

        [Fact]
        public void FailIfExistsKeepsTheTarget()
        {
            FileInfo source = NewFile(10);
            FileInfo target = NewFile(3);
            int error = 0;
            Assert.False(FileRoutines.CopyFile(source, target, CopyFileOptions.FailIfDestinationExists, ref error));
            Assert.Equal(80, error);
            // A length of 3 shows that the existing target was kept as it was, not overwritten by
            // the 10-byte source.
            Assert.Equal(3, new FileInfo(target.FullName).Length);
        }
    }
}
