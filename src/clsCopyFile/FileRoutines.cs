using System;
using System.IO;
using System.Security.Permissions;
using System.ComponentModel;
using System.Security;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Windows.Forms;
using System.Threading;

namespace clsCopyFile
{
    /// <summary>
    /// Provides the methods used to copy and move files in a way that 
    /// can report progress data back to the calling thread.
    /// </summary>
    public sealed class FileRoutines
    {
        #region callback data

        /// <summary>
        /// Used to store the callback data that is provided to the callback.
        /// </summary>
        private class CopyProgressData
        {
            /// <summary>
            /// The source file
            /// </summary>
            private FileInfo _source;

            /// <summary>
            /// The destination file
            /// </summary>
            private FileInfo _destination;

            /// <summary>
            /// The callback the call from the API.
            /// </summary>
            private CopyFileCallback _callback = null;

            /// <summary>
            /// The state object to pass back.
            /// </summary>
            private object _state = null;

            /// <summary>
            /// The constructor for the data structure.
            /// </summary>
            /// <param name="source">The source file.</param>
            /// <param name="destination">The destination file.</param>
            /// <param name="callback">The callback to pass the results through.</param>
            public CopyProgressData(
            System.IO.FileInfo source,
            System.IO.FileInfo destination,
             CopyFileCallback callback,
            object state)
            {
                // The source, destination, callback and state are kept on this object, so the
                // native call can pass IntPtr.Zero as lpData and the handler still reaches them.
                _source = source;
                _destination = destination;
                _callback = callback;
                _state = state;
            }
            /// <summary>
            /// The handler that fits a CopyProgressRoutine delegate used to handle
            /// the callback from the API and pass it back through a delegate that 
            /// can be serialized by the .NET Framework.
            /// </summary>
            /// <param name="totalFileSize">The total size of the file.</param>
            /// <param name="totalBytesTransferred">The total bytes transferred.</param>
            /// <param name="streamSize">The size of the current file stream.</param>
            /// <param name="streamBytesTransferred">The total bytes tranferred for the current stream.</param>
            /// <param name="streamNumber">The current stream.</param>
            /// <param name="callbackReason">The reason for the callback.</param>
            /// <param name="sourceFile">The source file.</param>
            /// <param name="destinationFile">The destination file.</param>
            /// <param name="data">The data we passed through.</param>
            /// <returns>An integer value cast from the CopyProgressResult enum.</returns>
            public int CallbackHandler(
            long totalFileSize,
            long totalBytesTransferred,
            long streamSize,
            long streamBytesTransferred,
            int streamNumber,
            int callbackReason,
            IntPtr sourceFile,
            IntPtr destinationFile,
            IntPtr data)
            {
                // Only the total file size and total bytes so far reach the caller. Stream sizes,
                // stream number, callback reason and the native pointers are dropped. The caller's
                // result is cast to int and returned to CopyFileEx, which acts on it.
                return (int)_callback(
                this._source,
                this._destination,
                this._state,
                totalFileSize,
                totalBytesTransferred);
            }
        }

        #endregion

        #region unmanaged signatures

        /// <summary>
        /// The CopyProgressRoutine delegate is an application-defined callback 
        /// function used with the CopyFileEx and MoveFileWithProgress functions. 
        /// It is called when a portion of a copy or move operation is completed.
        /// </summary>
        private delegate int CopyProgressRoutine(
        long totalFileSize,
        long TotalBytesTransferred,
        long streamSize,
        long streamBytesTransferred,
        int streamNumber,
        int callbackReason,
        IntPtr sourceFile,
        IntPtr destinationFile,
        IntPtr data);
        /// <summary>
        /// Copies an existing file to a new file.
        /// </summary>
        /// <remarks>
        /// Security Remarks: If 'lpProgressRoutine' delegate throws an exception during the callback
        /// then it will not be possible to unload the AppDomain containing this callback.
        /// 
        /// Security Remarks:
        ///     A ThreadAbortException will prevent a P/Invoke from unwinding properly and will corrupt the stack
        ///     by smashing the EH chain. Rethrow it and never surpress it. 
        /// </remarks>
        /// <param name="lpExistingFileName">The name of an existing file.</param>
        /// <param name="lpNewFileName">The name of the new file.</param>
        /// <param name="lpProgressRoutine">The address of a callback function that is
        /// called each time another portion of the file has been copied. This parameter can be null.
        /// For more information about the callback function, see CopyProgressRoutine. </param>
        /// <param name="lpData">The argument to be passed to the callback function.
        /// This parameter can be null.</param>
        /// <param name="pbCancel">If this flag is set to TRUE during the copy operation, the operation is canceled
        /// and fails with ERROR_REQUEST_ABORTED.</param>
        /// <param name="dwCopyFlags">Flags that specify how the file is to be copied.</param>
        /// <returns>If the function succeeds the output is non-zero TRUE</returns>
        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true),
        SuppressUnmanagedCodeSecurity]
        private static extern bool CopyFileEx(
        String lpExistingFileName, // file name of source file
        String lpNewFileName,      // file name of destination file
        CopyProgressRoutine lpProgressRoutine, // callback function
        IntPtr lpData,           // argument for callback function
        ref Boolean pbCancel,    // cancel status
        int dwCopyFlags           // copy options
        );

        #endregion

        /// <summary>
        /// Copies a file without progress reporting.
        /// </summary>
        /// <param name="source">An existing file to copy.</param>
        /// <param name="destination">The destination file to create.</param>
        /// <param name="dwErrorCode">The result of the copy operation.</param>
        /// <returns>true if the file is successfully copied.</returns>
        public static bool CopyFile(
        FileInfo source,
        FileInfo destination,
        ref int dwErrorCode
        )
        {
        	// Same as the fuller overloads with CopyFileOptions.None, no progress callback and no
        	// state.
        	return CopyFile(source, destination, CopyFileOptions.None, ref dwErrorCode);
        }

	
	  /// <summary>
        /// Copies a file and reports back progress data.
        /// </summary>
        /// <param name="source">An existing file to copy.</param>
        /// <param name="destination">The destination file to create.</param>
        /// <param name="options">Options specifying how the copy operation is to be performed.</param>
        /// <param name="dwErrorCode">The result of the copy operation.</param>
        /// <returns>true if the file is successfully copied.</returns>
        public static bool CopyFile(
        FileInfo source,
        FileInfo destination,
        CopyFileOptions options,
        ref int dwErrorCode
        )
        {
            // Passing a null callback means CopyFileEx gets no progress routine at all.
            return CopyFile(source, destination, options, null, ref dwErrorCode);
        }
        /// <summary>
        /// Copies a file and call the 'callback' on every progress changed.
        /// </summary>
        /// <param name="source">An existing file to copy.</param>
        /// <param name="destination">The destination file to create.</param>
        /// <param name="options">Options specifying how the copy operation is to be performed.</param>
        /// <param name="callback">
        /// The callback that receives progress data,
        /// this can be null if you don't wish to get callback messages.
        /// </param>
        /// <param name="dwErrorCode">The result of the copy operation.</param>
        /// <returns>true if the file is successfully copied.</returns>
        /// <remarks>
        /// Throws nothing: a path that is too long, a directory or file in the path that is not
        /// found, a canceled copy or a missing permission to read the source or create the
        /// destination each return false.
        /// </remarks>
        public static bool CopyFile(
            FileInfo source,
            FileInfo destination,
            CopyFileOptions options,
            CopyFileCallback callback,
            ref int dwErrorCode
            )
        {
            return CopyFile(source, destination, options, callback, null, ref dwErrorCode);
        }

        /// <summary>
        /// Copies a file without progress reporting.
        /// </summary>
        /// <param name="source">An existing file to copy.</param>
        /// <param name="destination">The destination file to create.</param>
        /// <param name="options">Options specifying how the copy operation is to be performed.</param>
        /// <param name="callback">
        /// The callback that receives progress data,
        /// this can be null if you don't wish to get callback messages.
        /// </param>
        /// <param name="state">The state data you wish to have passed back.</param>
        /// <param name="dwErrorCode">The result of the copy operation.</param>
        /// <returns>true if the file is successfully copied.</returns>
        /// <remarks>
        /// Throws nothing: a path that is too long, a directory or file in the path that is not
        /// found, a canceled copy or a missing permission to read the source or create the
        /// destination each return false.
        /// </remarks>
        public static bool CopyFile(
            FileInfo source,
            FileInfo destination,
            CopyFileOptions options,
            CopyFileCallback callback,
            object state,
            ref int dwErrorCode
            )
        {
            // A new logger is created on every call. Both failure paths below write to it.
            clsLog.main refLog = new clsLog.main();


            // The caller's value is overwritten. After this, 0 on a false return means the failure
            // came from managed checks rather than a Win32 error code.
            dwErrorCode = 0;

            // The argument and option checks throw inside this try, so the catches below swallow
            // them. A null source, null destination or bad option never reaches the caller; the
            // method returns false with dwErrorCode 0.
            try
            {
                if (source == null)
                {
                    throw new ArgumentNullException("source");
                }

                if (destination == null)
                {
                    throw new ArgumentNullException("destination");
                }

                // Only these three flags may be combined. Any other bit is rejected before the
                // native call. CopyFileOptions.None passes because its masked value is 0.
                if ((options & ~(CopyFileOptions.AllowDecryptedDestination
                | CopyFileOptions.FailIfDestinationExists
                | CopyFileOptions.Restartable)) != 0)
                {
                    throw new ArgumentOutOfRangeException("options");
                }

                (new FileIOPermission(
                FileIOPermissionAccess.Read, source.FullName)).Demand();

                (new FileIOPermission(
                FileIOPermissionAccess.Write, destination.FullName)).Demand();

                // assign the callback only if it's not null
                CopyProgressRoutine cpr = callback == null ? null :
                new CopyProgressRoutine(
                    new CopyProgressData(
                        source,
                        destination,
                        callback,
                        state).CallbackHandler);
                // initialize the flag in case it's used
                bool cancel = false;

                // Nothing else holds a reference to cancel, so it stays false for the whole call.
                // A copy can only be stopped through the value the progress callback returns. The
                // delegate in cpr stays alive for the call because it is passed as an argument.
                if (!CopyFileEx(
                source.FullName, destination.FullName,
                cpr, IntPtr.Zero, ref cancel, (int)options))
                {
                    // This must be read straight after CopyFileEx, which is declared with
                    // SetLastError. Formatting and logging first could overwrite the last error.
                    dwErrorCode = Marshal.GetLastWin32Error();
                    string szErrLog = string.Format("[Error] ErrorCode={0}  Copy File {1} to {2} Error happen", dwErrorCode , source.FullName, destination.FullName);
                    refLog.WriteLogFile(szErrLog, clsLog.main.LogType.Error);

                    return false;
                }
                else
                    return true;
            }
            catch(PathTooLongException)
            {
                // PathTooLongException can come from FullName or the permission demands before any
                // native call. For that reason the code is set here by hand rather than read from
                // the system. This catch must stay above the general Exception catch.
                dwErrorCode = 0xCE; //ERROR_FILENAME_EXCED_RANGE;
                refLog.WriteLogFile("[Error] Too Long Path on CopyFile API.", clsLog.main.LogType.Error);
            }
            catch (Exception e)
            {
                // The code is taken from a Win32Exception or from one directly wrapped in it. Any
                // other exception leaves dwErrorCode at 0.
                Win32Exception w32ex = e as Win32Exception;
                if (w32ex == null)
                    w32ex = e.InnerException as Win32Exception;
                if (w32ex != null)
                {
                    dwErrorCode = w32ex.NativeErrorCode;
                }

                // source or destination can still be null here, because the null-argument
                // exceptions land in this catch.
                string szErrLog = string.Format("[Error] Copy File {0} to {1} Error happen Error={2}", source == null ? null : source.FullName, destination == null ? null : destination.FullName, e.Message);
                refLog.WriteLogFile(szErrLog, clsLog.main.LogType.Error);
            }

            // This line is reached only after one of the catches has run.
            return false;
        }
    }
}
