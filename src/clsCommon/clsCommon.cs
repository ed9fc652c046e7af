using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Telerik.WinControls.UI;

namespace clsCommon
{
    /// <summary>
    /// Helpers shared by the forms: message boxes, path checks, INI files, encoding of the stored
    /// product data, dates, the auto-run entry, the hot key and small control helpers. The calls
    /// to the vendor's server are in clsCommon.Server.cs.
    /// </summary>
    public partial class main
    {
        public enum MessageType
        {
            Notify,
            Warning,
            Error
        }

        public enum ActionType
        {
            allow,
            disallow
        }

        /// <summary>
        /// The data of a WM_COPYDATA message; dwData tells what lpData holds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpData;
        }

        // dwData of a WM_COPYDATA: a block-log line, or a user-defined entry to add.
        public const int MY_COPYDATA_HISTORY = 1;
        public const int MY_COPYDATA_USER_DEFINED = 2;

        // The service pipe; Program.Main sets it from the bitness of the system.
        public static string G_PipeName = "FAcc-Pipe-x64";

        // Names of the predefined entries UpdatePredefinedListOfWebcam added at start-up.
        public static List<string> G_GetPredifinedListFromServer = new List<string>();

        // Longest path taken (MAX_PATH).
        private const int MAX_PATH = 260;

        private clsLog.main refLog = new clsLog.main();

        [DllImport("kernel32.dll", EntryPoint = "GetVolumeNameForVolumeMountPointW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool GetVolumeNameForVolumeMountPoint(string lpszVolumeMountPoint, [Out] StringBuilder lpszVolumeName, uint cchBufferLength);

        [DllImport("kernel32.dll", EntryPoint = "QueryDosDeviceW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern uint QueryDosDevice(string lpDeviceName, StringBuilder lpTargetPath, int ucchMax);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        [DllImport("kernel32.dll", EntryPoint = "GetDriveTypeW", CharSet = CharSet.Unicode)]
        private static extern DriveType GetDriveType(string lpRootPathName);

        // INI files: a key of a section; WritePrivateProfileString adds the section, key or file as needed.
        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileStringW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileStringW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        #region Message boxes

        public DialogResult ShowMyMessageBox(Form parent, string szMessage, MessageBoxButtons buttons, MessageType msgType)
        {
            return ShowMyMessageBox(parent, szMessage, buttons, msgType, "", null, -1);
        }

        /// <summary>
        /// Shows szMessage in the program's message box over parent (centred on the screen and on
        /// top when parent is null or hidden) and returns the button clicked. An empty caption is the
        /// product name, a null icon the icon of msgType. With dwSeconds > 0 the box closes by
        /// itself after that many seconds as if its last button (OK, Cancel, No or Ignore) were
        /// clicked; -1 waits for a click.
        /// </summary>
        public DialogResult ShowMyMessageBox(Form parent, string szMessage, MessageBoxButtons buttons, MessageType msgType, string szCaption, Image icon, int dwSeconds)
        {
            using (FolderProtect.frmMessageBox frmMsg = new FolderProtect.frmMessageBox(szMessage, buttons, msgType, szCaption, icon, dwSeconds))
            {
                if (parent == null || parent.IsDisposed || parent.Visible == false)
                {
                    frmMsg.StartPosition = FormStartPosition.CenterScreen;
                    frmMsg.TopMost = true;
                    return frmMsg.ShowDialog();
                }
                return frmMsg.ShowDialog(parent);
            }
        }

        /// <summary>
        /// A message box without a parent window (before any window is up), on top of the others
        /// and in the task bar; closes by itself after dwSeconds when dwSeconds > 0.
        /// </summary>
        public DialogResult ShowMyMessage(string szMessage, MessageBoxButtons buttons, MessageType msgType, int dwSeconds)
        {
            using (FolderProtect.frmMessageBox frmMsg = new FolderProtect.frmMessageBox(szMessage, buttons, msgType, "", null, dwSeconds))
            {
                frmMsg.StartPosition = FormStartPosition.CenterScreen;
                frmMsg.ShowInTaskbar = true;
                frmMsg.TopMost = true;
                return frmMsg.ShowDialog();
            }
        }

        #endregion

        #region Path checks

        /// <summary>
        /// True when the path is short enough to be kept (under MAX_PATH); otherwise false, telling
        /// why when bShowMessage.
        /// </summary>
        public bool checkTooLongFile(Form parent, string szPath, bool bShowMessage)
        {
            if (szPath == null || szPath.Length < MAX_PATH)
            {
                return true;
            }
            if (bShowMessage)
            {
                ShowMyMessageBox(parent, clsLang.clsLang.msg_folder_too_long + "\n\n" + szPath, MessageBoxButtons.OK, MessageType.Warning);
            }
            return false;
        }

        /// <summary>
        /// True (refused, with a message when bShowMessage) when szTargetPath lies on a network
        /// drive; szSourcePath is the path as the user chose it, shown in the message.
        /// </summary>
        public bool IsNetworkFolder(Form parent, string szTargetPath, string szSourcePath, bool bShowMessage)
        {
            bool bRefused = GetDriveTypeOfPath(szTargetPath) == DriveType.Network;
            return RefusePath(parent, bRefused, clsLang.clsLang.msg_folder_network, szSourcePath, bShowMessage);
        }

        /// <summary>
        /// True (refused, with a message when bShowMessage) when szTargetPath lies on a CD/DVD.
        /// </summary>
        public bool IsCDDVDFolder(Form parent, string szTargetPath, string szSourcePath, bool bShowMessage)
        {
            bool bRefused = GetDriveTypeOfPath(szTargetPath) == DriveType.CDRom;
            return RefusePath(parent, bRefused, clsLang.clsLang.msg_folder_cddvd, szSourcePath, bShowMessage);
        }

        /// <summary>
        /// True (refused, with a message when bShowMessage) when szTargetPath lies on a virtual
        /// drive (a RAM disk).
        /// </summary>
        public bool IsVirtualDrive(Form parent, string szTargetPath, string szSourcePath, bool bShowMessage)
        {
            bool bRefused = GetDriveTypeOfPath(szTargetPath) == DriveType.Ram;
            return RefusePath(parent, bRefused, clsLang.clsLang.msg_folder_virtual, szSourcePath, bShowMessage);
        }

        private bool RefusePath(Form parent, bool bRefused, string szWhy, string szPath, bool bShowMessage)
        {
            if (bRefused && bShowMessage)
            {
                ShowMyMessageBox(parent, szWhy + "\n\n" + szPath + "\n\n" + clsLang.clsLang.msg_select_another_folder_file, MessageBoxButtons.OK, MessageType.Warning);
            }
            return bRefused;
        }

        /// <summary>
        /// The type of the drive holding szPath, asked of its root; a UNC path is on the network.
        /// </summary>
        private static DriveType GetDriveTypeOfPath(string szPath)
        {
            if (string.IsNullOrEmpty(szPath))
            {
                return DriveType.Unknown;
            }
            if ((szPath.StartsWith("\\\\") || szPath.StartsWith("//")) && !szPath.StartsWith("\\\\?\\") && !szPath.StartsWith("\\\\.\\"))
            {
                return DriveType.Network;
            }
            try
            {
                return GetDriveType(Path.GetPathRoot(Path.GetFullPath(szPath)));
            }
            catch (Exception)
            {
                return DriveType.Unknown;
            }
        }

        /// <summary>
        /// The real path behind szPath when it is on a substitute (SUBST) drive; "" when the path
        /// is itself the real one.
        /// </summary>
        public string GetTargetPathName(string szPath)
        {
            try
            {
                if (szPath != null && szPath.Length >= 2 && szPath[1] == ':')
                {
                    StringBuilder sbTarget = new StringBuilder(MAX_PATH * 4);
                    if (QueryDosDevice(szPath.Substring(0, 2), sbTarget, sbTarget.Capacity) > 0 && sbTarget.ToString().StartsWith("\\??\\"))
                    {
                        string szTarget = sbTarget.ToString().Substring(4).TrimEnd('\\');
                        return szTarget + szPath.Substring(2);
                    }
                }
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile("GetTargetPathName " + szPath + " -- " + ex.Message, clsLog.main.LogType.Warning);
            }
            return "";
        }

        #endregion

        #region Shortcuts (.lnk)

        private static readonly Guid ShellLinkClsid = new Guid("00021401-0000-0000-C000-000000000046");

        /// <summary>
        /// The target of a Windows shortcut (.lnk), read from the Shell Link format: the local or
        /// network path of its LinkInfo. False when the file is no shortcut or names no such path.
        /// </summary>
        public bool GetShortcutPath(string szLinkFile, ref string szTargetPath)
        {
            try
            {
                string szPath = ParseShellLink(File.ReadAllBytes(szLinkFile));
                if (!string.IsNullOrEmpty(szPath))
                {
                    szTargetPath = szPath;
                    return true;
                }
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile("GetShortcutPath " + szLinkFile + " -- " + ex.Message, clsLog.main.LogType.Warning);
            }
            return false;
        }

        private static string ParseShellLink(byte[] b)
        {
            if (b.Length < 0x4C || BitConverter.ToUInt32(b, 0) != 0x4C || new Guid(b.Skip(4).Take(16).ToArray()) != ShellLinkClsid)
            {
                return null;
            }
            uint dwFlags = BitConverter.ToUInt32(b, 0x14);
            int pos = 0x4C;
            if ((dwFlags & 0x01) != 0)                  // HasLinkTargetIDList: skipped
            {
                pos += 2 + BitConverter.ToUInt16(b, pos);
            }
            return (dwFlags & 0x02) != 0 ? ParseLinkInfo(b, pos) : null;   // HasLinkInfo
        }

        private static string ParseLinkInfo(byte[] b, int li)
        {
            uint dwHeaderSize = BitConverter.ToUInt32(b, li + 4);
            uint dwLinkInfoFlags = BitConverter.ToUInt32(b, li + 8);
            int iLocalBase = (int)BitConverter.ToUInt32(b, li + 16);
            int iNetworkLink = (int)BitConverter.ToUInt32(b, li + 20);
            int iSuffix = (int)BitConverter.ToUInt32(b, li + 24);
            bool bUnicodeOffsets = dwHeaderSize >= 0x24;
            string szSuffix = bUnicodeOffsets && BitConverter.ToUInt32(b, li + 32) != 0
                ? ReadStringZ(b, li + (int)BitConverter.ToUInt32(b, li + 32), true)
                : ReadStringZ(b, li + iSuffix, false);
            if ((dwLinkInfoFlags & 0x01) != 0)          // VolumeIDAndLocalBasePath
            {
                string szBase = bUnicodeOffsets && BitConverter.ToUInt32(b, li + 28) != 0
                    ? ReadStringZ(b, li + (int)BitConverter.ToUInt32(b, li + 28), true)
                    : ReadStringZ(b, li + iLocalBase, false);
                return JoinPath(szBase, szSuffix);
            }
            if ((dwLinkInfoFlags & 0x02) != 0)          // CommonNetworkRelativeLinkAndPathSuffix
            {
                int cnrl = li + iNetworkLink;
                int iNetName = (int)BitConverter.ToUInt32(b, cnrl + 8);
                string szNetName = iNetName > 0x14 && BitConverter.ToUInt32(b, cnrl + 20) != 0
                    ? ReadStringZ(b, cnrl + (int)BitConverter.ToUInt32(b, cnrl + 20), true)
                    : ReadStringZ(b, cnrl + iNetName, false);
                return JoinPath(szNetName, szSuffix);
            }
            return null;
        }

        private static string ReadStringZ(byte[] b, int pos, bool bUnicode)
        {
            int i = pos;
            if (bUnicode)
            {
                while (i + 1 < b.Length && (b[i] != 0 || b[i + 1] != 0))
                {
                    i += 2;
                }
                return pos < b.Length ? Encoding.Unicode.GetString(b, pos, i - pos) : "";
            }
            while (i < b.Length && b[i] != 0)
            {
                i++;
            }
            return pos < b.Length ? Encoding.Default.GetString(b, pos, i - pos) : "";
        }

        private static string JoinPath(string szBase, string szSuffix)
        {
            if (string.IsNullOrEmpty(szSuffix))
            {
                return szBase;
            }
            return szBase.EndsWith("\\") ? szBase + szSuffix : szBase + "\\" + szSuffix;
        }

        #endregion

        /// <summary>
        /// The signer's name (CN of the certificate subject) of an Authenticode-signed program, and
        /// the Unix time its signing certificate expires; "" and 0 when the file is unsigned or no
        /// program. True when signed.
        /// </summary>
        public bool GetFileSignature(string szFile, ref string szSignerName, ref Int32 iTime)
        {
            szSignerName = "";
            iTime = 0;
            try
            {
                if (!File.Exists(szFile))
                {
                    return false;
                }
                X509Certificate2 cert = new X509Certificate2(X509Certificate.CreateFromSignedFile(szFile));
                szSignerName = cert.GetNameInfo(X509NameType.SimpleName, false) ?? "";
                iTime = (Int32)Math.Min(Int32.MaxValue, DateTimeToUnixTimeStamp(cert.NotAfter));
                return szSignerName.Length > 0;
            }
            catch (Exception)
            {
                // Not signed, or not a program.
                szSignerName = "";
                return false;
            }
        }

        #region Strings and dates

        public bool IsValidEmail(string szEMail)
        {
            if (string.IsNullOrEmpty(szEMail) || !Regex.IsMatch(szEMail, @"^[^@\s]+@[^@\s]+\.[^@\s\.]{2,}$"))
            {
                return false;
            }
            try
            {
                return new MailAddress(szEMail).Address == szEMail;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// The address with its local part hidden but for the first two characters (one when it is
        /// that short): "abcdef@example.com" gives "ab****@example.com".
        /// </summary>
        public string SetEMailMask(string szEMail)
        {
            if (string.IsNullOrEmpty(szEMail))
            {
                return "";
            }
            int iAt = szEMail.IndexOf('@');
            string szLocal = iAt < 0 ? szEMail : szEMail.Substring(0, iAt);
            int iShown = szLocal.Length > 2 ? 2 : 1;
            if (szLocal.Length <= iShown)
            {
                return szEMail;
            }
            return szLocal.Substring(0, iShown) + new string('*', szLocal.Length - iShown) + (iAt < 0 ? "" : szEMail.Substring(iAt));
        }

        /// <summary>
        /// String.Replace with a comparison (for example ignoring case).
        /// </summary>
        public string MyReplace(string szSource, string szOld, string szNew, StringComparison comparison)
        {
            if (string.IsNullOrEmpty(szSource) || string.IsNullOrEmpty(szOld))
            {
                return szSource;
            }
            StringBuilder sb = new StringBuilder();
            int iStart = 0;
            int iFound;
            while ((iFound = szSource.IndexOf(szOld, iStart, comparison)) >= 0)
            {
                sb.Append(szSource, iStart, iFound - iStart).Append(szNew);
                iStart = iFound + szOld.Length;
            }
            return sb.Append(szSource, iStart, szSource.Length - iStart).ToString();
        }

        /// <summary>
        /// Escapes the characters that would split or change a form field posted to the server's
        /// ASP pages ('%', '&amp;', '+', '=', '#'); spaces and the rest are encoded by the post itself.
        /// </summary>
        public string ConvertToASP(string szText)
        {
            if (string.IsNullOrEmpty(szText))
            {
                return "";
            }
            return szText.Replace("%", "%25").Replace("&", "%26").Replace("+", "%2B").Replace("=", "%3D").Replace("#", "%23");
        }

        /// <summary>
        /// Doubles single quotes, so the text stays one SQL string on the server.
        /// </summary>
        public string ConvertToDB(string szText)
        {
            return string.IsNullOrEmpty(szText) ? "" : szText.Replace("'", "''");
        }

        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Seconds since 1970-01-01 UTC; a time that is not UTC is taken as local time.
        /// </summary>
        public Int64 DateTimeToUnixTimeStamp(DateTime dt)
        {
            return (Int64)Math.Floor((dt.ToUniversalTime() - UnixEpoch).TotalSeconds);
        }

        /// <summary>
        /// The local time of a Unix time stamp (seconds since 1970-01-01 UTC).
        /// </summary>
        public DateTime UnixTimeStampToDateTime(long dwUnixTime)
        {
            return UnixEpoch.AddSeconds(dwUnixTime).ToLocalTime();
        }

        #endregion

        #region Encoding of the stored product data

        // AES-256 key made from a fixed phrase of this program (PBKDF2).
        private static readonly Lazy<byte[]> s_DataKey = new Lazy<byte[]>(() =>
        {
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes("FolderProtect keeps its product data under this phrase", Encoding.UTF8.GetBytes("clsCommon.DataKey.1"), 10000))
            {
                return kdf.GetBytes(32);
            }
        });

        /// <summary>
        /// Encrypts szText (UTF-8) with AES-256-CBC under a random IV; Base64 of IV + cipher text.
        /// </summary>
        public string EncryptString(string szText)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = s_DataKey.Value;
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(szText ?? "");
                using (ICryptoTransform enc = aes.CreateEncryptor())
                {
                    byte[] cipher = enc.TransformFinalBlock(plain, 0, plain.Length);
                    return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
                }
            }
        }

        /// <summary>
        /// The text EncryptString encrypted; "" when szData is not such a text.
        /// </summary>
        public string DecryptString(string szData)
        {
            try
            {
                byte[] data = Convert.FromBase64String(szData ?? "");
                if (data.Length < 32 || data.Length % 16 != 0)
                {
                    return "";
                }
                using (Aes aes = Aes.Create())
                {
                    aes.Key = s_DataKey.Value;
                    aes.IV = data.Take(16).ToArray();
                    using (ICryptoTransform dec = aes.CreateDecryptor())
                    {
                        return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 16, data.Length - 16));
                    }
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
            {
                return "";
            }
        }

        #endregion

        /// <summary>
        /// Adds (bInstall) or removes the value szName of the current user's Run key, so that
        /// szExePath starts at sign-in. False when the registry refuses.
        /// </summary>
        public bool AutoRunInstall(bool bInstall, string szName, string szExePath)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                {
                    if (bInstall)
                    {
                        key.SetValue(szName, "\"" + szExePath + "\"", RegistryValueKind.String);
                    }
                    else
                    {
                        key.DeleteValue(szName, false);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile("AutoRunInstall " + bInstall.ToString() + " -- " + ex.Message, clsLog.main.LogType.Error);
                return false;
            }
        }

        #region Hot key and option controls

        private const uint MOD_ALT = 0x0001;
        private const uint MOD_CONTROL = 0x0002;
        private const uint MOD_SHIFT = 0x0004;
        private const uint MOD_NOREPEAT = 0x4000;

        /// <summary>
        /// Registers (bEnable) the hot key id of hWnd as the modifiers plus dwKey (a virtual key),
        /// dropping its former registration first; WM_HOTKEY then reaches hWnd. Tells parent when
        /// the combination can't be registered (another program holds it).
        /// </summary>
        public bool SetHotkey(Form parent, IntPtr hWnd, int id, bool bEnable, bool bCtrl, bool bAlt, bool bShift, int dwKey)
        {
            UnregisterHotKey(hWnd, id);
            if (bEnable == false)
            {
                return true;
            }
            uint dwModifiers = MOD_NOREPEAT | (bCtrl ? MOD_CONTROL : 0) | (bAlt ? MOD_ALT : 0) | (bShift ? MOD_SHIFT : 0);
            if (RegisterHotKey(hWnd, id, dwModifiers, (uint)dwKey))
            {
                return true;
            }
            string szKey = (bCtrl ? clsLang.clsLang.msg_ctrl + " + " : "") + (bAlt ? clsLang.clsLang.msg_alt + " + " : "") +
                           (bShift ? clsLang.clsLang.msg_shift + " + " : "") + ((Keys)dwKey).ToString();
            refLog.WriteLogFile("RegisterHotKey " + szKey + " -- error " + Marshal.GetLastWin32Error().ToString(), clsLog.main.LogType.Error);
            ShowMyMessageBox(parent, String.Format(clsLang.clsLang.msg_com_error_01, szKey), MessageBoxButtons.OK, MessageType.Error);
            return false;
        }

        /// <summary>
        /// False, with a warning, when the hot key is on without any of Ctrl, Alt and Shift.
        /// </summary>
        public bool CheckControlOfHotKey(Form parent, RadCheckBox chkUsingHotKey, RadCheckBox chkCtrl, RadCheckBox chkAlt, RadCheckBox chkShift)
        {
            if (chkUsingHotKey.Checked && !chkCtrl.Checked && !chkAlt.Checked && !chkShift.Checked)
            {
                ShowMyMessageBox(parent, clsLang.clsLang.msg_hotkey_select_modifier, MessageBoxButtons.OK, MessageType.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The modifier boxes and the key list can be changed only while the hot key is on.
        /// </summary>
        public void EnableDisableControlOfHotKey(RadCheckBox chkUsingHotKey, RadCheckBox chkCtrl, RadCheckBox chkAlt, RadCheckBox chkShift, RadDropDownList cboHotKey)
        {
            bool bEnable = chkUsingHotKey.Checked;
            chkCtrl.Enabled = bEnable;
            chkAlt.Enabled = bEnable;
            chkShift.Enabled = bEnable;
            cboHotKey.Enabled = bEnable;
        }

        /// <summary>
        /// ctlTarget can be changed only while chkSource is checked.
        /// </summary>
        public void EnableDisableControlOfCheckBoxPlusOneControl(RadCheckBox chkSource, Control ctlTarget)
        {
            ctlTarget.Enabled = chkSource.Checked;
        }

        #endregion

        #region Image buttons, grids and forms

        // The back button's images: normal, under the mouse, pressed and disabled.
        public void SetImageButton_Normal(RadButton cmdButton)
        {
            cmdButton.Image = FolderProtect.Properties.Resources.back_enable;
        }

        public void SetImageButton_MouseEnter(RadButton cmdButton)
        {
            cmdButton.Image = FolderProtect.Properties.Resources.back_hover;
        }

        public void SetImageButton_MouseDown(RadButton cmdButton)
        {
            cmdButton.Image = FolderProtect.Properties.Resources.back_click;
        }

        public void SetImageButton_Disable(RadButton cmdButton)
        {
            cmdButton.Image = FolderProtect.Properties.Resources.back_disable;
        }

        /// <summary>
        /// Every row of the grid at least dwHeight high (rows sized to their text grow beyond).
        /// </summary>
        public void SetMinHeight(RadGridView grid, int dwHeight)
        {
            foreach (GridViewRowInfo row in grid.Rows)
            {
                row.MinHeight = dwHeight;
            }
        }

        /// <summary>
        /// Selects the current row alone (the first row when none is current).
        /// </summary>
        public void SetSelectRow(RadGridView grid)
        {
            if (grid.Rows.Count == 0)
            {
                return;
            }
            GridViewRowInfo row = grid.CurrentRow ?? grid.Rows[0];
            grid.ClearSelection();
            grid.CurrentRow = row;
            row.IsSelected = true;
        }

        /// <summary>
        /// An open form of that name (or type name) whose Tag is nTag; null when none is open.
        /// </summary>
        public Form GetFormWithTag(string szFormName, int nTag)
        {
            foreach (Form form in Application.OpenForms)
            {
                if ((form.Name == szFormName || form.GetType().Name == szFormName) && form.Tag is int && (int)form.Tag == nTag)
                {
                    return form;
                }
            }
            return null;
        }

        /// <summary>
        /// Puts the first dwCount buttons side by side, centred across their container, at their
        /// own height.
        /// </summary>
        public void buttonToCenter(int dwCount, Form form, params Control[] buttons)
        {
            const int iGap = 16;
            Control[] shown = buttons.Take(Math.Min(dwCount, buttons.Length)).ToArray();
            if (shown.Length == 0)
            {
                return;
            }
            Control container = shown[0].Parent ?? form;
            int iTotal = shown.Sum(b => b.Width) + iGap * (shown.Length - 1);
            int iLeft = (container.ClientSize.Width - iTotal) / 2;
            foreach (Control button in shown)
            {
                button.Left = iLeft;
                iLeft += button.Width + iGap;
            }
        }

        #endregion

        #region Processes and files

        /// <summary>
        /// Closes the open windows of that class (type name, for example the splash window).
        /// </summary>
        public void CloseApplication(string szClassName)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (form.GetType().FullName != szClassName && form.GetType().Name != szClassName)
                {
                    continue;
                }
                try
                {
                    if (form.InvokeRequired)
                    {
                        form.BeginInvoke(new MethodInvoker(form.Close));
                    }
                    else
                    {
                        form.Close();
                    }
                }
                catch (Exception ex)
                {
                    refLog.WriteLogFile("CloseApplication " + szClassName + " -- " + ex.Message, clsLog.main.LogType.Warning);
                }
            }
        }

        /// <summary>
        /// Ends every other process of that name ("name" or "name.exe").
        /// </summary>
        public void KillProcess(string szProcessName)
        {
            string szName = szProcessName.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) ? szProcessName.Substring(0, szProcessName.Length - 4) : szProcessName;
            int dwSelf = Process.GetCurrentProcess().Id;
            foreach (Process process in Process.GetProcessesByName(szName))
            {
                try
                {
                    if (process.Id != dwSelf)
                    {
                        process.Kill();
                        refLog.WriteLogFile("KillProcess " + szProcessName + " pid=" + process.Id.ToString(), clsLog.main.LogType.Information);
                    }
                }
                catch (Exception ex)
                {
                    refLog.WriteLogFile("KillProcess " + szProcessName + " -- " + ex.Message, clsLog.main.LogType.Warning);
                }
            }
        }

        /// <summary>
        /// Deletes the files of the Log folder not written for three months.
        /// </summary>
        public void DeleteLogFiles()
        {
            try
            {
                if (clsGlobal.clsGlobal.g_LogFolder.Length == 0 || !Directory.Exists(clsGlobal.clsGlobal.g_LogFolder))
                {
                    return;
                }
                DateTime dtLimit = DateTime.Now.AddMonths(-3);
                foreach (string szFile in Directory.GetFiles(clsGlobal.clsGlobal.g_LogFolder))
                {
                    if (File.GetLastWriteTime(szFile) < dtLimit)
                    {
                        File.Delete(szFile);
                    }
                }
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile("DeleteLogFiles -- " + ex.Message, clsLog.main.LogType.Warning);
            }
        }

        #endregion
    }
}
