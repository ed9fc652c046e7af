/*
 * Holds program-wide state as public static fields that any code can read or overwrite: product
 * names, folder paths, OS version details, licence values and shared UI colours and fonts. The
 * instance methods only fill parts of that shared state, so every instance works on the same
 * values. GetSpecialFolder sets the folder paths and creates the product's own folders,
 * GetProductVersion reads this assembly's file version, and GetVersionInfo copies OS version
 * details. The folder and version fields stay empty until those methods run. Code that builds
 * paths on g_ProgramDataProdFolder, such as the language option file, therefore needs
 * GetSpecialFolder called first.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace clsGlobal
{
    /// <summary>
    /// Settings shared by the whole program: product data, folders, licence state and colours.
    /// </summary>
    public class clsGlobal
    {
        public static bool g_IsAdmin = false;
        public static bool g_IsAdminGroup = false;
        public static bool g_Is64OS = false;
        public static bool g_Is64App = false;

        public static int g_ProductType = 1;
        public static string g_ProductName = "FolderProtect";
        public static string g_ProcessName = "FolderProtect";
        public static string g_StartupProcessName = "FolderProtectStartup.exe";
        public static string g_SplashClassName = "FolderProtect.frmSplash";
        public static string g_RegistryKey = "FolderProtect";
        public static string g_PipeNameOfMainApp = "FolderProtect-Main-Pipe";
        /// <summary>
        /// Stays empty until GetProductVersion fills it.
        /// </summary>
        public static string g_VersionNo = "";
        public static Form SplashForm = null;
        public static int tag_Notify_WM_RunWith_LogOff = 1001;

        public static string g_ProgramDataFolder = "";
        public static string g_ProgramDataProdFolder = "";
        public static string g_LogFolder = "";
        public static string g_DownloadFolder = "";
        public static string g_System32Folder = "";
        public static string g_SystemX86Folder = "";
        public static string g_InitialDialog = "";

        public static string g_ver_FullName = "";
        public static string g_ver_Platform = "";
        public static int g_ver_VersionMajor = 0;
        public static int g_ver_VersionMinor = 0;
        public static string g_ver_ServicePack = "";
        public static string g_ver_Version = "";

        // Registration and licence state, filled from the stored product information.
        public static string g_Password = "";
        public static bool g_IsMaster = false;
        public static bool g_IsSavePasswordToServer = false;
        public static bool g_IsCheckedRegister = false;
        public static string g_SerialNo = "";
        public static bool g_IsGenuine = false;
        /// <summary>
        /// Starts as true, so code that reads it before the licence state is filled sees an expired
        /// licence.
        /// </summary>
        public static bool g_IsExpired = true;
        public static long g_UnixExpireDate = 0;
        public static int g_ExpireRemainDay = 0;
        public static int g_USBRemainCount = 0;
        public static bool g_IsUnlimitedLicense = false;
        public static string g_EventPage = "";
        public static string g_PayPage = "";
        public static string g_EMail = "";
        public static string g_MS2007_PDF_DownloadSite = "";
        public static string g_OpenOffice_DownloadSite = "";
        public static string g_Link_SerialNo = "";
        public static string g_Link_LicenseKey = "";
        public static long g_Link_PurchaseDate = 0;
        public static long g_Link_LinkDate = 0;
        public static long g_Link_YearCount = 0;
        public static long g_Link_USBCount = 0;
        public static string g_PCUniqueKey = "";
        public static string g_PCRandomKey = "";
        /// <summary>
        /// DateTime.MinValue is earlier than any real time, so an elapsed-time check against it
        /// always finds the full span passed.
        /// </summary>
        public static DateTime g_PrevWebConnectTime = DateTime.MinValue;

        public static Color g_PanelColor_BackGround = Color.FromArgb(240, 244, 248);
        public static Color g_PanelColor_BackGround_dark = Color.FromArgb(220, 226, 232);
        public static Color g_PanelColor_Hover = Color.FromArgb(214, 232, 214);
        public static Color g_PanelColor_MouseDown = Color.FromArgb(176, 212, 176);
        public static Color g_PageView_BackColor_Green = Color.FromArgb(200, 230, 201);
        public static Color g_BorderColor = Color.FromArgb(190, 190, 190);
        public static Color g_Block_TextColor = Color.Red;
        public static Color g_grid_fontcolor = Color.FromArgb(64, 64, 64);
        /// <summary>
        /// One Font object is shared by every reader of this field, so disposing it anywhere
        /// affects all of them.
        /// </summary>
        public static Font g_grid_font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
        public static int g_RowHeight_medium = 28;
        public static int g_RowHeaderHeight_medium = 30;
        public static int g_RowHeaderWidth = 20;

        /// <summary>
        /// Writes the same value the field already gets from its initializer; nothing is read or
        /// detected here.
        /// </summary>
        public void GetProductClass()
        {
            g_ProductType = 1;
        }

        /// <summary>
        /// Program data, product, log, download and system folders; the product's own folders are
        /// created when missing.
        /// </summary>
        public void GetSpecialFolder()
        {
            g_ProgramDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // With CommonApplicationData at C:\ProgramData, this gives
            // C:\ProgramData\FolderProtect, with Log and Download beneath it.
            g_ProgramDataProdFolder = Path.Combine(g_ProgramDataFolder, g_ProductName);
            g_LogFolder = Path.Combine(g_ProgramDataProdFolder, "Log");
            g_DownloadFolder = Path.Combine(g_ProgramDataProdFolder, "Download");
            g_System32Folder = Environment.SystemDirectory;
            g_SystemX86Folder = Environment.GetFolderPath(Environment.SpecialFolder.SystemX86);
            g_InitialDialog = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // System and documents folders are only read; the three product folders are the only
            // ones created.
            foreach (string folder in new[] { g_ProgramDataProdFolder, g_LogFolder, g_DownloadFolder })
            {
                // CreateDirectory does nothing for a folder that already exists and creates
                // missing parents, so repeated calls are harmless; a denied or invalid path throws
                // out of this method.
                Directory.CreateDirectory(folder);
            }
        }

        public void GetProductVersion()
        {
            g_VersionNo = FileVersionInfo.GetVersionInfo(typeof(clsGlobal).Assembly.Location).FileVersion ?? "1.0.0.0";
        }

        public void GetVersionInfo()
        {
            OperatingSystem os = Environment.OSVersion;
            g_ver_FullName = os.VersionString;
            g_ver_Platform = os.Platform.ToString();
            g_ver_VersionMajor = os.Version.Major;
            g_ver_VersionMinor = os.Version.Minor;
            // ServicePack is an empty string when no service pack is installed.
            g_ver_ServicePack = os.ServicePack;
            g_ver_Version = os.Version.ToString();
        }
    }
}
