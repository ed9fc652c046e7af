/*
 * Wraps the native exports of FIntDrv.dll for two driver sessions and a set of ransomware-related
 * calls. The first session applies per-folder access-filter policies, and the second applies
 * folder encryption. InitializeDriver or InitializeDriver_Encrypt opens a session handle, and that
 * handle is passed to every later call for the same session. TerminateDriver or
 * TerminateDriver_Encrypt closes it. Policies are added through AddPolicy or AddPolicy_Encrypt.
 * They are later found by walking the driver's entry list by index and matching the include-folder
 * text, then deleted, decrypted or started and stopped. Outcomes are written through the shared
 * refLog instance.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;

using clsLog;
namespace clsElbenor
{
  public class clsElbenor
    {
        /// <summary>
        /// One logger per instance; the initialize, password and release methods all write their
        /// status and debug lines through it.
        /// </summary>
        clsLog.main refLog = new clsLog.main();
        /// <summary>
        /// Prebuilt dwOperation masks for AddPolicy; they are passed to the driver unchanged.
        /// </summary>
        public static UInt32 G_OperationOpenLock = 612400884;
        public static UInt32 G_OperationHide = 612400880;
        public static UInt32 G_OperationReadOnly = 612399280;
        public static UInt32 G_OperationDenyFolderRenameDelete = 8396800;
        public static UInt32 G_OperationWriteCallback = 603986096;
        
        /// <summary>
        /// Holds the same value as G_OperationReadOnly, so passing either one gives the driver an
        /// identical mask.
        /// </summary>
        public static UInt32 G_OperationDenyWriteAll = 612399280;

        /// <summary>
        /// Every import below loads FIntDrv.dll and marshals strings as UTF-16, and SetLastError
        /// lets Marshal.GetLastWin32Error be read after a call.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern Int32 Flt_AFP_initialize();

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern void Flt_AFP_Terminate(Int32 lpSession);

        /// <summary>
        /// Single-bit operation flags that can be OR-ed into a dwOperation mask; AFP_FINDOPEN and
        /// AFP_HIDE share bit 0x200, so the driver cannot tell them apart.
        /// </summary>
        public enum AFPType : uint
        {
            AFP_OPEN = 0x00000004,
            AFP_GET_TIMEA = 0x00000008,
            AFP_RENAME = 0x00000010,
            AFP_DELETE = 0x00000020,
            AFP_READ = 0x00000040,
            AFP_WRITE = 0x00000080,
            AFP_GET_ATTRIB = 0x00000100,
            AFP_FINDOPEN = 0x00000200,
            AFP_HIDE = 0x00000200,	// Find Only = Hide
            AFP_EXECUTE = 0x00000400,
            AFP_CREATE = 0x00000800,
            AFP_REPLACE = 0x00001000,
            AFP_DIR_DELETE = 0x00002000,
            AFP_DIR_CREATE = 0x00004000,
            AFP_GET_TIMEC = 0x00008000,
            AFP_GET_TIMEM = 0x00010000,
            AFP_SET_TIMEA = 0x00020000,
            AFP_SET_TIMEC = 0x00040000,
            AFP_SET_TIMEM = 0x00080000,
            AFP_SET_ATTRIB = 0x00100000,
            AFP_DIOWRITE = 0x00200000,
            AFP_DIOREAD = 0x00400000,
            AFP_DIR_RENAME = 0x00800000,
            AFP_POST_CREATE = 0x01000000,
            AFP_POST_OPEN = 0x02000000,
            AFP_POST_REPLACE = 0x04000000,
            AFP_SET_SECURITY = 0x08000000,
            AFP_QUERY_SECURITY = 0x10000000,
            AFP_RENAME_REPLACE = 0x20000000,
        }

        /// <summary>
        /// The bool return uses default P/Invoke marshaling as a 4-byte Win32 BOOL, where any
        /// nonzero value reads as true.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool Flt_AFP_ChangePassword(Int32 lpSession, string szPassword);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern void Flt_AFP_SaveToRegistry(Int32 lpSession);

        /// <summary>
        /// iActive and isSaveToRegistry go straight to the driver; AddPolicy is the only shown
        /// caller and first rewrites the file-exclude list.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_AFP_AddEntry(Int32 lpSession, UInt32 dwOperation, string sFileInc, string sFileExc, string sProcInc, string sProcExc, UInt32 iActive, bool isSaveToRegistry);


        /// <summary>
        /// Its result is used as an entry count: the release loops read indices from count-1 down
        /// to 0 and treat a value of 0 or less as an empty list.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_AFP_EnumEntry(Int32 lpSession);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_AFP_DeleteEntry(Int32 lpSession, Int32 idxEntryId);

        /// <summary>
        /// Fills the four caller-sized StringBuilder buffers and the two ref values for entry
        /// idxEntryId; a negative result means the entry could not be read, and a non-negative one
        /// is the index later used for delete or start/stop.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_AFP_GetEntryID(Int32 lpSession, Int32 idxEntryId, ref UInt32 dwOperation, StringBuilder psFileInc, StringBuilder psFileExc, StringBuilder psProcInc, StringBuilder psProcExc, ref UInt32 idxStatus);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_AFP_GetEntryFromName(Int32 lpSession, String sFileInc, String sFileExc);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_AFP_RemoveEntryByFI(Int32 lpSession, string szFolder);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_AFP_StartStopEntry(Int32 lpSession, Int32 idxEntryId, UInt32 iActive);

        public void main()
        {
        }

        /// <summary>
        /// A session value of 0 or less means failure; it is logged as an error and still returned,
        /// so callers must test for a value above 0 before using it.
        /// </summary>
        public int InitializeDriver()
        {
            Int32 lpSession = Flt_AFP_initialize();
            if (lpSession <= 0)
            {
                refLog.WriteLogFile("Error. Initialize Driver" , clsLog.main.LogType.Error);
                return lpSession;
            } 
            else
                refLog.WriteLogFile("Success. Initialize Driver" , clsLog.main.LogType.Information);
            return lpSession;
        }

        /// <summary>
        /// Non-positive handles, such as a failed InitializeDriver result, are ignored so the
        /// driver is never asked to terminate an invalid session.
        /// </summary>
        public void TerminateDriver(Int32 lpSession)
        {
            if (lpSession <= 0)
                return;

            Flt_AFP_Terminate(lpSession);
        }

        public static string g_AFP_Password = "<AFP_DRIVER_PASSWORD>";


        /// <summary>
        /// Returns exactly what the driver reports and writes a log line only on failure.
        /// </summary>
        public bool ChangeDriverPassword(Int32 lpSession, string szPassword)
        {
            bool bRet = false;
            if (Flt_AFP_ChangePassword(lpSession, szPassword))
                bRet = true;
            else
                refLog.WriteLogFile("Error. ChangeDriverPassword on File Driver" , clsLog.main.LogType.Error);
            return bRet;
        }

        /// <summary>
        /// After the driver saves its entries, the FAccDrv service Parameters key under HKLM is
        /// handed to comRegistry's flush call.
        /// </summary>
        public void SaveToRegistry(Int32 lpSession)
        {
            Flt_AFP_SaveToRegistry(lpSession);

            comRegistry.main oReg = new comRegistry.main();
            oReg.MyRegistryFlushKey(Microsoft.Win32.RegistryHive.LocalMachine, "System\\CurrentControlSet\\Services\\FAccDrv\\Parameters");
        }

        /// <summary>
        /// Thin pass-through that exposes the entry count to callers.
        /// </summary>
        public int EnumEntryAFPDriver(Int32 lpSession)
        {
            return Flt_AFP_EnumEntry(lpSession);
        }

        public static string g_AFP_ExcludeProcess  = "FolProt.exe*|UnFolProt.exe*|BlkRan.exe*|UnBlkRan.exe*|FileBkMon.exe*|BlkCam.exe*|UnBlkCam.exe*|SecuDoc.exe*|UnSecuDoc.exe*|SecuUSB.exe*|UnSecuUSB.exe*|USBMAIN.exe*|FAccLoad.exe*|FRegLoad.exe*|FIntServ.exe*|FolProt_S.exe*|BlkRan_S.exe*|BlkCam_S.exe*|SecuDoc_S.exe*|SecuUSB_S.exe*|drmpdf.exe*|doc2any.exe*|SecureDoc-Reader.exe*|Setup-SecureDoc-Reader.exe*|wget.exe*|System.exe*|smss.exe*|lsass.exe*";

        /// <summary>
        /// Appends this program's startup folder to the file-exclude list before registering the
        /// entry; sFileExc must not be null, because its Length is read.
        /// </summary>
        public int AddPolicy(Int32 lpSession, UInt32 dwOperation, string sFileInc, string sFileExc, 
                                 string sProcInc, string sProcExc, UInt32 iActive, bool isSaveToRegistry)
        {
            // For example, with a startup path of D:\App this becomes D:\App\* in the exclude
            // list.
            string sAppFolder = Application.StartupPath + "\\*";
            // Add the program's own folder to the exclude list
            if (sFileExc == "|" || sFileExc.Length<=1)
            {
                // An empty, single-character or lone "|" list is replaced entirely, so "" becomes
                // "D:\App\*".
                sFileExc = sAppFolder;
            }
            else
            {
                // The separator is added only when one is missing: "C:\A\*" becomes
                // "C:\A\*|D:\App\*", and "C:\A\*|" becomes "C:\A\*|D:\App\*".
                if (sFileExc.Substring(sFileExc.Length - 1) != "|")
                    sFileExc = sFileExc + "|" + sAppFolder;
                else
                    sFileExc = sFileExc + sAppFolder;
            }

            // Drops a leading separator, so "|C:\A\*" first grows to "|C:\A\*|D:\App\*" and then
            // becomes "C:\A\*|D:\App\*".
            if (sFileExc.Length>1 && sFileExc.Substring(0, 1) == "|")
                sFileExc = sFileExc.Substring(1, sFileExc.Length - 1);

            return Flt_AFP_AddEntry(lpSession, dwOperation, sFileInc, sFileExc, sProcInc, sProcExc, iActive, isSaveToRegistry);
        }

        /// <summary>
        /// Deletes every access entry whose include list contains szOrigFI. It returns false for an
        /// empty szOrigFI, true when the driver reports no entries, and otherwise true only if at
        /// least one entry matched.
        /// </summary>
        public bool ReleasePolicy(Int32 lpSession, string szOrigFI)
        {
            bool bRet = false;
            if (szOrigFI.Length <= 0)
                return bRet;

            Int32 iPolicyNum = Flt_AFP_EnumEntry(lpSession);
            if(iPolicyNum<=0)
                return true;
            Int32 lIndex = 0;
            // 8192-character buffers are allocated once and reused for every entry the loop reads.
            StringBuilder sFileInc = new StringBuilder(8192);
            StringBuilder sFileExc = new StringBuilder(8192);
            StringBuilder sProcInc = new StringBuilder(8192);
            StringBuilder sProcExc = new StringBuilder(8192);

            UInt32 dwOperation = 0;
            UInt32 idxStatus = 0;

            // Entries are read from the highest index down to 0.
            for (Int32 idxEntryId = iPolicyNum - 1; idxEntryId >= 0; idxEntryId--)
            {
                // The buffers are cleared before each read so that, if the driver writes nothing,
                // the previous entry's text is not logged or matched again.
                sFileInc.Length = 0;
                sFileExc.Length = 0;
                sProcInc.Length = 0;
                sProcExc.Length = 0;

                dwOperation = 0;
                idxStatus = 0;

                lIndex = Flt_AFP_GetEntryID(lpSession, idxEntryId,
                    ref dwOperation, sFileInc, sFileExc, sProcInc, sProcExc,
                    ref idxStatus);
                if (lIndex >= 0)
                {
                    string sLogData = string.Format("[Debug] ReleasePolicy FileInc=[{0}] FileExc=[{1}] ProcInc=[{2}] ProcExc=[{3}] oper=[{4}] Status=[{5}]",
                        sFileInc.ToString(), sFileExc.ToString(), sProcInc.ToString(), sProcExc.ToString(), dwOperation, idxStatus);
                    refLog.WriteLogFile(sLogData, clsLog.main.LogType.Information);

                    // The match is a case-insensitive substring test, so szOrigFI "C:\Data" also
                    // matches an entry whose include list is "C:\Data2\*".
                    if (sFileInc.ToString().IndexOf(szOrigFI, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        bRet = true;
                        // Deletes by the index the driver returned rather than the loop counter,
                        // and the delete result is ignored.
                        Flt_AFP_DeleteEntry(lpSession, lIndex);
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Reads the entries the same way as ReleasePolicy but starts or stops each match instead
        /// of deleting it; the return values follow the same rules.
        /// </summary>
        public bool EnableDisablePolicy(Int32 lpSession, string szOrigFI, bool bSetEnable )
        {
            bool bRet = false;
            UInt32 ulUpdate = 0;

            if (szOrigFI.Length <= 0)
                return bRet;

            Int32 iPolicyNum = Flt_AFP_EnumEntry(lpSession);
            if (iPolicyNum <= 0)
                return true;
            Int32 lIndex = 0;
            StringBuilder sFileInc = new StringBuilder(8192);
            StringBuilder sFileExc = new StringBuilder(8192);
            StringBuilder sProcInc = new StringBuilder(8192);
            StringBuilder sProcExc = new StringBuilder(8192);

            UInt32 dwOperation = 0;
            UInt32 idxStatus = 0;

            for (Int32 idxEntryId = iPolicyNum - 1; idxEntryId >= 0; idxEntryId--)
            {
                sFileInc.Length = 0;
                sFileExc.Length = 0;
                sProcInc.Length = 0;
                sProcExc.Length = 0;

                dwOperation = 0;
                idxStatus = 0;

                lIndex = Flt_AFP_GetEntryID(lpSession, idxEntryId,
                    ref dwOperation, sFileInc, sFileExc, sProcInc, sProcExc,
                    ref idxStatus);
                if (lIndex >= 0)
                {
                    string sLogData = string.Format("[Debug] [EnableDisablePolicy] FileInc=[{0}] FileExc=[{1}] ProcInc=[{2}] ProcExc=[{3}] oper=[{4}] Status=[{5}]",
                        sFileInc.ToString(), sFileExc.ToString(), sProcInc.ToString(), sProcExc.ToString(), dwOperation, idxStatus);
                    refLog.WriteLogFile(sLogData, clsLog.main.LogType.Information);


                    if (sFileInc.ToString().IndexOf(szOrigFI, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        bRet = true;
                        // bSetEnable maps to 1 to start the entry and 0 to stop it; the driver's
                        // result is not checked.
                        ulUpdate = bSetEnable ? (UInt32)1 : (UInt32)0;
                        Flt_AFP_StartStopEntry(lpSession, lIndex, ulUpdate);
                    }
                }
            }
            return bRet;
        }




        /// <summary>
        /// The encryption session is opened separately and has its own handle, distinct from the
        /// access-filter handle.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern Int32 Flt_ATE_initialize();

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern void Flt_ATE_Terminate(Int32 lpSession);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool Flt_ATE_ChangePassword(Int32 lpSession, string szPassword);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_EncryptFolder(Int32 lpSession, string lpPass, string lpIV, string lpKeyID, string szFolder, string szExcFolder,  string szProcess, string szExcProcess, UInt32 dwFlags);


        // for Encrypt
        public static string g_ATE_Password = "<ATE_DRIVER_PASSWORD>";

        public static string L_Master = "[master]";
        public static string L_Guest = "[guest]";

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_DecryptFolder(Int32 lpSession, Int32 idxEntryId);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_GetEntryFromName(Int32 lpSession, string szFolder, string szExcFolder);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_EnumEntry(Int32 lpSession);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool Flt_ATE_Start(Int32 lpSession, Int32 idxEntryId, string szPassword, string szIV, string szKeyID);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool Flt_ATE_Stop(Int32 lpSession, Int32 idxEntryId, string szPassword, string szIV, string szKeyID);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_GetEntryID(Int32 lpSession, Int32 idxEntryId, StringBuilder psFileInc, StringBuilder psFileExc, StringBuilder psProcInc,  StringBuilder psProcExc, ref UInt32 dwFlags, ref UInt32 idxStatus);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_RemoveEntryByFI(Int32 lpSession, string szFolder);

        /// <summary>
        /// The only import in this group that takes no session handle.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_EncryptFile(string szPassword, string szIV, string szFile, UInt32 lpEncryptType);


        /// <summary>
        /// Follows the same contract as InitializeDriver: a non-positive value is a failure, logged
        /// and returned to the caller.
        /// </summary>
        public int InitializeDriver_Encrypt()
        {
            Int32 lpSession = Flt_ATE_initialize();
            if (lpSession <= 0)
            {
                refLog.WriteLogFile("Error. Initialize Encrypt Driver" , clsLog.main.LogType.Error);
                return lpSession;
            }
            else
                refLog.WriteLogFile("Success. Initialize Encrypt Driver" , clsLog.main.LogType.Information);
            return lpSession;
        }

        /// <summary>
        /// Non-positive handles are skipped, matching TerminateDriver.
        /// </summary>
        public void TerminateDriver_Encrypt(Int32 lpSession)
        {
            if (lpSession <= 0)
                return;

            Flt_ATE_Terminate(lpSession);
        }

        /// <summary>
        /// Logs on failure and returns the driver's result.
        /// </summary>
        public bool ChangeDriverPassword_Encrypt(Int32 lpSession, string szPassword)
        {
            bool bRet = false;
            if (Flt_ATE_ChangePassword(lpSession, szPassword))
                bRet = true;
            else
                refLog.WriteLogFile("Error. Change password on Encrypt Driver" , clsLog.main.LogType.Error);
            return bRet;
        }
        
        /// <summary>
        /// Forwards every argument unchanged; unlike AddPolicy, it adds no startup-folder
        /// exclusion.
        /// </summary>
        public int AddPolicy_Encrypt(Int32 lpSession, string lpPass, string lpIV, string lpKeyID, string szFolder, string szExcFolder, string szProcess, string szExcProcess, UInt32 dwFlags)
        {
            return Flt_ATE_EncryptFolder(lpSession, lpPass, lpIV, lpKeyID, szFolder, szExcFolder, szProcess, szExcProcess, dwFlags);
        }

        /// <summary>
        /// Returns false for an empty szOrigFI, true when no encryption entries exist, and
        /// otherwise true only if some include list contained szOrigFI case-insensitively.
        /// </summary>
        public bool ReleasePolicy_Encrypt(Int32 lpSession, string szOrigFI)
        {
            bool bRet = false;
            if (szOrigFI.Length <= 0)
                return bRet;

            Int32 iPolicyNum = Flt_ATE_EnumEntry(lpSession);

            if (iPolicyNum <= 0)
                return true;

            Int32 lIndex = 0;
            StringBuilder sFileInc = new StringBuilder(8192);
            StringBuilder sFileExc = new StringBuilder(8192);
            StringBuilder sProcInc = new StringBuilder(8192);
            StringBuilder sProcExc = new StringBuilder(8192);

            UInt32 dwFlags = 0;
            UInt32 idxStatus = 0;

            // Walks the entries from the last index to 0, resetting the buffers, flags and status
            // before each read as the access-filter loops do.
            for (Int32 idxEntryId = iPolicyNum - 1; idxEntryId >= 0; idxEntryId--)
            {
                sFileInc.Length = 0;
                sFileExc.Length = 0;
                sProcInc.Length = 0;
                sProcExc.Length = 0;

                dwFlags = 0;
                idxStatus = 0;

                // The ATE entry getter takes its arguments in a different order from the AFP one:
                // the strings come first, then flags and status by reference.
                lIndex = Flt_ATE_GetEntryID(lpSession, idxEntryId,
                                            sFileInc, sFileExc, sProcInc, sProcExc,
                                            ref dwFlags, ref idxStatus);
                if (lIndex >= 0)
                {
                    string sLogData = string.Format("[Debug] ReleasePolicy_Encrypt FileInc=[{0}] FileExc=[{1}] ProcInc=[{2}] ProcExc=[{3}] oper=[{4}] Status=[{5}]",
                        sFileInc.ToString(), sFileExc.ToString(), sProcInc.ToString(), sProcExc.ToString(), dwFlags, idxStatus);
                    refLog.WriteLogFile(sLogData, clsLog.main.LogType.Information);

                    if (sFileInc.ToString().IndexOf(szOrigFI, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // Each matching encryption entry is decrypted, and the release is reported.
                        bRet = true;
                        // Uses the index returned by the getter, and the decrypt result is not
                        // checked.
                        Flt_ATE_DecryptFolder(lpSession, lIndex);
                    }
                }
            }
            return bRet;
        }


        /// <summary>
        /// Single-bit encryption flags for the dwFlags argument of AddPolicy_Encrypt.
        /// </summary>
        public const int ATE_FLAG_FLUSH_CACHE_ON_OPEN = 0x0002;
        public const int ATE_FLAG_FLUSH_CACHE_ON_CLOSE = 0x0004;
        public const int ATE_FLAG_FLUSH_ONLY = 0x0020;
        public const int ATE_FLAG_ALLOW_DIR_RENAME = 0x0040;
        public const int ATE_FLAG_ALWAYS_ALLOW_RENAME = 0x0080;
        public const int ATE_FLAG_INSERT_HEADER_ON_CREATE = 0x0100;
        public const int ATE_FLAG_HEADER_PRESENT = 0x0200;
        public const int ATE_FLAG_DISABLE_DIR_RENAME = 0x1000;
        public const int ATE_FLAG_CREATE_SHADOW_ADS = 0x4000;
        /// <summary>
        /// ATE_FLAG_ZERO_SIZE_SHADOW and ATE_FLAG_NO_ENCRYPTION_WITH_SHADOW share bit 0x8000, so
        /// setting either one sets both.
        /// </summary>
        public const int ATE_FLAG_ZERO_SIZE_SHADOW = 0x8000;
        public const int ATE_FLAG_NO_ENCRYPTION_WITH_SHADOW = 0x8000;
        public const int ATE_FLAG_ALLOW_SAME_FOLDER_RENAME = 0x40000;
        public const int ATE_FLAG_HEADER_ONLY_ENTRY = 0x80000;
        /// <summary>
        /// The bits are distinct, so the sum equals a bitwise OR: 0x2 + 0x4 + 0x40 + 0x80 + 0x40000
        /// = 0x400C6, which is 262342.
        /// </summary>
        public const int ATE_NORMAL = (ATE_FLAG_FLUSH_CACHE_ON_OPEN + ATE_FLAG_FLUSH_CACHE_ON_CLOSE + ATE_FLAG_ALLOW_DIR_RENAME + 
				                                                  ATE_FLAG_ALWAYS_ALLOW_RENAME + ATE_FLAG_ALLOW_SAME_FOLDER_RENAME);

        /// <summary>
        /// Ensures the path ends in "\*", so "C:\Docs" becomes "C:\Docs\*" while "C:\Docs\*" is
        /// returned unchanged. Input shorter than two characters makes Substring throw
        /// ArgumentOutOfRangeException, and null input throws as well.
        /// </summary>
        public string AppendBackSlashAst(string szFile)
        {
            if (szFile.Substring(szFile.Length - 2, 2) != "\\*")
                return szFile + "\\*";

            return szFile;
        }

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_AddHDR(Int32 lpSession, string szFolder);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_DeleteHDR(Int32 lpSession, string szFolder);

		#region PSP

		//=======================================================================================================
		//  Export functions for FIntDrv.dll for Ransomware
		//=======================================================================================================
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void InitializeRansomInformation();

        /// <summary>
        /// Public static, so callers use it without a class instance or session handle; the two
        /// integer selectors and szValue go to the driver as given.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void AddRansomInformation(Int32 AllowOrDisallow, Int32 SignatureOrProcess, string szValue);

		[DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern void DisplayRansomInformation();

		/// <summary>
		/// Passes the operation, display and kill settings together with the alert and button texts
		/// to the driver in one call; every string is sent as UTF-16.
		/// </summary>
		[DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void InitializeCallbackString(Int32 dwOperation, Int32 dwShowMethod, Int32 dwKillProcess, string szAlertTitle, string szProgramDetail, string szNotifyMessage, string szApplication, string szSignature, string szLocation, string szDomain, string szApplyTo, string szAboutApplication, string szAboutCompany, string szTakeAction, string szAlways, string szUntilReboot, string szAllowButton, string szBlockButton);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void IsAllowBackupFolder(Boolean bAllow);

        /// <summary>
        /// Hands the driver a window handle; IntPtr keeps it pointer-sized on both 32-bit and
        /// 64-bit processes.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public static extern void GetMainAppHWND(IntPtr Hwnd);


		#endregion
	}
}
