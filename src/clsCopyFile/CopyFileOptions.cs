using System;
using System.IO;

namespace clsCopyFile
{
    /// <summary>
    /// dwCopyFlags of CopyFileEx.
    /// </summary>
    [Flags]
    public enum CopyFileOptions
    {
        None = 0x0,
        FailIfDestinationExists = 0x1,
        Restartable = 0x2,
        AllowDecryptedDestination = 0x8
    }

    /// <summary>
    /// What the progress routine tells CopyFileEx to do next.
    /// </summary>
    public enum CopyFileCallbackAction
    {
        Continue = 0,
        Cancel = 1,
        Stop = 2,
        Quiet = 3
    }

    public delegate CopyFileCallbackAction CopyFileCallback(FileInfo source, FileInfo destination, object state, long totalFileSize, long totalBytesTransferred);
}
