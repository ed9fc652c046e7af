using System;
using System.Runtime.InteropServices;

namespace clsRegProtect
{
    /// <summary>
    /// Wrapper of the registry-protection part of the driver (FIntDrv.dll), the counterpart of
    /// clsElbenor for folders. The webcam and microphone blocking is a set of registry rules on the
    /// device keys, plus the allow and deny lists and alert texts the driver's webcam callback uses.
    /// One instance keeps one driver session.
    /// </summary>
    public class clsRegProtect
    {
        clsLog.main refLog = new clsLog.main();

        /// <summary>
        /// Operation bits of a registry rule: which accesses to the matching keys it covers.
        /// </summary>
        public static UInt32 G_OperationRead = 0x00000001;
        public static UInt32 G_OperationWrite = 0x00000002;

        public static string g_ARP_Password = "<ARP_DRIVER_PASSWORD>";

        /// <summary>
        /// Processes the registry rules never apply to, in the driver's list form ("|" between
        /// entries, each ending in "*"): this product's own programs and the Windows processes that
        /// serve devices to every program.
        /// </summary>
        public static string g_ARP_DefExcludeProcess = "FolderProtect.exe*|FIntServ.exe*|System.exe*|smss.exe*|csrss.exe*|wininit.exe*|services.exe*|lsass.exe*|svchost.exe*|audiodg.exe*";

        /// <summary>
        /// Web browsers, also kept out of the registry rules; whether one gets the webcam is left
        /// to the allow and deny lists given with AddWebCamInformation.
        /// </summary>
        public static string g_ARP_DefExcludeProcess_Browser = "chrome.exe*|msedge.exe*|firefox.exe*|iexplore.exe*|opera.exe*|brave.exe*|whale.exe*";

        private Int32 m_lpSession = 0;

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern Int32 Flt_ARP_initialize();

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool Flt_ARP_Terminate(Int32 lpSession);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ARP_ClearEntries(Int32 lpSession, string szPassword);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ARP_AddEntry(Int32 lpSession, string szPassword, string szKey, string szValue, string szProgram, string szExcludePrograms, bool bEnabled, UInt32 dwAlert, UInt32 dwDelay, UInt32 dwOperation);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern void Flt_ARP_SaveToRegistry(Int32 lpSession);

        public bool RegProt_InitializeDriver()
        {
            m_lpSession = Flt_ARP_initialize();
            // As with the folder driver, a handle of 0 or less means initialization failed.
            if (m_lpSession <= 0)
            {
                refLog.WriteLogFile("Error. Initialize Registry Driver", clsLog.main.LogType.Error);
                return false;
            }
            refLog.WriteLogFile("Success. Initialize Registry Driver", clsLog.main.LogType.Information);
            return true;
        }

        public bool RegProt_TerminateDriver()
        {
            // A session that never opened has nothing to close, and that counts as a failure.
            if (m_lpSession <= 0)
                return false;

            bool bRet = Flt_ARP_Terminate(m_lpSession);
            m_lpSession = 0;
            return bRet;
        }

        public bool RegProt_ClearEntries(string szPassword)
        {
            if (Flt_ARP_ClearEntries(m_lpSession, szPassword) < 0)
            {
                refLog.WriteLogFile("Error. ClearEntries on Registry Driver", clsLog.main.LogType.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds one registry rule: szKey lists the key patterns ("|" between them), szProg the
        /// programs it applies to, szExcludeProgs the programs it never applies to. dwAlert and
        /// dwDelay choose the alert shown on a blocked access and how long the driver waits for the
        /// answer, in milliseconds. Returns the rule's index, or a negative number on failure.
        /// </summary>
        public int RegProt_AddPolicy(string szPassword, string szKey, string szValue, string szProg, string szExcludeProgs,
                                     bool bEnabled, UInt32 dwAlert, UInt32 dwDelay, UInt32 dwOperation)
        {
            return Flt_ARP_AddEntry(m_lpSession, szPassword, szKey, szValue, szProg, szExcludeProgs, bEnabled, dwAlert, dwDelay, dwOperation);
        }

        public void RegProt_SaveToRegistry()
        {
            Flt_ARP_SaveToRegistry(m_lpSession);
        }

        //=======================================================================================================
        //  Export functions for FIntDrv.dll for WebCam
        //=======================================================================================================
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void InitializeWebCamInformation();

        /// <summary>
        /// AllowOrDisallow is 0 to allow and 1 to deny; SignatureOrProcess is 0 when szValue is a
        /// signer's name and 1 when it is a program.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void AddWebCamInformation(Int32 AllowOrDisallow, Int32 SignatureOrProcess, string szValue);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void DisplayWebCamInformation();

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void InitializeCallbackString(Int32 dwOperation, Int32 dwShowMethod, Int32 dwKillProcess, string szAlertTitle, string szProgramDetail, string szNotifyMessage, string szApplication, string szSignature, string szLocation, string szApplyTo, string szAboutApplication, string szAboutCompany, string szTakeAction, string szAlways, string szUntilReboot, string szAllowButton, string szBlockButton);

        /// <summary>
        /// This gives the driver the main window handle.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void GetMainAppHWND(IntPtr Hwnd);
    }
}
