/*
 * Checks a remote update service for newer program files, downloads the ones that differ from the
 * local copies, and schedules them to replace the installed files at the next reboot.
 * CheckVersionUp runs the whole sequence: GetVersionupList fills gVersionUpList from the service's
 * JSON, CompareWithLocalFile marks the entries to fetch, DownloadServerFile downloads and unpacks
 * them into the download folder, and RegisterPendingFiles queues the replacements. The list is
 * instance state that each step reads and changes, so the steps must run in this order on one
 * instance. FinalizationPatch separately runs AdjSetup.Exe when that file's version is newer than
 * the version recorded in an ini file.
 */
using Ionic.Zip;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace clsVersionUp
{
    public class clsVersionUp
    {
        /// <summary>
        /// With the delay-until-reboot flag, this records the move for Windows to carry out at the
        /// next restart instead of moving the file now.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "MoveFileEx", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool MoveFileEx(string lpExistingFileName, string lpNewFileName, MoveFileFlags dwFlags);

        /// <summary>
        /// Same values as the Win32 MOVEFILE_* flags; RegisterPendingFiles combines them with
        /// bitwise OR.
        /// </summary>
        private enum MoveFileFlags : int
        {
            MOVEFILE_REPLACE_EXISTING = 1,
            MOVEFILE_COPY_ALLOWED = 2,
            MOVEFILE_DELAY_UNTIL_REBOOT = 4,
            MOVEFILE_WRITE_THROUGH = 8,
            MOVEFILE_CREATE_HARDLINK = 16,
            MOVEFILE_FAIL_IF_NOT_TRACKABLE = 32,
        }

        private clsLog.main refLog = new clsLog.main();

        private clsCommon.main refCommon = new clsCommon.main();

        /// <summary>
        /// Filled by GetVersionupList, then changed in place by later steps (bNeedDownload,
        /// szTempFileName), so every CheckVersionUp call rebuilds it from scratch.
        /// </summary>
        private List<GetVersionUpListType> gVersionUpList = new List<GetVersionUpListType>();

        /// <summary>
        /// Returns false if any step fails, and true both when nothing needs updating and when
        /// files were queued. The registry flag and the alert appear only when nPendingCount is
        /// above zero. For example, three queued files with NeedMessage 0, 1 and 1 give a count of
        /// 2, and the alert is shown.
        /// </summary>
        public bool CheckVersionUp()
        {
            if (!GetVersionupList(clsGlobal.clsGlobal.g_ProductType, clsGlobal.clsGlobal.g_Is64App))
            {
                refLog.WriteLogFile("[Version] Error on GetVersionupList on CheckVersionUp", clsLog.main.LogType.Error);
                return false;
            }
            if (gVersionUpList.Count <= 0)
            {
                refLog.WriteLogFile("[Version] There is no data to update", clsLog.main.LogType.Error);
                return true;
            }
            if (!CompareWithLocalFile())
            {
                refLog.WriteLogFile("[Version] Error on CompareWithLocalFile", clsLog.main.LogType.Error);
                return false;
            }
            if (!DownloadServerFile())
            {
                refLog.WriteLogFile("[Version] Error on DownloadServerFile", clsLog.main.LogType.Error);
                return false;
            }
            int nPendingCount = 0;
            if (!RegisterPendingFiles(ref nPendingCount))
            {
                refLog.WriteLogFile("[Version] Error on RegisterPendingFiles", clsLog.main.LogType.Error);
                return false;
            }
            if (nPendingCount == 0)
            {
                refLog.WriteLogFile("[Version] there is no data of patching", clsLog.main.LogType.Information);
                return true;
            }
            comRegistry.main refRegistry = new comRegistry.main();
            refRegistry.MyRegistrySetValue(RegistryHive.LocalMachine, "SOFTWARE\\" + clsGlobal.clsGlobal.g_RegistryKey, "DisplayVersionUpPage", "1", RegistryValueKind.String);
            RadDesktopAlert alert = new RadDesktopAlert()
            {
                AutoCloseDelay = 10,
                FixedSize = new Size(300, 100),
                Opacity = 0.8f,
                PopupAnimationDirection = RadDirection.Up,
                ShowOptionsButton = false,
                ShowPinButton = false
            };
            alert.ThemeName = "TelerikMetro";
            alert.CaptionText = clsLang.clsLang.msg_versionup_title;
            alert.ContentText = clsLang.clsLang.msg_versionup_content;
            alert.Show();
            return true;
        }

        /// <summary>
        /// Returns false when offline, when the request fails or when the reply is empty. Otherwise
        /// the reply is parsed as a JSON array of objects, and each object becomes one list entry.
        /// OS is sent as 1 for a 64-bit process and 0 otherwise, and the text version fields pass
        /// through ConvertToASP and then ConvertToDB before going into the query string.
        /// </summary>
        private bool GetVersionupList(int dwProdClass, bool is64App)
        {
            bool bResult = false;
            // Cleared first so a failed call leaves no entries from an earlier run.
            gVersionUpList.Clear();
            clsWEB.clsWEB refWEB = new clsWEB.clsWEB();
            if (!refWEB.IsConnectedToWEB())
            {
                refLog.WriteLogFile("[Version] During GetVersionupList to Server. -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return bResult;
            }
            int nOS = 0;
            if (is64App)
            {
                nOS = 1;
            }
            string szURL = "https://update.vendor.example/prg/sp_VersionUp.asp";
            string szParam = "PC=" + dwProdClass.ToString()
                + "&OS=" + nOS.ToString()
                + "&FullName=" + refCommon.ConvertToDB(refCommon.ConvertToASP(clsGlobal.clsGlobal.g_ver_FullName))
                + "&Platform=" + refCommon.ConvertToDB(refCommon.ConvertToASP(clsGlobal.clsGlobal.g_ver_Platform))
                + "&VerMajor=" + clsGlobal.clsGlobal.g_ver_VersionMajor.ToString()
                + "&VerMinor=" + clsGlobal.clsGlobal.g_ver_VersionMinor.ToString()
                + "&ServicePack=" + refCommon.ConvertToDB(refCommon.ConvertToASP(clsGlobal.clsGlobal.g_ver_ServicePack))
                + "&Version=" + refCommon.ConvertToDB(refCommon.ConvertToASP(clsGlobal.clsGlobal.g_ver_Version));
            int nTimeout = clsWEB.clsWEB.g_DefaultInternetWaitingTime;
            string szResult = "";
            string szError = "";
            bResult = refWEB.GetDataFromWEB(szURL, szParam, nTimeout, ref szResult, ref szError);
            if (!bResult)
            {
                refLog.WriteLogFile("[Version] Fail GetVersionupList on GetDataFromWEB", clsLog.main.LogType.Error);
                return bResult;
            }
            if (szResult.Length == 0)
            {
                refLog.WriteLogFile("[Version] Return value is blank on GetVersionupList", clsLog.main.LogType.Error);
                return bResult;
            }
            // The (int) casts need Size, IsExec and NeedMessage to be present and numeric, because
            // casting a missing token to int throws. LocalPath placeholders are expanded here so
            // the later steps work with real paths.
            foreach (JObject item in JArray.Parse(szResult))
            {
                gVersionUpList.Add(new GetVersionUpListType()
                {
                    szLocalPath = ReplacePath((string)item.SelectToken("LocalPath")),
                    szServerPath = (string)item.SelectToken("ServerPath"),
                    szPureFileName = (string)item.SelectToken("FileName"),
                    szTempFileName = "",
                    szMethod = (string)item.SelectToken("Method"),
                    szVersionNo = (string)item.SelectToken("VersionNo"),
                    dwSize = (int)item.SelectToken("Size"),
                    dwIsExec = (int)item.SelectToken("IsExec"),
                    dwNeedMessage = (int)item.SelectToken("NeedMessage"),
                    bNeedDownload = false,
                    bCompleteDownload = false
                });
            }
            refLog.WriteLogFile("[Version] *** List Of Server List...", clsLog.main.LogType.Error);
            for (int i = 0; i < gVersionUpList.Count; i++)
            {
                refLog.WriteLogFile(string.Format("[Version] Index={0}, LocalPath=[{1}] Server Path=[{2}], Pure FileName=[{3}] Method=[{4}]",
                    i, gVersionUpList[i].szLocalPath, gVersionUpList[i].szServerPath, gVersionUpList[i].szPureFileName, gVersionUpList[i].szMethod), clsLog.main.LogType.Error);
                refLog.WriteLogFile(string.Format("[Version]      VersionNo=[{0}] Size=[{1}], Exec=[{2}]",
                    gVersionUpList[i].szVersionNo, gVersionUpList[i].dwSize, gVersionUpList[i].dwIsExec), clsLog.main.LogType.Error);
            }
            return true;
        }

        /// <summary>
        /// Expands placeholder tokens into real folders, ignoring case: {system32}, {application}
        /// and {programdata}, plus {syswow64}, which becomes the 32-bit system folder on a 64-bit
        /// OS and the system32 folder otherwise. For example, "{application}\x.dll" with startup
        /// path C:\App becomes C:\App\x.dll. Each test checks the original szPath while the
        /// replacements build up in szResult. A null path throws at the first IndexOf.
        /// </summary>
        private string ReplacePath(string szPath)
        {
            string szResult = szPath;
            if (szPath.IndexOf("{system32}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                szResult = refCommon.MyReplace(szResult, "{system32}", clsGlobal.clsGlobal.g_System32Folder, StringComparison.CurrentCultureIgnoreCase);
            }
            if (szPath.IndexOf("{syswow64}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                if (clsGlobal.clsGlobal.g_Is64OS)
                {
                    szResult = refCommon.MyReplace(szResult, "{syswow64}", clsGlobal.clsGlobal.g_SystemX86Folder, StringComparison.CurrentCultureIgnoreCase);
                }
                else
                {
                    szResult = refCommon.MyReplace(szResult, "{syswow64}", clsGlobal.clsGlobal.g_System32Folder, StringComparison.CurrentCultureIgnoreCase);
                }
            }
            if (szPath.IndexOf("{application}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                szResult = refCommon.MyReplace(szResult, "{application}", Application.StartupPath, StringComparison.CurrentCultureIgnoreCase);
            }
            if (szPath.IndexOf("{programdata}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                szResult = refCommon.MyReplace(szResult, "{programdata}", clsGlobal.clsGlobal.g_ProgramDataFolder, StringComparison.CurrentCultureIgnoreCase);
            }
            return szResult;
        }

        /// <summary>
        /// Always marks a missing local file for download. For a file that exists, method "V"
        /// compares four-part file versions and "S" compares byte sizes, and any other method
        /// leaves the file alone. Always returns true, but a VersionNo that cannot be parsed makes
        /// the Version constructor throw out of this method.
        /// </summary>
        private bool CompareWithLocalFile()
        {
            FileVersionInfo versionInfo;
            FileInfo fileInfo;
            foreach (GetVersionUpListType item in gVersionUpList)
            {
                refLog.WriteLogFile(string.Format("[Version] CompareWithLocalFile for each file. LocalFile=[{0}], ServerFile=[{1}]", item.szLocalPath, item.szServerPath), clsLog.main.LogType.Error);
                if (!File.Exists(item.szLocalPath))
                {
                    refLog.WriteLogFile(string.Format("[Version] Local File [{0}] is not exist.. So need to download", item.szLocalPath), clsLog.main.LogType.Error);
                    item.bNeedDownload = true;
                }
                else if (item.szMethod == "V")
                {
                    string szLocalVersion = "";
                    Version serverVersion = new Version(item.szVersionNo);
                    versionInfo = FileVersionInfo.GetVersionInfo(item.szLocalPath);
                    if (versionInfo.FileVersion != null)
                    {
                        szLocalVersion = versionInfo.FileMajorPart.ToString() + "." + versionInfo.FileMinorPart.ToString() + "." + versionInfo.FileBuildPart.ToString() + "." + versionInfo.FilePrivatePart.ToString();
                    }
                    else
                    {
                        szLocalVersion = "0.0.0.0";
                    }
                    szLocalVersion = szLocalVersion.Replace(",", ".");
                    szLocalVersion = szLocalVersion.Replace(" ", "");
                    Version localVersion = new Version(szLocalVersion);
                    if (serverVersion.CompareTo(localVersion) > 0)
                    {
                        refLog.WriteLogFile(string.Format("[Version] Server version is latest.. LocalFile [{0} :: {1}]. ServerFile is [{2} :: {3}].. So need to download",
                            item.szLocalPath, localVersion.ToString(), item.szServerPath, serverVersion.ToString()), clsLog.main.LogType.Error);
                        item.bNeedDownload = true;
                    }
                }
                else if (item.szMethod == "S")
                {
                    fileInfo = new FileInfo(item.szLocalPath);
                    // Any difference in size, larger or smaller, starts a download.
                    if (fileInfo.Length != item.dwSize)
                    {
                        refLog.WriteLogFile(string.Format("[Version] File size is different.. LocalFile [{0} :: {1}]. ServerFile is [{2} :: {3}].. So need to download",
                            item.szLocalPath, fileInfo.Length, item.szServerPath, item.dwSize), clsLog.main.LogType.Error);
                        item.bNeedDownload = true;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// For each marked entry, downloads the update host plus ServerPath as FileName.zip into
        /// the download folder, extracts it there, and expects a file named exactly FileName to
        /// appear, whose path goes into szTempFileName. The first failure to download, extract or
        /// find that file stops the loop and returns false, so later entries get no temp file.
        /// </summary>
        private bool DownloadServerFile()
        {
            string szLocalZip = "";
            string szExtractFile = "";
            string szServerURL = "";
            clsWEB.clsWEB refWEB = new clsWEB.clsWEB();
            foreach (GetVersionUpListType item in gVersionUpList)
            {
                if (item.bNeedDownload)
                {
                    szServerURL = "https://update.vendor.example" + item.szServerPath;
                    szLocalZip = clsGlobal.clsGlobal.g_DownloadFolder + "\\" + item.szPureFileName + ".zip";
                    szExtractFile = clsGlobal.clsGlobal.g_DownloadFolder + "\\" + item.szPureFileName;
                    if (refWEB.downloadFile(szServerURL, szLocalZip, 10, null))
                    {
                        refLog.WriteLogFile(string.Format("[Version] Download success Local={0} Server={1}", szLocalZip, szServerURL), clsLog.main.LogType.Error);
                        if (!ExtractFileToDirectory(szLocalZip, clsGlobal.clsGlobal.g_DownloadFolder))
                        {
                            refLog.WriteLogFile(string.Format("[Version] Extract error Extract={0} LocalZip={1}", szExtractFile, szLocalZip), clsLog.main.LogType.Error);
                            return false;
                        }
                        if (File.Exists(szExtractFile))
                        {
                            item.szTempFileName = szExtractFile;
                            continue;
                        }
                        refLog.WriteLogFile(string.Format("[Version] Extract file is not exist.. Extract={0} LocalZip={1}", szExtractFile, szLocalZip), clsLog.main.LogType.Error);
                        return false;
                    }
                    refLog.WriteLogFile(string.Format("[Version] Download error Local={0} Server={1}", szLocalZip, szServerURL), clsLog.main.LogType.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Queues each downloaded file to overwrite its local path at the next reboot, with
        /// write-through. A process in the admin group that is also admin calls MoveFileEx itself.
        /// Otherwise it sends a tab-separated "[MoveFileEx]" message over the pipe G_PipeName with
        /// the temp path, the local path and the numeric flags (1|4|8 = 13). nPendingCount goes up
        /// only for successful entries whose NeedMessage is 1, and the first failure returns false.
        /// </summary>
        private bool RegisterPendingFiles(ref int nPendingCount)
        {
            bool bResult = false;
            foreach (GetVersionUpListType item in gVersionUpList)
            {
                // Entries with no extracted file have an empty szTempFileName and are skipped.
                if (item.bNeedDownload && item.szTempFileName.Length != 0)
                {
                    MoveFileFlags moveFlags = MoveFileFlags.MOVEFILE_REPLACE_EXISTING | MoveFileFlags.MOVEFILE_DELAY_UNTIL_REBOOT | MoveFileFlags.MOVEFILE_WRITE_THROUGH;
                    if (clsGlobal.clsGlobal.g_IsAdminGroup && clsGlobal.clsGlobal.g_IsAdmin)
                    {
                        bResult = MoveFileEx(item.szTempFileName, item.szLocalPath, moveFlags);
                    }
                    else
                    {
                        string szMessage, szReply;
                        List<string> lstReply = new List<string>();
                        clsPIPE.Main refPipe = new clsPIPE.Main();
                        int dwFlags = (int)moveFlags;
                        szMessage = "[MoveFileEx]\t" + item.szTempFileName + "\t" + item.szLocalPath + "\t" + dwFlags.ToString();
                        szReply = "";
                        bResult = refPipe.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, szMessage, ref szReply, ref lstReply);
                        // Overrides the pipe call's own result: success needs at least one reply
                        // line, and the first line must read "true" in any letter case.
                        if (lstReply.Count == 0)
                        {
                            bResult = false;
                        }
                        else if (lstReply[0].ToLower() != "true")
                        {
                            bResult = false;
                        }
                    }
                    if (bResult)
                    {
                        if (item.dwNeedMessage == 1)
                        {
                            nPendingCount = nPendingCount + 1;
                        }
                        refLog.WriteLogFile(string.Format("[Version] Success MoveFileEx-Pending temp={0} local={1}  server={2}", item.szTempFileName, item.szLocalPath, item.szServerPath), clsLog.main.LogType.Error);
                    }
                    else
                    {
                        refLog.WriteLogFile(string.Format("[Version] Error MoveFileEx-Pending temp={0} local={1}  server={2}", item.szTempFileName, item.szLocalPath, item.szServerPath), clsLog.main.LogType.Error);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Before extracting anything, resolves every entry against the full output path and
        /// returns false if any entry would land outside it, for example one named ..\x.dll. Only
        /// when every entry passes does ExtractAll run, and it overwrites existing files without
        /// asking. Any exception, including an archive that cannot be read, is logged and returns
        /// false.
        /// </summary>
        public bool ExtractFileToDirectory(string szZipFileName, string szOutputDirectory)
        {
            try
            {
                using (ZipFile zip = ZipFile.Read(szZipFileName))
                {
                    string szBase = Path.GetFullPath(string.IsNullOrEmpty(szOutputDirectory) ? "." : szOutputDirectory);
                    // The trailing separator stops a sibling folder such as C:\DownloadOld from
                    // passing the prefix test for C:\Download.
                    if (!szBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        szBase += Path.DirectorySeparatorChar;
                    }
                    foreach (ZipEntry entry in zip)
                    {
                        string szTarget = Path.GetFullPath(Path.Combine(szBase, entry.FileName));
                        if (!szTarget.StartsWith(szBase, StringComparison.OrdinalIgnoreCase))
                        {
                            refLog.WriteLogFile(string.Format("[Version] Entry outside of output folder...{0} Entry={1}", szZipFileName, entry.FileName), clsLog.main.LogType.Error);
                            return false;
                        }
                    }
                    zip.ExtractAll(szOutputDirectory, ExtractExistingFileAction.OverwriteSilently);
                }
                return true;
            }
            catch (Exception)
            {
                refLog.WriteLogFile(string.Format("[Version] Fail to Extract...{0}", szZipFileName), clsLog.main.LogType.Error);
                return false;
            }
        }

        public void FinalizationPatch()
        {
            string szSetupPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\AdjSetup.Exe";
            if (File.Exists(szSetupPath))
            {
                string szIniPath = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\AdjSetup.ini";
                string szIniVersion = "1.0.0.0";
                StringBuilder sbVersion = new StringBuilder(1024);
                clsCommon.main.GetPrivateProfileString("Version", "Version", "1.0.0.0", sbVersion, sbVersion.Capacity, szIniPath);
                if (sbVersion.ToString() != "")
                {
                    szIniVersion = sbVersion.ToString();
                }
                Version iniVersion = new Version(szIniVersion);
                FileVersionInfo versionInfo;
                string szFileVersion = "";
                versionInfo = FileVersionInfo.GetVersionInfo(szSetupPath);
                if (versionInfo.FileVersion != null)
                {
                    szFileVersion = versionInfo.FileMajorPart.ToString() + "." + versionInfo.FileMinorPart.ToString() + "." + versionInfo.FileBuildPart.ToString() + "." + versionInfo.FilePrivatePart.ToString();
                }
                else
                {
                    szFileVersion = "1.0.0.0";
                }
                szFileVersion = szFileVersion.Replace(",", ".");
                szFileVersion = szFileVersion.Replace(" ", "");
                Version fileVersion = new Version(szFileVersion);
                if (fileVersion.CompareTo(iniVersion) > 0)
                {
                    using (Process setupProcess = Process.Start(new ProcessStartInfo(szSetupPath) { UseShellExecute = false, CreateNoWindow = true }))
                    {
                        setupProcess.WaitForExit();
                    }
                }
            }
        }
    }

    /// <summary>
    /// One file entry from the update service's list, holding the fields the server sent plus the
    /// bNeedDownload and szTempFileName state that later steps set. Equality compares only
    /// szLocalPath, case-sensitively, and throws if this entry's szLocalPath is null.
    /// </summary>
    public class GetVersionUpListType : IEquatable<GetVersionUpListType>
    {
        public string szLocalPath { get; set; }

        public string szServerPath { get; set; }

        public string szPureFileName { get; set; }

        /// <summary>
        /// Empty until DownloadServerFile sets it to the extracted file's path;
        /// RegisterPendingFiles uses it as the source of the move.
        /// </summary>
        public string szTempFileName { get; set; }

        /// <summary>
        /// "V" compares versions and "S" compares sizes; any other value never starts a download
        /// for a file that already exists.
        /// </summary>
        public string szMethod { get; set; }

        public string szVersionNo { get; set; }

        public int dwSize { get; set; }

        public int dwIsExec { get; set; }

        /// <summary>
        /// A value of 1 makes a successfully queued file count toward the alert in CheckVersionUp.
        /// </summary>
        public int dwNeedMessage { get; set; }

        public bool bNeedDownload { get; set; }

        public bool bCompleteDownload { get; set; }

        public bool Equals(GetVersionUpListType other)
        {
            if (other == null)
            {
                return false;
            }
            return szLocalPath.Equals(other.szLocalPath);
        }
    }
}
